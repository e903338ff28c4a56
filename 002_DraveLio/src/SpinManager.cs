#define ENABLE_DEBUG_LOG
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
#if ENABLE_DEBUG_LOG
using DebugEx = UnityEngine.Debug;
#else
using DebugEx = DummyClass;
#endif

public class SpinManager : MonoBehaviour
{
	[SerializeField, HideInInspector]
    public bool m_ignoreTimeScale;

	[SerializeField, HideInInspector]
	public bool m_isSpinning;
	[SerializeField, HideInInspector]
	public float m_speed;
	[HideInInspector, SerializeField]
	public float m_contentDistanceOnCenter;
	[HideInInspector, SerializeField]
	public float m_smooth;
	[HideInInspector, SerializeField]
	public float m_bounceAngle;
	[SerializeField, HideInInspector]
	public Vector3 m_spinAxis;
	[HideInInspector, SerializeField]
	public GameObject m_content;

	[HideInInspector, SerializeField]
	public EventDelegate m_startNotify;
	[HideInInspector, SerializeField]
	public EventDelegate m_stopNotify;

	public int ContentCount
	{
		get
		{
			return (m_contents == null) ? 0 : m_contents.Count;
		}
	}

	public bool IsSpinning
	{
		get
		{
			return m_isSpinning;
		}
	}

	private const float SmoothMin = 1f;
	private float m_currentSpeed = 0f;
	private float m_betweenContentAngle = 0f;
	private Dictionary<int, SpinContent> m_contents = null;
	private Comparison<Transform> m_sort = null;
	private Rigidbody m_rigidbody = null;
	private Transform m_transform = null;

	void Awake()
	{
		m_currentSpeed = 0f;
		m_transform = transform;

		m_rigidbody = GetComponent<Rigidbody>();

		if (m_content != null)
		{
			m_contents = new Dictionary<int, SpinContent>();
		}

		if (m_isSpinning)
		{
			SpinStart();
		}
	}
	
	void Update()
	{
		if (m_rigidbody == null)
		{
			Spin(m_ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime);
		}
	}

	void FixedUpdate()
	{
		if (m_rigidbody != null)
		{
			Spin(Time.deltaTime);
		}
	}

	public void StartOnAngle(float onAngle)
	{
		onAngle = SpinUtils.DegreeAdjust(onAngle);
		transform.rotation = Quaternion.AngleAxis(onAngle, m_spinAxis);
	}

	public GameObject AddContent(int key)
	{
		if (m_content == null) 
		{
			return null;
		}
		
		if (m_contents.ContainsKey(key))
		{
			return m_contents[key].gameObject;
		}

		if (key < 0)
		{
			key = m_contents.Count;
			while (m_contents.ContainsKey(key))
			{
				++key;
			}
		}

        Transform content = NGUITools.AddChild(gameObject, m_content).transform;
        content.parent = transform;
        content.localPosition = new Vector3();
        content.localScale = new Vector3(1f, 1f, 1f);

        SpinContent sc = content.GetComponent<SpinContent>();
        if (sc == null)
        {
            sc = content.gameObject.AddComponent<SpinContent>();
        }

        sc.Initialize(key);
        m_contents.Add(key, sc);

        return content.gameObject;
	}
	
	public void RemoveContent(int key)
	{
		if (!m_contents.ContainsKey(key)) 
		{
			return;
		}
		
		SpinContent sc = m_contents[key];
		if (sc != null) 
		{
			Destroy(sc.gameObject);
			m_contents.Remove(key);
		}
	}

    public GameObject GetContentGameObject(int key)
    {
        if ((m_contents.ContainsKey(key)) && (m_contents[key] != null)) 
		{
			return m_contents[key].gameObject;
		}

		return null;
	}

	public SpinContent GetContent(int key)
	{
		if (m_contents.ContainsKey(key)) 
		{
			return m_contents[key];
		}
		
		return null;
	}

    public void AddContentFromChild()
    {
        SpinContent sc = null;

        if (m_contents == null)
        {
            m_contents = new Dictionary<int, SpinContent>();
        }

        for (int i = 0; i < transform.childCount; ++i)
        {
            sc = transform.GetChild(i).GetComponent<SpinContent>();
            if (sc == null)
			{
				continue;
			}
			
			sc.Initialize(i);
			sc.SetAngle(SpinUtils.PositionToDegreeAngle(sc.transform.localPosition.y, sc.transform.localPosition.x));
			if (!m_contents.ContainsKey(i))
			{
				m_contents.Add(i, sc);
			}
        }
	}

	public void Reposition()
	{
        if ((m_contents == null) || (m_contents.Count <= 0))
        {
            return;
        }
        
        m_betweenContentAngle = 360f / m_contents.Count;

        List<Transform> ltf = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            ltf.Add(transform.GetChild(i));
        }

        if (m_sort != null)
        {
            ltf.Sort(m_sort);
        }

        float angle = 0f;
        float rad = 0f;
        SpinContent sc = null;
        Vector3 localPos = Vector3.zero;

	    for (int i = 0; i < ltf.Count; ++i)
	    {
            sc = ltf[i].GetComponent<SpinContent>();
			if (sc == null)
			{
				continue;
			}
			
			angle = (i * m_betweenContentAngle);
			sc.SetAngle(angle);

            // MEMO : Prefab의 회전이 Z축으로 기본 회전되어 있음.
            sc.transform.localRotation = Quaternion.AngleAxis(SpinUtils.DegreeAdjust(angle - 90), m_spinAxis);

            rad = angle * Mathf.Deg2Rad;
            localPos = sc.transform.localPosition;
			localPos.x = m_contentDistanceOnCenter * Mathf.Cos(rad);
			localPos.y = m_contentDistanceOnCenter * Mathf.Sin(rad);
			sc.transform.localPosition = localPos;
	    }
	}
	
	public void SetContentSort(Comparison<Transform> newSort)
	{
		m_sort = newSort;
	}

    public void SpinStart()
	{
		StopAllCoroutines();
		StartCoroutine(SpinStateChangeProcess(m_currentSpeed, m_speed, true));
	}

	public void SpinStop()
	{
		StopAllCoroutines();
        StartCoroutine(SpinStateChangeProcess(m_currentSpeed, 0f, false));
    }

    public void SpinStop(float stopLocalAngle)
    {
        StopAllCoroutines();
        StartCoroutine(SpinStateChangeOnAngleProcess(m_currentSpeed, 0f, stopLocalAngle, false));
    }

    public void SpinStop(float targetLocalAngle, float stopLocalAngle)
    {
        float onAngle = SpinUtils.DegreeAdjust(stopLocalAngle - targetLocalAngle);
		SpinStop(onAngle);
	}

	IEnumerator SpinStateChangeProcess(float fromSpeed, float toSpeed, bool isStart)
	{
		DebugEx.LogWarning("[SpinManager-SpinStateChangeProcess] Spin State : " + (isStart ? "Start" : "Stop") + " Speed : " + fromSpeed + " -> " + toSpeed);

		if (0f < m_smooth)
		{
			yield return StartCoroutine(VariationSpeed(fromSpeed, toSpeed, ((isStart) ? SmoothMin : m_smooth), ((isStart) ? m_smooth : SmoothMin)));
		}

		m_currentSpeed = toSpeed;
		if (isStart)
		{
			SendSpinStartNotice();
		}
		else
		{
			SendSpinStopNotice();
		}
	}

    IEnumerator SpinStateChangeOnAngleProcess(float fromSpeed, float toSpeed, float onAngle, bool isStart)
    {
		DebugEx.LogWarning("[SpinManager-SpinStateChangeOnAngleProcess] Spin State : " + (isStart ? "Start" : "Stop") + " Speed : " + fromSpeed + " -> " + toSpeed + ", On Angle : " + onAngle);

        if (0f < m_smooth)
        {
            yield return StartCoroutine(VariationSpeed(fromSpeed, (fromSpeed - toSpeed) / m_smooth, (isStart) ? SmoothMin : m_smooth, (isStart) ? m_smooth : SmoothMin));
        }

        m_currentSpeed = toSpeed;

        if (0f < m_smooth)
        {
            float fromAngle = 0f;
            float toAngle = 0f;
            Vector3 thisAxis = Vector3.zero;

            transform.rotation.ToAngleAxis(out fromAngle, out thisAxis);

            toAngle = onAngle;
            toAngle += ((onAngle < fromAngle) ? 360 : 0);
            toAngle += m_bounceAngle;

            yield return StartCoroutine(VariationAngle(fromAngle, toAngle, ((isStart) ? SmoothMin : m_smooth), ((isStart) ? m_smooth : SmoothMin)));

            if (0f < m_bounceAngle)
            {
				fromAngle = toAngle;
                toAngle -= m_bounceAngle;

                yield return StartCoroutine(VariationAngle(fromAngle, toAngle, ((isStart) ? SmoothMin : m_smooth), ((isStart) ? m_smooth : SmoothMin)));
            }
        }

        transform.rotation = Quaternion.AngleAxis(onAngle, m_spinAxis);

		if (isStart)
		{
			SendSpinStartNotice();
		}
		else
		{
			SendSpinStopNotice();
		}
	}
	
	IEnumerator VariationSpeed(float fromSpeed, float toSpeed, float fromSmooth, float toSmooth)
	{
		float timeVar = 0f;
		float speedVar = 0f;
		float smooth = toSmooth - fromSmooth;
        smooth *= Mathf.Sign(smooth);

        while (speedVar < 1f)
		{
			timeVar += ((m_ignoreTimeScale) ? RealTime.deltaTime : Time.deltaTime) / smooth;
			speedVar = ((Mathf.Lerp(fromSmooth, toSmooth, timeVar)) * timeVar);

			m_currentSpeed = Mathf.Lerp(fromSpeed, toSpeed, speedVar);
			yield return null;
		}
	}
	
	IEnumerator VariationAngle(float fromAngle, float toAngle, float fromSmooth, float toSmooth)
	{
		DebugEx.Log("[SpinManager-VariationAngle] " + fromAngle + " -> " + toAngle);

		float timeVar = 0f;
		float angleVar = 0f;
		float smooth = toSmooth - fromSmooth;
        smooth *= Mathf.Sign(smooth);

		while (angleVar < 1f)
		{
			timeVar += ((m_ignoreTimeScale) ? RealTime.deltaTime : Time.deltaTime) / smooth;
			angleVar = ((Mathf.Lerp(fromSmooth, toSmooth, timeVar)) * timeVar);
			transform.rotation = Quaternion.AngleAxis(Mathf.Lerp(fromAngle, toAngle, angleVar), m_spinAxis);

			DebugEx.Log("[SpinManager-VariationAngle] ( " + timeVar + " -> " + angleVar + " ) " + transform.rotation);

            yield return null;
		}
	}
	
	void Spin(float deltaTime)
	{
        Quaternion qua = Quaternion.AngleAxis(deltaTime * m_currentSpeed * Mathf.Rad2Deg, m_spinAxis);
		if (m_rigidbody == null)
		{
			m_transform.rotation = qua * m_transform.rotation;
		}
		else
		{
			m_rigidbody.MoveRotation(qua * m_rigidbody.rotation);
		}
	}

	void SendSpinStartNotice()
	{
		m_isSpinning = true;
		if (m_startNotify != null && m_startNotify.isValid)
		{
			m_startNotify.Execute();
		}
	}
	
	void SendSpinStopNotice()
	{
		m_isSpinning = false;
		if (m_stopNotify != null && m_stopNotify.isValid)
		{
			m_stopNotify.Execute();
		}
	}
}
