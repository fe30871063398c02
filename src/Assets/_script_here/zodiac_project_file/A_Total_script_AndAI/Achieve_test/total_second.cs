/*
 * Shows an achievement sign and plays its voice line for a numeric achievement code.
 * show_achieve_Sign instantiates the prefab chosen by the code at one of four anchor transforms,
 * then calls play_sound, which picks the matching AudioClip and plays it on an AudioSource that
 * Start adds. The static is_playing_sound flag is set by play_sound and cleared two seconds later
 * by a coroutine, and sound requests that arrive while it is set are dropped. Quick successive
 * signs therefore all appear, but only the first of them in each two-second window is voiced.
 * Start must have run before show_achieve_Sign is called, because play_sound uses the AudioSource
 * it creates.
 */
using UnityEngine;
using System.Collections;

public class total_second : MonoBehaviour {
	public static bool need_show_carModel = false;
	/// <summary>
	/// Sign prefabs set in the Inspector; show_achieve_Sign selects one of them per code.
	/// </summary>
	public GameObject friend_of_audi_prefab;
	public GameObject time_forward_prefab;
	public GameObject cross_time_prefab;
	public GameObject top3_prefab;
	public GameObject top10_prefab;
	public GameObject top30_prefab;
	public GameObject challege_prefab;
	public GameObject newComer_prefab;
	public GameObject first_get_first_prefab;
	public GameObject man_of_man_prefab;
	public GameObject fly_prefab;
	public GameObject repostion_prefab;
	public GameObject velocity_prefab;
	
	public GameObject First_prefab;
	public GameObject second_prefab;
	public GameObject third_prefab;
	public GameObject last_Place_prefab;
	public GameObject knife_cow_prefab;
	public GameObject modify_er_prefab;
	public GameObject land_Owner_big_prefab;
	
	public GameObject new_car_prefab;
	public GameObject city_Manager_prefab;
	public GameObject rich_boy_prefab;
	public GameObject landOwener_prefab;
	public GameObject new_trip_prefab;
	public GameObject trip_all_place_prefab;
	
	public GameObject respect_king_prefab;
	public GameObject always_second_prefab;
	public GameObject car_god_prefab;
	public GameObject xiaoqiang_prefab;
	
	public GameObject friend_of_hali_prefab;
	public GameObject darling_prefab;
	
	/// <summary>
	/// Anchors for spawned signs: a sign takes the anchor's position and rotation, and the code
	/// picks the anchor, for example code 6 uses the low game-screen anchor and code 11 the
	/// main-screen middle anchor.
	/// </summary>
	public Transform position_middle_mainScreen;
	public Transform position_middle_GameScreen;
	public Transform position_high_GameScreen;
	public Transform position_low_GameScreen;
	
	public static bool is_showing_leftScreen = false;
	public static bool is_choose_Car = false;
	
	/// <summary>
	/// Static, so the two-second sound lock is shared by every instance of this component, not held
	/// per object.
	/// </summary>
	public static bool is_playing_sound = false;
	
	//Start声音
	public AudioClip friend_of_audi;
	/// <summary>
	/// Voice clips; play_sound matches each one to an achievement code.
	/// </summary>
	public AudioClip time_forward,cross_time,top3,top10,top30,challege;
	
	public AudioClip new_comer,man_of_man,first_get_first,
					fly,reposition,velocity;
					
	public AudioClip First,second,third_place,knife_cow,last_Place,modify_er;
	
	public AudioClip land_Owner_big,new_car,city_manager,landOwener;
	public AudioClip new_trip,rich_boy,always_second,respect_king,trip_all_place;
	
	public AudioClip car_god;
	
	public AudioClip friend_of_hali,xiaoqiang,darling;
	
	//声音	
	private AudioSource achieve_AudioSource;
	
	/// <summary>
	/// Spawns the sign for showType, then asks for its sound. Codes with no case spawn nothing but
	/// still reach play_sound. The spawned object is not stored here.
	/// </summary>
	public void show_achieve_Sign (int showType)
	{
		switch (showType) {
		case 1: //小试牛刀
				GameObject.Instantiate(newComer_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 2: //试车风流
				GameObject.Instantiate(first_get_first_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 3: //程序员之神
				GameObject.Instantiate(man_of_man_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 4: //飞机
				GameObject.Instantiate(fly_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 5: //逼逼叨一2小时
				GameObject.Instantiate(repostion_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 6: //极速赛车手
				GameObject.Instantiate(velocity_prefab,position_low_GameScreen.position,position_low_GameScreen.rotation);
			break;
		case 7: //First
				GameObject.Instantiate(First_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 8: // + 1000000000
				GameObject.Instantiate(second_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 9: //Third Place,基情四射
				GameObject.Instantiate(third_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 10: //挂老师
				GameObject.Instantiate(last_Place_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 11: //Knife&Cow
				GameObject.Instantiate(knife_cow_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 12: //改二
				GameObject.Instantiate(modify_er_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 13: // 地头蛇
				// Code 13 spawns no sign, yet play_sound still assigns land_Owner_big for it.
				break;
		case 14: //大哥，新车
				GameObject.Instantiate(new_car_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		// Codes 501 to 507 form a separate range from 1 to 28; a switch matches by value, so the
		// order of the cases has no effect.
		case 501: //时间不可以倒流
				GameObject.Instantiate(time_forward_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 502: //穿越七十年代
				GameObject.Instantiate(cross_time_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 503:// 我有个朋友
				GameObject.Instantiate(friend_of_audi_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 504: //我滴亲娘诶
				GameObject.Instantiate(top3_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 505: //加入前10 就像升天堂一样
				GameObject.Instantiate(top10_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 506: //前30的老爷序
				GameObject.Instantiate(top30_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 507: //勇于挑战
				GameObject.Instantiate(challege_prefab,position_low_GameScreen.position,position_low_GameScreen.rotation);
			break;
		// Codes 15, 16 and 18 have no case here or in play_sound and fall through to default.
		case 17: //city manager
				GameObject.Instantiate(city_Manager_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 19: //rich boy
				GameObject.Instantiate(rich_boy_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 20: //landOwener
				GameObject.Instantiate(landOwener_prefab,position_high_GameScreen.position,position_high_GameScreen.rotation);
			break;
		case 21: //new_trip //新旅途
				GameObject.Instantiate(new_trip_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 22: //trip all place //周游列国
				GameObject.Instantiate(trip_all_place_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 23: //respect king //敬重王者
				GameObject.Instantiate(respect_king_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 24: //always second //永屠第二
				GameObject.Instantiate(always_second_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 25: //car king //神车转世
				GameObject.Instantiate(car_god_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 26: //小强不死
				GameObject.Instantiate(xiaoqiang_prefab,position_middle_GameScreen.position,position_middle_GameScreen.rotation);
			break;
		case 27: //我有个朋友
				GameObject.Instantiate(friend_of_hali_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		case 28: //dear //亲爱滴
				GameObject.Instantiate(darling_prefab,position_middle_mainScreen.position,position_middle_mainScreen.rotation);
			break;
		default:
			break;
		}
		
		//play sound
		play_sound (showType);
	}
	
	public void show_All_achieve_Sign()
	{
	}
	
	// Use this for initialization
	void Start () {
			// The AudioSource is added at runtime, not placed in the scene. Priority 1 is near the
			// important end of Unity's 0 to 256 scale, so the source is unlikely to be dropped
			// when many sounds play at once.
			achieve_AudioSource = this.gameObject.AddComponent<AudioSource> ();
			achieve_AudioSource.priority=1;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so the flag clears after two game seconds; while
	/// Time.timeScale is 0 it does not clear.
	/// </summary>
	IEnumerator reset_is_playing_sound()
	{
		yield return new  WaitForSeconds(2.0f);
		is_playing_sound = false;
	}
	
	private void play_sound(int showType)
	{
		// Example: code 7 at t=0 plays, code 8 at t=1.5 is silent, code 9 at t=2.1 plays.
		if (is_playing_sound == true) {
			return;
		}
		// The lock is taken before the clip is chosen, so even an unknown code blocks other sounds
		// for two seconds.
		is_playing_sound= true;
		// The coroutine runs on this component, so it only finishes while this GameObject stays
		// active.
		StartCoroutine (reset_is_playing_sound ());
		
		// Covers the same codes as show_achieve_Sign, plus 13, which has a clip but no sign.
		switch (showType) {
		case 1: //白痴
				achieve_AudioSource.clip = new_comer;
			break;
		case 2: //风骚
				achieve_AudioSource.clip = first_get_first;
			break;
		case 3:
				achieve_AudioSource.clip = man_of_man;
			break;
		case 4: //地图
				achieve_AudioSource.clip = fly;
			break;
		case 5: //重复
				achieve_AudioSource.clip = reposition;
			break;
		case 6: //速度
				achieve_AudioSource.clip = velocity;
			break;
		case 7: 
				achieve_AudioSource.clip = First;
			break;
		case 8: 
				achieve_AudioSource.clip = second;
			break;
		case 9: 
				achieve_AudioSource.clip = third_place;
			break;
		case 10: 
				achieve_AudioSource.clip = last_Place;
			break;
		case 11: 
				achieve_AudioSource.clip = knife_cow;
			break;
		case 12: 
				achieve_AudioSource.clip = modify_er;
			break;
		case 13: 
				achieve_AudioSource.clip = land_Owner_big;
			break;
		case 14: 
				achieve_AudioSource.clip = new_car;
			break;
		case 17:
				achieve_AudioSource.clip = city_manager;
			break;
		case 19: 
				achieve_AudioSource.clip = rich_boy;
			break;
		case 20:
				achieve_AudioSource.clip = landOwener;
			break;
		case 21: //new_trip //新旅途
				achieve_AudioSource.clip = new_trip;
			break;
		case 22: //trip all place //周游列国
				achieve_AudioSource.clip = trip_all_place;
			break;
		case 23: //respect king //敬重王者
				achieve_AudioSource.clip = respect_king;
			break;
		case 24: //always second //永屠第二
				achieve_AudioSource.clip = always_second;
			break;
		case 25: //car king //神车转世
				achieve_AudioSource.clip = car_god;
			break;
		case 26: //小强不死
				achieve_AudioSource.clip = xiaoqiang;
			break;
		case 27: //我有个朋友
				achieve_AudioSource.clip = friend_of_hali;
			break;
		case 28: //dear //亲爱滴
				achieve_AudioSource.clip = darling;
			break;
		case 501: //時間
				achieve_AudioSource.clip = time_forward;
			break;
		case 502: //跨越
				achieve_AudioSource.clip = cross_time;
			break;
		case 503://我有个朋友,friend_of_audi
				achieve_AudioSource.clip = friend_of_audi;
			break;
		case 504: 
				achieve_AudioSource.clip = top3;
			break;
		case 505: 
				achieve_AudioSource.clip = top10;
			break;
		case 506: 
				achieve_AudioSource.clip = top30;
			break;
		case 507: //勇于挑战
				achieve_AudioSource.clip = challege;
			break;
		// An unknown code leaves the clip as it was, and Play below still runs.
		default:
			break;
		}
		
		// There is a single source, so Play restarts it with the new clip. A clip longer than two
		// seconds can be cut off by the next code that arrives after the lock clears.
		achieve_AudioSource.Play();
		
	}
}
