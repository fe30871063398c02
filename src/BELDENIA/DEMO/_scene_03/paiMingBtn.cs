/*
 * Handles the results-screen buttons. It toggles which rank's reward pointer is visible. The sure
 * and menu handlers reset race state in totalALL, release the map camera and load "nullForSecne"
 * asynchronously. Replay forwards to restartGameRace_Ask.
 */
using UnityEngine;
public class paiMingBtn : MonoBehaviour
{
    public GameObject Panel_reStartGameRace_Ask;
    private restartGameRace_Ask replay_ask;
    public GameObject mapCamera;
    public GameObject[] point_to_wanjia;
    public GameObject Camera_for_showCar;
    public GameObject mainCamera;
    /// <summary>
    /// Hides every pointer, then shows the one at player_paiMing - 1, so rank 1 maps to element 0;
    /// a rank of 0 or one above the array length throws.
    /// </summary>
    public void only_show_player_addMoney_label(int player_paiMing)
    {
        foreach (GameObject item in point_to_wanjia)
        {
            item.SetActiveRecursively(false);
        }
        point_to_wanjia[player_paiMing - 1].SetActiveRecursively(true);
    }
    private void Start()
    {
        // Caches the ask-panel component; btn_replay depends on Start having run.
        replay_ask = Panel_reStartGameRace_Ask.GetComponent<restartGameRace_Ask>();
    }
    private void Update()
    {
    }
    private void btn_sure()
    {
        GameObject.FindWithTag("sceneControl").GetComponent<scene01_control>().reset_gameTime_parameter();
        totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 101;
        mapCamera.GetComponent<camerMap1>().Dis_assignValue();
        mapCamera.GetComponent<Camera>().enabled = false;
        Application.LoadLevelAsync("nullForSecne");
    }
    /// <summary>
    /// Does what btn_sure does, and also turns off motion blur on the NGUI camera, moves audio
    /// listening from the car's cameras to the NGUI camera, swaps to the showcase camera and hides
    /// the ad view before loading.
    /// </summary>
    private void btn_Menu()
    {
        GameObject.FindWithTag("sceneControl").GetComponent<scene01_control>().reset_gameTime_parameter();
        GameObject.FindWithTag("Camera_NGUI").GetComponent<MotionBlur>().enabled = false;
        GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().disable_AudioListener_of_toggle_Camera();
        GameObject.FindWithTag("Camera_NGUI").GetComponent<AudioListener>().enabled = true;
        Camera_for_showCar.SetActive(true);
        mainCamera.SetActive(false);
        totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 101;
        mapCamera.GetComponent<camerMap1>().Dis_assignValue();
        mapCamera.GetComponent<Camera>().enabled = false;
        Admob.Instance.setAdviewVisible(false);
        Application.LoadLevelAsync("nullForSecne");
    }
    private void btn_replay()
    {
        replay_ask.btn_replay();
    }
}
