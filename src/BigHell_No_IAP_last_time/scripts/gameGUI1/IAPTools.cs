/*
 * Runs in-app purchases through BuyTools, keeping the purchase state in static fields shared by
 * all instances. buyItem marks a purchase as running, shows the buying panel and starts native
 * billing for the channel in quDaoID. OnBillingResult receives the result, and Update fails the
 * purchase if no result arrives within 25 seconds. A success is passed to
 * totalALL.handle_total_success with the stored item index. The object survives scene loads.
 */
using UnityEngine;
using System;

public class IAPTools : MonoBehaviour
{
    public static bool isNoIAPVersion = true;

    /// <summary>
    /// Selects the sales channel. The value 1 equals QD_HUAWEI, so initSellChannel sends empty
    /// credentials and buyItem reads HUAWEI_PayCode.
    /// </summary>
    public static byte quDaoID = 1;
	// Use this for initialization
    void Start()
    {
        // When isNoIAPVersion is false, the channel is set up on the first buyItem call instead.
        if (isNoIAPVersion)
            initSellChannel();
        initTime = Time.time;

        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Uses scaled game time, so the 25 seconds stop counting while Time.timeScale is 0.
        if (isNowBuying && !isReceiveCallBack && (Time.time - startBuyTime) >= 25)
        {
            isReceiveCallBack = true;
            isBuySuccessful = false;
            isNowBuying = false;
            doBuyFailed();
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL>().hide_Panel_buying();
        }
	}

    public void doBuySuccessful()
    {
		
		// nowBuyItemOrder still holds the index set by the last buyItem call, for example 13 for
		// jifei_index_new 404.
		GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL>().handle_total_success (nowBuyItemOrder);
		
		

    }

    public void doBuyFailed()
    {
    }

    /// <summary>
    /// iap状态
    /// </summary>
    public static int nowBuyItemOrder;
    /// <summary>
    /// Set by buyItem and cleared by OnBillingResult, the Update timeout or an unknown channel;
    /// while it is true, further buyItem calls are ignored.
    /// </summary>
    public static bool isNowBuying;

    public static bool isInitSellChannel;

    /// <summary>
    /// 是否接收支付结果返回
    /// </summary>
    public static bool isReceiveCallBack;
    public static bool isBuySuccessful;

    /// <summary>
    /// 初始化销售渠道
    /// </summary>
    public void initSellChannel()
    {
        if (isInitSellChannel)
            return;

        isInitSellChannel = true;
        switch (quDaoID)
        {
            case QD_MM:
                print("init mm channel");
                BuyTools.Instance.initMMIAP(appMMID.Trim(), appMMKey.Trim());
                break;
            case QD_HUAWEI:
                print("init huawei channel");
                BuyTools.Instance.initMMIAP(String.Empty, String.Empty);
                break;
            case QD_BAIDU:
                break;
            case QD_QIHU360:
                break;
            case QD_TELCOM:
                break;
            case QD_UNICOM:
                break;
            default:
                print("init mm channel");
                BuyTools.Instance.initMMIAP(appMMID.Trim(), appMMKey.Trim());
                break;
        }
    }
    /// <summary>
    /// 购买的结果
    /// 成功 message=1
    /// 失败 message=0
    /// </summary>
    /// <param name="message"></param>
    public void OnBillingResult(string message)
    {
		// The panel is hidden before the result is parsed, so it closes for success and failure
		// alike.
		GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL>().hide_Panel_buying();
		
        isNowBuying = false;
        isReceiveCallBack = true;
        // Whitespace is trimmed first, so "1" with a trailing newline also counts as success; any
        // other string is a failure.
        if (message.Trim().Equals("1"))
        {
			print ("buy "+nowBuyItemOrder+" successful");
            isBuySuccessful = true;
            doBuySuccessful();
        }
        else
        {
			print ("buy "+nowBuyItemOrder+" failed");
            isBuySuccessful = false;
            doBuyFailed();
        }
    }
    //购买
    public void buyItem(int iapOrder)
    {
        initSellChannel();

        if (isNowBuying)
            return;

        isNowBuying = true;
        nowBuyItemOrder = iapOrder;
        isReceiveCallBack = false;
        startBuyTime = Time.time;
		
		GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL>().show_Panel_buying();
		
        switch (quDaoID)
        {
            case QD_MM:
                // Passes a quantity of 1, and IAPObj and OnBillingResult as the target object and
                // method names. The pay-code array needs an entry at iapOrder; indexes 10 to 16
                // from jifei_not_enough_money need at least 17 codes.
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(),1, "IAPObj", "OnBillingResult");
                break;
            case QD_HUAWEI:
                BuyTools.Instance.DoMMBilling(HUAWEI_PayCode[iapOrder].Trim(),1, "IAPObj", "OnBillingResult");
                break;
            // For QD_BAIDU through QD_UNICOM no billing call is made and isNowBuying stays true,
            // so the Update timeout ends the attempt after 25 seconds.
            case QD_BAIDU:
                break;
            case QD_QIHU360:
                break;
            case QD_TELCOM:
                break;
            case QD_UNICOM:
                break;
            default:
                // An unknown channel clears the busy flag at once so later purchases are not
                // blocked.
                isNowBuying = false;
                break;
        }
    }
    
    //购买
    public void buyItem(byte iapOrder,int itemNum)
    {
        // Same flow as buyItem(int) with a caller-chosen quantity, but this overload does not show
        // the buying panel.
        initSellChannel();
    
        if (isNowBuying)
            return;
    
        isNowBuying = true;
        nowBuyItemOrder = iapOrder;
        isReceiveCallBack = false;
        startBuyTime = Time.time;
    
        switch (quDaoID)
        {
            case QD_MM:
                BuyTools.Instance.DoMMBilling(MM_PayCode[iapOrder].Trim(),itemNum, "IAPObj", "OnBillingResult");
                break;
            case QD_HUAWEI:
                BuyTools.Instance.DoMMBilling(HUAWEI_PayCode[iapOrder].Trim(),itemNum, "IAPObj", "OnBillingResult");
                break;
            case QD_BAIDU:
                break;
            case QD_QIHU360:
                break;
            case QD_TELCOM:
                break;
            case QD_UNICOM:
                break;
            default:
                isNowBuying = false;
                break;
        }
    }
    /// <summary>
    /// 销售渠道
    /// </summary>
    public const byte QD_MM = 0;//移动MM
    public const byte QD_HUAWEI = 1;
    public const byte QD_BAIDU = 2;
    public const byte QD_QIHU360 = 3;
    public const byte QD_TELCOM = 4;
    public const byte QD_UNICOM = 5;

    public const byte MM_COIN1 = 0;
    public const byte MM_COIN2 = 1;
    public const byte HUAWEI_COIN1 = 0;
    public const byte HUAWEI_COIN2 = 1;
    public string appMMID="YOUR_MM_APP_ID";
    public string appMMKey="YOUR_MM_APP_KEY";
    public string[] MM_PayCode;
    public string[] HUAWEI_PayCode;

    private float startBuyTime;
    private float initTime;
}
