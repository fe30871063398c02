/*
 * Pages through four help pages. The next and previous buttons move currentPage with wrap-around,
 * and show_Current_Page hides all pages and then activates the one whose number matches.
 */
using UnityEngine;

public class gameHelp : MonoBehaviour
{
	public GameObject page01;
	public GameObject page02;
	public GameObject page03;
	public GameObject page04;
	public int currentPage = 1;//当前赋值页码
	/// <summary>
	/// Must equal the number of pages handled in show_Current_Page.
	/// </summary>
	private int totalPage = 4;//总共的页码
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	//------------------------------------------
	//重置变量
	public void resetParameter()
	{
		currentPage = 1;
		//设置页面
		show_Current_Page(currentPage);
		
	}
	
	void btn_nextPage()
	{
		currentPage = currentPage + 1;
		
		// From page 4 the next button gives 5, which wraps to 1.
		if(currentPage > totalPage)//大于定义的总页数
		{
			currentPage = 1;
		}
		
		//设置页面
		show_Current_Page(currentPage);
	}
	
	void btn_lastPage()
	{
		currentPage = currentPage - 1;
		
		// From page 1 the previous button gives 0, which wraps to totalPage.
		if(currentPage < 1)//小于第一页
		{
			currentPage = totalPage;
		}
		
		//设置页面
		show_Current_Page(currentPage);
	}
	
	//---------------------------------------------------
	//显示当前页码
	void show_Current_Page(int currentPage)
	{
		//不显示所有的页面
		page01.SetActiveRecursively(false);
		page02.SetActiveRecursively(false);
		page03.SetActiveRecursively(false);
		page04.SetActiveRecursively(false);
		
		//根据赋值显示对应的页面
		switch(currentPage)
		{
		// A value outside 1..4 leaves every page hidden.
		case 1:
			page01.SetActiveRecursively(true);
			break;
		case 2:
			page02.SetActiveRecursively(true);
			break;
		case 3:
			page03.SetActiveRecursively(true);
			break;
		case 4:
			page04.SetActiveRecursively(true);
			break;
		}
	}
	
}
