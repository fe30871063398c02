// Stand-in for the phone's Java side reached through AndroidJavaClass: the billing activity answers every payment
// unpaid ("0"), a second later, to the object and method it is given, as the phone's billing does on a refused payment; the ad activity
// keeps whether its banner is shown. No keys, no way around either.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Phone
	{
		public static string billing_answer = "0";
		public static List<string> pay_codes = new List<string>();
		public static bool billing_ready, ads_ready, banner_visible;
	}

	public class AndroidJavaObject : IDisposable
	{
		internal string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
		public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }

		public void Call(string methodName, params object[] args)
		{
			switch (methodName)
			{
				case "initMMIAP": Phone.billing_ready = true; break;
				case "DoMMBilling":
					Phone.pay_codes.Add((string)args[0]);
					string target = (string)args[args.Length - 2], method = (string)args[args.Length - 1], answer = Phone.billing_answer;
					Host.later.Add(Tuple.Create(Time.time + 1, (Action)(() => GameObject.Find(target)?.SendMessage(method, answer))));	// after the phone's payment dialog
					break;
				case "startInitAdmob": Phone.ads_ready = true; break;
				case "startSetAdmobVisible": Phone.banner_visible = (bool)args[0]; break;
			}
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
