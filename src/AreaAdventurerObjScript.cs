/*
 * Lets a clicked area-adventurer object report itself: a click raises the serialized clickHandler
 * event with this GameObject, then passes the same object to SelectAreaAdventurer on the
 * AdventurerScript found on Adventurer.
 */
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.Events;
using System;

public class AreaAdventurerObjScript : MonoBehaviour, IPointerClickHandler
{
    public GameObject Adventurer;

    [Serializable]
    public class ClickEvent : UnityEvent<GameObject> { }

    [SerializeField]
    private ClickEvent clickHandler;


    void Start()
    {

    }

    void Update()
    {

    }

    // When the partner has been cliced, the process is called.
    //Clickされたimgオブジェクトを取得する処理
    public void OnPointerClick(PointerEventData eventData)
    {
        clickHandler.Invoke(this.gameObject);
        AdventurerScript a = Adventurer.GetComponent<AdventurerScript>();
        a.SelectAreaAdventurer(this.gameObject);


    }
}
