/*
 * Requests the Naver profile through the shared handler-number pattern: a non-null callback is
 * stored under a new number, and that number is passed to the native call.
 */
using LitJson;


public class NMNaver
{
	public delegate void RequestMyProfileDelegate (NMResult result, NMNaverProfile naverProfile);

	public static void RequestMyProfile (RequestMyProfileDelegate callback)
	{
		NMLog.Log ("[NMNaver] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_naver_requestMyProfile (handlerNum);
	}
}
