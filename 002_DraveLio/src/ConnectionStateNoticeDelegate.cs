/*
 * Holds one notice target, set either in the inspector as a component plus a method name (invoked
 * through SendMessage) or in code as a delegate. Each SetNoticeDelegate overload calls Clear
 * first, which drops the other form. SendNotice uses the SendMessage target whenever both the
 * component and the method name are filled in.
 */
using System;
using UnityEngine;

[System.Serializable]

public class ConnectionStateNoticeDelegate
{
	public delegate void ConnectionStateNotice ();
	
	[SerializeField]
	private MonoBehaviour m_target;
	
	[SerializeField]
	private string m_methodName;
	
	/// <summary>
	/// Not serialized, so a delegate set in code is not saved with the component; only the target
	/// and method name persist.
	/// </summary>
	[NonSerialized]
	private ConnectionStateNotice m_notice;

	public ConnectionStateNoticeDelegate()
	{
		// NOTE: Empty
	}
	
	public ConnectionStateNoticeDelegate(MonoBehaviour target, string methodName)
	{
		SetNoticeDelegate(target, methodName);
	}
	
	public ConnectionStateNoticeDelegate(ConnectionStateNotice notice)
	{
		SetNoticeDelegate(notice);
	}

	public MonoBehaviour Target
	{
		get
		{
			return m_target;
		}

		set
		{
			m_target = value;
		}
	}
	
	public string MethodName
	{
		get
		{
			return m_methodName;
		}
	
		set
		{
			m_methodName = value;
		}
	}
	
	public bool IsValid
	{
		get { return (null != m_target) && (false == string.IsNullOrEmpty(m_methodName)); }
	}
	
	public bool IsEnabled
	{
		get
		{
			if (null == m_target)
			{
				return false;
			}
			
			return (m_target == null) || m_target.enabled;
		}
	}
	
	public void Clear()
	{
		m_target     = null;
		m_methodName = null;
		m_notice   = null;
	}

	/// <summary>
	/// Returns false when neither form is set. SendMessage uses DontRequireReceiver, so a target
	/// that lacks the method is skipped without error and the call still returns true.
	/// </summary>
	public bool SendNotice()
	{
		if (true == IsValid)
		{
			m_target.SendMessage (m_methodName, SendMessageOptions.DontRequireReceiver);

			return true;
		}
		else if (null != m_notice)
		{
			m_notice();

			return true;
		}

		return false;
	}

	public bool CheckValid(ConnectionStateNotice notice)
	{
		if (null == notice)
		{
			return false;
		}
		
		return ! (null == notice);
	}

	public bool CheckValid(MonoBehaviour target, string methodName)
	{
		if ((null == target) || string.IsNullOrEmpty(methodName))
		{
			return false;
		}

		return (target == null) || target.enabled;
	}
	
	/// <summary>
	/// A null or disabled target, or an empty method name, leaves the notice empty because Clear
	/// has already run.
	/// </summary>
	public void SetNoticeDelegate(MonoBehaviour target, string methodName)
	{
		Clear();
		
		if (true == CheckValid(target, methodName))
		{
			m_target     = target;
			m_methodName = methodName;
		}
	}
	
	public void SetNoticeDelegate(ConnectionStateNotice notice)
	{
		Clear();
		
		if (true == CheckValid(notice))
		{
			m_notice = notice;
		}
	}
}
