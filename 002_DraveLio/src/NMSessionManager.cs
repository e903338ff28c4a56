/*
 * Coordinates sign-in in two steps. CreateSession runs an initialize step, and SignIn does a
 * Facebook sign-in followed by an auth sign-in with the resulting access token.
 * isProgressCreateSession is set while initialize runs, isProgressSignIn rejects overlapping
 * sign-ins, and isActionSignIn marks a sign-in to resume once initialize ends. The caller's
 * handler number is kept in a field. Each outcome is reported by looking that number up in
 * sHandlerMap and invoking the entry only if it is an NMSession.SignInDelegate.
 */
using UnityEngine;

public class NMSessionManager{
	
	public delegate void SignInDelegate(NMResult result);

	// [Singleton]
	private static NMSessionManager instance;
	
	private bool isProgressCreateSession;
	private bool isProgressSignIn;
	private bool isActionSignIn;
	
	private int handlerNum;
	
	private NMSessionManager()
	{
	}
	
	public static NMSessionManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new NMSessionManager();
			}
			
			return instance;
		}
	}
	
	private void OnAuthSignIn(NMResult result)
	{
		isActionSignIn = false;
		isProgressSignIn = false;		
		object fbSignInDelegate = NMUnityController.sHandlerMap[handlerNum];
		if(fbSignInDelegate != null && fbSignInDelegate is NMSession.SignInDelegate)
			((NMSession.SignInDelegate)fbSignInDelegate)(result, null);
	}
	
	private void OnFacebookSign(NMResult result)
	{
		if(result.IsSuccess())
		{
			NMAuthManager.Instance.SignIn(NMFacebookManager.Instance.AccessToken, OnAuthSignIn);
		}
		else
		{
			isActionSignIn = false;
			isProgressSignIn = false;
			object fbSignInDelegate = NMUnityController.sHandlerMap[handlerNum];
			if(fbSignInDelegate != null && fbSignInDelegate is NMSession.SignInDelegate)
				((NMSession.SignInDelegate)fbSignInDelegate)(result, null);
		}
	}
	
	void OnGMC2Initialize(NMResult result)
	{
		NMLog.Log("session initialize " + result);
		isProgressCreateSession = false;
		if(result.IsSuccess())
		{
			NMLog.Log("Initialize success");
			if(isActionSignIn)
			{
				isProgressSignIn = false;
				// isProgressSignIn is cleared first so the re-entered SignIn does not reject
				// itself as a duplicate; with isProgressCreateSession now false, it goes on to the
				// Facebook path.
				SignIn(handlerNum);
			}
		}
		else
		{
			if(isActionSignIn)
			{
				isActionSignIn = false;
				isProgressSignIn = false;
				NMResult retResult = new NMResult("DRAVELIO_DOMAIN", 65538, "GMC2 is fail.");
				object fbSignInDelegate = NMUnityController.sHandlerMap[handlerNum];
				if(fbSignInDelegate != null && fbSignInDelegate is NMSession.SignInDelegate)
					((NMSession.SignInDelegate)fbSignInDelegate)(retResult, null);
			}
			NMLog.Log("Fail to get draveLio constants");
		}
	}
	
	public void SignIn(int handlerNum)
	{
		if(isProgressSignIn)
		{
			NMResult result = new NMResult("DRAVELIO_DOMAIN", 196614, "It is currently in progress.");
			// This uses the handlerNum parameter, so the rejected caller gets the error and the
			// stored number of the pending sign-in is left alone.
			object fbSignInDelegate = NMUnityController.sHandlerMap[handlerNum];
			if(fbSignInDelegate != null && fbSignInDelegate is NMSession.SignInDelegate)
				((NMSession.SignInDelegate)fbSignInDelegate)(result, null);
			return;
		}
		isActionSignIn = true;
		isProgressSignIn = true;
		this.handlerNum = handlerNum;
		// While initialize is running, SignIn only records the request; OnGMC2Initialize restarts
		// it.
		if(!isProgressCreateSession)
		{
			//if already facebook login...
			if(NMFacebookManager.Instance.ExFacebookID != null && NMFacebookManager.Instance.ExFacebookAccessToken != null)
			{
				NMAuthManager.Instance.SignIn(NMFacebookManager.Instance.ExFacebookAccessToken, OnAuthSignIn);
			}
			else
			{
				NMFacebookManager.Instance.SignIn(OnFacebookSign);
			} 
		}
	}

	public void CreateSession(string cbGameObject)
	{
		isProgressCreateSession = true;
		NMFacebookManager.Instance.Initialize(cbGameObject, OnGMC2Initialize);
	}
}
