/*
 * Talks to a ranking web server using Unity's WWW class. Start first fetches the server address
 * and rebuilds the notice and billboard URLs from it. Three public methods start coroutines that
 * post the player's record, download one map's leaderboard or download a notice. Results go into
 * static fields and totalALL. Each request has a static error flag that its coroutine clears on
 * start and sets on a network error, a reply containing "error", a wrong format or a parse
 * exception. A new rank can unlock a one-time money reward stored with PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System; 

public class Billboard : MonoBehaviour 
{
	public static string WEB_IP = "203.0.113.10:8081";
	public const string READ_IP_URL = "http://ranking.example/rxkb1IP.txt";

	/// <summary>
	/// These are built from the default address at load. readWebIP replaces both once the fetched
	/// address arrives, so requests started earlier use the default.
	/// </summary>
	public static string NOTICE_URL = "http://" + WEB_IP + "/notice.txt";
	public static string BILLBOARD_URL = "http://" + WEB_IP + "/Billboard.aspx";

	public static bool isMyRankErr = false;
	public static bool isBillboardErr = false;
	public static bool isNoticeErr = false;
	public static string noticeStr = string.Empty;
	public static int Notice_Length;

	public List<OnePlayerBillBoardData> playerNowBillboadList = new List<OnePlayerBillBoardData> ();

	/// <summary>
	/// Fixed 30 slots, filled from the first 30 leaderboard entries; later entries go only into
	/// playerNowBillboadList.
	/// </summary>
	public static string[] Current_playerName = new string[30];
	public static string[] Current_time = new string[30];
	public static string[] Current_car_id = new string[30];

	public static int page_has_number = 5;

	System.Random rnd = new System.Random ();

	void Start ()
	{
		StartCoroutine (readWebIP ());
	}

	// Update is called once per frame
	void Update ()
	{
	}

	IEnumerator readWebIP ()
	{
		WWW www = new WWW (READ_IP_URL);
		yield return www;            
		if (www.error != null) {
			Debug.Log ("read ip error :" + www.error);
		} else {
		WEB_IP = www.text;     
		NOTICE_URL = "http://" + WEB_IP + "/notice.txt";
		BILLBOARD_URL = "http://" + WEB_IP + "/Billboard.aspx";
		print ("WEB_IP " + WEB_IP);
	}
}	
//up your myrank & part of billbor
IEnumerator postPlayerRecord(string recordStr)
	{
		isMyRankErr = false;
		WWWForm form = new WWWForm();                   
		// The record is sent in a form field with an empty name. The reply must have three
		// '|'-separated parts: MyRank, a map id and a rank.
		form.AddField (string.Empty, recordStr);                     
		WWW www = new WWW(BILLBOARD_URL,form);                   
		yield return www;
		
		if(www.error != null)
		{            
			Debug.Log ("error myrank is :" + www.error);
			isMyRankErr = true;
		}   
		else 
		{        
			Debug.Log ("request myrank ok : " + www.text);
			
			// "error" is matched anywhere in the reply, so any reply holding that word fails
			// before parsing.
			if (www.text.Contains ("error")) {
				isMyRankErr = true;
				yield break;
			}
			string[] parStr = www.text.Trim ().Split ('|');
			
			if (parStr.Length != 3) {
				isMyRankErr = true;
				print ("my rank error 1");
			} else if (parStr [0].Equals ("MyRank")) 
			{
				try 
				{		
					
					int mapID 	= System.Convert.ToInt32 (parStr [1]);
					int myRank 	= System.Convert.ToInt32 (parStr [2]); 
					// The stored rank is the server value plus one. For example, "MyRank|2|0"
					// stores rank 1 in totalALL.currentRank_for_each_stage[2] and under the
					// PlayerPrefs key "currentRank_for_each_stage2".
					myRank++;
					
					// This runs before PlayerPrefs.Save below, so the reward values it sets are
					// written by the same call.
					check_top3_top10_top30 (myRank);
					
					totalALL.currentRank_for_each_stage [mapID] = myRank.ToString ();
					PlayerPrefs.SetString ("currentRank_for_each_stage" + mapID, myRank.ToString ());
					PlayerPrefs.Save ();

					isMyRankErr = false;
					print ("mapID = "+ mapID + " : myRank " + myRank);
				}
				catch (Exception e) 
				{			
					isMyRankErr = true;
					print ("my rank error 2 "+ e.ToString ());
				}
			} else {
				isMyRankErr = true;
				print ("my rank error 0");
			}
		}
	}

	//get billboard part info from web server:
	IEnumerator getBillboardByMapID(int mapID)
	{
		isBillboardErr = false;
		// The reply is expected as Refresh|mapId|name,time,carId|..., with one entry per part
		// after the first two.
		string getBillboardURL = BILLBOARD_URL + "?playerAction=refresh&mapID=" + mapID;
		WWW www = new WWW(getBillboardURL);                   
		yield return www;
		
		if(www.error != null)
		{            
			Debug.Log ("error billboard is :" + www.error);
			isBillboardErr = true;
		}   
		else 
		{ 	
			Debug.Log ("request billboard ok : " + www.text);
			if (www.text.Contains ("error")) {
				isBillboardErr = true;
				yield break;
			}			
			string[] parStr = www.text.Trim ().Split ('|');
			if (parStr.Length < 2) {
				isBillboardErr = true;
				Debug.Log ("my rank error 1");
			} else if (parStr [0].Equals ("Refresh")) {
				try {
					int responseMapID = System.Convert.ToInt32 (parStr [1]);
					// The board is cleared only after the map id parses, so a failure there keeps
					// the previous board. An exception inside the loop leaves the entries added so
					// far.
					playerNowBillboadList.Clear ();
					int temp_count = 0;
					
					for (int j = 0; j < 30; j++) {
						Current_playerName [j] = string.Empty;
						Current_time [j] = string.Empty;
						Current_car_id [j] = string.Empty;					
					}
					
					for (int i = 2; i < parStr.Length; i++) {
						
						string tmpData = parStr [i];
						
						string[] tmpDataPar = tmpData.Split (',');
						
						// Each entry needs at least three comma-separated fields and a car id from
						// 0 to 255 for Convert.ToByte. Otherwise the exception sets
						// isBillboardErr.
						OnePlayerBillBoardData onePlayerBillBoardData = new OnePlayerBillBoardData (tmpDataPar [0], tmpDataPar [1], Convert.ToByte (tmpDataPar [2]));
						
						playerNowBillboadList.Add (onePlayerBillBoardData);				

						if (temp_count < 30) {
							Current_playerName [temp_count] = change_name_format (tmpDataPar [0]);
							Current_time [temp_count] = change_time_format (tmpDataPar [1]);
							Current_car_id [temp_count] = tmpDataPar [2];
						}
						 
						temp_count++;					
						
					}
					
					isBillboardErr = false;
				} catch (Exception e) {			
					isBillboardErr = true;
					Debug.Log ("my rank error 2 " + e.ToString ());
				}
			} else {
				isBillboardErr = true;
				Debug.Log ("my rank error 3");
			}
		}
	}

	//add get notice Information
	IEnumerator getNoticeFromWeb ()
	{
		isNoticeErr = false;
		WWW www = new WWW (NOTICE_URL);                   
		yield return www;
		
		if (www.error != null) {            
			Debug.Log ("error billboard is :" + www.error);
			isNoticeErr = true;
		} else {
			noticeStr = www.text;
			print ("noticeStr " + noticeStr);			
			Split_noticeStr (noticeStr);
			
			// The notice is shown by show_Notice, which waits 2 s and then asks the totalALL on
			// the ALL_game_SOUND object to create it.
			StartCoroutine (show_Notice ());

			isNoticeErr = false;
		}
	}
	
	IEnumerator show_Notice ()
	{
		yield return new WaitForSeconds (2f);
		
		GameObject obj = GameObject.FindWithTag ("ALL_game_SOUND");
		totalALL total_ALL = obj.GetComponent<totalALL> ();
		total_ALL.Instantiate_Notice ();
	}
	
	private void Split_noticeStr (string noticeStr)
	{
		// Only the first two parts are used. A single part becomes the whole text. A second part
		// containing "http" is appended to the text and also kept as the link; any other second
		// part is dropped.
		string[] tempNotice = noticeStr.Split ('|');
		
		if (tempNotice.Length == 1) {
			totalALL.notice_01 = tempNotice [0];
			totalALL.notice_03_URL = string.Empty;
		} else if (tempNotice [1].IndexOf ("http") == -1) {
			totalALL.notice_01 = tempNotice [0];
			totalALL.notice_03_URL = string.Empty;
		} else {	
			totalALL.notice_01 = tempNotice [0] + tempNotice [1];
			totalALL.notice_03_URL = tempNotice [1];
		}	
		
		// This is the length of the whole raw reply, separators included.
		Notice_Length = noticeStr.Length;
		
	}
	public void get_NoticeFromWeb ()
	{
		StartCoroutine (getNoticeFromWeb ());
	}
	public void post_your_Record(string postStr)
	{
		StartCoroutine (postPlayerRecord (postStr));
	}
	
	public void getBillboard_Record(int map_id)
	{
		StartCoroutine (getBillboardByMapID (map_id));
	}
	
	public string change_time_format (string str)
	{
		// Pads a one-character middle field, so "1:5:23" becomes "1:05:23". The input needs at
		// least two parts, and three when padding; extra parts are dropped when padding.
		string[] value = str.Split (':');
		if (value [1].Length < 2) {
			value [1] = "0" + value [1];
			return value [0] + ":" + value [1] + ":" + value [2];
		} else {
			return str;
		}
	}
	
	public string change_name_format (string str)
	{
		// Names longer than six characters are cut to six plus "...", so "Speedster" shows as
		// "Speeds...".
		if (str.Length > 6) {
			return str.Substring (0, 6) + "...";		
		} else {
			return str;
		}		
	}
	
	private void check_top3_top10_top30 (int rank)
	{
		
		// The else-if chain grants at most one tier per call: the best unclaimed tier the rank
		// qualifies for. A first rank 2 gives the top-3 reward of 200, a later rank 2 falls
		// through to the top-10 reward of 150, and a third to top-30 with 100.
		if (rank <= 3 && totalALL.top3 == 0) {
			
			GameObject obj = GameObject.FindWithTag ("ALL_game_SOUND");
			total_second total_sec = obj.GetComponent <total_second> ();
			total_sec.show_achieve_Sign (504);
			totalALL.top3 = 1;
			totalALL.your_money += 200;
			PlayerPrefs.SetInt ("top3", 1);
			PlayerPrefs.SetInt ("your_money", totalALL.your_money);
			
		} else if (rank <= 10 && totalALL.top10 == 0) {
			
			GameObject obj = GameObject.FindWithTag ("ALL_game_SOUND");
			total_second total_sec = obj.GetComponent <total_second> ();
			total_sec.show_achieve_Sign (505);
			totalALL.top10 = 1;
			totalALL.your_money += 150;
			PlayerPrefs.SetInt ("top10", 1);
			PlayerPrefs.SetInt ("your_money", totalALL.your_money);
			
		} else if (rank <= 30 && totalALL.top30 == 0) {
			
			GameObject obj = GameObject.FindWithTag ("ALL_game_SOUND");
			total_second total_sec = obj.GetComponent <total_second> ();
			total_sec.show_achieve_Sign (506);
			totalALL.top30 = 1;
			totalALL.your_money += 100;
			PlayerPrefs.SetInt ("top30", 1);
			PlayerPrefs.SetInt ("your_money", totalALL.your_money);
			
		}
	}
}

/// <summary>
/// One leaderboard entry as received: the name and time as text, and the car id as a byte.
/// </summary>
public class OnePlayerBillBoardData
{
	public string playerName;
	public string time;
	public byte carID;
	
	public OnePlayerBillBoardData(string playerName, string time , byte carID)
	{
		this.playerName = playerName;
		this.time = time;
		this.carID = carID;
	}
}
