/*
 * Closes the gift panel and credits coins saved to PlayerPrefs. The first close adds 100, tracked
 * by is_first_give_Money; each later close adds 88. E.g. 0 coins become 100, then 188.
 */
using UnityEngine;
public class Panel_give_money : MonoBehaviour
{
    public GameObject Panel_Give_money;
    public GameObject Input_name_map;
    public GameObject Input_name_map02;
    private void Start()
    {
    }
    private void Update()
    {
    }
    private void btn_return()
    {
        totalALL.show_give_money = false;
        if (totalALL.is_first_give_Money == 0)
        {
            totalALL.is_first_give_Money = 1;
            totalALL.your_money += 100;
            PlayerPrefs.SetInt("is_first_give_Money", 1);
            PlayerPrefs.SetInt("your_money", totalALL.your_money);
        }
        else
        {
            totalALL.your_money += 88;
            PlayerPrefs.SetInt("your_money", totalALL.your_money);
        }
        // Writes both keys to disk now instead of waiting for a normal exit.
        PlayerPrefs.Save();
        print("Panel_Give_money _disappear1111...");
        Panel_Give_money.SetActiveRecursively(false);
        Input_name_map.GetComponent<UIInput>().enabled = true;
    }
}
