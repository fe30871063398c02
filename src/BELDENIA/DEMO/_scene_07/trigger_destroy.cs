using System;
using UnityEngine;
public class trigger_destroy : MonoBehaviour
{
    public GameObject obj_to_destroy;
    private void Start()
    {
    }
    private void Update()
    {
        if (base.transform.localPosition.x < -( 290 + Billboard.Notice_Length * 22 ))
        {
            UnityEngine.Object.Destroy(this.obj_to_destroy);
        }
    }
}
