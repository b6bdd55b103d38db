/*
 * Makes a counter object clickable and gives it press feedback: the material starts light grey,
 * darkens while the pointer is held down and returns to light grey on release. A click raises the
 * serialized clickHandler event with this GameObject, then hands the same object to SelectCounter
 * on the HomeScript found on Home.
 */
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.Events;
using System;

public class CounterObjScript : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    public GameObject Home;
    Color col;

    [Serializable]
    public class ClickEvent : UnityEvent<GameObject> {}

    [SerializeField]
    private ClickEvent clickHandler;

    // Use this for initialization
    void Start()
    {
        this.gameObject.GetComponent<Renderer>().material.color = new Color(0.8f, 0.8f, 0.8f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        this.gameObject.GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        this.gameObject.GetComponent<Renderer>().material.color = new Color(0.8f, 0.8f, 0.8f);
    }

    //When the partner has been cliced, the process is called.
    //Clickされたimgオブジェクトを取得する処理
    public void OnPointerClick(PointerEventData eventData)
    {
        clickHandler.Invoke(this.gameObject);
        HomeScript a = Home.GetComponent<HomeScript>();
        a.SelectCounter(this.gameObject);

    }


}
