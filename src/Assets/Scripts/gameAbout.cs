using UnityEngine;

public class gameAbout : MonoBehaviour
{
	public	GameObject Panel_gameAbout;		//关于游戏面板
	public GameObject Input_name_map;		//字体输入面板
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	//------------------------------------------------
	//返回选择地图
	void btn_return()
	{
		// Clears the shared screen flags and re-enables the name input before the panel is hidden.
		total_second.is_showing_leftScreen = false;//设置正在显示左侧窗口的标志变量
		chooseMap02.show_face = false;//设置显示中间脸部的标志变量
		pauseGameBtn.showFace = false;//暂停面部
		
		//启动输入组建
		Input_name_map.GetComponent<UIInput>().enabled = true;
		
		Panel_gameAbout.SetActiveRecursively(false);//退出关于游戏面板
	}
}
