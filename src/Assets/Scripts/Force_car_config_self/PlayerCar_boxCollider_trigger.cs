/*
 * On each collision whose other root object carries one of the five AI car tags, grants two
 * achievements kept in totalALL and PlayerPrefs. The first one comes on the first such hit and
 * adds 50 money. The second comes after 500 counted hits and adds 800. A single hit feeds both
 * checks, so the first hit also counts toward 500.
 */
using UnityEngine;

public class PlayerCar_boxCollider_trigger : MonoBehaviour {

	// Use this for initialization
	void  Start () {
	}
	
	// Update is called once per frame
	void  Update () {
	}
	
	void OnCollisionEnter  ( Collision collision  ){
		//碰撞人成就
		if (totalALL.man_of_man== 0 ){
			// Only the root's tag is tested, so hitting a child collider of an AI car still
			// matches.
			if( collision.transform.root.tag == "AI_car1" || collision.transform.root.tag == "AI_car2" ||collision.transform.root.tag == "AI_car3" ||collision.transform.root.tag == "AI_car4" ||collision.transform.root.tag == "AI_car5"   ) {
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(3);
			//add money
			totalALL.man_of_man = 1;
			totalALL.your_money += 50;
				//storage person own parameter
				PlayerPrefs.SetInt("man_of_man",1);
				PlayerPrefs.SetInt("your_money",totalALL.your_money);
				PlayerPrefs.Save();
			}
		}
		//小强成就
		if(totalALL.xiaoqiang == 0){
		   if( collision.transform.root.tag == "AI_car1" || collision.transform.root.tag == "AI_car2" ||collision.transform.root.tag == "AI_car3" ||collision.transform.root.tag == "AI_car4" ||collision.transform.root.tag == "AI_car5"   ) {
			   totalALL.xiaoqiang_count ++;
			   PlayerPrefs.SetInt("xiaoqiang_count",totalALL.xiaoqiang_count);
               // The counter rises only while xiaoqiang is 0, so it stops once the reward is
               // given.
               if(totalALL.xiaoqiang_count >= 500){
				   GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(26);
				   	totalALL.xiaoqiang = 1;
			        totalALL.your_money += 800;
                    PlayerPrefs.SetInt("xiaoqiang",1);
				    PlayerPrefs.SetInt("your_money",totalALL.your_money);
			}
			   
			PlayerPrefs.Save();//每次撞一次就存储下
		   }
		}
	}
}
