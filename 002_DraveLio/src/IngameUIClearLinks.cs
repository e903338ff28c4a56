/*
 * Holds inspector links to the clear screen's per-mode animations, labels and buttons, and
 * forwards button clicks to IngameResult.i, IngameStatistics.Instance or the training ground
 * instance. It keeps no state of its own.
 */
using UnityEngine;

public class IngameUIClearLinks : MonoBehaviour
{
    // 승리 메시지
    public Animation m_animationVictory;

    // 클리어 메시지
    public Animation m_animationClear;

    // 버튼 메시지관련
    public GameObject m_parentButtons;
    public UIButton m_buttonUnitSettingPage;
    public UIButton m_buttonLobby;
    public UIButton m_buttonReGame;

    // 스테이지
    public Animation m_storyStepAnimation;
    public UIGrid m_storyRewardItemGrid;
    public Animation[] m_storyStarAnimations;
    public GameObject m_storyResourceParent;
    public UILabel m_storyUserExp;
    public UILabel m_storyGoldLabel;
    public UISprite m_storyGoldSprite;

    // 콜로세움
    public Animation m_arenaStepAnimation;

    // 콜로세움
    public UILabel m_arenaRankLabel;
    public UILabel m_arenaRankUpLabel;
    public UILabel m_arenaTopazLabel;
    public UILabel m_arenaHonorLabel;

    // 길드전
    public Animation m_guildwarStepAnimation;

    public UILabel m_guildwarWaveLabel;
    public UILabel m_guildwarWinpointLabel;

    // 히어로 스토리
    public Animation m_heroStepAnimation;

	/// <summary>
	/// Empty, so no setup runs when the object starts.
	/// </summary>
	void Start()
	{

	}

    // 안드로이드 백버튼을 눌렀을때 호출된다.
	public void OnClickToLobby()
	{
        IngameResult.i.OnClickClearGameToLobby();
	}

    public void OnClickReGame()
    {
        IngameResult.i.OnClickReGame();
    }

    // 전투훈련모드 완료시 로비로 ㄱㄱ
    public void OnClickToLobbyTrainingGround()
    {
        // Only TRAINING_GROUND mode reacts; in any other mode the click does nothing.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.TRAINING_GROUND: GameTrainingGround.InstanceChild.OnFinishTraining(); break;
        }
    }

    // 스테이지 선택 화면으로 나가기
    public void OnClickToStageSelect()
    {
        IngameResult.i.OnClickClearGameToStageSelect();
    }

    public void OnClickToggleStatistics()
    {
        IngameStatistics.Instance.ShowToggle();
    }
    
    /// <summary>
    /// Forwards to the same IngameResult.i handler that the identically named method in
    /// IngameUIClear uses.
    /// </summary>
    public void OnClickFailedToLobbyUnitScreen()
    {
        IngameResult.i.OnClickFailedToLobbyUnitScreen();
    }
}
