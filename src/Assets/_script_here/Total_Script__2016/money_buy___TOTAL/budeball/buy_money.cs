/*
 * Seven private button handlers each request an in-app purchase of one item index (0 to 6) through
 * the IAPTools component on the object tagged "jifei", which Start looks up. Each handler first
 * checks the static IAPTools.isNoIAPVersion flag; when it is set, the handler calls the matching
 * totalALL success method directly and never touches the purchase component. Otherwise a handler
 * returns at once while IAPTools.isNowBuying is set, so a new purchase is not requested while one
 * is in progress.
 */
using UnityEngine;

public class buy_money : MonoBehaviour {
	public  GameObject IAPObj;	
	private  IAPTools IAP_Tools;

	// Use this for initialization
	void Start () {
			// When no object has the tag, IAP_Tools stays null; the no-IAP branch in each handler
			// does not use it, but every buyItem call does.
			IAPObj = GameObject.FindWithTag("jifei");
			if (IAPObj != null) {
				IAP_Tools = (IAPTools)IAPObj.GetComponent<IAPTools>();
			}
	}

	// Update is called once per frame
	void Update () {
	}
	
	//1元
	private void  btn_buy_money_01() {
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_01_success();
				return;
			}
		
			if (IAPTools.isNowBuying)
			{
				return;
			}
			// Handler number n buys item index n-1, so 01 buys 0 and 07 buys 6.
			IAP_Tools.buyItem(0); //jifei_point_01
	}
	
	//8元
	private void  btn_buy_money_02()
	{
			
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_02_success();
				return;
			}
				
			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(1);  //jifei_point_02
	}
	
	
	//17元
	private void  btn_buy_money_03()
	{
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_03_success();
				return;
			}
			
			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(2);  //jifei_point_03
	}
	
	//34元
	private void  btn_buy_money_04()
	{
			
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_04_success();
				return;
			}

			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(3);  //jifei_point_04
	}
	
	//土豪专属
	private void  btn_buy_money_05()
	{
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_05_success();
				return;
			}
			
			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(4); //jifei_point_05
	}

	//58元
	private void  btn_buy_money_06()
	{
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_06_success();
				return;
			}
			
			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(5); //jifei_point_06
	}
		//68元
	private void  btn_buy_money_07()
	{
			if (IAPTools.isNoIAPVersion)
			{
			//买成功
				totalALL.jifei_point_07_success();
				return;
			}
			
			if (IAPTools.isNowBuying)
			{
				return;
			}
			IAP_Tools.buyItem(6); //jifei_point_07
	}
		
	
}
