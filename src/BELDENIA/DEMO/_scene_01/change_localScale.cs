/*
 * Scales this object uniformly by the volume class of the car being shown. It looks up
 * totalALL.Car_Volume at chooseCar02.current_showCar and maps values 1 to 5 onto scales from 58.52
 * to 103.36. Any other value leaves the scale unchanged. Destroy(this, 5f) removes only this
 * component, five seconds after Start, not the object.
 */
using UnityEngine;
public class change_localScale : MonoBehaviour
{
    private void Start()
    {
        Destroy(this, 5f);
        switch (totalALL.Car_Volume[chooseCar02.current_showCar])
        {
            case 1:
                gameObject.transform.localScale = new Vector3(58.52f, 58.52f, 58.52f);
                break;
            case 2:
                gameObject.transform.localScale = new Vector3(66.88f, 66.88f, 66.88f);
                break;
            case 3:
                gameObject.transform.localScale = new Vector3(76f, 76f, 76f);
                break;
            case 4:
                gameObject.transform.localScale = new Vector3(89.68f, 89.68f, 89.68f);
                break;
            case 5:
                gameObject.transform.localScale = new Vector3(103.36f, 103.36f, 103.36f);
                break;
        }
    }
    private void Update()
    {
    }
}
