/*
 * One entry of the PvP battle log. Set stores the PvpHistoryInfo and uses its result to choose
 * which of the win and lose labels and the revenge and visit buttons show. It then fills the name,
 * score, hero icon and looted amounts. Both click handlers use the stored entry's uuid.
 */
using UnityEngine;

public class ItemPvpLog : MonoBehaviour
{
	private PvpHistoryInfo m_logInfo;
	public PvpHistoryInfo LogInfo { get { return m_logInfo; } }
	public UILabel m_win;
	public UILabel m_lose;
	public UILabel m_name;
	public UILabel m_pvpScore;
	public GameObject m_revenge;	// 복수하기
	public GameObject m_visit;	// 방문하기
	public UITexture m_icon;
	public UILabel m_decreaseScore;
	public UILabel m_decreaseGold;
	public UILabel m_decreaseJewel;

	public void Set(PvpHistoryInfo logInfo)
	{
		m_logInfo = logInfo;

		// Win, ComebackWin and RevengeWin count as a win, and Lose and RevengeLose count as a
		// loss. Revenge is offered only for a plain Lose, and each other listed result offers a
		// visit.
		m_win.gameObject.SetActive(m_logInfo.isWin == PvpResultType.Win || m_logInfo.isWin == PvpResultType.ComebackWin || m_logInfo.isWin == PvpResultType.RevengeWin);
		m_lose.gameObject.SetActive(m_logInfo.isWin == PvpResultType.Lose || m_logInfo.isWin == PvpResultType.RevengeLose);
		m_revenge.SetActive(m_logInfo.isWin == PvpResultType.Lose);
		m_visit.SetActive(m_logInfo.isWin == PvpResultType.RevengeLose || m_logInfo.isWin == PvpResultType.Win || m_logInfo.isWin == PvpResultType.ComebackWin || m_logInfo.isWin == PvpResultType.RevengeWin);

		m_name.text = m_logInfo.nickname;
		m_pvpScore.text = m_logInfo.rankingPoint.ToString();
		// The hero icon uses the base index of the stored hero index plus one.
		m_icon.mainTexture = Util.LoadHeroIcon(CardData.GetBaseIndex(logInfo.currentHeroIndexIncPromotion) + 1);

		m_decreaseScore.text = logInfo.lootedRankingPoint.ToString();
		m_decreaseGold.text = logInfo.lootedGold.ToString();
		m_decreaseJewel.text = logInfo.lootedJewel.ToString();
	}

	public void OnClickRevenge()
	{
		// The log uuid and the revenge game mode are stored on App before the team setting screen
		// opens.
		App.Instance.m_pvpRevengeLogUUID = m_logInfo.uuid;
		App.Instance.GameMode = GAME_MODE.PVP_REVENGE;
		sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
	}

	public void OnClickVisit()
	{
		PacketManager.Instance.gameClient.RequestPvpOpponentVisit(m_logInfo.uuid);
	}
}
