/*
 * A Unity component that sets up the ad view on start, using the inspector's ID and position, then
 * hides it at once.
 */
using System;
using UnityEngine;

public class AdmobUse :MonoBehaviour {
    public bool isAdVisibleNow =false;
    public bool isPosTop=false;
    public string admobID = "YOUR_ADMOB_ID";
    private bool isHaveAd = false;
    private System.Random rnd = new System.Random();

    private float lastShowTime; //最近一次上报时间
    private int countShowAdTime; //广告显示计数器
    


    void Start() {
        Admob.Instance.initAdmob(admobID, isPosTop);
        // Hidden right after setup, so no ad shows until visibility is set true.
        Admob.Instance.setAdviewVisible(false);


    }

    // Update is called once per frame
    void Update()
    {


    
    }

	
}
