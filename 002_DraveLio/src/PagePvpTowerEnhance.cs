/*
 * Shows the enhance confirmation for one tower. While it is open, the PvP page's animations and
 * the edit page's model and header are hidden; they are restored on hide, when the stored tower is
 * also dropped. SetTower fills the icon, the enhance label and the stone price, and
 * RequestEnhanceTower sends the stored tower's Inst.
 */
using UnityEngine;
using DF;

public class PagePvpTowerEnhance : UIBasePage
{
	TowerData m_towerData;
	
	public UITexture m_icon;
	public UILabel m_enhance;
	public UILabel m_atk;
	public UILabel m_increaseAtk;
	public UILabel m_def;
	public UILabel m_increaseDef;
	public UILabel m_hp;
	public UILabel m_increaseHp;
	public UILabel m_price;

	public override void OnShow()
	{
		base.OnShow();
    	PagePvp.Instance.DeactiveAllAni();
        PagePvp.Instance.m_pagePvpTowerEdit.DeactiveUnitAni();
	}

	public override void OnHide()
	{
		base.OnHide();
		m_towerData = null;
		PagePvp.Instance.ActiveAllAni();
        PagePvp.Instance.m_pagePvpTowerEdit.ActiveUnitAni();
	}

	public void SetTower(TowerData towerData)
	{
		if(towerData == null) {
			Debug.LogError("towerData가 NULL입니다.");
			return;
		}

		m_towerData = towerData;
		m_icon.mainTexture = Util.LoadTowerIcon(m_towerData.PromotionID, true);
		m_enhance.text = m_towerData.m_enhance > 0 ? "+" + m_towerData.m_enhance.ToString() : null;
		// The price row is m_enhance+1 in every case. For example, +0 reads row 1 and +4 reads row
		// 5.
		m_price.text = DB.GetInt(TABLE.DB_soul_rating_info, DB_soul_rating_info.tower_enhance_stone, m_towerData.m_enhance == 0 ? 1 : m_towerData.m_enhance + 1).ToString();
	}

	public void RequestEnhanceTower()
	{
		// SetTower must run first, since m_towerData is null before it and after OnHide.
		PacketManager.Instance.gameClient.RequestTowerEnhance(m_towerData.Inst);
	}
	
	float NextEnhanceIncreaseStat(CardData.Status type)
	{
		var ret = 0f;
		return ret * ((m_towerData.m_enhance + 1) * 0.04f); 
	}
}
