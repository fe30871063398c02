/*
 * Opens totalALL.notice_03_URL when the button handler runs and the link is non-empty.
 */
using UnityEngine;
public class notice : MonoBehaviour
{
    private void Start()
    {
    }
    private void Update()
    {
    }
    private void btn_notice()
    {
        if (totalALL.notice_03_URL != string.Empty)
        {
            Application.OpenURL(totalALL.notice_03_URL);
        }
    }
}
