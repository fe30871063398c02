/*
 * Forwards billing calls to the current Android activity. Each method fetches
 * UnityPlayer.currentActivity through JNI and calls a Java method by name with its arguments. The
 * using blocks release the Java class and object references once the call returns. A single lazily
 * created instance is shared through Instance.
 */
using UnityEngine;

public class BuyTools
{
    private static BuyTools _instance;
    public static BuyTools Instance
    {
        get
        {
            // Created on first access; every later read returns the same object.
            if (_instance == null)
            {
                _instance = new BuyTools();
            }
            return _instance;
        }
    }

    public void initMMIAP(string appID, string appKEY)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The ID and key are passed as given; IAPTools trims them or sends empty strings
                // depending on the channel.
                jo.Call("initMMIAP",
                    new object[]{appID, appKEY});
            }
        }
    }

    /*购买某道具*/
    public void DoMMBilling(string payCode, string gameObject, string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DoMMBilling",
                    new object[]{payCode, gameObject, runtimeScriptMethod});
            }
        }
    }

    /*购买某道具*/
    public void DoMMBilling(string payCode, int itemNum, string gameObject, string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Unlike the three-argument overload, this one also passes itemNum as a Java int.
                jo.Call("DoMMBilling",
                    new object[]{payCode, itemNum, gameObject, runtimeScriptMethod});
            }
        }
    }

    /*发送sm*/
    public void sendSmsAndroid(string CPID, string CPServiceID, string ConsumeCode
        , string destinationAddress, string CPParam)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Sends the five strings to the activity's DoMMBilling method.
                jo.Call("DoMMBilling",
                    new object[] {CPID, CPServiceID, ConsumeCode, destinationAddress, CPParam});
            }
        }
    }
}
