/*
 * One ranking row. Set shows the given rank with the ranker's score, name and hero icon, and the
 * visit click requests the ranker by the stored login id.
 */
using UnityEngine;

public class ItemPvpRank : MonoBehaviour
{
	private RankerInfo m_rankerInfo;

	public UILabel m_pvpScore;
	public UILabel m_rank;
	public UILabel m_name;
	public UITexture m_icon;

	public void Set(int rank, RankerInfo rankerInfo)
	{
		m_rankerInfo = rankerInfo;

		m_pvpScore.text = m_rankerInfo.rankingPoint.ToString();
		m_rank.text = rank.ToString();
		m_name.text = m_rankerInfo.nickName;
		m_icon.mainTexture = Util.LoadHeroIcon(CardData.GetBaseIndex(rankerInfo.currentHeroIndexIncPromotion) + 1);
	}

	public void OnClickVisit()
	{
		PacketManager.Instance.gameClient.RequestOpponentVisit(m_rankerInfo.loginID);
	}
}
