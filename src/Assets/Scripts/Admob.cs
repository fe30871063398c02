/*
 * Passes ad setup and visibility calls from C# to static methods of an Android Java class, through
 * one lazily created shared instance.
 */
using UnityEngine;

public class Admob
{
    /// <summary>
    /// The Java class is looked up once, when the single instance is built.
    /// </summary>
    private AndroidJavaClass klass = new AndroidJavaClass("com.brabeto.rxkb1.HUAWEI.U3dSMSChinaMobileActivity");
    private static Admob _instance;

    public static Admob Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Admob();
            }
            return _instance;
        }
    }

    public void initAdmob(string admobID, bool isTop)
    {
        klass.CallStatic("startInitAdmob", admobID, isTop);
    }

    public void setAdviewVisible(bool isVisible)
    {
        klass.CallStatic("startSetAdmobVisible", isVisible);
    }


}
