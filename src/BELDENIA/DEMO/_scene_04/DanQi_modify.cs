/*
 * Drives two purchase prompts shown while the cars are frozen. A prompt closes through its no
 * button or a static flag polled in Update; closing unfreezes all cars, sets GameState 1 and scene
 * 15, and hides the panel through totalALL. The yes buttons attempt a purchase instead. Buttons do
 * nothing while IAPTools.isNowBuying is set.
 */
using UnityEngine;
public class DanQi_modify : MonoBehaviour
{
    public GameObject IAPObj;
    private IAPTools IAP_Tools;
    /// <summary>
    /// Set from outside; Update clears each flag before acting, so one set closes the panel once.
    /// </summary>
    public static bool isChanged_just_before = false;
    public static bool isChanged_just_before_02;
    private void Start()
    {
        // IAP_Tools stays null when no object tagged jifei exists, and the purchase branch of the
        // yes buttons needs it.
        IAPObj = GameObject.FindWithTag("jifei");
        if (IAPObj != null)
        {
            IAP_Tools = IAPObj.GetComponent<IAPTools>();
        }
        total_all = ALL_game_SOUND.GetComponent<totalALL>();
    }
    private void Update()
    {
        if (isChanged_just_before)
        {
            isChanged_just_before = false;
            check_Screen();
        }
        if (isChanged_just_before_02)
        {
            isChanged_just_before_02 = false;
            check_Screen02();
        }
    }
    private void check_Screen()
    {
        GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_All_cars();
        totalALL.GameState = 1;
        totalALL.Show_only_one_scene = 15;
        total_all.hide_Panel_DanQi_modify();
    }
    public void Button_no_modify()
    {
        if (IAPTools.isNowBuying)
        {
            return;
        }
        GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_All_cars();
        totalALL.GameState = 1;
        totalALL.Show_only_one_scene = 15;
        total_all.hide_Panel_DanQi_modify();
    }
    public void Button_yes_modify()
    {
        if (IAPTools.isNowBuying)
        {
            return;
        }
        // When isNoIAPVersion is false, the success handler runs at once with no purchase;
        // otherwise item 8 is bought through IAPTools. danqiModify_place_Type is set to 2 on both
        // paths.
        if (!IAPTools.isNoIAPVersion)
        {
            totalALL.danqiModify_place_Type = 2;
            totalALL.jifei_point_09_success();
            return;
        }
        if (IAPTools.isNowBuying)
        {
            return;
        }
        totalALL.danqiModify_place_Type = 2;
        IAP_Tools.buyItem(8);
    }
    private void check_Screen02()
    {
        GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_All_cars();
        totalALL.GameState = 1;
        totalALL.Show_only_one_scene = 15;
        total_all.hide_Panel_DanQi_modify_02();
    }
    public void Button_no_modify_airNum()
    {
        if (IAPTools.isNowBuying)
        {
            return;
        }
        GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_All_cars();
        totalALL.GameState = 1;
        totalALL.Show_only_one_scene = 15;
        total_all.hide_Panel_DanQi_modify_02();
    }
    /// <summary>
    /// Same split as Button_yes_modify, using success handler 10 or item 9, and setting no place
    /// type.
    /// </summary>
    public void Button_yes_modify_airNum()
    {
        if (IAPTools.isNowBuying)
        {
            return;
        }
        if (!IAPTools.isNoIAPVersion)
        {
            totalALL.jifei_point_10_success();
            return;
        }
        if (IAPTools.isNowBuying)
        {
            return;
        }
        IAP_Tools.buyItem(9);
    }
    public GameObject ALL_game_SOUND;
    private totalALL total_all;
}
