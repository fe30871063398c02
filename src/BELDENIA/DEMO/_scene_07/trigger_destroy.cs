/*
 * Destroys obj_to_destroy once local x is below -(290 + 22 × Billboard.Notice_Length); e.g. length
 * 10 gives -510.
 */
using UnityEngine;
public class trigger_destroy : MonoBehaviour
{
    public GameObject obj_to_destroy;
    private void Start()
    {
    }
    private void Update()
    {
        if (transform.localPosition.x < -( 290 + Billboard.Notice_Length * 22 ))
        {
            Destroy(obj_to_destroy);
        }
    }
}
