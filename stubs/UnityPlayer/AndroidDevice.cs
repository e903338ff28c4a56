// Stand-in for the Android phone the player plays in its Android mode (DRAVELIO_PLATFORM=Android): the engine reports
// RuntimePlatform.Android (a mobile platform; the compile-time defines stay unset), and the Java classes the game calls
// answer from their stand-ins: the NM SDK and its store (stubs/NMSDK) and the game's own activity (stubs/Plugins).
using UnityEngine;

namespace UnityPlayer
{
	public static class AndroidDevice
	{
		/// <summary>The NM SDK's Java side on this device (local notifications, the coupon view a test may reward).</summary>
		public static NMSDK.NMUnityPlayerActivity Sdk { get; private set; }
		/// <summary>The store on this device (unpaid unless a test pays).</summary>
		public static NMSDK.RavenStore Store { get; private set; }

		/// <summary>Makes the engine an Android phone with a fresh SDK and store (after EngineHost.Reset, which brings back the desktop).</summary>
		public static void Use()
		{
			EngineHost.Platform = RuntimePlatform.Android;
			Sdk = new NMSDK.NMUnityPlayerActivity();
			Store = new NMSDK.RavenStore();
			EngineHost.RegisterJavaClass(NMSDK.NMUnityPlayerActivity.ClassName, Sdk);
			EngineHost.RegisterJavaClass(NMSDK.RavenStore.ClassName, Store);
			EngineHost.RegisterJavaClass(SoulkingActivity.ClassName, typeof(SoulkingActivity));
		}
	}
}
