/*
 * Shows the evolution confirmation for one tower. It hides the PvP animations and the edit page's
 * model and header while open, and restores them and drops the tower on hide.
 * PagePvpTowerEdit.OnClickEvolution calls SetTower, which shows the base attack, defence and
 * health and the stone price for the next rating. RequestEvolutionTower sends the tower's Inst.
 */
using UnityEngine;
using DF;

public class PagePvpTowerEvolution : UIBasePage
{
	TowerData m_towerData;
	
	public UITexture m_icon;
	public UILabel m_enhance;
	public UILabel m_atk;
	public UILabel m_def;
	public UILabel m_hp;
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
		m_atk.text = m_towerData.m_data.GetDefaultStat(CardData.Status.Attack).ToString("N1");
		m_def.text = m_towerData.m_data.GetDefaultStat(CardData.Status.PhysicalDefence).ToString("N1");
		m_hp.text = m_towerData.m_data.GetDefaultStat(CardData.Status.MaxHealth).ToString("N1");

		
        int evoLevel = DB.GetTowerEvolution<int>(DB_tower_evolution.rating, (int)m_towerData.EvolutionID);
		// The price comes from the row after the current rating, so rating 2 reads row 3 of the
		// evolution-stone column.
		m_price.text = DB.GetInt(TABLE.DB_soul_rating_info, DB_soul_rating_info.tower_evolution_stone, evoLevel + 1).ToString();
	}

	public void RequestEvolutionTower()
	{
		// m_towerData must have been set by SetTower; it is null again after OnHide.
		PacketManager.Instance.gameClient.RequestTowerEvolve(m_towerData.Inst);
	}	
}
