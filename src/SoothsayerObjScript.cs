using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Fortune-teller object in the scene. A pointer click fires the inspector event and then asks
/// SoothsayerScript to show its message.
/// </summary>
public class SoothsayerObjScript : MonoBehaviour, IPointerClickHandler
{
    public GameObject managerobject;

    [SerializeField]
        private ClickEvent clickHandler;

        [System.Serializable]
        public class ClickEvent : UnityEngine.Events.UnityEvent<GameObject> {}

    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    // Execute After Mouse Click Trigger
    public void OnPointerClick(PointerEventData eventData) {
        // The inspector event runs before the message is shown.
        clickHandler.Invoke(this.gameObject);
        SoothsayerScript c_SoothsayerScript;
        c_SoothsayerScript = managerobject.GetComponent<SoothsayerScript>();
        c_SoothsayerScript.SoothsayerMessageShow(this.gameObject);
    }

    // Execute After Mouse OnMouseEnter Trigger
    public void OnPointerEnter(PointerEventData eventData) {
        clickHandler.Invoke(this.gameObject);
        SoothsayerScript c_SoothsayerScript;
        c_SoothsayerScript = managerobject.GetComponent<SoothsayerScript>();
        c_SoothsayerScript.SoothsayerMessageShow(this.gameObject);
    }
}
