/*
 * Follows the same loading flow for a different scene. It also draws a centred title image and,
 * while not yet loading, a blinking start image.
 */
using UnityEngine;
using System;

public class  SplashUI_ok:MonoBehaviour {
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
		   loadAO = Application.LoadLevelAsync("Commit_NGUI-useful_all02_test011111");
	      }

	}
	
	void OnGUI(){
		GUI.skin = splashGUISkin;
		//Draw the background images
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),frontCoverBG);
		
		//Draw the name images
           GUI.DrawTexture(new Rect(Screen.width-frontCoverTitle.width>>1, (Screen.height-frontCoverTitle.height>>1)-80, frontCoverTitle.width, frontCoverTitle.height),frontCoverTitle);	
		
		//Draw the lab and button
		if(isLoad){
			GUI.Label(new Rect((Screen.width/2)-70,(Screen.height/2)-12,140,25),"Loading: "+ Math.Round(loadAO.progress*100) + " %");
		}
		
		else{
			// Blink cycle: the image is drawn for the first half second and startTime resets after
			// one second, so it shows for about half of each second.
			if(Time.time-startTime < 0.5f){
				GUI.DrawTexture(new Rect(0, (Screen.height-frontCoverStartGame.height>>1)+80,Screen.width, frontCoverStartGame.height),frontCoverStartGame);
			}
			if(Time.time-startTime > 1){
				startTime = Time.time;
			}
		}
	}
}
