using UnityEngine;

/// <summary>
/// 룰렛 획득물 확인 페이지(공통).
/// </summary>
public class PageRouletteConfirm : UIBasePage
{
	private static PageRouletteConfirm m_this;

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static PageRouletteConfirm Instance
	{
		get { return m_this; }
	}
	
	private void Awake()
	{
		m_this = this;
	}
	
	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		UpdateRouletteConfirm();
	}

	/// <summary>
	/// Called on each show.
	/// </summary>
	public void UpdateRouletteConfirm()
	{
	}
}
