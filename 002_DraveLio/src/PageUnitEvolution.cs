/*
 * Lets the player fill material slots with cards of the same evolution rating as a target card,
 * shows a preview of the target at the next rating, and sends the evolve request.
 * SetEvolutionTarget sets up the preview, the gold price and empty slots; SetEvolutionMaterial and
 * DeleteEvolutionMaterial fill and clear the slots. ReadyUnitEvolution checks that every slot is
 * filled and that there is enough gold, then opens the check panel with StartUnitEvolution as its
 * start handler. EndUnitEvolution then shows the result panel, whose callback UpdateEvolutionInfo
 * reselects the unit and closes this screen. While shown, the unit list runs in evolution mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PageUnitEvolution : UIBasePage
{
	private int m_evolutionPriceValue;

	public ItemUnitPortrait m_target;
    public ItemUnitPortrait m_evolution;
    public ItemUnitPortrait[] m_materials;
	public  UILabel m_evolutionPrice;
	public PageUnitEvolutionCheck m_pageUnitEvolutionCheck;
	public PageUnitFuntionAni m_pageUnitEvolutionAni;
	public PageUnitCreatedConfirm m_pageUnitEvolutionConfirm;

	public override void OnShow()
	{
		base.OnShow();

		// The unit list switches to evolution mode while this page is open, and OnHide switches it
		// back.
		PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.EVOLUTION_MODE);
	}
     
	public override void OnHide()
	{
		base.OnHide();

		PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.DEFAULT);
	}

	public override void OnEscape()
	{
		if(PopupManager.Instance.IsIncetancedTeamSettingUnitExplainPopup())
		{
			PopupManager.Instance.DestroyTeamSettingUnitExplainPopup();
		}
		else
		{
			sgs_PanelManager.ShowParentScreen();
		}
	}

    /// <summary>
    /// The preview card is target.Clone() with EvolutionRating raised by one and its default stats
    /// recalculated.
    /// </summary>
    public void SetEvolutionTarget(CardData target)
    {
		m_target.Set(target);

		CardData upCardData = (CardData)target.Clone();
		++upCardData.EvolutionRating;
		upCardData.CalculateDefaultStat();

		m_evolution.Set(upCardData);

		// The price row is keyed by the rating being reached; a rating-2 target reads row 3.
		m_evolutionPriceValue = DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_evolution_gold, m_target.CardData.EvolutionRating + 1);
		m_evolutionPrice.text = Util.GetNumberCommaString(m_evolutionPriceValue);

		int count = m_materials.Length;

		for(int icnt = 0; icnt < count; ++icnt)
		{
			m_materials[icnt].Clear();
			// Each empty slot shows the star rating a material must have.
			m_materials[icnt].SetStar(target.EvolutionRating);
		}
    }

    /// <summary>
    /// Rejects a material that is the target itself, has a different evolution rating, or whose job
    /// is LEGENDARY; the job is the table value minus one, cast to SoulJob.
    /// </summary>
    public bool SetEvolutionMaterial(CardData material)
    {        
        if(m_target.IsEqual(material) == true)
        {
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");
            return false;
        }

        if (m_target.EvolutionRating != material.EvolutionRating)
        {
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");

            return false;
        }

		SoulJob dnaDonorJob = (SoulJob)(DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, material.BaseID) - 1);

		if((int)dnaDonorJob == (int)SoulJob.LEGENDARY)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");
			return false;
		}

        // If no slot is empty, index stays 0, so the first slot's card is replaced and its check
        // mark in the unit list is cleared first.
        int count = m_materials.Length, i = 0, index = 0;
        for(i = 0; i < count; ++i)
        {
            if(m_materials[i].IsEmpty() == true)
            {
                index = i;
                break;
            }
        }

		if(m_materials[index].CardData != null)
		{
			PageUnitScreen.Instance.DisableCheckMark(m_materials[index].CardData.UUID);
		}

        m_materials[index].Set(material);
       
        return true;
    }

    /// <summary>
    /// Finds the slot holding this card by == and empties it, restoring the required-rating stars.
    /// </summary>
    public bool DeleteEvolutionMaterial(CardData material)
    {
        int count = m_materials.Length, i = 0;
        for (i = 0; i < count; ++i)
        {
			if(m_materials[i].CardData == material)
            {
                m_materials[i].Clear();
				m_materials[i].SetStar(m_target.EvolutionRating);
				return true;
            }
        }

		return true;
    }

	/// <summary>
	/// Order matters: every slot must be filled before gold is checked, and the check panel is
	/// looked up only after it is shown.
	/// </summary>
	public void ReadyUnitEvolution()
	{
		int count = m_materials.Length;

		for(int icnt = 0; icnt < count; ++icnt)
		{
			if(m_materials[icnt].IsEmpty() == true)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_evolution_02");
				return;
			}
		}

		// 골드가 부족한 경우
		if(App.Instance.m_userData.Gold < m_evolutionPriceValue)
		{
			// Accepting the dialog runs PageUnitScreen.BuyGold; cancelling does nothing.
			Util.ShowOkCancelDialog("SYS_gold_need_01", PageUnitScreen.Instance.BuyGold, null);
			return;
		}

		sgs_PanelManager.ShowScreen("UnitEvolutionCheck", "UnitEvolutionCheck");

		if(m_pageUnitEvolutionCheck == null)
		{
			m_pageUnitEvolutionCheck = Util.GetPanelComponent<PageUnitEvolutionCheck>("UnitEvolutionCheck");
		}

		m_pageUnitEvolutionCheck.SetData(m_target.CardData, StartUnitEvolution, m_evolutionPrice.text);
	}

    /// <summary>
    /// Each filled slot contributes its UUID string, parsed by new Guid, which throws
    /// FormatException on a malformed string.
    /// </summary>
    public void StartUnitEvolution()
    {
        List<Guid> materialIdList = new List<Guid>();

        int count = m_materials.Length;
        
		for(int icnt = 0; icnt < count; ++icnt)
        {
            if(m_materials[icnt].IsEmpty() == false)
            {
				materialIdList.Add(new Guid(m_materials[icnt].CardData.UUID));
            }
        }

		PacketManager.Instance.gameClient.RequestGameUnitEvolve(m_target.CardData.UUID, materialIdList);
    }

    /// <summary>
    /// Relies on ReadyUnitEvolution having set m_pageUnitEvolutionCheck; its close button is
    /// switched back on before the panel is hidden.
    /// </summary>
    public void EndUnitEvolution()
    {	
		m_pageUnitEvolutionCheck.SetCloseButtonEnable(true);
		sgs_PanelManager.HideScreen("UnitEvolutionCheck", "UnitEvolutionCheck");

		sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm");

		if(m_pageUnitEvolutionConfirm == null)
		{
			m_pageUnitEvolutionConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
		}

		m_pageUnitEvolutionConfirm.Set(m_target.CardData, UpdateEvolutionInfo);
    }

    public void UpdateEvolutionInfo()
    {
		sgs_PanelManager.HideScreen("UnitCreatedConfirm", "UnitCreatedConfirm");
		PageUnitScreen.Instance.SetSelectedUnit(m_target.CardData);
		sgs_PanelManager.HideScreen("UnitEvolution", "UnitEvolution");
    }

    /// <summary>
    /// Used to tell whether a card in the list is already in a slot, using == on CardData.
    /// </summary>
    public bool IsMaterial(CardData cardData)
    {
        int count = m_materials.Length;
        
		for(int icnt = 0; icnt < count; ++icnt)
        {
			if(m_materials[icnt].CardData == cardData)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The three ClearMaterialSlot methods use fixed indices 0 to 2, so m_materials needs at least
    /// three slots.
    /// </summary>
    public void ClearMaterialSlot1()
    {
		if(!m_materials[0].IsEmpty())
        {
			PageUnitScreen.Instance.DisableCheckMark(m_materials[0].CardData.UUID);
            DeleteEvolutionMaterial(m_materials[0].CardData);
        }
    }

    public void ClearMaterialSlot2()
    {
		if(!m_materials[1].IsEmpty())
		{
			PageUnitScreen.Instance.DisableCheckMark(m_materials[1].CardData.UUID);
			DeleteEvolutionMaterial(m_materials[1].CardData);
		}
    }

    public void ClearMaterialSlot3()
    {
		if(!m_materials[2].IsEmpty())
		{
			PageUnitScreen.Instance.DisableCheckMark(m_materials[2].CardData.UUID);
			DeleteEvolutionMaterial(m_materials[2].CardData);
		}
    }

	public void CloseEvolutionMode()
	{
		sgs_PanelManager.HideScreen("UnitEvolutionCheck", "UnitEvolutionCheck");
	}
}
