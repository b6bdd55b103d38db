/*
 * Relays a pointer click on this object first to the serialized click event and then to the
 * Adventurer's AdventurerScript, passing this GameObject to both.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class MasterObjScript : MonoBehaviour, IPointerClickHandler {

    public GameObject Adventurer;
    [SerializeField]
    private ClickEvent clickHandler;
    [System.Serializable]
    public class ClickEvent : UnityEvent<GameObject> { }

    // Use this for initialization
    void Start () {

    }
	
    void Update () {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        clickHandler.Invoke(this.gameObject);

        // Adventurer must be assigned and carry an AdventurerScript, because the component is used
        // without a null check.
        var p = Adventurer.GetComponent<AdventurerScript>();
        p.SelectMaster(this.gameObject);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        clickHandler.Invoke(this.gameObject);


        var p = Adventurer.GetComponent<AdventurerScript>();
        p.SelectMaster(this.gameObject);
    }
}
