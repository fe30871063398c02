/*
 * Runs a car-purchase screen. Start loads saved progress from PlayerPrefs, or writes first-run
 * defaults, and then calls check_has_bought to draw the selected car's model, lock, buy button and
 * labels. The next and previous buttons cycle current_showCar through 1..total_car_numb and
 * redraw. buy_car spends your_money and marks the car as owned, both in yourCar_has_Bought and in
 * PlayerPrefs under "Car"+index, then redraws. Index 0 of every car array is unused, so car_models
 * and car_labels need at least Car_nb+1 entries.
 */
using UnityEngine;

public class chooseCar1 : MonoBehaviour
{
	public int your_experience=0;
	public GameObject car_buy_Button;		//买车按钮
	public GameObject suc_sign;				//购买成功标志
	public GameObject fail_sign;			//购买失败标识
	public GameObject car_lock;				//车状态信息

	public GameObject labelCar_back;		//车状态信息底板

	public GameObject[] car_labels;			//7中车状态字
	public GameObject[] car_models;			//7辆车的模型
	public int total_car_numb = 5;			//车的总数量5辆车
	/// <summary>
	/// Indexed by car number, with entry 0 belonging to no car, so car 3 costs 20 and car 5 costs
	/// 150.
	/// </summary>
	public int[] carPriceNew = new int[6]{0,10,20,40,80,150};	//车的价格
	public int current_showCar = 1;			//当前展示的车
	public int Car_nb = 5;					//车的数量
	public int Open_stage_Num = 1;			//已经开启的模式数量
	/// <summary>
	/// Slot i is 1 when car i is owned; Start fills slots 1..Car_nb from PlayerPrefs.
	/// </summary>
	public int[] yourCar_has_Bought = new int[6];	//车已经购买信息
	public int your_level = 1;								//玩家的等级
	/// <summary>
	/// Static, so every instance shares one balance; it is a different field from
	/// totalALL.your_money.
	/// </summary>
	public static int your_money = 100;					//玩家的金钱数量

	private bool has_bought = true;				//是否已经买这辆车
	
	// Use this for initialization
	void Start()
	{
		suc_sign.SetActive(false);			//不显示成功的标志
		fail_sign.SetActive(false);			//不显示失败的标志
		
		//get the game store data
		if(PlayerPrefs.HasKey("Open_stage_Num"))//如果数据库里面有这个变量(说明已经玩了至少一局游戏)
		{
			//读取游戏数据
			Open_stage_Num = PlayerPrefs.GetInt("Open_stage_Num");
			for(int i=1;i<=Car_nb;i++)
			{
				// A missing "Car"+i key reads as 0, meaning the car is not owned.
				yourCar_has_Bought[i] = PlayerPrefs.GetInt("Car" + i);
			}
			
			your_level = PlayerPrefs.GetInt("your_level");
			your_money = PlayerPrefs.GetInt("your_money");
			your_experience = PlayerPrefs.GetInt("your_experience");
			
		}
		else
		{
			//无数据，设置初始化变量
			PlayerPrefs.SetInt("Open_stage_Num",1);
			// On a first run only car 1 starts as owned.
			PlayerPrefs.SetInt("Car" + 1,1);
			for(int i=2;i<=Car_nb;i++)
			{
				PlayerPrefs.SetInt("Car" + i,0);
			}
			PlayerPrefs.SetInt("your_level",1);
			PlayerPrefs.SetInt("your_money",0);
			PlayerPrefs.SetInt("your_experience",0);
			PlayerPrefs.Save();		
		
		
		
			PlayerPrefs.SetInt("Car" + 1,1);
			for(int i=2;i<=Car_nb;i++)
			{
				PlayerPrefs.SetInt("Car" + i,0);
			}
			PlayerPrefs.SetInt("your_level",1);
			PlayerPrefs.SetInt("your_money",0);
			PlayerPrefs.SetInt("your_experience",0);
		
			for(int i=1;i<=Car_nb;i++)
			{
				yourCar_has_Bought[i] = PlayerPrefs.GetInt("Car" + i);
			}
		
			your_level = PlayerPrefs.GetInt("your_level");
			your_money = PlayerPrefs.GetInt("your_money");
			your_experience = PlayerPrefs.GetInt("your_experience");

			// Only the in-memory balance becomes 100; the stored your_money key stays 0 until
			// buy_car saves a new balance.
			your_money = 100;//测试的时候，设置玩家从拥有的金额为100
		}
		
		//检查车是否已经买了
		check_has_bought(current_showCar);
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	//设置车的标志和模型(是否已经买过这辆车)
	public void check_has_bought(int current_showCar)
	{
		//根据是否已经买车，设置车的买车按钮是否显示
		if(yourCar_has_Bought[current_showCar]==1)
		{
			// has_bought is kept so the label loop and the backing-panel step below can use it.
			has_bought = true;//已经买了这辆车了
			car_lock.active = false;//检测锁的状态影响物体变灰
			car_buy_Button.SetActiveRecursively(false);
		}
		else
		{
			has_bought = false;//还没有买这辆车了
			car_lock.active = true;
			car_buy_Button.SetActiveRecursively(true);
		}
		
		//显示当前的车
		for(int i=1;i<=Car_nb;i++)
		{
			// Exactly one model stays active, the one whose index equals current_showCar.
			if(current_showCar != i)//显示当前的车
			{
				car_models[i].SetActiveRecursively(false);
			}
			else
			{
				car_models[i].SetActiveRecursively(true);
			}
		}
		
		//根据车是否已经买了，设定下方对应的文字是否显示
		for(int i=1;i<=Car_nb;i++)
		{
			if(current_showCar != i)//如果不是当前的车，则设置为false
			{
				car_labels[i].SetActiveRecursively(false);
			}
			else if(has_bought == false)//标志没有买(显示对应的等级)
			{
				// Status text appears only for the current car, and only while it is locked.
				car_labels[i].SetActiveRecursively(true);
			}
			else//已经买了
			{
				car_labels[i].SetActiveRecursively(false);
			}
		}
		
		//根据是否已经买车，设置车的状态信息
		if(has_bought)
		{
			labelCar_back.active = false;
		}
		else
		{
			labelCar_back.active = true;
		}
	}
	
	//选择下一辆车
	public void nextCar_button()
	{
		// Wraps forward: with total_car_numb 5, car 4 goes to 5, and car 5 (5 <= 4 is false) goes
		// back to 1.
		if(current_showCar <= total_car_numb - 1)//如果是第1辆,点击则到第二辆
		{
			current_showCar = current_showCar + 1;
		}
		else
		{
			current_showCar = 1;
		}
		
		//显示车的状态和模型
		check_has_bought(current_showCar);
	}
	
	//选择前一辆车
	public void lastCar_button()
	{
		if(current_showCar > 1)//如果不是第1辆,点击则到前一辆
		{
			current_showCar = current_showCar - 1;
		}
		else
		{
			// Wraps backward from car 1 to the last car.
			current_showCar = total_car_numb;
		}
		
		//显示车的状态和模型
		check_has_bought(current_showCar);
	}
	
	//购买车
	public	void buy_car()
	{
		// The purchase succeeds only when the balance covers the price. With 100 coins, car 5
		// (150) fails and shows fail_sign, while car 4 (80) leaves 20.
		if(your_money>=carPriceNew[current_showCar])
		{
			car_buy_Button.SetActiveRecursively(false);
			your_money -= carPriceNew[current_showCar];	//扣除金额
			PlayerPrefs.SetInt("Car" + current_showCar,1);
			PlayerPrefs.SetInt("your_money",your_money);
			yourCar_has_Bought[current_showCar] = 1;//设置购买车的数组里面有此车
			// Money and ownership are saved together, so a restart sees the same purchase.
			PlayerPrefs.Save();
			//显示车的状态
			check_has_bought(current_showCar);
			
			//显示购买成功的标志
			suc_sign.SetActive(true);
		}
		else
		{
			fail_sign.SetActive(true);
		}
		
	}
	
	//返回游戏
	public void return_Btn()
	{
		// Clears totalALL.has_do_once and sets totalALL.Show_only_one_scene to 3, then hides every
		// car model so none stays visible after leaving.
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 3;
		
		//把所有的模型都不显示
		for(int i=1;i<=Car_nb;i++)
		{
			car_models[i].SetActiveRecursively(false);
		}
	}
	
	//重置参数
	public void reset_parameter()
	{
		// Goes back to car 1 and hides both result signs before redrawing.
		current_showCar = 1;
		suc_sign.SetActive(false);
		fail_sign.SetActive(false);
		check_has_bought(current_showCar);
	}
	
}
