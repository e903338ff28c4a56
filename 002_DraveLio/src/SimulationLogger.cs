#define ENABLE_DEBUG_LOG				// 디버그 로그찍을 때 활성화

using System.Collections.Generic;
using System.Diagnostics;		// ConditionalAttribute을 사용하기 위해 지시어 추가
using System;

/// <summary>
/// Editor-only log collector; every public static method is Conditional on UNITY_EDITOR, so in
/// other builds the calls and their argument expressions are removed.
/// </summary>
public class SimulationLogger
{
	// 자동모드 인지
	static bool isAutoMode = false;
	public enum LogType
	{
		DAMAGE = 0,
		HEAL,
		ERROR,
	}

	public enum PrintType
	{
		DAMAGE_ONLY = 0,
		HEAL_ONLY,
		ALL,
	}

	struct LogGroup
	{
		public LogType type;
		public string log_str;
	}

	/// <summary>
	/// 로그 List
	/// </summary>
	public List<string> log_list;

	private List<LogGroup> group_list;

	#region Singleton
	// 생성자
	private SimulationLogger()
	{
		log_list = new List<string>();
		group_list = new List<LogGroup>();
	}

	// 인스턴스
	private static SimulationLogger m_instance = null;

	#endregion


	public static SimulationLogger Instance
	{
		get
		{
			if (m_instance == null)
				m_instance = new SimulationLogger();

			return m_instance;
		}
	}

	public int Count
	{
		get
		{
			if (log_list == null)
				return 0;
			return log_list.Count;
		}
	}

	/// <summary>
	/// 자동 로그 기록 모드 전환
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public static void SetAutoMode()
	{
		// Each call flips the mode, and both directions discard whatever was queued so a new run
		// starts empty.
		isAutoMode = !isAutoMode;

		if (isAutoMode == true)
		{
			Instance.log_list.Clear();
			UnityEngine.Debug.LogError("# 자동 로그 기록 시작");
		}
		else
		{
			Instance.log_list.Clear();
			UnityEngine.Debug.LogError("# 자동 로그 기록 종료");
		}
	}

	/// <summary>
	/// 로그 쓰기
	/// - 시뮬레이션에서 실행되는 함수에서 반드시 호출되어야 로그가 기록됨
	/// </summary>
	/// <param name="str">기록할 문자열</param>
	[Conditional("UNITY_EDITOR")]
	public static void WriteLog(string str)
	{
		Instance.log_list.Add(str);
	}

	/// <summary>
	/// 그룹으로 묶기
	/// </summary>
	/// <param name="log_type">묶을 리스트에 들어있는 로그들이 몇 로그인지</param>
	[Conditional("UNITY_EDITOR")]
	public static void DoGrouping(LogType log_type)
	{
		List<string> list = Instance.log_list;
		// An empty list returns early, so nothing is built or cleared.
		if (list.Count == 0)
			return;

		string str = string.Empty;
		str += "-----------------------------------------------------------";
		foreach (string log in list)
		{
			str += log + "\n";
		}

		// The joined text is never stored or printed, so this call only discards the queued logs.
		list.Clear();
	}

	/// <summary>
	/// 로그 리스트에 쌓인 것 출력
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public static void PrintOnce(bool force = false)
	{
		// With force set, the play-mode and auto-mode checks are skipped and the queue is printed
		// anyway.
		if (force == false)
		{
			if (!UnityEngine.Application.isPlaying || !isAutoMode)
				return;
		}

		string str = string.Empty;
		List<string> list = Instance.log_list;
		int count = list == null ? 0 : list.Count;
		if (count <= 0)
			return;

		for (int i = 0; i < count; ++i)
		{
			str += list[i] + "\n";
		}

		// Cleared before printing so each entry is output exactly once.
		list.Clear();
		UnityEngine.Debug.LogError(str);
	}

	/// <summary>
	/// 로그 리스트에 쌓인 것 출력
	/// </summary>
	/// <param name="type">출력 타입</param>
	[Conditional("UNITY_EDITOR")]
	public static void WriteFile(PrintType type)
	{
		if (Instance.log_list == null || Instance.log_list.Count <= 0)
			return;

	}
}
