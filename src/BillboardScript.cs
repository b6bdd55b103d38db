/*
 * Each frame turns this object to face the main camera horizontally.
 */
using UnityEngine;

public class BillboardScript : MonoBehaviour
{
    void Update()
    {
        Vector3 p = Camera.main.transform.position;
        p.y = this.transform.position.y; // 高さを自分に合わせる
        this.transform.LookAt(p);
    }
}
