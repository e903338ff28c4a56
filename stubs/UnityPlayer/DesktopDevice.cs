// Stand-in for the desktop the player plays on by default: the NM SDK's session is there too (stubs/NMSDK, registered for
// the desktop), answering the country of this machine's region, as the game reads it outside its mobile-only branches
// (PageTutorialNickname's terms buttons). Sign-in, store and push stay the Android mode's (AndroidDevice).
using System.Globalization;
using UnityEngine;

namespace UnityPlayer
{
	public static class DesktopDevice
	{
		/// <summary>Registers the NM SDK's session for this desktop and creates it, as the game's sign-in does on a phone.</summary>
		public static void Use()
		{
			EngineHost.RegisterJavaClass(NMSDK.NMUnityPlayerActivity.ClassName, new NMSDK.NMUnityPlayerActivity { CountryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName });
			NMSession.CreateSession();
		}
	}
}
