// Stand-in for the MAT (MATSDK.MATBinding), GrowMobile (GrowMobileSDK) and Crittercism (CrittercismAndroid) native bridges: each call is written to the console.
using System;

namespace MATSDK
{
	public static class MATBinding
	{
		/// <summary>
		/// Only the advertiser id is printed and the conversion key is ignored, whereas the real
		/// MAT binding hands both to the native SDK.
		/// </summary>
		public static void Init(string advertiserId, string conversionKey) { Console.WriteLine("[MAT] Init " + advertiserId); }
		public static void SetPackageName(string packageName) { Console.WriteLine("[MAT] SetPackageName " + packageName); }
		public static void SetDelegate(bool enable) { Console.WriteLine("[MAT] SetDelegate " + enable); }
		public static void MeasureSession() { Console.WriteLine("[MAT] MeasureSession"); }
	}
}

public static class GrowMobileSDK
{
	public static void reportOpen() { Console.WriteLine("[GrowMobile] reportOpen"); }
	public static void reportAction(string action, string value) { Console.WriteLine("[GrowMobile] reportAction " + action + "=" + value); }
	public static void reportInAppPurchase(string currency, float amount) { Console.WriteLine("[GrowMobile] reportInAppPurchase " + amount + " " + currency); }
}

public static class CrittercismAndroid
{
	public static void Init(string appId) { Console.WriteLine("[Crittercism] Init " + appId); }
	public static void SetUsername(string userName) { Console.WriteLine("[Crittercism] SetUsername " + userName); }
}
