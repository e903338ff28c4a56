// Stand-in for NGUI (Tasharen Entertainment): EventDelegate, the callback lists of buttons and tweens, and RealTime.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	public class Parameter
	{
		public UnityEngine.Object obj;
		public Type expectedType = typeof(void);

		public object value { get { return obj; } }
	}

	MonoBehaviour mTarget;
	MethodInfo mMethod;
	Parameter[] mParameters;
	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	// Calls a method of the target by name, as a scene's wiring does; its arguments come from parameters.
	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		if (target != null && !string.IsNullOrEmpty(methodName))
			mMethod = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	public Parameter[] parameters
	{
		get
		{
			if (mParameters == null)
			{
				int n = mMethod != null ? mMethod.GetParameters().Length : 0;
				mParameters = new Parameter[n];
				for (int i = 0; i < n; ++i) mParameters[i] = new Parameter();
			}
			return mParameters;
		}
	}

	public bool isValid
	{
		get { return mCallback != null || (mTarget != null && mMethod != null); }
	}

	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (mTarget == null || mMethod == null) return false;
		Parameter[] ps = parameters;
		object[] args = new object[ps.Length];
		for (int i = 0; i < ps.Length; ++i) args[i] = ps[i] != null ? ps[i].value : null;
		mMethod.Invoke(mTarget, args);
		return true;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A callback may change the list, so run over a copy.
		foreach (EventDelegate del in list.ToArray())
			if (del != null) del.Execute();
	}

	// As NGUI's: a callback the list already holds is not added again.
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate held in list)
			if (held != null && held.mCallback != null && held.mCallback.Equals(callback)) return held;
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		Add(list, callback);
	}
}

// Frame time without Time.timeScale: keeps counting while the game is paused.
public static class RealTime
{
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
