/*
 * Starts loading the next scene asynchronously on the first frame, and OnGUI draws a full-screen
 * background with a loading percentage on top.
 */
using UnityEngine;
using System;

public class  SplashUI:MonoBehaviour {
public	Texture2D frontCoverBG;
	public Texture2D frontCoverTitle;
	public Texture2D frontCoverStartGame;
    public GUISkin splashGUISkin;
	private bool isLoad;
	private AsyncOperation loadAO;
	private Rect labRect;
	private Color32[] imgColor;
	private float startTime;
	
	private float alpha;
	
	// Use this for initialization
	void  Start () {
		startTime = Time.time;
		labRect = new Rect (Screen.width/2 - 135,Screen.height/2 + 40,363,100);
	}
	
	// Update is called once per frame
	void  Update () {
	      if(!isLoad){
	       isLoad = true;
		   loadAO = Application.LoadLevelAsync("scene_firstOK01");
	      }

	}
	
	void OnGUI(){
		GUI.skin = splashGUISkin;
		//Draw the background images
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),frontCoverBG);
           		 // isLoad is set in the same step that assigns loadAO, so the label always has an
           		 // operation to read; progress 0.456 shows as 46 %.
           		 if (isLoad){
			       GUI.Label(new Rect((Screen.width/2)-70,Screen.height-50,140,25),"Loading: "+ Math.Round(loadAO.progress*100) + " %");
		           }
		
	}
}
