using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OrderDisableScript : MonoBehaviour {

    public GameObject managerobject;
    private OrderScript orderscript;

    // Use this for initialization
    void Start () {
        // The OrderScript is looked up once here, or by OnDisable when it runs before Start.
        orderscript = managerobject.GetComponent<OrderScript>();
    }
	
    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// Hiding the panel marks the order inactive.
    /// </summary>
    private void OnDisable()
    {
        if (orderscript == null)
        {
            orderscript = managerobject.GetComponent<OrderScript>();
        }
        orderscript.order_inactive();

    }
}
