// Stand-in for the game's own Android activity, the Java class com.fenreto.soulking.MainActivity that NativeUtil calls
// through AndroidJavaClass (the player registers it with the engine in its Android mode): the security check finds
// nothing on this device. Its Play Games reports are only reached once Google+ is linked, which the NM SDK stand-in never is.
using System;

public static class SoulkingActivity
{
	public const string ClassName = "com.fenreto.soulking.MainActivity";

	public static void Soulking_Native_SecurityRun(string playerID)
	{
		Console.WriteLine("[MainActivity] security check for " + playerID + ": nothing found");
	}
}
