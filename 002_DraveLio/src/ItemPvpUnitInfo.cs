/*
 * One unit cell in another player's unit list. Set shows the level, icon and stars and keeps the
 * parent page, and SelectItem passes the stored unit back to that parent.
 */
using UnityEngine;

public class ItemPvpUnitInfo : MonoBehaviour
{
	private PageOtherPlayerUnitList m_parent;
	private GameUnitInfo m_unitInfo;

	public UILabel m_level;
	public UITexture m_unitIcon;
	public UISprite m_star;

	public void Set(PageOtherPlayerUnitList parent, GameUnitInfo unitInfo)
	{
		m_parent = parent;
		m_unitInfo = unitInfo;

		// The level is computed from the unit's exp together with its rating.
		m_level.text = "Lv. " + CardData.CalculateLevel(unitInfo.unitExp, (int)unitInfo.unitRating).ToString();
		m_unitIcon.mainTexture = Util.LoadUnitIcon(unitInfo.PromotionID);
		m_star.spriteName = Util.GetIconStarSpriteName((int)unitInfo.unitRating, (int)unitInfo.unitPromotion);
	}

	public void SelectItem()
	{
		m_parent.SelectedUnit(m_unitInfo);
	}
}
