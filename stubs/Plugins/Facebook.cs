// Stand-in for the Facebook SDK for Unity (static FB, FBResult, namespace Facebook): there is no Facebook account on this machine,
// so FB initialises, stays logged out, and every login, Graph API call and app request answers with an error result.
using System;
using System.Collections.Generic;
using Facebook;
using UnityEngine;

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	static IFacebook facebook;

	static IFacebook FacebookImpl
	{
		get
		{
			if (facebook == null)
				throw new InvalidOperationException("FB.Init() has to be called first");
			return facebook;
		}
	}

	public static bool IsLoggedIn { get { return facebook != null && facebook.IsLoggedIn; } }
	public static string UserId { get { return facebook != null ? facebook.UserId : ""; } }
	public static string AccessToken { get { return facebook != null ? facebook.AccessToken : ""; } }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		if (facebook == null)
			facebook = FBComponentFactory.GetComponent<EditorFacebook>(IfNotExist.AddNew);
		if (onInitComplete != null)
			onInitComplete();
	}

	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		FacebookImpl.Login(scope, callback);
	}

	public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		FacebookImpl.API(query, method, callback);
	}

	public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
	{
		FacebookImpl.API(query, method, callback);
	}

	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null,
		string data = "", string title = "", FacebookDelegate callback = null)
	{
		FacebookImpl.AppRequest(message, title, callback);
	}

	public abstract class RemoteFacebookLoader : MonoBehaviour
	{
		protected abstract string className { get; }

		// No remote SDK can be downloaded here, so the editor implementation stands in for className.
		void Start()
		{
			if (facebook == null)
				facebook = FBComponentFactory.GetComponent<EditorFacebook>(IfNotExist.AddNew);
			Debug.Log("FB: " + className + " is not available; using EditorFacebook");
			Destroy(this);
		}
	}

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }

		void Start()
		{
			facebook = fb;
			Destroy(this);
		}
	}
}

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);

	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}

	public enum IfNotExist
	{
		AddNew,
		ReturnNull
	}

	public interface IFacebook
	{
		bool IsLoggedIn { get; }
		string UserId { get; }
		string AccessToken { get; }
		void Login(string scope, FacebookDelegate callback);
		void API(string query, HttpMethod method, FacebookDelegate callback);
		void AppRequest(string message, string title, FacebookDelegate callback);
	}

	public static class FBComponentFactory
	{
		const string GameObjectName = "UnityFacebookSDKPlugin";

		public static T GetComponent<T>(IfNotExist ifNotExist = IfNotExist.AddNew) where T : MonoBehaviour
		{
			GameObject go = GameObject.Find(GameObjectName);
			if (go == null)
			{
				if (ifNotExist == IfNotExist.ReturnNull)
					return null;
				go = new GameObject(GameObjectName);
				UnityEngine.Object.DontDestroyOnLoad(go);
			}
			T component = go.GetComponent<T>();
			if (component == null && ifNotExist == IfNotExist.AddNew)
				component = go.AddComponent<T>();
			return component;
		}
	}

	// The logged-out Facebook of a machine without a Facebook app or account.
	public class EditorFacebook : MonoBehaviour, IFacebook
	{
		const string NotLoggedIn = "Facebook is not available on this machine: not logged in";

		public bool IsLoggedIn { get { return false; } }
		public string UserId { get { return ""; } }
		public string AccessToken { get { return ""; } }

		public void Login(string scope, FacebookDelegate callback)
		{
			Debug.Log("FB.Login(" + scope + "): " + NotLoggedIn);
			if (callback != null)
				callback(new FBResult("", NotLoggedIn));
		}

		public void API(string query, HttpMethod method, FacebookDelegate callback)
		{
			if (callback != null)
				callback(new FBResult("", method + " " + query + ": " + NotLoggedIn));
		}

		public void AppRequest(string message, string title, FacebookDelegate callback)
		{
			if (callback != null)
				callback(new FBResult("", "AppRequest: " + NotLoggedIn));
		}
	}
}
