/*
 * Runs the equipment smelting panel. SetTarget shows the target item's experience against the cap
 * for its rating and resets the running totals. SetMaterial and DeleteMaterial add and remove
 * materials, and UpdateUI keeps the pending experience and gold totals and redraws the preview bar
 * and price. OnClickSmelting checks the materials and the gold, then opens a confirm panel whose
 * callback, StartEquipmentSmelting, sends the request. EndEquipmentSmelting takes the server's
 * result and opens the result panel, which calls UpdateEquipmentSmelting; that either closes this
 * panel at the cap or calls SetTarget again to clear the materials.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;


public class PageEquipmentSmelting : UIBasePage
{
	/// <summary>
	/// Target experience at the time SetTarget ran; it is handed to the result panel as the
	/// starting point of its bar animation.
	/// </summary>
	private int m_prevExp = 0;
	/// <summary>
	/// Running sums over the selected materials; UpdateUI raises and lowers them and SetTarget
	/// resets them to zero.
	/// </summary>
	private int m_totalAddExp = 0;
	private int m_totalNeedGold = 0;

	/// <summary>
	/// Whether the unit is wearing the target; it is sent with the request and used on destroy to
	/// select the item again.
	/// </summary>
	private bool m_isEquiped = false;

	private EquipmentData m_target;
	/// <summary>
	/// UUID strings of the selected materials in selection order; SetMaterial rejects repeats and
	/// the target object itself.
	/// </summary>
	private List<string> m_materialUUIDList = new List<string>();

	public UITexture	m_icon;
	public UISprite		m_star;
	public UISprite		m_ratingFrame;
	public UILabel		m_name;

	public UILabel m_curMaterialCount;

	public UISlider m_curExpBar;
	public UILabel m_curExp;

	public UISprite m_addExpBar;
	public UILabel m_price;

	public string TargetUUID
	{
		get { return m_target.UUID; }
	}

	/// <summary>
	/// Takes the equipment view out of smelting mode, drops its reference to this page and clears
	/// highlights; a worn target is then selected again. The null checks cover the case where the
	/// unit screen or view is already gone.
	/// </summary>
	public void OnDestroy()
	{
		if (PageUnitScreen.Instance != null && PageUnitScreen.Instance.m_unitEquipmentView != null)
		{
			PageUnitScreen.Instance.m_unitEquipmentView.IsSmeltingMode = false;
			PageUnitScreen.Instance.m_unitEquipmentView.m_pageEquipmentSmelting = null;
			PageUnitScreen.Instance.m_unitEquipmentView.AllDeactiveSelectSprite();

			if (m_isEquiped == true)
			{
				PageUnitScreen.Instance.m_unitEquipmentView.SelectEquipedItem(m_target, true);
			}
		}
	}

	/// <summary>
	/// Must run before any material method, because they all read m_target. The bar starts from
	/// zero, so the fraction is exp divided by required_exp for the rating, e.g. 300 of 1200 gives
	/// 0.25, shown as "25.0%".
	/// </summary>
	public void SetTarget(EquipmentData target, bool isEquiped)
	{
		PageUnitScreen.Instance.m_unitEquipmentView.IsSmeltingMode = true;

		m_target = target; // 상단의 대상이 되는 장비
		m_isEquiped = isEquiped;

		int refIndex = target.ReferenceIndex;

		//타겟 장비 정보 적용
		m_icon.mainTexture = Util.LoadEquipmentIcon(refIndex);

		m_name.text = Util.GetEquipmentName(refIndex);

		int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, refIndex);
		m_star.spriteName = Util.GetIconStarSpriteName(rating, 0);
		m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);

		//타겟 장비의 경험치바 현재 진행상태 표시해준다
		float curLevelMinExp = 0;
		float curLevelMaxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, rating);

		float curExpDist = curLevelMaxExp - curLevelMinExp;

		float exp = (float)target.Exp;
		float curExpAdd = exp - (float)curLevelMinExp;

		float per = curExpAdd / curExpDist;

		// 경험치바 초기화
		m_curExp.text = (per * 100f).ToString("N1") + "%";
		m_curExpBar.value = per;

		// 가격 초기화
		m_price.text = "0";

		// 재료 초기화
		m_curMaterialCount.text = "0";
		m_addExpBar.fillAmount = 0f;

		// 기본 값 초기화
		m_prevExp = target.Exp;
		m_totalAddExp = 0;
		m_totalNeedGold = 0;

		// Clearing the list here is what drops the old materials when UpdateEquipmentSmelting
		// calls SetTarget again after a smelt.
		m_materialUUIDList.Clear();
	}

	/// <summary>
	/// Returns true only when the material is accepted, so the caller can leave a refused item
	/// unselected. The checks run in order: the target itself, a repeated UUID, a target already at
	/// the cap counting pending experience, and finally a limit of 10 materials.
	/// </summary>
	public bool SetMaterial(EquipmentData material)
	{
		// 강화할 아이템에 하나 이상 추가 불가능
		if (m_target == material)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01", true);
			return false;
		}

		if (IsAlreadyMaterial(material.UUID) == true)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01", true);
			return false;
		}

		// 이미 Max인 경우, 탈락
		if (IsPossibleAddMaterial() == false)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_03", true);
			return false;
		}

		// 추가 시
		if (m_materialUUIDList.Count < 10)
		{
			//! UI에 Material을 Add 했을 때의 결과를 반영해준다.
			UpdateUI(material, true);

			m_materialUUIDList.Add(material.UUID);
			m_curMaterialCount.text = m_materialUUIDList.Count.ToString();

			return true;
		}
		return false;
	}

	/// <summary>
	/// Subtracts the material's rating-based experience and gold through UpdateUI and removes its
	/// UUID; what is taken off depends only on the material's rating, not on its place in the list.
	/// </summary>
	public void DeleteMaterial( EquipmentData material )
	{
		//! UI에 Material을 Delete 했을 때의 결과를 반영해준다.
		UpdateUI(material, false);

		m_materialUUIDList.Remove(material.UUID);
		m_curMaterialCount.text = m_materialUUIDList.Count.ToString();
	}

	public bool IsAlreadyMaterial(string uuid)
	{
		return m_materialUUIDList.Contains(uuid);
	}

	/// <summary>
	/// The checks run in order: no materials, then not enough gold, which offers
	/// PageUnitScreen.BuyGold, then the confirmation panel. StartEquipmentSmelting runs only from
	/// that panel's callback, and the price text passed on is the comma-formatted total from
	/// UpdateUI.
	/// </summary>
	public void OnClickSmelting()
	{
		//! check: 강화 재료에 사용할 장비가 선택 되지 않았을 떈 강화진행 불가 메시지
		if (m_materialUUIDList.Count == 0)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_04", true);
			return;
		}

		//! 골드가 부족하면 골드구매 창으로 전환
		if (m_totalNeedGold > App.Instance.m_userData.Gold)
		{
			Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(PageUnitScreen.Instance.BuyGold), null, true, true);
			return;
		}

		// 강화 진행 체크
		sgs_PanelManager.ShowScreen("UnitEnhanceCheck", "UnitEnhanceCheck", true, false);
		PageUnitFuntionCheck check = Util.GetPanelComponent<PageUnitFuntionCheck>("UnitEnhanceCheck");
		check.SetData(null, null, StartEquipmentSmelting, m_price.text, "SYS_equipment_refinement_01", "SYS_equipment_refinement_02");
	}

	// 강화 시작
	public void StartEquipmentSmelting()
	{
		sgs_PanelManager.HideScreen("UnitEnhanceCheck", "UnitEnhanceCheck", false, false);

		// Each stored UUID string is turned into a Guid for the request; the Guid constructor
		// throws FormatException on a string it cannot parse.
		List<Guid> materialUUIDList = new List<Guid>();
		int materialCount = m_materialUUIDList.Count;
		for (int i = 0; i < materialCount; ++i)
		{
			materialUUIDList.Add(new Guid(m_materialUUIDList[i]));
		}

		PacketManager.Instance.gameClient.RequestSmeltingEquipment(new Guid(m_target.UUID), materialUUIDList, new Guid(PageUnitScreen.Instance.m_unitEquipmentView.UnitUUID), m_isEquiped);
	}

	// 강화 종료 시 콜백 - 결과 표시창 띄운 후, 상세페이지 다시 처리해준다
	public void EndEquipmentSmelting(int resultExp)
	{
		// Stores the server's result on the target before the result panel reads it; the panel
		// animates from m_prevExp to this value and calls UpdateEquipmentSmelting when it is
		// confirmed.
		m_target.Exp = resultExp;

		sgs_PanelManager.ShowScreen("EquipmentSmeltingConfirm", "EquipmentSmeltingConfirm", true, false, false, false, false);
		PageEquipmentSmeltingConfirm pageConfirm = Util.GetPanelComponent<PageEquipmentSmeltingConfirm>("EquipmentSmeltingConfirm");
		pageConfirm.Set(m_target.ReferenceIndex, m_prevExp, m_target.Exp, UpdateEquipmentSmelting);
	}

	public void UpdateEquipmentSmelting()
	{
		sgs_PanelManager.HideScreen("EquipmentSmeltingConfirm", "EquipmentSmeltingConfirm", false, false);

		int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_target.ReferenceIndex);

		// Refreshes the item entry in the equipment view with the new experience.
		PageUnitScreen.Instance.m_unitEquipmentView.UpdateSmeltingEquipment(m_target, rating, m_isEquiped);

		// 만약 강화 종료 시점에 경험치가 가득 찼다면 강화창 종료
		float curLevelMaxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, rating);
		// Only an exact match with the cap closes the whole smelting panel; any other value
		// reopens the same target with the materials cleared.
		if (m_target.Exp == curLevelMaxExp)
		{		
			sgs_PanelManager.HideScreen("EquipmentSmelting", "EquipmentSmelting", false, false);
		}
		else
		{
			// 경험치가 최대치를 넘지 않았을 경우엔 상세페이지 다시 설정으로 재료 장비를 초기화한다		
			SetTarget(m_target, m_isEquiped);
		}

	}

	/// <summary>
	/// Each material adds the smelting_exp and gold_cost of its rating row. The preview is clamped
	/// at the cap: with target 900, cap 1200 and pending 500, the 1400 total is cut to 1200 and the
	/// bar shows 1.0 ("100.0%"), while the gold still counts every material.
	/// </summary>
	private void UpdateUI(EquipmentData material, bool isAdd)
	{
		// 경험치, 골드도 합산해준다	
		int rating = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, material.ReferenceIndex);
		int materialAddExp	= HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.smelting_exp, rating);
		int materialNeedPrice = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.gold_cost, rating);

		if (isAdd == true)
		{
			m_totalAddExp += materialAddExp;
			m_totalNeedGold += materialNeedPrice;
		}
		else
		{
			m_totalAddExp -= materialAddExp;
			m_totalNeedGold -= materialNeedPrice;
		}

		// 경험치바 갱신
		int rating2 = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_target.ReferenceIndex);

		int exp = m_target.Exp + m_totalAddExp;
		float curLevelMinExp = 0;
		float curLevelMaxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, rating2);
		float curExp = exp < curLevelMaxExp ? exp : curLevelMaxExp;
		float curExpDist = curLevelMaxExp - curLevelMinExp;

		float per = 0f;

		per += (curExp - curLevelMinExp) / curExpDist;

		m_curExp.text = (per * 100f).ToString("N1") + "%";

		// 증가분 경험치바는 fillAmount로 표현
		m_addExpBar.fillAmount = per;

		// 가격은 바로 반영
		m_price.text = Util.GetNumberCommaString(m_totalNeedGold);
	}

	// 이미 rating에 등급에 따른 레벨 Max 에 도달 했는지 체크
	private bool IsPossibleAddMaterial()
	{
		// Returns false once target experience plus pending experience reaches required_exp for
		// the target's rating.
		int rating = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_target.ReferenceIndex);

		int curLevel_maxExp = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, rating);
		if (m_target.Exp + m_totalAddExp >= curLevel_maxExp)
		{
			return false;
		}

		return true;
	}
}
