/*
 * Drives a paged achievements panel that shows one of eleven page objects at a time. On each page,
 * up to three yes/no sign pairs reflect static achievement flags in totalALL. resetParameter,
 * btn_nextPage and btn_lastPage set currentPage, call show_Current_Page and then call
 * check_for_show_sign_of_achieve_or_not. That order matters because activating a page recursively
 * also activates every sign under it. btn_return clears shared UI flags and hides the panel,
 * re-checking the shown car first when the car chooser is active.
 */
using UnityEngine;

public class game_achieve : MonoBehaviour {
	
	public GameObject Panel_achieve;
		
	public GameObject Panel_chooseCar;
	
	
	/// <summary>
	/// Indexed from 0 while currentPage counts from 1, so page[currentPage - 1] is the visible one.
	/// The array needs at least totalPage elements, because show_Current_Page reads every index
	/// below totalPage.
	/// </summary>
	public GameObject[] page = new GameObject[11];
	
	
    /// <summary>
    /// 1-based page number, kept between 1 and totalPage by the paging buttons.
    /// </summary>
    public int currentPage = 1;
	
    /// <summary>
    /// Upper bound for the wrap-around and for the loop in show_Current_Page, so it must not exceed
    /// page.Length.
    /// </summary>
    public int totalPage = 11;
	
	
	/// <summary>
	/// Slots 0, 1 and 2 hold the yes-signs for the three achievements on page 1. The same slot in
	/// page1_sign_no holds the opposite sign, and only one of each pair is left active.
	/// </summary>
	public GameObject[] page1_sign_yes = new GameObject[3];
	
	public GameObject[] page1_sign_no  = new GameObject[3];
	
	
	public GameObject[] page2_sign_yes = new GameObject[3];
	
	public GameObject[] page2_sign_no  = new GameObject[3];
	
	
	public GameObject[] page3_sign_yes = new GameObject[3];
	
	public GameObject[] page3_sign_no  = new GameObject[3];
	
	
	public GameObject[] page4_sign_yes = new GameObject[3];
	
	public GameObject[] page4_sign_no  = new GameObject[3];
	
	//==============================================
	public GameObject[] page5_sign_yes = new GameObject[3];
	
	public GameObject[] page5_sign_no  = new GameObject[3];
	
	
	public GameObject[] page6_sign_yes = new GameObject[3];
	
	public GameObject[] page6_sign_no  = new GameObject[3];
	
	
	public GameObject[] page7_sign_yes = new GameObject[3];
	
	public GameObject[] page7_sign_no  = new GameObject[3];
	
	
	public GameObject[] page8_sign_yes = new GameObject[3];
	
	public GameObject[] page8_sign_no  = new GameObject[3];
	
	//==============================================
	public GameObject[] page9_sign_yes = new GameObject[3];
	
	public GameObject[] page9_sign_no  = new GameObject[3];
	
	
	public GameObject[] page10_sign_yes = new GameObject[3];
	
	public GameObject[] page10_sign_no  = new GameObject[3];
	
	
	/// <summary>
	/// Page 11 has only two achievements, so only slots 0 and 1 of page11_sign_yes and
	/// page11_sign_no are ever toggled; slot 2 keeps whatever state the scene gave it.
	/// </summary>
	public GameObject[] page11_sign_yes = new GameObject[3];
	
	public GameObject[] page11_sign_no  = new GameObject[3];
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//=========================
		
	}
	//==================================
    void btn_return () {
		
		//==========================
	if(total_second.is_choose_Car){
			
  // When the car chooser is active, re-runs its ownership check for chooseCar02.current_showCar
  // before this panel closes.
  Panel_chooseCar.GetComponent<chooseCar02>().check_has_bought(chooseCar02.current_showCar);
			
	}//============End  if================
		total_second.is_showing_leftScreen = false;
		chooseMap02.show_face = false;
		// Clearing pauseGameBtn.showFace lets the pause buttons respond again, since each of them
		// returns early while it is true.
		pauseGameBtn.showFace = false;
		
		// SetActiveRecursively also deactivates every page and sign under the panel.
		Panel_achieve.SetActiveRecursively(false);		
    }//======================
	
	//======================
	public void resetParameter () {
		// Always reopens on page 1, whatever page was showing when the panel was last closed.
		currentPage = 1;
		show_Current_Page (1);
		
		check_for_show_sign_of_achieve_or_not (currentPage);
	}//=================
	//======================
    void btn_nextPage () {
		currentPage ++;
		
        // Wraps forward: from page 11 the increment gives 12, which resets to 1.
        if (currentPage > totalPage) {
			currentPage = 1;
		}
		//====================
		
		show_Current_Page (currentPage);
		
		check_for_show_sign_of_achieve_or_not(currentPage);
	}//=======================
	
	//======================
	void btn_lastPage() {
		currentPage --;
		
		// Wraps backward: from page 1 the decrement gives 0, which jumps to totalPage, 11.
		if (currentPage < 1) {
			currentPage = totalPage;
		}
		//====================
		
		show_Current_Page (currentPage);
		
		check_for_show_sign_of_achieve_or_not(currentPage);
		
	}//===================
	
	//======================
	void show_Current_Page (int currentPage) {
		// The parameter shadows the field of the same name. For example, currentPage 3 activates
		// page[2] and deactivates the other ten.
		for (int i=0; i<totalPage; i++) {
			if (i!=(currentPage-1)) {
				page[i].SetActiveRecursively(false);
				
			} else {
				page[i].SetActiveRecursively(true);
				
			}
			
			
		}//==========End For Loop i=============
		
		
	}//================================
	//=================================
	void check_for_show_sign_of_achieve_or_not(int currentPage) {
		// Each case reads three int flags from totalALL, or two for page 11. A flag equal to 1
		// shows the yes-sign and hides the no-sign, and any other value does the reverse. A page
		// number outside 1 to 11 matches no case and leaves every sign unchanged.
		switch (currentPage) {
		    case 1:
				//===========new comer=======
				if (totalALL.new_comer == 1) {
					// Uses SetActive rather than SetActiveRecursively, so only the sign object's
					// own active state changes.
					page1_sign_yes[0].SetActive(true);
					
					page1_sign_no [0].SetActive(false);
					
				} else {
					page1_sign_yes[0].SetActive(false);
					
					page1_sign_no [0].SetActive(true);
					
				}
				//===========first get first=======
				if (totalALL.first_get_first == 1) {
					page1_sign_yes[1].SetActive(true);
					
					page1_sign_no [1].SetActive(false);
					
				} else {
					page1_sign_yes[1].SetActive(false);
					
					page1_sign_no [1].SetActive(true);
					
				}
				//===========Man of Man=======
				if (totalALL.man_of_man == 1) {
					page1_sign_yes[2].SetActive(true);
					
					page1_sign_no [2].SetActive(false);
					
				} else {
					page1_sign_yes[2].SetActive(false);
					
					page1_sign_no [2].SetActive(true);
					
				}
				// Each case ends with break, so only the requested page's signs are touched. Signs
				// on hidden pages keep their last state until that page is shown again.
				break;
				
			// Page 2: slots 0, 1 and 2 follow fly, reposition and velocity.
			case 2:
				//===========Fly=======
				if (totalALL.fly == 1) {
					page2_sign_yes[0].SetActive(true);
					
					page2_sign_no [0].SetActive(false);
					
				} else {
					page2_sign_yes[0].SetActive(false);
					
					page2_sign_no [0].SetActive(true);
					
				}
				//===========Reposition=======
				if (totalALL.reposition == 1) {
					page2_sign_yes[1].SetActive(true);
					
					page2_sign_no [1].SetActive(false);
					
				} else {
					page2_sign_yes[1].SetActive(false);
					
					page2_sign_no [1].SetActive(true);
					
				}
				//===========Velocity capacity=======
				if (totalALL.velocity == 1) {
					page2_sign_yes[2].SetActive(true);
					
					page2_sign_no [2].SetActive(false);
					
				} else {
					page2_sign_yes[2].SetActive(false);
					
					page2_sign_no [2].SetActive(true);
					
				}
				break;
				
			// Page 3: each of first, second and third is tested on its own, so any combination of
			// the three can show as achieved.
			case 3:
				//===========First=======
				if (totalALL.first == 1) {
					page3_sign_yes[0].SetActive(true);
					
					page3_sign_no [0].SetActive(false);
					
				} else {
					page3_sign_yes[0].SetActive(false);
					
					page3_sign_no [0].SetActive(true);
					
				}
				//===========Second=======
				if (totalALL.second == 1) {
					page3_sign_yes[1].SetActive(true);
					
					page3_sign_no [1].SetActive(false);
					
				} else {
					page3_sign_yes[1].SetActive(false);
					
					page3_sign_no [1].SetActive(true);
					
				}
				//===========Third=======
				if (totalALL.third == 1) {
					page3_sign_yes[2].SetActive(true);
					
					page3_sign_no [2].SetActive(false);
					
				} else {
					page3_sign_yes[2].SetActive(false);
					
					page3_sign_no [2].SetActive(true);
					
				}
				break;
				
			// Page 4: slots 0 to 2 follow last, knife_cow and modify_er.
			case 4:
				//===========Last=======
				if (totalALL.last == 1) {
					page4_sign_yes[0].SetActive(true);
					
					page4_sign_no [0].SetActive(false);
					
				} else {
					page4_sign_yes[0].SetActive(false);
					
					page4_sign_no [0].SetActive(true);
					
				}
				//===========Knife cow=======
				if (totalALL.knife_cow == 1) {
					page4_sign_yes[1].SetActive(true);
					
					page4_sign_no [1].SetActive(false);
					
				} else {
					page4_sign_yes[1].SetActive(false);
					
					page4_sign_no [1].SetActive(true);
					
				}
				//===========ModifyEr=======
				if (totalALL.modify_er == 1) {
					page4_sign_yes[2].SetActive(true);
					
					page4_sign_no [2].SetActive(false);
					
				} else {
					page4_sign_yes[2].SetActive(false);
					
					page4_sign_no [2].SetActive(true);
					
				}
				break;
			//==================
			
			case 5:
				//===========land Owner big=======
				if (totalALL.land_Owner_big == 1) {
					page5_sign_yes[0].SetActive(true);
					
					page5_sign_no [0].SetActive(false);
					
				} else {
					page5_sign_yes[0].SetActive(false);
					
					page5_sign_no [0].SetActive(true);
					
				}
				//===========New car=======
				if (totalALL.new_car == 1) {
					page5_sign_yes[1].SetActive(true);
					
					page5_sign_no [1].SetActive(false);
					
				} else {
					page5_sign_yes[1].SetActive(false);
					
					page5_sign_no [1].SetActive(true);
					
				}
				//===========Time fore ward=======
				if (totalALL.time_forward == 1) {
					page5_sign_yes[2].SetActive(true);
					
					page5_sign_no [2].SetActive(false);
					
				} else {
					page5_sign_yes[2].SetActive(false);
					
					page5_sign_no [2].SetActive(true);
					
				}
				break;
				
			case 6:
				//===========Cross time=======
				if (totalALL.cross_time == 1) {
					page6_sign_yes[0].SetActive(true);
					
					page6_sign_no [0].SetActive(false);
					
				} else {
					page6_sign_yes[0].SetActive(false);
					
					page6_sign_no [0].SetActive(true);
					
				}
				//===========City manager 02=======
				if (totalALL.city_manager_02 == 1) {
					page6_sign_yes[1].SetActive(true);
					
					page6_sign_no [1].SetActive(false);
					
				} else {
					page6_sign_yes[1].SetActive(false);
					
					page6_sign_no [1].SetActive(true);
					
				}
				//===========Friend of Audi=======
				if (totalALL.friend_of_audi == 1) {
					page6_sign_yes[2].SetActive(true);
					
					page6_sign_no [2].SetActive(false);
					
				} else {
					page6_sign_yes[2].SetActive(false);
					
					page6_sign_no [2].SetActive(true);
					
				}
				break;
			
			// Page 7: slots 0 to 2 follow rich_boy, landOwener and new_trip.
			case 7:
				//===========Rich boy=======
				if (totalALL.rich_boy == 1) {
					page7_sign_yes[0].SetActive(true);
					
					page7_sign_no [0].SetActive(false);
					
				} else {
					page7_sign_yes[0].SetActive(false);
					
					page7_sign_no [0].SetActive(true);
					
				}
				//===========Land Owner=======
				if (totalALL.landOwener == 1) {
					page7_sign_yes[1].SetActive(true);
					
					page7_sign_no [1].SetActive(false);
					
				} else {
					page7_sign_yes[1].SetActive(false);
					
					page7_sign_no [1].SetActive(true);
					
				}
				//===========New trip=======
				if (totalALL.new_trip == 1) {
					page7_sign_yes[2].SetActive(true);
					
					page7_sign_no [2].SetActive(false);
					
				} else {
					page7_sign_yes[2].SetActive(false);
					
					page7_sign_no [2].SetActive(true);
					
				}
				break;
			
			// Page 8: slots 0 to 2 follow trip_all_place, respect_king and always_second.
			case 8:
				//===========Trip all place=======
				if (totalALL.trip_all_place == 1) {
					page8_sign_yes[0].SetActive(true);
					
					page8_sign_no [0].SetActive(false);
					
				} else {
					page8_sign_yes[0].SetActive(false);
					
					page8_sign_no [0].SetActive(true);
					
				}
				//===========Respect king=======
				if (totalALL.respect_king == 1) {
					page8_sign_yes[1].SetActive(true);
					
					page8_sign_no [1].SetActive(false);
					
				} else {
					page8_sign_yes[1].SetActive(false);
					
					page8_sign_no [1].SetActive(true);
					
				}
				//===========Always second=======
				if (totalALL.always_second == 1) {
					page8_sign_yes[2].SetActive(true);
					
					page8_sign_no [2].SetActive(false);
					
				} else {
					page8_sign_yes[2].SetActive(false);
					
					page8_sign_no [2].SetActive(true);
					
				}
				break;
			
			case 9:
				//===========Car God=======
				if (totalALL.car_god == 1) {
					page9_sign_yes[0].SetActive(true);
					
					page9_sign_no [0].SetActive(false);
					
				} else {
					page9_sign_yes[0].SetActive(false);
					
					page9_sign_no [0].SetActive(true);
					
				}
				//===========Xiaoqiang=======
				if (totalALL.xiaoqiang == 1) {
					page9_sign_yes[1].SetActive(true);
					
					page9_sign_no [1].SetActive(false);
					
				} else {
					page9_sign_yes[1].SetActive(false);
					
					page9_sign_no [1].SetActive(true);
					
				}
				//===========About us=======
				if (totalALL.about_Us == 1) {
					page9_sign_yes[2].SetActive(true);
					
					page9_sign_no [2].SetActive(false);
					
				} else {
					page9_sign_yes[2].SetActive(false);
					
					page9_sign_no [2].SetActive(true);
					
				}
				break;
			
			case 10:
				//===========Darling=======
				if (totalALL.darling == 1) {
					page10_sign_yes[0].SetActive(true);
					
					page10_sign_no [0].SetActive(false);
					
				} else {
					page10_sign_yes[0].SetActive(false);
					
					page10_sign_no [0].SetActive(true);
					
				}
				//===========TOP3=======
				if (totalALL.top3 == 1) {
					page10_sign_yes[1].SetActive(true);
					
					page10_sign_no [1].SetActive(false);
					
				} else {
					page10_sign_yes[1].SetActive(false);
					
					page10_sign_no [1].SetActive(true);
					
				}
				//===========TOP10=======
				if (totalALL.top10 == 1) {
					page10_sign_yes[2].SetActive(true);
					
					page10_sign_no [2].SetActive(false);
					
				} else {
					page10_sign_yes[2].SetActive(false);
					
					page10_sign_no [2].SetActive(true);
					
				}
				break;
				
			// Page 11 tests only top30 and challege_yourself.
			case 11:
				//===========TOP30=======
				if (totalALL.top30 == 1) {
					page11_sign_yes[0].SetActive(true);
					
					page11_sign_no [0].SetActive(false);
					
				} else {
					page11_sign_yes[0].SetActive(false);
					
					page11_sign_no [0].SetActive(true);
					
				}
				//===========Challege Yourself=======
				if (totalALL.challege_yourself == 1) {
					page11_sign_yes[1].SetActive(true);
					
					page11_sign_no [1].SetActive(false);
					
				} else {
					page11_sign_yes[1].SetActive(false);
					
					page11_sign_no [1].SetActive(true);
					
				}
				break;
				
		}//=========End Switch(currentPage)============
			
			
	}//*****************************************
	
} //#########End Class ##################
