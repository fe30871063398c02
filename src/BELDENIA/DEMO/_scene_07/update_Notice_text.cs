/*
 * Each frame, copies totalALL.notice_01 into this object's UILabel when show_use_type is 1; type 2
 * and other values leave the label unchanged.
 */
using UnityEngine;
public class update_Notice_text : MonoBehaviour
{
    private UILabel uilabel;
    public int show_use_type = 1;
    private void Start()
    {
        uilabel = gameObject.GetComponent<UILabel>();
    }
    private void Update()
    {
        switch (show_use_type)
        {
            case 1:
                uilabel.text = totalALL.notice_01;
            break;
            case 2:
            break;
        }
    }
}
