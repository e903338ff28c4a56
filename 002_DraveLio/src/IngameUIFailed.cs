/*
 * Holds inspector links for the failure screen and forwards the statistics toggle and stage-select
 * clicks to IngameStatistics.Instance and IngameResult.i.
 */
using UnityEngine;

// 게임 실패창 점유율(statistic) 버튼
public class IngameUIFailed : MonoBehaviour
{
    public UIButton m_buttonStatistic;

    // 스테이지 선택 화면으로 이동
    public UIButton m_buttonStageSelect;
	public Transform m_failedGuidePosObject;

    public UIButton m_buttonUnitSettingPage;
    public UIButton m_buttonLobby;
    public UIButton m_buttonReGame;

    public UILabel m_failedPvpHonor;

    public UILabel m_failedGuildWarWave;

	public void OnClickToggleStatistics()
	{
		IngameStatistics.Instance.ShowToggle();
	}

	public void OnClickFailedToStageSelect()
	{
		IngameResult.i.OnClickFailedToStageSelect();
	}
}
