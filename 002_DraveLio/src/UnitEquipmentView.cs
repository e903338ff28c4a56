/*
 * Drives the equipment screen for one hero card. It shows the hero's six equipped slots, active
 * set effects, per-set item counts and a filtered, sorted grid of the owned equipment in
 * App.Instance.m_equipmentList. It also handles installing, uninstalling, enhancing, smelting,
 * promoting and selling. Set is the entry point that rebuilds the whole view, and UpdateList
 * rebuilds the grid from the slot tab, set filter and rating cap kept in fields. User actions send
 * requests through PacketManager, and the matching Success or Fail callbacks update m_cardData and
 * the shared dictionary before redrawing. Sell, smelting and promotion flags are shared state that
 * decide which buttons work and what each refresh shows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using HelperExtensions;

/// <summary>
/// Set and most handlers use the public UI references below without null checks, so each one,
/// including the arrays, must be filled in before Set first runs.
/// </summary>
public class UnitEquipmentView : MonoBehaviour
{
	// data
	private CardData m_cardData=null;
	/// <summary>
	/// TotalCount stands for the "all slots" tab. UpdateList then skips the slot and attack-type
	/// filter and sorts by attack type first; any other value is one slot's tab.
	/// </summary>
	private EquipmentSlot m_curEquipListType=EquipmentSlot.TotalCount;
	/// <summary>
	/// 0 means no set filter, and 1 to 11 match OnClickSet1 to OnClickSet11. Set ID n also lights
	/// m_setButtonSelectObject[n - 1] and indexes the set table for the shortcut.
	/// </summary>
	private int m_curEquipmentSetID=0;
	/// <summary>
	/// Highest rating allowed in the grid; 0 means no cap. The smelting flows set it, tab clicks
	/// pass it on unchanged, and set clicks and most refreshes pass 0.
	/// </summary>
	private int m_curlimitRating=0;
	/// <summary>
	/// Set only through SelectListItem and nulled whenever SetActiveSelectedItemInfo(false) runs,
	/// so a null value also means the right-hand panel is closed.
	/// </summary>
	private EquipmentData m_selectedEquipment=null;    // 강화장착화면에 표시되는 장비
	/// <summary>
	/// Nulled whenever SetActiveEquipItemInfo(false) runs; the uninstall, enhance, smelting and
	/// promotion handlers for the equipped panel read it as their target.
	/// </summary>
	private EquipmentData m_equipedEquipment=null;     // 장착된 장비 표시됨
	/// <summary>
	/// Filled in Set from the soul table's job column and passed to every slot widget's
	/// SetBackground in UpdateEquipInfo.
	/// </summary>
	private SoulJob m_soulJob=SoulJob.None;
	/// <summary>
	/// Starts at ALL, so the first Set marks a change unless the hero's attack type is ALL. The
	/// grid filter, the can-equip marks and the install check all compare against it.
	/// </summary>
	private SOUL_DAMAGE_TYPE m_attackType=SOUL_DAMAGE_TYPE.ALL;
	/// <summary>
	/// Raised just before a shortcut leaves for the story map or the shop; this class never lowers
	/// it and only exposes it through IsClickedShortCut.
	/// </summary>
	private bool m_isClickedShortCut=false;
	/// <summary>
	/// Raised by the next and previous unit buttons so the following Set keeps the current tab and
	/// set filter; Set lowers it again as its last step.
	/// </summary>
	private bool m_isClickedChangeUnit=false;
	/// <summary>
	/// True when the latest Set got a hero whose attack type differs from the one before.
	/// UpdatePossibleEquipList then rebuilds a slot-filtered grid instead of only re-marking it.
	/// </summary>
	private bool m_isDiffAttackType=false;

	public bool IsSellMode { get { return m_isSellMode; } }
	/// <summary>
	/// Smelting mode is switched only through this setter. Turning it off also drops the rating
	/// cap, so the next tab change lists every rating again.
	/// </summary>
	public bool IsSmeltingMode { get { return m_isSmeltingMode; } set 
		{ 
			m_isSmeltingMode = value; 
			
			if(false == value) 
				m_curlimitRating = 0; 
		} }
	public bool IsClickedShortCut { get { return m_isClickedShortCut; } set { m_isClickedShortCut = value; } }
	/// <summary>
	/// Reads m_cardData directly, so it can't be used before a non-null card has reached Set.
	/// </summary>
	public string UnitUUID { get { return m_cardData.UUID; } }

	// UI
	public UITexture		m_unitIcon;
	public UISprite			m_unitStar;
	public UILabel			m_unitLevel;
	/// <summary>
	/// Six slot widgets indexed by EquipmentSlot value. The loops here run i from 0 to 5, and slots
	/// are also reached with (int)GetEquipSlot().
	/// </summary>
	public ItemEquipment[]	m_equipments;
	public UIButton			m_buyEquipSlot;
	public UILabel			m_curTotalEquipCount;
	public UILabel			m_curTotalEquipCountMax;
	/// <summary>
	/// m_activedSetIcon, m_activedSetName and m_activedSetExplain are parallel arrays. The name
	/// array's length decides how many active sets are drawn, so the other two must be at least as
	/// long.
	/// </summary>
	public UITexture[]		m_activedSetIcon;
	public UILabel[]		m_activedSetName;
	public UILabel[]		m_activedSetExplain;
	/// <summary>
	/// Entry i is the selection mark for set ID i + 1, and it is lit only while that set is the
	/// list filter.
	/// </summary>
	public GameObject[]		m_setButtonSelectObject;
	/// <summary>
	/// Entry i shows how many unequipped items belong to set ID i + 1; its length also sizes the
	/// count array in UpdateSetItemCount.
	/// </summary>
	public UILabel[]		m_setEquipmentCount;
	
	public GameObject		m_equipmentGridPanel;
	/// <summary>
	/// Indexed by EquipmentSlot value for the per-slot tabs, with entry 6 as the "all" tab used for
	/// TotalCount.
	/// </summary>
	public UIToggle[]		m_equipmentTabs;
	public UILabel			m_emptyText;
	public UISprite			m_weaponTabIcon;
	public UISprite			m_secondaryTabIcon;
	public UISprite			m_weaponTabBackground;
	public UISprite			m_secondaryTabBackground;
	public GameObject		m_equipmentListSellModeButton;
	public GameObject		m_equipmentListShortCutButton;
	public UILabel			m_curSetEffectExplain;

	public GameObject		m_equipItemInfo;
	public UILabel			m_equipedItemName;
	public UISprite			m_equipedItemStar;
	public UISprite			m_equipedItemRatingFrame;			// 장비 등급프레임 추가
	public UITexture		m_equipedItemIcon;
	public UILabel			m_equipedItemEnhance;
	public UILabel			m_equipedItemDefaultOptionExp;
	public UILabel			m_equipedItemRandomOptionExp;
	public UILabel			m_equipedItemSetExp;
	public UISlider			m_equipedItemExpBar;
	public UILabel			m_equipedItemExpPer;
	public UIButton			m_equipedEnhanceButton;
	public UIButton			m_equipedSmeltingButton;
	public UIButton			m_equipedPromotionButton;
	public UIButton			m_uninstallButton;

	public GameObject		m_selectedItemInfo;
	public UILabel			m_selectedItemName;
	public UISprite			m_selectedItemStar;
	public UISprite			m_selectedItemRatingFrame;			// 장비 등급프레임 추가
	public UITexture		m_selectedItemIcon;
	public UILabel			m_selectedItemEnhance;
	public UILabel			m_selectedItemDefaultOptionExp;
	public UILabel			m_selectedItemRandomOptionExp;
	public UILabel			m_selectedItemSetExp;
	public UISlider			m_selectedItemExpBar;
	public UILabel			m_selectedItemExpPer;
	/// <summary>
	/// Only one of the up and down labels is shown, and only when the selected item and the item in
	/// that slot share an attack type.
	/// </summary>
	public UILabel			m_diffValueUp;
	public UILabel			m_diffValueDown;
	public UIButton			m_selectedEnhanceButton;
	public UIButton			m_selectedSmeltingButton;
	public UIButton			m_selectedPromotionButton;
	public UIButton			m_installButton;

	// 일괄 판매
	private bool m_isSellMode = false;
	/// <summary>
	/// Stops a second bulk sale from starting while one runs, and keeps
	/// WaitSequentialSellEquipments waiting until every queued sale has a reply.
	/// </summary>
	private bool m_isSellingEquipments = false;
	/// <summary>
	/// UUIDs picked for a bulk sale. SelectSellItem toggles them, and its count is the number of
	/// server replies the sale waits for.
	/// </summary>
	private List<string> m_sellEquipmentUUIDList = new List<string>();
	/// <summary>
	/// UUIDs the server reported sold. They leave the shared dictionary only once all replies are
	/// in, so the grid does not change while requests are still going out.
	/// </summary>
	private List<string> m_successSellEquipmentUUIDList = new List<string>();
	/// <summary>
	/// Gold summed over all replies of one bulk sale and shown in the closing dialog; reset to 0
	/// when each sale starts.
	/// </summary>
	private long m_soldGold = 0;
	/// <summary>
	/// Sum of sell_gold for the picked items, kept in step with m_sellEquipmentUUIDList;
	/// OnClickSellEquipment uses it for the gold ceiling check.
	/// </summary>
	private int m_totalSellPrice = 0;
	/// <summary>
	/// Sold and refused reply counts for the running sale. Their sum is compared with the queued
	/// count, and the watcher resets both to 0 after the sale.
	/// </summary>
	private int m_totalSellCount = 0;
	private int m_failSellCount = 0;
	public UILabel			m_sellModeLabel;
	public GameObject		m_sellObject;
	public UILabel			m_sellItemCount;
	public UILabel			m_sellItemPrice;
	/// <summary>
	/// Toggle i picks every listed item of rating i + 1 or lower; at most one of them stays on.
	/// </summary>
	public UIToggle[]		m_ratingBelowButtons;

	// 제련
	private bool m_isSmeltingMode = false;
	/// <summary>
	/// Taken from the smelting panel when smelting starts. UpdateList reads its target and material
	/// picks, and SetSmeltingMaterial forwards clicks to it.
	/// </summary>
	public PageEquipmentSmelting m_pageEquipmentSmelting=null;

	// 승급
	private bool m_isEquipedItemPromotion = false;

	/// <summary>
	/// Rebuilds the whole screen for a hero. The attack type is compared before it is overwritten,
	/// and m_soulJob is set before UpdateEquipInfo needs it for slot backgrounds. The list refresh
	/// comes before sell mode is cancelled and the panels are closed.
	/// </summary>
	public void Set ( CardData cardData )
	{
		// A null card returns at once and leaves the previous hero's view and state as they were.
		if ( cardData == null )
			return;

		this.m_cardData = cardData;

		//공격타입이 달라졌는지 확인
		SOUL_DAMAGE_TYPE attackType = (SOUL_DAMAGE_TYPE)DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.attack_type, m_cardData.BaseID);
		// For example, a PHYSICAL hero followed by a MAGICAL one gives true, and two PHYSICAL
		// heroes in a row give false.
		m_isDiffAttackType = (m_attackType == attackType) ? false : true; 
		m_attackType = attackType;
		
		// 유닛 정보
		m_unitIcon.mainTexture = Util.LoadUnitIcon ( m_cardData.PromotionID );
		m_unitStar.spriteName = Util.GetIconStarSpriteName ( m_cardData.EvolutionRating, m_cardData.PromotionRating );
		m_unitLevel.text = "Lv." + m_cardData.Level.ToString ();

		// 장비 갯수
		m_curTotalEquipCountMax.text = App.Instance.m_userData.m_equipmentLimitCount.ToString();
		// The count turns red when it is above the limit read on the line before.
		SetCurrentEquipmentCount ( App.Instance.m_equipmentList.Count );

		// Slots can be bought only while the limit is below the cap for the user's VIP level; for
		// example, a limit of 60 with a cap of 70 enables the button.
		if ( App.Instance.m_userData.m_equipmentLimitCount < DB.GetInt ( DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.EquipmentSlot_limit, App.Instance.m_userData.m_vipData.VipLevel ) )
			m_buyEquipSlot.isEnabled = true;
		else
			m_buyEquipSlot.isEnabled = false;

		// 유닛 장비 업데이트
		// The job column is stored one above the SoulJob enum value, so 1 maps to the first enum
		// entry.
		m_soulJob = (SoulJob)(DF.TABLE.DB_soul_base.GetInt( DF.DB_soul_base.job, cardData.BaseID ) - 1);
		// false and 0 mean no install animation and no set flash; the slots are just redrawn from
		// m_cardData.
		UpdateEquipInfo (false, 0);			//isSuccessInstallUpdate, installEquipSetID

		// 셋트별 장비 갯수
		UpdateSetItemCount ();

		// 활성화된 셋트효과 업데이트
		UpdateActivedSetEffect ();

		// 장비 리스트 초기화
		if ( m_isClickedChangeUnit == false )
		{
			// A plain Set clears the set filter but keeps the slot tab. It forces no rebuild, so a
			// grid with the same tab and no filter is left as it is.
			m_curEquipmentSetID = 0;
			UpdateList ( m_curEquipListType, m_curEquipmentSetID );
			OnClickCloseSelecetedItemInfo ();
		}
		else
		{
			// After next or previous, the tab and set filter stay. Only the can-equip marks are
			// rechecked, or the grid is rebuilt if the attack type changed.
			UpdatePossibleEquipList ();
		}

		// 셀모드 끄기
		OnClickCancelSellMode ();

		// 장비 정보 닫기
		OnClickCloseEquipItemInfo ();

		// 강화창 표시된 장비가 있다면 다시 갱신
		if(m_selectedEquipment != null)
		{
			// The first branch nulls the selection, so this mostly runs after a unit change.
			// Forcing it recomputes the stat difference and buttons against the new hero's
			// equipped item in that slot.
			SelectListItem(m_selectedEquipment, true);
		}

		m_sellModeLabel.text = LocalizationManager.Instance.GetString( "UI_common_sell_01" );

		// 튜토리얼
		if(App.Instance.m_userData.IsPlayingTutorial() == true)
		{
			// During the tutorial the set button strip can't scroll, which keeps the buttons the
			// tutorial points at where they are.
			Transform trTemp = this.transform.Find("UIGridPanel_SetList");

			if(trTemp != null)
			{
				UIScrollView cmSV = trTemp.GetComponent<UIScrollView>();

				if(cmSV != null)
				{
					cmSV.enabled = false;
				}
			}
		}

		// Lowered last so the flag affects only the Set call that follows a next or previous
		// click.
		m_isClickedChangeUnit = false;
	}

	/// <summary>
	/// Fills the right-hand panel for a list item, or hides it for null. The same reference is
	/// skipped unless forced, so callers that change an item in place pass true.
	/// </summary>
	public void SelectListItem ( EquipmentData equipData, bool isForceUpdate = false )
	{
		if ( equipData != null )
		{
			// 선택된 아이템을 강제로 업데이트 해야하는 경우가 아니고 그대로 있다는 건 아무것도 안바뀌었으므로 처리하지 않는다.
			if ( isForceUpdate == false && m_selectedEquipment == equipData )
				return;

			// 아이템 리스트 토글 선택
			ActiveListItemToggle ( equipData.UUID );

			// Stored before SetActiveSelectedItemInfo(true) so that call can highlight the slot
			// this item would go into.
			m_selectedEquipment = equipData;

			SetActiveSelectedItemInfo ( true );

			// The reference index keys every table lookup below, giving name, rating, icon,
			// default option and set.
			int referenceIndex = m_selectedEquipment.ReferenceIndex;
			m_selectedItemName.text = Util.GetEquipmentName ( referenceIndex );

			// 장비등급 프레임 추가
			int equipRating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, referenceIndex);

			// The star sprite comes from the rating with a promotion value of 0, and the same
			// rating picks the frame sprite.
			m_selectedItemStar.gameObject.SetActive(true);
			m_selectedItemStar.spriteName = Util.GetIconStarSpriteName(equipRating, 0);

			m_selectedItemRatingFrame.gameObject.SetActive(true);
			m_selectedItemRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(equipRating);

			m_selectedItemIcon.mainTexture = Util.LoadEquipmentIcon ( referenceIndex );
			m_selectedItemEnhance.text = Util.GetEnhanceString ( equipData.Enhance );
			int passiveID = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.option1, referenceIndex );
			// The passive skill's format string is filled with the item's default option value,
			// formatted through Util.GetFloatString.
			m_selectedItemDefaultOptionExp.text = string.Format ( Util.GetPassiveSkillExplainFormat ( passiveID ), Util.GetFloatString ( equipData.DefaultOptionValue ) );
			Util.SetEquipRandomOptionExplain ( m_selectedItemRandomOptionExp, equipData );
			Util.SetEquipSetExplain ( m_selectedItemSetExp, DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.set_id, referenceIndex ) );

			// Items at LobbyValues.EQUIPMENT_RATING_MAX or higher show no exp bar and can't be smelted or promoted.
			if ( equipRating >= LobbyValues.EQUIPMENT_RATING_MAX )
			{
				// Hiding the bar leaves the percent label as it was; it is rewritten only in the
				// other branch.
				m_selectedItemExpBar.gameObject.SetActive ( false );
			}
			else
			{
				// Kept as float so the division below is a float division. For example, Exp 30
				// with 120 required gives 0.25 and shows "25.0%".
				float requireExp = DF.TABLE.DB_equipment_rating_info.GetInt ( DF.DB_equipment_rating_info.required_exp, equipRating );
				m_selectedItemExpBar.gameObject.SetActive ( true );

				// A zero Exp sets 0 without dividing, so a zero required value with no exp still
				// gives 0 and not NaN.
				if ( equipData.Exp == 0 )
				{
					m_selectedItemExpBar.value = 0f;
				}
				else
				{
					m_selectedItemExpBar.value = equipData.Exp / requireExp;
				}

				// Percent with one decimal, from the bar value times 100.
				m_selectedItemExpPer.text = ( m_selectedItemExpBar.value * 100f ).ToString ( "N1" ) + "%";
			}

			// The hero's item in the slot this item fits, or null if that slot is empty.
			EquipmentData curInstalledEquip = m_cardData.m_equipments[(int)m_selectedEquipment.GetEquipSlot()];

			// Items of a different attack type, or an empty slot, get no difference shown.
			if ( curInstalledEquip != null && m_selectedEquipment.GetEquipAttackType () == curInstalledEquip.GetEquipAttackType () )
			{
				// For example, 35.6 selected against 30.2 installed gives 5.4, which shows "5" as
				// a gain. A difference of 0.3 shows "0" in the gain label.
				float diffValue = m_selectedEquipment.DefaultOptionValue - curInstalledEquip.DefaultOptionValue;

				if ( diffValue == 0f )
				{
					m_diffValueUp.gameObject.SetActive ( false );
					m_diffValueDown.gameObject.SetActive ( false );
				}
				else if ( diffValue > 0f )
				{
					m_diffValueUp.gameObject.SetActive ( true );
					m_diffValueDown.gameObject.SetActive ( false );
					m_diffValueUp.text = Mathf.RoundToInt ( diffValue ).ToString ();
				}
				else
				{
					m_diffValueUp.gameObject.SetActive ( false );
					m_diffValueDown.gameObject.SetActive ( true );
					m_diffValueDown.text = Mathf.RoundToInt ( Mathf.Abs ( diffValue ) ).ToString ();
				}
			}
			else
			{
				m_diffValueUp.gameObject.SetActive ( false );
				m_diffValueDown.gameObject.SetActive ( false );
			}

			// In sell mode these buttons are left as OnClickSellMode disabled them; only the panel
			// contents above are refreshed.
			if ( m_isSellMode == false ) 
			{
				if ( equipData.Enhance >= Util.GetEquipmentEnhanceLimit ( equipData.ReferenceIndex ) )
					m_selectedEnhanceButton.isEnabled = false;
				else
					m_selectedEnhanceButton.isEnabled = true;

				// Install is always enabled here; OnClickInstallItem does the attack-type check
				// when it is pressed.
				m_installButton.isEnabled = true;

				// Exp below the requirement shows smelting, and reaching it shows promotion
				// instead. The same lookup is done as float above; this int copy is for the
				// comparison.
				int requireExp = DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, equipRating);
				
				if(equipData.Exp < requireExp)
				{
					m_selectedSmeltingButton.gameObject.SetActive(true);
					// At or above LobbyValues.EQUIPMENT_RATING_MAX the button is still shown but
					// can't be pressed.
					m_selectedSmeltingButton.isEnabled = (equipRating >= LobbyValues.EQUIPMENT_RATING_MAX) ? false : true;
					m_selectedPromotionButton.gameObject.SetActive(false);
				}
				else
				{
					m_selectedSmeltingButton.gameObject.SetActive(false);
					m_selectedPromotionButton.gameObject.SetActive(true);
					m_selectedPromotionButton.isEnabled = (equipRating >= LobbyValues.EQUIPMENT_RATING_MAX) ? false : true;
				}
			}
		}
		else
		{
			// Null hides the panel and drops the selection and the slot highlight through
			// SetActiveSelectedItemInfo.
			SetActiveSelectedItemInfo ( false );
		}
	}

	/// <summary>
	/// Same as SelectListItem but for the equipped item panel. Its buttons are set even in sell
	/// mode, and null hides the panel and disables all four of its buttons.
	/// </summary>
	public void SelectEquipedItem ( EquipmentData equipData, bool isForceUpdate = false )
	{
		if ( equipData != null )
		{
			if ( isForceUpdate == false && m_equipedEquipment == equipData )
				return;

			// Stored before the panel opens because SetActiveEquipItemInfo(true) does not touch
			// it, and the uninstall, enhance, smelting and promotion handlers read it.
			m_equipedEquipment = equipData;

			SetActiveEquipItemInfo ( true );

			int referenceIndex = equipData.ReferenceIndex;
			m_equipedItemName.text = Util.GetEquipmentName ( referenceIndex );

			// 장비등급 프레임 추가
			int equipRating = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, referenceIndex );

			m_equipedItemStar.gameObject.SetActive(true);
			m_equipedItemStar.spriteName = Util.GetIconStarSpriteName(equipRating, 0);

			m_equipedItemRatingFrame.gameObject.SetActive(true);
			m_equipedItemRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(equipRating);
			
			m_equipedItemIcon.mainTexture = Util.LoadEquipmentIcon ( referenceIndex );
			m_equipedItemEnhance.text = Util.GetEnhanceString ( equipData.Enhance );
			int passiveID = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.option1, referenceIndex );
			m_equipedItemDefaultOptionExp.text = string.Format ( Util.GetPassiveSkillExplainFormat ( passiveID ), Util.GetFloatString ( equipData.DefaultOptionValue ) );
			Util.SetEquipRandomOptionExplain ( m_equipedItemRandomOptionExp, equipData );
			Util.SetEquipSetExplain ( m_equipedItemSetExp, DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.set_id, referenceIndex ) );

			// No exp bar at or above the maximum rating; otherwise the bar is filled as in
			// SelectListItem, including the zero-exp case.
			if ( equipRating >= LobbyValues.EQUIPMENT_RATING_MAX )
			{
				m_equipedItemExpBar.gameObject.SetActive ( false );
			}
			else
			{
				float requireExp = DF.TABLE.DB_equipment_rating_info.GetInt ( DF.DB_equipment_rating_info.required_exp, equipRating );
				m_equipedItemExpBar.gameObject.SetActive ( true );
				
				if(equipData.Exp == 0)
				{
					m_equipedItemExpBar.value = 0f;
				}
				else
				{
					m_equipedItemExpBar.value = equipData.Exp / requireExp;
				}

				m_equipedItemExpPer.text = ( m_equipedItemExpBar.value * 100f ).ToString ( "N1" ) + "%";
			}

			// 장착하는 장비는 강화 버튼 활성화, 해제 가능
			m_equipedEnhanceButton.isEnabled = (equipData.Enhance >= Util.GetEquipmentEnhanceLimit ( equipData.ReferenceIndex )) ? false : true;
			// Uninstall is always offered for a shown item; the gold check waits until the user
			// confirms.
			m_uninstallButton.isEnabled = true;

			// Exp below the requirement shows smelting and hides promotion, otherwise the reverse.
			// Both are disabled at the maximum rating.
			int requiredExp = DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, equipRating );
			
			if(equipData.Exp < requiredExp)
			{
				m_equipedSmeltingButton.gameObject.SetActive(true);
				m_equipedSmeltingButton.isEnabled = (equipRating >= LobbyValues.EQUIPMENT_RATING_MAX) ? false : true;
				m_equipedPromotionButton.gameObject.SetActive(false);
			}
			else
			{
				m_equipedSmeltingButton.gameObject.SetActive(false);
				m_equipedPromotionButton.gameObject.SetActive(true);
				m_equipedPromotionButton.isEnabled = (equipRating >= LobbyValues.EQUIPMENT_RATING_MAX) ? false : true;
			}
		}
		else
		{
			// The panel is hidden first, which also nulls m_equipedEquipment.
			SetActiveEquipItemInfo ( false );
			m_equipedEnhanceButton.isEnabled = false;
			m_uninstallButton.isEnabled = false;
			m_equipedSmeltingButton.isEnabled = false;
			m_equipedPromotionButton.isEnabled = false;
		}
	}

	/// <summary>
	/// Hiding also forgets the equipped item, so the handlers of that panel show their "nothing
	/// selected" popup until another item is chosen.
	/// </summary>
	public void SetActiveEquipItemInfo(bool isVisible)
	{
		m_equipItemInfo.SetActive ( isVisible );
		
		if ( isVisible == false )
			m_equipedEquipment = null;
	}

	/// <summary>
	/// The highlight runs before the selection is nulled because it needs the selected item's slot.
	/// While visible, only that slot is marked; when hidden, every slot is cleared.
	/// </summary>
	public void SetActiveSelectedItemInfo(bool isVisible)
	{
		m_selectedItemInfo.SetActive ( isVisible );
		
		if ( m_selectedEquipment != null )
		{
			// Cast of the slot enum to an index into m_equipments, the same mapping
			// UpdateEquipInfo uses.
			int selectedEquipSlot = (int)m_selectedEquipment.GetEquipSlot ();

			for(int i=0; i<m_equipments.Length; i++)
			{
				if ( i == selectedEquipSlot )
					m_equipments[i].SetActivePossibleEquipSlot ( isVisible );
				else
					m_equipments[i].SetActivePossibleEquipSlot ( false );
			}
		}
		
		// Nulled only after the loop above has used the item's slot.
		if ( isVisible == false )
			m_selectedEquipment = null;
	}

	/// <summary>
	/// Close button handler; the selection itself is dropped in SetActiveEquipItemInfo.
	/// </summary>
	public void OnClickCloseEquipItemInfo()
	{
		SetActiveEquipItemInfo ( false );
	}

	/// <summary>
	/// Close button handler; also clears the possible-slot highlight.
	/// </summary>
	public void OnClickCloseSelecetedItemInfo()
	{
		SetActiveSelectedItemInfo ( false );
	}

	/// <summary>
	/// Checks the cap before jewels, then opens the purchase screen, which does the buying. The
	/// cost row comes from the current limit: 50 gives row 1, 55 gives 2, and 62 gives 3 by integer
	/// division.
	/// </summary>
	public void OnClickBuySlot ()
	{
		int needJewel = DB.GetInt ( DF.TABLE.DB_contents_cost, DF.DB_contents_cost.equipment_slot_buy_cost, ( ( App.Instance.m_userData.m_equipmentLimitCount - 50 ) / 5 ) + 1 );

		if ( App.Instance.m_userData.m_equipmentLimitCount >= DB.GetInt ( DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.EquipmentSlot_limit, App.Instance.m_userData.m_vipData.VipLevel ) )
		{
			// Limit already at or above the VIP cap: only a message, no purchase screen.
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_message_equipslotmax_01" );
		}
		else if ( App.Instance.m_userData.Jewel < needJewel )
		{
			// Too few jewels: offers PageUnitScreen's jewel purchase instead of opening the slot
			// screen.
			Util.ShowOkCancelDialog ( "SYS_dia_need_01", PageUnitScreen.Instance.BuyJewel, null );
		}
		else
		{
			sgs_PanelManager.ShowScreen ( "EquipmentSlotbuy", "EquipmentSlotbuy", true );
		}
	}

	/// <summary>
	/// Hides the slot purchase screen; SuccessBuyEquipSlot passes it as the OK callback of its
	/// dialog.
	/// </summary>
	public void OnClickConfirmBuyUnitSlot ()
	{
		sgs_PanelManager.HideScreen ( "EquipmentSlotbuy", "EquipmentSlotbuy" );
	}

	/// <summary>
	/// Runs after a slot purchase succeeds. It rereads the limit from user data instead of taking
	/// it as a parameter, then redraws the count and the buy button.
	/// </summary>
	public void SuccessBuyEquipSlot ()
	{
		PageEquipmentSlotBuy equipmentSlotBuy = Util.GetPanelComponent <PageEquipmentSlotBuy> ( "EquipmentSlotbuy" );

		// Clears the purchase page's in-progress flag so that page can be used again.
		if ( equipmentSlotBuy != null )
			equipmentSlotBuy.IsProgressiveBuySlot = false;

		m_curTotalEquipCountMax.text = App.Instance.m_userData.m_equipmentLimitCount.ToString ();
		SetCurrentEquipmentCount ( App.Instance.m_equipmentList.Count );

		// Same cap rule as in Set, checked again because the limit has just grown.
		if ( App.Instance.m_userData.m_equipmentLimitCount >= DB.GetInt ( DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.EquipmentSlot_limit, App.Instance.m_userData.m_vipData.VipLevel ) )
			m_buyEquipSlot.isEnabled = false;
		else
			m_buyEquipSlot.isEnabled = true;

		Util.ShowOkDialog ( "SYS_message_equipslotbuy_01", OnClickConfirmBuyUnitSlot );
		SoundManager.PlaySFX ( Util.LoadAudioClip ( "buy_diamond01", "Sounds/UISound" ) );
	}

	/// <summary>
	/// Finds the first grid entry whose UUID matches and turns its toggle on; with no match nothing
	/// changes.
	/// </summary>
	private void ActiveListItemToggle ( string uuid )
	{
		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();

		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		List<GridItem> gridItemList = gridManager.ITEMS;
		
		int itemCount = gridItemList.Count;
		
		for(int i=0; i<itemCount; i++)
		{
			ItemUnitEquipment itemUnitEquipment = gridItemList[i].GetComponent<ItemUnitEquipment>();
			
			if ( itemUnitEquipment.EquipData.UUID == uuid )
			{
				itemUnitEquipment.ActiveToggle();
				break;
			}
		}
	}

	/// <summary>
	/// Clears the sell or material mark on every grid entry; entries without an ItemUnitEquipment
	/// are skipped.
	/// </summary>
	public void AllDeactiveSelectSprite ()
	{
		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();

		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		List<GridItem> gridItemList = gridManager.ITEMS;
		
		int itemCount = gridItemList.Count;
		
		for(int i=0; i<itemCount; i++)
		{
			ItemUnitEquipment itemUnitEquipment = gridItemList[i].GetComponent<ItemUnitEquipment>();

			if(itemUnitEquipment != null)
			{
				itemUnitEquipment.DeactiveSelectSprite();
			}
		}
	}


	/// <summary>
	/// Redraws all six slots from m_cardData. A slot animates only if it is newly filled, which the
	/// widget's still-old EquipData shows before SetData replaces it.
	/// </summary>
	private void UpdateEquipInfo ( bool isSuccessInstallUpdate = false, int installEquipSetID = 0 )
	{
		// 유닛의 장비창 갯수만큼 루프
		for ( int i = 0; i < 6; i++ )
		{
			m_equipments[i].SetBackground ( i, m_soulJob, m_attackType );

			if ( m_cardData.m_equipments[i] != null )
			{
				bool isPublishAnimation = false;

				// Installing into an empty weapon slot animates it (the widget held null).
				// Replacing an item does not, because the widget already held the old one.
				if ( isSuccessInstallUpdate && m_equipments[i].EquipData == null )
				{
					isPublishAnimation = true;
				}

				m_equipments[i].SetData ( m_cardData.m_equipments[i], isPublishAnimation );
			}
			else
			{
				m_equipments[i].SetEmpty ();
			}
		}

		// 셋트 장비인 경우에만 애니메이션
		if ( isSuccessInstallUpdate == true )
		{
			// m_activedSetIDList has already been updated by UpdateActiveSetPassive when this
			// runs, so the flash only plays if the new item completes an active set.
			if ( m_cardData.m_activedSetIDList.Contains ( installEquipSetID ) == true )
			{
				for ( int i = 0; i < 6; i++ )
				{
					if ( m_equipments[i].EquipData != null )
					{
						// Every equipped piece with the same set ID as the new item flashes, not
						// only the new one.
						int nowEquipSetID = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.set_id, m_equipments[i].EquipData.ReferenceIndex );

						if ( installEquipSetID == nowEquipSetID )
						{
							m_equipments[i].PlaySetEffectAnimation ();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills one entry per active set up to the label count and clears the rest. For example, three
	/// labels and one active set fill entry 0 and blank entries 1 and 2; sets beyond the label
	/// count are not drawn.
	/// </summary>
	private void UpdateActivedSetEffect ()
	{
		int maxSetCount = m_activedSetName.Length;

		for ( int i = 0; i < maxSetCount; i++ )
		{
			// 활성화된 셋트
			if ( i < m_cardData.m_activedSetIDList.Count )
			{
				int setID = m_cardData.m_activedSetIDList[i];

				// 셋트 아이콘
				m_activedSetIcon[i].mainTexture = Util.LoadNonUnitIcon ( "Set", DF.TABLE.DB_equipment_set.GetString ( DF.DB_equipment_set.set_icon_name, setID, false ), true );

				// 활성화된 셋트의 이름
				m_activedSetName[i].text = DF.TABLE.DB_equipment_set.GetString ( DF.DB_equipment_set.name, setID, true );

				// 활성화된 셋트의 패시브 설명
				int id = DF.TABLE.DB_equipment_set.GetInt ( DF.DB_equipment_set.passive_id, setID );
				// The set's passive ID picks the format string and passive_val fills it, the same
				// way equipment options are explained.
				float val = DF.TABLE.DB_equipment_set.GetFloat ( DF.DB_equipment_set.passive_val, setID );
				m_activedSetExplain[i].text = string.Format ( Util.GetPassiveSkillExplainFormat ( id ), Util.GetFloatString ( val ) );
			}
			else
			{
				// Blank entries get a null texture and null text rather than being hidden.
				m_activedSetIcon[i].mainTexture = null;
				m_activedSetName[i].text = null;
				m_activedSetExplain[i].text = null;
			}
		}
	}

	/// <summary>
	/// Counts only items in the shared dictionary, which are the unequipped ones because installing
	/// removes an item from it. Sets with a count of 0 have their label hidden.
	/// </summary>
	private void UpdateSetItemCount ()
	{
		List<EquipmentData> listTemp = new List<EquipmentData> ( App.Instance.m_equipmentList.Values );

		int[] setEquipmentCount = new int[m_setEquipmentCount.Length];

		int itemCount = listTemp.Count;

		for ( int i = 0; i < itemCount; i++ )
		{
			// Set IDs start at 1 and the array at 0; for example, set_id 3 is counted at index 2
			// and shown on m_setEquipmentCount[2].
			int setIndex = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.set_id, listTemp[i].ReferenceIndex ) - 1;
			++setEquipmentCount[setIndex];
		}

		itemCount = setEquipmentCount.Length;

		for ( int i = 0; i < itemCount; i++ )
		{
			if ( setEquipmentCount[i] > 0 )
			{
				m_setEquipmentCount[i].gameObject.SetActive ( true );
				m_setEquipmentCount[i].text = setEquipmentCount[i].ToString ();
			}
			else
			{
				m_setEquipmentCount[i].gameObject.SetActive ( false );
			}
		}
	}

	/// <summary>
	/// Only PHYSICAL and MAGICAL change the weapon and secondary tab sprites; for any other attack
	/// type they keep what they showed before.
	/// </summary>
	private void UpdateAttackTypeSprite ()
	{
		switch ( m_attackType )
		{
		case SOUL_DAMAGE_TYPE.PHYSICAL:
			m_weaponTabIcon.spriteName = "slot_sword1";
			m_secondaryTabIcon.spriteName = "slot_subweapon1";
			m_weaponTabBackground.spriteName = "slot_sword1";
			m_secondaryTabBackground.spriteName = "slot_subweapon1";
			break;

		case SOUL_DAMAGE_TYPE.MAGICAL:
			m_weaponTabIcon.spriteName = "slot_stick1";
			m_secondaryTabIcon.spriteName = "slot_subweapon21";
			m_weaponTabBackground.spriteName = "slot_stick1";
			m_secondaryTabBackground.spriteName = "slot_subweapon21";
			break;
		}
	}

	/// <summary>
	/// Works only while a set filter is active; the set's short_cut_type chooses where to go, and
	/// types other than the two handled do nothing.
	/// </summary>
	public void OnClickEquipShortCut ( )
	{
		if ( m_curEquipmentSetID > 0 )
		{
			// 셋트에 지정된 단축키 타입을 가져옴
			string shortCutType = DF.TABLE.DB_equipment_set.GetString ( DF.DB_equipment_set.short_cut_type, m_curEquipmentSetID, true );
			
			switch ( shortCutType )
			{
				// Story shortcut: finds a difficulty whose furthest reached area covers the set's
				// area, then opens that area on the story map.
				case "story":
				{
					BattleStageLevel curStageLevel = BattleStageLevel.None;
					int stageAreaIndex = DF.TABLE.DB_equipment_set.GetInt ( DF.DB_equipment_set.set_area_id, m_curEquipmentSetID );

					// Goes from Hard down to Easy by enum value and keeps the first match. For
					// example, area 5 with Hard reached to 3 and Normal to 7 picks Normal.
					for ( int i = (int)BattleStageLevel.Hard; i >= (int)BattleStageLevel.Easy; i-- )
					{
						int maxAreaIndex = App.Instance.GetMaxAreaIndex ( (BattleStageLevel)i );

						// 클리어한 스토리 또는 마지막 진행한 스토리
						if ( stageAreaIndex <= maxAreaIndex )
						{
							curStageLevel = (BattleStageLevel)i;
							break;
						}
					}

					// No difficulty reaches the area. The message shows the area one lower, except
					// for area 1: area 5 shows 4, and area 1 shows 1.
					if(curStageLevel == BattleStageLevel.None)
					{
						int clearedStageAreaIndex = stageAreaIndex;
						
						if(clearedStageAreaIndex > 1)
						{
							clearedStageAreaIndex -= 1;
						}

						string message = string.Format(LocalizationManager.Instance.GetString("SYS_equipment_shortcut_01"), clearedStageAreaIndex);
						
						PopupManager.Instance.InstSimpleMessagePopup ( message, false );
					}
					else
					{
						// Raised before the story screen opens and the area is built.
						m_isClickedShortCut = true;
						
						// The chosen difficulty is stored before the story screen opens and the
						// area is created.
						PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty ( curStageLevel );
						sgs_PanelManager.ShowScreen ( "Story", "all", false );
						PageMapStory.Instance.CreateArea ( stageAreaIndex );
					}
				}
				break;
				
				// Topaz shop shortcut: needs the user level that opens the ARENA content, then
				// opens the goods shop on its arena tab.
				case "topaz_shop":
				{
					int requiredLevel = Util.GetNeedUserLevel ( CONTENTS_OPEN.ARENA );
					
					// 레벨확인
					if ( App.Instance.m_userData.Level < requiredLevel )
					{
						string desc = LocalizationManager.Instance.GetString ( "SYS_adventureshop_topaz_01" );
						string message = string.Format(LocalizationManager.Instance.GetString("SYS_equipment_shortcut_02"), desc );
						
						PopupManager.Instance.InstSimpleMessagePopup ( message, false );
					}
					else
					{
						m_isClickedShortCut = true;
						
						sgs_PanelManager.ShowScreen ( "Shop_goods", "all", false );

						PageShopGoods shopGoods = Util.GetPanelComponent <PageShopGoods> ( "Shop_goods" );

						if(shopGoods != null)
							shopGoods.OnClickArenaShop();
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Writes the count and colors it red only when it is strictly above the limit; for example, 60
	/// of 60 stays white and 61 turns red.
	/// </summary>
	private void SetCurrentEquipmentCount ( int count )
	{
		m_curTotalEquipCount.text = count.ToString ();

		if ( count > App.Instance.m_userData.m_equipmentLimitCount )
			m_curTotalEquipCount.color = Color.red;
		else
			m_curTotalEquipCount.color = Color.white;
	}

	// 유닛 전환 (제련, 판매 중에는 불가)
	public void OnClickNextUnit ()
	{
		// Hero switching is refused during smelting or selling, so those modes never see a
		// different m_cardData.
		if ( m_isSmeltingMode || m_isSellMode )
			return;

		// Raised before ChangeUnit so the next Set keeps the current list filters.
		m_isClickedChangeUnit = true;
		PageUnitScreen.Instance.ChangeUnit ( true );
	}

	public void OnClickPrevUnit ()
	{
		if ( m_isSmeltingMode || m_isSellMode )
			return;

		m_isClickedChangeUnit = true;
		PageUnitScreen.Instance.ChangeUnit ( false );
	}

	// 같은 셋트를 다시 누르면 셋트 필터 해제
	private int GetSetID ( int setID )
	{
		// Clicking the active set again clears the filter. For example, with set 3 active, a click
		// on 3 gives 0 and a click on 5 gives 5.
		return ( m_curEquipmentSetID != setID ) ? setID : 0;
	}

	public void OnClickSet1 ()
	{
		// Set clicks pass a rating cap of 0 and no force. The ID from GetSetID always differs from
		// the current one, so the grid is always rebuilt.
		UpdateList ( m_curEquipListType, GetSetID ( 1 ), true, false, 0 );

		// 튜토리얼
		if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment || App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
		{
			// During the two equipment tutorial steps a set click moves the tutorial on: the
			// selection overlay is closed and the equipment guide is opened at the sword or shield
			// step.
			if ( sgs_PanelManager.IsShowedPanel ( "UX10_SelectEquipment", "all" ) )
			{
				sgs_PanelManager.HideScreen ( "UX10_SelectEquipment", "all" );
			}

			sgs_PanelManager.ShowScreen ( "UX11_Equipment", "all", true );

			PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

			if ( tutorialUnitEquipment != null )
			{
				// Which tutorial call runs depends on the step: the start step points at the sword
				// and the end step at the shield.
				if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment )
					tutorialUnitEquipment.OnSetEquipmentSword ();
				else if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
					tutorialUnitEquipment.OnSetEquipmentShield ();
			}
		}
	}

	public void OnClickSet2 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 2 ), true, false, 0 );
	}

	public void OnClickSet3 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 3 ), true, false, 0 );
	}

	public void OnClickSet4 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 4 ), true, false, 0 );
	}

	public void OnClickSet5 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 5 ), true, false, 0 );
	}

	public void OnClickSet6 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 6 ), true, false, 0 );
	}

	public void OnClickSet7 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 7 ), true, false, 0 );
	}

	public void OnClickSet8 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 8 ), true, false, 0 );
	}

	public void OnClickSet9 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 9 ), true, false, 0 );
	}

	public void OnClickSet10 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 10 ), true, false, 0 );
	}

	public void OnClickSet11 ()
	{
		UpdateList ( m_curEquipListType, GetSetID ( 11 ), true, false, 0 );
	}

	/// <summary>
	/// Tab clicks keep the set filter and the rating cap. Clicking the tab already shown with the
	/// same set filter returns early inside UpdateList.
	/// </summary>
	public void OnClickAllList ()
	{
		UpdateList ( EquipmentSlot.TotalCount, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickWeaponList ()
	{
		// The tutorial is told before the list changes so it can point at the weapon list.
		if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment )
		{
			PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

			if ( tutorialUnitEquipment != null )
				tutorialUnitEquipment.OnSetEquipment1 ();
		}

		UpdateList ( EquipmentSlot.Weapon, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickSecondaryList ()
	{
		// Same as the weapon tab, but for the end step of the tutorial.
		if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
		{
			PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

			if ( tutorialUnitEquipment != null )
				tutorialUnitEquipment.OnSetEquipment4 ();
		}

		UpdateList ( EquipmentSlot.Secondary, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickHelmetList ()
	{
		UpdateList ( EquipmentSlot.Helmet, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickArmorList ()
	{
		UpdateList ( EquipmentSlot.Armor, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickBootsList ()
	{
		UpdateList ( EquipmentSlot.Boots, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	public void OnClickAccessoryList ()
	{
		UpdateList ( EquipmentSlot.Accessory, m_curEquipmentSetID, true, false, m_curlimitRating );
	}

	/// <summary>
	/// Rebuilds the grid: stores the filters, copies the dictionary values, filters and sorts them,
	/// adds one entry per item that passes, then updates the empty text, set marks, tab and
	/// shortcut. Returns early without force when the tab and set are unchanged, and then the
	/// rating cap isn't applied.
	/// </summary>
	public void UpdateList ( EquipmentSlot listType, int setID, bool isAutoSelect = true, bool isForceUpdate = true, int limitRating = 0 )
	{
		// Runs even on an early return, so the sell button always follows the smelting flag.
		m_equipmentListSellModeButton.SetActive ( !m_isSmeltingMode );

		// 바뀐 것이 없으면 갱신하지 않는다.
		if ( isForceUpdate == false && m_curEquipListType == listType && m_curEquipmentSetID == setID )
			return;

		// The new filters are stored before the grid lookup, so they stay changed even if no grid
		// is found.
		m_curEquipListType = listType;
		m_curEquipmentSetID = setID;
		m_curlimitRating = limitRating;

		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();

		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		// Started with the method name as a string, so it must also be stopped by name; this keeps
		// only one repositioner running per rebuild.
		StopCoroutine ( "RepositionEquipList" );

		int gridIndex = 0;
		// A copy of the values, so sorting and FindAll don't change the shared dictionary.
		List<EquipmentData> listTemp = new List<EquipmentData> ( App.Instance.m_equipmentList.Values );

		if ( m_curEquipListType == EquipmentSlot.TotalCount )
		{
			// 공격타입, 등급, 기본옵션 순으로 정렬
			listTemp.Sort ( ( EquipmentData cmp1, EquipmentData cmp2 ) =>
			{
				SOUL_DAMAGE_TYPE attackType1 = cmp1.GetEquipAttackType ();
				SOUL_DAMAGE_TYPE attackType2 = cmp2.GetEquipAttackType ();
				int rating1 = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, cmp1.ReferenceIndex );
				int rating2 = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, cmp2.ReferenceIndex );

				// A positive result puts cmp1 first, so the list runs high rating and high option
				// first. Attack types are compared reversed and reference indexes subtracted, so
				// lower values of both come first. For example, the same type with rating 5
				// against 4, where the first has the lower option, gives 100 - 10 = 90, so the
				// rating 5 item leads.
				int compare = 1000 * attackType2.CompareTo ( attackType1 ) + 100 * rating1.CompareTo ( rating2 ) + 10 * cmp1.DefaultOptionValue.CompareTo ( cmp2.DefaultOptionValue ) - cmp1.ReferenceIndex.CompareTo ( cmp2.ReferenceIndex );

				if ( compare > 0 )
					return -1;
				if ( compare < 0 )
					return 1;
				return 0;
			} );
		}
		else
		{
			// A slot tab keeps only that slot's items the hero can use; in sell mode every item of
			// the slot is kept so unusable items can be sold too.
			listTemp = listTemp.FindAll ( ( EquipmentData data ) =>
			{
				return m_curEquipListType == data.GetEquipSlot () && ( data.GetEquipAttackType () == m_attackType || data.GetEquipAttackType () == SOUL_DAMAGE_TYPE.ALL || m_isSellMode );
			} );

			// 등급, 기본옵션 순으로 정렬
			listTemp.Sort ( ( EquipmentData cmp1, EquipmentData cmp2 ) =>
			{
				int rating1 = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, cmp1.ReferenceIndex );
				int rating2 = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, cmp2.ReferenceIndex );

				// The same weighting without the attack-type term, because a per-slot list outside
				// sell mode only holds usable types.
				int compare = 100 * rating1.CompareTo ( rating2 ) + 10 * cmp1.DefaultOptionValue.CompareTo ( cmp2.DefaultOptionValue ) - cmp1.ReferenceIndex.CompareTo ( cmp2.ReferenceIndex );

				if ( compare > 0 )
					return -1;
				if ( compare < 0 )
					return 1;
				return 0;
			} );
		}

		// Old entries are cleared before the new ones are added, and gridIndex restarts at 0 each
		// time.
		gridManager.Clear ( true );

		int itemCount = listTemp.Count;

		for ( int i = 0; i < itemCount; i++ )
		{
			EquipmentData equipData = listTemp[i];
			// Marks whether the hero could equip the item; the entry is still added in the "all"
			// tab and in sell mode when this is false.
			bool isPossibleEquip = equipData.GetEquipAttackType () == m_attackType || equipData.GetEquipAttackType () == SOUL_DAMAGE_TYPE.ALL;

			// On a slot tab outside sell mode this repeats the filter applied above; the "all" tab
			// and sell mode let every item through here.
			if ( m_curEquipListType != EquipmentSlot.TotalCount && ( m_curEquipListType != equipData.GetEquipSlot () || isPossibleEquip == false ) && m_isSellMode == false )
				continue;

			int equipSetID = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.set_id, equipData.ReferenceIndex );

			// Set filter: 0 keeps every set.
			if ( m_curEquipmentSetID != 0 && equipSetID != m_curEquipmentSetID )
				continue;

			// 제한 등급보다 높은 장비는 제외
			if ( limitRating > 0 )
			{
				// Cap check by rating; for example, a cap of 3 drops a rating 4 item and keeps a
				// rating 3 item.
				int equipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, equipData.ReferenceIndex );

				if ( equipRating > limitRating )
					continue;
			}

			// 제련 대상 장비는 제외
			if ( m_isSmeltingMode && equipData.UUID == m_pageEquipmentSmelting.TargetUUID )
				continue;

			// gridIndex is increased after Add, so the first entry is added at 0 and named with 1.
			ItemUnitEquipment itemUnitEquipment = gridManager.Add ( gridIndex++ ).GetComponent<ItemUnitEquipment> ();
			itemUnitEquipment.name = Util.GetGridItemName ( "unit_weapon_item", gridIndex );
			itemUnitEquipment.Set ( equipData, isPossibleEquip, m_isSmeltingMode );

			// Items picked for sale or already chosen as smelting material keep their mark across
			// rebuilds. The toggle is restored only for the selected item when it is not marked.
			if ( m_sellEquipmentUUIDList.Contains ( equipData.UUID ) || ( m_pageEquipmentSmelting != null && m_pageEquipmentSmelting.IsAlreadyMaterial ( equipData.UUID ) ) )
			{
				itemUnitEquipment.ActiveSelectSprite ();
			}
			else
			{
				itemUnitEquipment.DeactiveSelectSprite ();

				if ( m_selectedEquipment != null && m_selectedEquipment.UUID == equipData.UUID )
					itemUnitEquipment.ActiveToggle ();
			}
		}

		// An empty grid leaves sell mode, shows the empty text and closes the selected item panel.
		if ( gridManager.IsGridEmpty () == true )
		{
			OnClickCancelSellMode ();
			m_emptyText.gameObject.SetActive ( true );
			SelectListItem ( null );
		}
		else
		{
			m_emptyText.gameObject.SetActive ( false );
			// The repositioner lays the new entries out at the end of each frame until the next
			// rebuild stops it.
			StartCoroutine ( "RepositionEquipList" );

			UIScrollView scrollView = m_equipmentGridPanel.GetComponent<UIScrollView> ();

			if ( scrollView != null )
				scrollView.ResetPosition ();
		}

		// 셋트 버튼 선택 표시
		int setButtonCount = m_setButtonSelectObject.Length;

		// Mark i is lit only when i + 1 equals the set filter, so filter 0 turns every mark off.
		for ( int i = 0; i < setButtonCount; i++ )
		{
			if ( i + 1 != m_curEquipmentSetID )
				m_setButtonSelectObject[i].SetActive ( false );
			else
				m_setButtonSelectObject[i].SetActive ( true );
		}

		UpdateAttackTypeSprite ();

		// Tab index 6 is the "all" tab that stands for EquipmentSlot.TotalCount; the other tabs line up
		// with the slot enum values.
		if ( listType == EquipmentSlot.TotalCount )
			m_equipmentTabs[6].value = true;
		else
			m_equipmentTabs[(int)listType].value = true;

		// The shortcut button and the set effect text appear only while a set filter is active.
		if ( m_curEquipmentSetID > 0 )
		{
			m_equipmentListShortCutButton.SetActive ( true );
			Util.SetEquipSetExplain ( m_curSetEffectExplain, setID );
		}
		else
		{
			m_equipmentListShortCutButton.SetActive ( false );
			m_curSetEffectExplain.text = null;
		}
	}

	/// <summary>
	/// Runs after a unit change. It rebuilds the grid only when the attack type changed and a slot
	/// tab is shown, because only then does the slot filter change; otherwise it re-marks the
	/// can-equip state of each entry.
	/// </summary>
	private void UpdatePossibleEquipList ()
	{
		UpdateAttackTypeSprite ();

		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();

		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		// For example, going from a PHYSICAL to a MAGICAL hero on the weapon tab rebuilds the
		// list, while the "all" tab only re-marks its entries.
		if ( m_isDiffAttackType && m_curEquipListType != EquipmentSlot.TotalCount )
		{
			UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, 0 );
		}
		else
		{
			if ( gridManager.IsGridEmpty () == true )
				return;

			List<GridItem> gridItemList = gridManager.ITEMS;

			int itemCount = gridItemList.Count;

			for ( int i = 0; i < itemCount; i++ )
			{
				ItemUnitEquipment itemUnitEquipment = gridItemList[i].GetComponent<ItemUnitEquipment> ();

				if ( itemUnitEquipment != null )
				{
					// Same can-equip rule as in UpdateList: the hero's attack type or ALL.
					itemUnitEquipment.SetPossibleEquip ( itemUnitEquipment.EquipData.GetEquipAttackType () == m_attackType || itemUnitEquipment.EquipData.GetEquipAttackType () == SOUL_DAMAGE_TYPE.ALL );
				}
			}
		}
	}

	/// <summary>
	/// Runs until StopCoroutine stops it by name. At the end of every frame it repositions the grid
	/// if the grid has entries.
	/// </summary>
	private IEnumerator RepositionEquipList ()
	{
		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();

		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			yield break;
		}

		while ( true )
		{
			yield return new WaitForEndOfFrame ();

			if ( gridManager.IsGridEmpty () == false )
				gridManager.Reposition ();
		}
	}

	/// <summary>
	/// Refuses when nothing is selected or the attack type can't be used. An empty slot is
	/// installed at once, while an occupied slot needs a confirmation that then calls
	/// RequestInstallItem.
	/// </summary>
	public void OnClickInstallItem ()
	{
		if ( m_selectedEquipment == null )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_notselect_01" );
			return;
		}

		// 공격타입이 다른 장비는 장착 불가
		if ( m_attackType != m_selectedEquipment.GetEquipAttackType () && m_selectedEquipment.GetEquipAttackType () != SOUL_DAMAGE_TYPE.ALL )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_cantequipped_01" );
			return;
		}

		// The item the hero has in the target slot decides between installing at once and
		// confirming a swap.
		EquipmentData curInstalledEquip = m_cardData.m_equipments[(int)m_selectedEquipment.GetEquipSlot ()];

		if ( curInstalledEquip == null )
		{
			if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment )
			{
				// The tutorial steps send a tutorial install request with a step number and move
				// the tutorial guide on; outside the tutorial a plain request is sent.
				PacketManager.Instance.gameClient.RequestInstallEquipment ( m_selectedEquipment.UUID, m_cardData.UUID, PacketSpecialtyType.Tutorial, 8 );

				if ( sgs_PanelManager.IsShowedPanel ( "UX11_Equipment", "all" ) )
				{
					PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

					if ( tutorialUnitEquipment != null )
						tutorialUnitEquipment.OnSetEquipment2_1 ();
				}
			}
			else if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
			{
				PacketManager.Instance.gameClient.RequestInstallEquipment ( m_selectedEquipment.UUID, m_cardData.UUID, PacketSpecialtyType.Tutorial, 9 );

				if ( sgs_PanelManager.IsShowedPanel ( "UX11_Equipment", "all" ) )
				{
					PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

					if ( tutorialUnitEquipment != null )
						tutorialUnitEquipment.OnSetEquipment5_1 ();
				}
			}
			else
			{
				PacketManager.Instance.gameClient.RequestInstallEquipment ( m_selectedEquipment.UUID, m_cardData.UUID, PacketSpecialtyType.None, 0 );
			}
		}
		else
		{
			// 이미 장착된 장비가 있으면 교체 확인
			Util.ShowOkCancelDialog ( string.Format ( LocalizationManager.Instance.GetString ( "SYS_equipment_change_01" ), m_selectedItemName.text ), RequestInstallItem, null, false );
		}
	}

	/// <summary>
	/// OK callback of the swap confirmation; it reads m_selectedEquipment when the user confirms.
	/// </summary>
	public void RequestInstallItem ()
	{
		PacketManager.Instance.gameClient.RequestInstallEquipment ( m_selectedEquipment.UUID, m_cardData.UUID, PacketSpecialtyType.None, 0 );
	}

	/// <summary>
	/// Reply handler for an install; the work runs as a coroutine so it can wait for slot
	/// animations.
	/// </summary>
	public void SuccessInstallEquip ( string targetUUID, string equipmentInst, int equipmentCount )
	{
		StartCoroutine ( OnInstallEquip ( targetUUID, equipmentInst, equipmentCount ) );
	}

	/// <summary>
	/// Blocks input, checks the hero, moves the item into the slot and removes it from the
	/// dictionary. It then waits for animations before refreshing the counts and list. Set passives
	/// are updated before UpdateEquipInfo so the set flash check sees the new set.
	/// </summary>
	private IEnumerator OnInstallEquip ( string targetUUID, string equipmentInst, int equipmentCount )
	{
		PopupManager.Instance.InstInputBlockPopup ( false, true );

		// A reply for a hero other than the one on screen is dropped. The input block popup is
		// destroyed before this exits.
		if ( m_cardData.UUID != targetUUID )
		{
			Debug.LogError ( string.Format ( "현재 선택된 영웅과 장착요청한 영웅의 UUID가 다릅니다 : m_cardData.UUID : {0}, targetUUID : {1}", m_cardData.UUID, targetUUID ) );
			PopupManager.Instance.DestroyInputBlockPopup ( true );
			yield break;
		}

		// The item is taken from the unequipped dictionary by its UUID, then stored in the slot
		// that matches its own slot type.
		EquipmentData installedEquip = App.Instance.m_equipmentList[equipmentInst];
		m_cardData.m_equipments[(int)installedEquip.GetEquipSlot ()] = installedEquip;
		// Active set IDs must be current before UpdateEquipInfo tests whether the installed item's
		// set is active.
		m_cardData.UpdateActiveSetPassive ();

		// The item's set ID is passed so UpdateEquipInfo can flash every piece of that set.
		UpdateEquipInfo ( true, DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.set_id, installedEquip.ReferenceIndex ) );
		UpdateActivedSetEffect ();

		// Removed after the slot update, so the list rebuild and set counts below no longer
		// include it.
		App.Instance.m_equipmentList.Remove ( equipmentInst );

		// An open equipped panel switches to the new item; a closed one stays closed.
		if ( m_equipItemInfo.activeSelf == true )
			SelectEquipedItem ( installedEquip );

		SetActiveSelectedItemInfo ( false );

		// 장착 애니메이션이 끝날 때까지 대기
		yield return StartCoroutine ( HoldEquipmentAnimationPlaying () );

		// The count comes from the server reply instead of the dictionary size.
		SetCurrentEquipmentCount ( equipmentCount );
		UpdateSetItemCount ();
		UpdateList ( m_curEquipListType, m_curEquipmentSetID, true, true, 0 );

		SoundManager.PlaySFX ( Util.LoadAudioClip ( "item01", "Sounds/UISound" ) );

		// One frame passes after the list rebuild before sell mode is cancelled and input is
		// unblocked.
		yield return new WaitForEndOfFrame ();

		if ( m_isSellMode == true )
			OnClickCancelSellMode ();

		PopupManager.Instance.DestroyInputBlockPopup ( true );

		// 튜토리얼
		if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment )
		{
			if ( sgs_PanelManager.IsShowedPanel ( "UX11_Equipment", "all" ) )
			{
				PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

				if ( tutorialUnitEquipment != null )
					tutorialUnitEquipment.OnSetEquipment3 ();
			}
		}
		else if ( App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain )
		{
			if ( sgs_PanelManager.IsShowedPanel ( "UX11_Equipment", "all" ) )
			{
				PageTutorialUnitEquipment tutorialUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment> ( "UX11_Equipment" );

				if ( tutorialUnitEquipment != null )
					tutorialUnitEquipment.OnSetEquipment6 ();
			}

			// Finishing the second equipment step ends the tutorial and reports it with the user's
			// world ID.
			SoulkingLogAPI.TutorialEnd ( App.Instance.m_userData.m_worldID );
		}
	}

	/// <summary>
	/// Polls at the end of each frame until no filled slot is playing an animation; at least one
	/// frame always passes.
	/// </summary>
	private IEnumerator HoldEquipmentAnimationPlaying ()
	{
		while ( true )
		{
			yield return new WaitForEndOfFrame ();

			bool isNonPlayingAni = true;

			for ( int i = 0; i < 6; i++ )
			{
				if ( m_equipments[i].EquipData != null && m_equipments[i].IsPlayingAnimation () )
				{
					isNonPlayingAni = false;
					break;
				}
			}

			if ( isNonPlayingAni == true )
				break;
		}
	}

	/// <summary>
	/// Shows the gold cost of taking the item off, looked up by its rating; the request is sent
	/// from RequestUninstallItem after the user confirms.
	/// </summary>
	public void OnClickUninstallItem ()
	{
		if ( m_equipedEquipment == null )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_unequip_02" );
		}
		else
		{
			int equipRating = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_equipedEquipment.ReferenceIndex );
			int undressGold = DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.undress_gold, equipRating );

			Util.ShowOkCancelDialog ( string.Format ( LocalizationManager.Instance.GetString ( "SYS_equipment_unequip_01" ), Util.GetNumberCommaString ( undressGold ) ), RequestUninstallItem, null, false, false );
		}
	}

	/// <summary>
	/// OK callback of the uninstall dialog. The cost is looked up again when the user confirms, and
	/// too little gold swaps in the gold purchase dialog instead of sending a request.
	/// </summary>
	public void RequestUninstallItem ()
	{
		int equipRating = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_equipedEquipment.ReferenceIndex );
		int undressGold = DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.undress_gold, equipRating );

		if ( App.Instance.m_userData.Gold < undressGold )
		{
			Util.ShowOkCancelDialog ( "SYS_gold_need_01", PageUnitScreen.Instance.BuyGold, null );
			return;
		}

		Util.HideOkCancelDialog ();
		PacketManager.Instance.gameClient.RequestUnistallEquipment ( m_equipedEquipment.UUID, m_cardData.UUID );
	}

	/// <summary>
	/// Reply handler for an uninstall. A reply for another hero is dropped. Otherwise the slot is
	/// cleared, set passives are updated and every count, list and slot is redrawn without
	/// animation.
	/// </summary>
	public void SuccessUninstallEquip ( string targetUUID, EquipmentSlot uninstalledSlot, int equipmentCount )
	{
		if ( m_cardData.UUID != targetUUID )
		{
			Debug.LogError ( string.Format ( "현재 선택된 영웅과 장착요청한 영웅의 UUID가 다릅니다 : m_cardData.UUID : {0}, targetUUID : {1}", m_cardData.UUID, targetUUID ) );
			return;
		}

		// The slot comes from the reply, not from m_equipedEquipment.
		m_cardData.m_equipments[(int)uninstalledSlot] = null;
		m_cardData.UpdateActiveSetPassive ();

		SetCurrentEquipmentCount ( equipmentCount );
		// Forced rebuild with no rating cap so the removed item shows up in the grid again.
		UpdateList ( m_curEquipListType, m_curEquipmentSetID, true, true, 0 );
		SelectEquipedItem ( null );
		UpdateEquipInfo ( false, 0 );
		UpdateActivedSetEffect ();
		UpdateSetItemCount ();

		SoundManager.PlaySFX ( Util.LoadAudioClip ( "item01", "Sounds/UISound" ) );

		if ( m_isSellMode == true )
			OnClickCancelSellMode ();
	}

	#region 강화
	/// <summary>
	/// Opens the enhance screen for the list item unless it is already at its enhance limit; false
	/// tells the screen the item is not equipped.
	/// </summary>
	public void OnClickSelectedItemEnhance ()
	{
		if ( m_selectedEquipment == null )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_empty_01" );
			return;
		}

		if ( m_selectedEquipment.Enhance >= Util.GetEquipmentEnhanceLimit ( m_selectedEquipment.ReferenceIndex ) )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "UI_hero_equipment_26" );
			return;
		}

		sgs_PanelManager.ShowScreen ( "EquipmentEnhance", "EquipmentEnhance", true );
		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.SetData ( m_selectedEquipment, false );
	}

	/// <summary>
	/// Same as above for the equipped item; true tells the enhance screen the item is worn.
	/// </summary>
	public void OnClickEquipedItemEnhance ()
	{
		if ( m_equipedEquipment == null )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_empty_01" );
			return;
		}

		if ( m_equipedEquipment.Enhance >= Util.GetEquipmentEnhanceLimit ( m_equipedEquipment.ReferenceIndex ) )
		{
			PopupManager.Instance.InstSimpleMessagePopup ( "UI_hero_equipment_26" );
			return;
		}

		sgs_PanelManager.ShowScreen ( "EquipmentEnhance", "EquipmentEnhance", true );
		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.SetData ( m_equipedEquipment, true );
	}

	/// <summary>
	/// Passes the enhance reply to the enhance screen if that panel exists.
	/// </summary>
	public void SuccessEquipmentEnhance ( string enhancedEquipUUID, bool isSuccess, int enhanceValue, int itemID, int itemCount, int newPassiveID, int newOptionValue )
	{
		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.SuccessEquipmentEnhance ( enhancedEquipUUID, isSuccess, enhanceValue, itemID, itemCount, newPassiveID, newOptionValue );
	}

	/// <summary>
	/// Passes the auto-enhance reply, with the gold used and item count, to the enhance screen.
	/// </summary>
	public void SuccessEquipmentAutoEnhance ( EquipmentInfo equipInfo, long useGold, int itemID, int itemCount )
	{
		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.SuccessEquipmentAutoEnhance ( equipInfo, useGold, itemID, itemCount );
	}

	/// <summary>
	/// Applies a successful enhance to the stored item and redraws it; failures return at once.
	/// Equipped items are found in the hero's slots, and unequipped ones in the dictionary.
	/// </summary>
	public void UpdateEnhanceEquipment ( string enhancedEquipUUID, bool isEquiped, bool isSuccess, int enhanceValue, int newPassiveID, int newOptionValue )
	{
		if ( isSuccess == false )
			return;

		EquipmentData enhancedEquip = null;

		if ( isEquiped == true )
		{
			int arrayCount = m_cardData.m_equipments.Length;

			for ( int i = 0; i < arrayCount; i++ )
			{
				enhancedEquip = m_cardData.m_equipments[i];

				if ( enhancedEquip != null && enhancedEquip.UUID == enhancedEquipUUID )
				{
					enhancedEquip.UpdateEnhanceData ( enhanceValue, newPassiveID, newOptionValue );
					break;
				}
			}

			// Forced because the item was changed in place, so the reference equals the one
			// already shown.
			SelectEquipedItem ( enhancedEquip, true );
			UpdateEquipInfo ( false, 0 );
		}
		else
		{
			if ( App.Instance.m_equipmentList.ContainsKey ( enhancedEquipUUID ) == false )
			{
				Debug.LogError ( "장비를 찾을 수 없습니다 : enhancedEquipUUID - " + enhancedEquipUUID );
				return;
			}

			enhancedEquip = App.Instance.m_equipmentList[enhancedEquipUUID];
			enhancedEquip.UpdateEnhanceData ( enhanceValue, newPassiveID, newOptionValue );

			// Forced redraw of the changed item, then a forced list rebuild that keeps the tab and
			// set filter and drops the rating cap.
			SelectListItem ( enhancedEquip, true );
			UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, 0 );
		}

		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
		{
			// The enhance screen is refreshed even when no item was found; a popup is shown first
			// in that case.
			if ( enhancedEquip == null )
				PopupManager.Instance.InstSimpleMessagePopup ( "SYS_equipment_empty_01" );

			equipmentEnhance.SetData ( enhancedEquip, isEquiped );
		}
	}

	/// <summary>
	/// Unlike UpdateEnhanceEquipment, this replaces the stored object with the returned one instead
	/// of changing it in place.
	/// </summary>
	public void UpdateAutoEnhanceEquipment ( EquipmentData resultEquip, bool isEquiped )
	{
		if ( isEquiped == true )
		{
			int arrayCount = m_cardData.m_equipments.Length;

			for ( int i = 0; i < arrayCount; i++ )
			{
				if ( m_cardData.m_equipments[i] != null && m_cardData.m_equipments[i].UUID == resultEquip.UUID )
				{
					m_cardData.m_equipments[i] = resultEquip;
					break;
				}
			}

			SelectEquipedItem ( resultEquip, true );
			UpdateEquipInfo ( false, 0 );
		}
		else
		{
			if ( App.Instance.m_equipmentList.ContainsKey ( resultEquip.UUID ) == false )
			{
				Debug.LogError ( "장비를 찾을 수 없습니다 : enhancedEquipUUID - " + resultEquip.UUID );
				return;
			}

			App.Instance.m_equipmentList[resultEquip.UUID] = resultEquip;

			SelectListItem ( resultEquip, true );
			UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, 0 );
		}

		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.SetData ( resultEquip, isEquiped );
	}

	/// <summary>
	/// Tells the enhance screen to cancel, if that panel exists.
	/// </summary>
	public void CancelEquipmentEnhance ()
	{
		PageEquipmentEnhance equipmentEnhance = Util.GetPanelComponent<PageEquipmentEnhance> ( "EquipmentEnhance" );

		if ( equipmentEnhance != null )
			equipmentEnhance.CancelEquipmentEnhance ();
	}
	#endregion

	#region 일괄 판매


	/// <summary>
	/// Toggles sell mode. Entering needs a non-empty grid; it closes both item panels, disables the
	/// selected panel's action buttons and resets the totals shown.
	/// </summary>
	public void OnClickSellMode()
	{
		if(m_isSellMode == true)
		{
			OnClickCancelSellMode();
		}
		else
		{
			// Every rating toggle is cleared when the mode is entered.
			for(int i=0; i<m_ratingBelowButtons.Length; i++)
			{
				m_ratingBelowButtons[i].value = false;
			}

			GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();
			
			if(gridManager == null)
			{
				Debug.LogError("gridManager가 null입니다");
				return;
			}
			
			if ( gridManager.IsGridEmpty() == true )
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_sell_01");
				return;
			}
			else
			{
				SetActiveEquipItemInfo(false);
				SetActiveSelectedItemInfo(false);
				
				m_isSellMode = true;
				m_sellObject.SetActive(true);

				m_selectedSmeltingButton.isEnabled = false;
				m_selectedPromotionButton.isEnabled = false;
				m_selectedEnhanceButton.isEnabled = false;
				m_installButton.isEnabled = false;

				m_sellItemCount.text = "0";
				m_sellItemPrice.text = "0";

				m_sellModeLabel.text = LocalizationManager.Instance.GetString("UI_hero_equipment_sell_05");
			}
		}
	}

	/// <summary>
	/// Leaves sell mode and clears the picks and marks. If an item is still selected, its enhance,
	/// install and smelting or promotion buttons are turned back on.
	/// </summary>
	public void OnClickCancelSellMode()
	{
		m_isSellMode = false;

		ClearSellModeData();
		
		m_sellObject.SetActive(false);
		
		if(m_selectedEquipment != null)
		{
			m_selectedEnhanceButton.isEnabled = true;
			m_installButton.isEnabled = true;
				
			int equipRating = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, m_selectedEquipment.ReferenceIndex);
			int requireExp = DB.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.required_exp, equipRating);
			
			// Same exp rule as SelectListItem: below the requirement shows smelting, otherwise
			// promotion.
			if(m_selectedEquipment.Exp < requireExp)
			{
				m_selectedSmeltingButton.gameObject.SetActive(true);
				m_selectedSmeltingButton.isEnabled = true;
				m_selectedPromotionButton.gameObject.SetActive(false);
			}
			else
			{
				m_selectedSmeltingButton.gameObject.SetActive(false);
				m_selectedPromotionButton.gameObject.SetActive(true);
				m_selectedPromotionButton.isEnabled = (equipRating >= LobbyValues.EQUIPMENT_RATING_MAX) ? false : true;
			}
		}

		m_sellModeLabel.text = LocalizationManager.Instance.GetString( "UI_common_sell_01" );
	}

	/// <summary>
	/// Clears the picks, totals and grid marks but not the reply counters, which the watcher resets
	/// after a sale.
	/// </summary>
	private void ClearSellModeData()
	{
		m_totalSellPrice = 0;
		m_sellEquipmentUUIDList.Clear ();
		m_successSellEquipmentUUIDList.Clear ();
		
		m_sellItemCount.text = "0";
		m_sellItemPrice.text = "0";
		
		AllDeactiveSelectSprite();
	}

	/// <summary>
	/// Toggles one item in or out of the sale and keeps the price total in step. For example,
	/// picking two rating 1 items at 100 gold each and then unpicking one leaves a count of 1 and a
	/// price of 100.
	/// </summary>
	public void SelectSellItem(ItemUnitEquipment sellEquip)
	{
		if(m_sellEquipmentUUIDList.Contains(sellEquip.EquipData.UUID) == true)
		{
			m_sellEquipmentUUIDList.Remove(sellEquip.EquipData.UUID);

			sellEquip.DeactiveSelectSprite();
			
			int equipRating = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, sellEquip.EquipData.ReferenceIndex );
			
			m_totalSellPrice -= DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.sell_gold, equipRating );
		}
		else
		{
			m_sellEquipmentUUIDList.Add(sellEquip.EquipData.UUID);
			
			sellEquip.ActiveSelectSprite();
			
			int equipRating = DB.GetInt ( DF.TABLE.DB_equipment, DF.DB_equipment.rating, sellEquip.EquipData.ReferenceIndex );
			
			m_totalSellPrice += DB.GetInt ( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.sell_gold, equipRating );
		}
		
		m_sellItemCount.text = m_sellEquipmentUUIDList.Count.ToString ();
		m_sellItemPrice.text = Util.GetNumberCommaString ( m_totalSellPrice );
	}

	/// <summary>
	/// Starts the bulk sale after the user confirms it in OnClickSellEquipment.
	/// </summary>
	public void RequestSellEquipments()
	{
		StartCoroutine ( SequentialSellEquipments () );
	}

	/// <summary>
	/// Sends one sell request per picked UUID, half a second apart. The watcher starts first so it
	/// is already waiting for replies, and the escape key is freed after the last request is sent,
	/// not after the last reply.
	/// </summary>
	private IEnumerator SequentialSellEquipments ()
	{
		if ( m_isSellingEquipments == true )
		{
			Debug.LogError ( "이미 아이템이 판매중" );
			yield break;
		}
		
		PopupManager.Instance.InstSellBlockPopup(true);
		
		m_isSellingEquipments = true;
		App.Instance.m_isBlockedEscapeKey = true;
		
		m_soldGold = 0;
		
		StartCoroutine ( WaitSequentialSellEquipments() );
		
		int length = m_sellEquipmentUUIDList.Count;
		
		for ( int i = 0; i < length; i++ ) 
		{
			PacketManager.Instance.gameClient.SellEquipment ( m_sellEquipmentUUIDList[i] );
			// For example, four picked items take about two seconds to send.
			yield return new WaitForSeconds(0.5f);
		}

		App.Instance.m_isBlockedEscapeKey = false;
	}

	/// <summary>
	/// Asks whether to sell the selected item, showing its name and its sell_gold price by rating.
	/// </summary>
	public void OnClickSellSingleEquipment()
	{
		//"{0} 판매하시겠습니까? {1}전쟁금화 획득"
		
		string equipName = Util.GetEquipmentName ( m_selectedEquipment.ReferenceIndex );
		int equipRating = DB.GetInt( DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_selectedEquipment.ReferenceIndex );
		int equipSellPrice = DB.GetInt( DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.sell_gold, equipRating );
		
		Util.ShowOkCancelDialog( string.Format( LocalizationManager.Instance.GetString("SYS_adventureshop_sellitem_01"), equipName, equipSellPrice ), RequestSellSingleEquipment, null, false );
	}

	/// <summary>
	/// OK callback of the single sale dialog; it sells whatever is selected when the user confirms.
	/// </summary>
	public void RequestSellSingleEquipment()
	{
		PacketManager.Instance.gameClient.SellEquipment( m_selectedEquipment.UUID );
	}

	/// <summary>
	/// Counts one confirmed sale. The shown count subtracts sales so far because dictionary removal
	/// waits for the last reply: a dictionary of 40 with 3 sold shows 37.
	/// </summary>
	public void SuccessEquipmentSell(long soldGold, Guid equipmentUUID)
	{
		m_soldGold += soldGold;
		++m_totalSellCount;
		
		SetCurrentEquipmentCount(App.Instance.m_equipmentList.Count - m_totalSellCount);
		
		m_successSellEquipmentUUIDList.Add(equipmentUUID.ToString());
		
		// Completion means one reply, sold or refused, for each queued UUID. If any sale gets no
		// reply, the flag stays set and the watcher keeps waiting.
		if(m_sellEquipmentUUIDList.Count == m_totalSellCount + m_failSellCount)
		{
			// All confirmed UUIDs leave the dictionary together, before set counts are redrawn and
			// the watcher is released.
			int count = m_successSellEquipmentUUIDList.Count;
			
			for(int i=0; i<count; i++)
			{
				App.Instance.m_equipmentList.Remove(m_successSellEquipmentUUIDList[i].ToString());
			}
			
			UpdateSetItemCount ();

			m_isSellingEquipments = false;
		}
	}

	// A refused sale is a reply too: it counts toward the end of the wait, and its equipment stays.
	public void FailEquipmentSell()
	{
		// Refused items stay in the dictionary; only the set counts are redrawn once every reply
		// is in.
		++m_failSellCount;
		if(m_sellEquipmentUUIDList.Count == m_totalSellCount + m_failSellCount)
		{
			UpdateSetItemCount ();

			m_isSellingEquipments = false;
		}
	}

	/// <summary>
	/// Waits for each physics step until the sale flag drops, then rebuilds the list, clears the
	/// picks, rereads the count and resets the reply counters. Sell mode ends only if the grid is
	/// now empty.
	/// </summary>
	private IEnumerator WaitSequentialSellEquipments()
	{
		while(m_isSellingEquipments == true)
		{
			yield return new WaitForFixedUpdate ();
		}
		
		UpdateList ( m_curEquipListType, m_curEquipmentSetID );
		
		ClearSellModeData();
		SetCurrentEquipmentCount ( App.Instance.m_equipmentList.Count );

		m_totalSellCount = 0;
		m_failSellCount = 0;

		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();
		
		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			yield break;
		}
		
		if(gridManager.IsGridEmpty() == true)
		{
			m_isSellMode = false;
			m_sellObject.SetActive(false);
		}
		
		for(int i=0; i<6; i++)
		{
			// Each slot rechecks whether a better item is still owned now that some items are
			// gone.
			m_equipments[i].CheckExistBetterEquipment ();
		}

		// Reports the total gold from the confirmed sales, then clears the rating toggles and
		// removes the sale's input block.
		Util.ShowOkDialog ( Util.GetNumberCommaString ( m_soldGold ) + LocalizationManager.Instance.GetString ( "SYS_campground_money_01" ), null, false );

		for ( int i = 0 ; i < m_ratingBelowButtons.Length ; ++i )
			m_ratingBelowButtons[i].value = false;
		
		PopupManager.Instance.DestroySellBlockPopup();
	}

	public void OnClickSellEquipment()
	{
		if(m_sellEquipmentUUIDList.Count == 0)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_sell_01");
		}
		else
		{
			// Refuses a sale that would push gold above 999,999,999. For example, 999,990,000 gold
			// plus 20,000 in sales is refused.
			if((App.Instance.m_userData.Gold + m_totalSellPrice) > 999999999L)
			{
				Util.ShowOkDialog ( "SYS_full_sell_01", null );	
			}
			else
			{
				Util.ShowOkCancelDialog ( "SYS_equipment_sell_02", RequestSellEquipments, null );
			}
		}
	}
	#endregion

	/// <summary>
	/// Radio behavior: turning this toggle on turns the others off and picks every listed item of
	/// rating 1 or lower; turning it off clears the picks.
	/// </summary>
	public void OnClickRatingBelow1()
	{
		if(m_ratingBelowButtons[0].value == true)
		{
			for(int i=0; i<m_ratingBelowButtons.Length; i++)
			{
				if(i != 0)
				{
					m_ratingBelowButtons[i].value = false;
				}
			}

			RatingBelowSelectAll(1);
		}
		else
		{
			ClearSellModeData();
		}
	}
	
	/// <summary>
	/// Same as the toggle above with a rating of 2 or lower.
	/// </summary>
	public void OnClickRatingBelow2()
	{
		if(m_ratingBelowButtons[1].value == true)
		{
			for(int i=0; i<m_ratingBelowButtons.Length; i++)
			{
				if(i != 1)
				{
					m_ratingBelowButtons[i].value = false;
				}
			}

			RatingBelowSelectAll(2);
		}
		else
		{
			ClearSellModeData();
		}
	}
	
	/// <summary>
	/// Same pattern with a rating of 3 or lower.
	/// </summary>
	public void OnClickRatingBelow3()
	{
		if(m_ratingBelowButtons[2].value == true)
		{
			for(int i=0; i<m_ratingBelowButtons.Length; i++)
			{
				if(i != 2)
				{
					m_ratingBelowButtons[i].value = false;
				}
			}

			RatingBelowSelectAll(3);
		}
		else
		{
			ClearSellModeData();
		}
	}
	
	/// <summary>
	/// Same pattern with a rating of 4 or lower.
	/// </summary>
	public void OnClickRatingBelow4()
	{
		if(m_ratingBelowButtons[3].value == true)
		{
			for(int i=0; i<m_ratingBelowButtons.Length; i++)
			{
				if(i != 3)
				{
					m_ratingBelowButtons[i].value = false;
				}
			}

			RatingBelowSelectAll(4);
		}
		else
		{
			ClearSellModeData();
		}
	}

	/// <summary>
	/// Rebuilds the picks from nothing, using only the entries now in the grid, so the tab and set
	/// filters limit what is picked. Each item at or below the rating goes through SelectSellItem,
	/// which adds it and its price.
	/// </summary>
	private void RatingBelowSelectAll(int rating)
	{
		m_totalSellPrice = 0;
		m_sellEquipmentUUIDList.Clear();
		m_sellItemCount.text = m_sellEquipmentUUIDList.Count.ToString ();
		m_sellItemPrice.text = Util.GetNumberCommaString ( m_totalSellPrice );

		GridManager gridManager = m_equipmentGridPanel.GetComponentInChildren<GridManager> ();
		
		if(gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		List<GridItem> gridItemList = gridManager.ITEMS;
		
		int itemCount = gridItemList.Count;
		
		for(int i=0; i<itemCount; i++)
		{
			ItemUnitEquipment itemUnitEquipment = gridItemList[i].GetComponent<ItemUnitEquipment>();

			if(itemUnitEquipment != null)
			{
				// An item at or below the rating is picked; for example, with rating 2, items
				// rated 1 and 2 are picked and a rating 3 item is unmarked.
				if(DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, itemUnitEquipment.EquipData.ReferenceIndex ) <= rating)
				{
					SelectSellItem(itemUnitEquipment);
				}
				else
				{
					itemUnitEquipment.DeactiveSelectSprite();
				}
			}
		}
	}

	#region 제련
	/// <summary>
	/// Starts smelting for the list item if it still needs exp. It opens the smelting panel,
	/// rebuilds the list capped at the target's rating with the same set filter, and closes both
	/// panels. Smelting mode itself is not switched on here.
	/// </summary>
	public void OnClickSelectedItemSmelting()
	{
		// "제련할 장비를 선택해주세요.", 
		if(m_selectedEquipment == null)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_01");
		}
		// "제련할 수 없는 장비입니다.", 
		else
		{
			int selectedEquipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, m_selectedEquipment.ReferenceIndex );
			float requiredExp = DB.GetInt ( DF.TABLE.DB_equipment_rating_info,DF.DB_equipment_rating_info.required_exp, selectedEquipRating );
			
			if(m_selectedEquipment.Exp >= requiredExp)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_02");
			}
			else
			{
				sgs_PanelManager.ShowScreen ( "EquipmentSmelting", "EquipmentSmelting", true );
				m_pageEquipmentSmelting = Util.GetPanelComponent<PageEquipmentSmelting> ( "EquipmentSmelting" );
				
				if ( m_pageEquipmentSmelting != null )
				{
					m_pageEquipmentSmelting.SetTarget(m_selectedEquipment, false);
				}
				
				//기본속성에 맞춰서 리스트 갱신
				UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, selectedEquipRating);
				// Both panels close, which also clears both stored selections.
				SelectListItem ( null );
				SelectEquipedItem ( null );
			}
		}
	}
	
	/// <summary>
	/// Same as above for the equipped item, except the set filter switches to the target's own set.
	/// </summary>
	public void OnClickEquipedItemSmelting()
	{
		// "제련할 장비를 선택해주세요.", 
		if(m_equipedEquipment == null)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_01");
		}
		// "제련할 수 없는 장비입니다.", 
		else
		{
			int selectedEquipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, m_equipedEquipment.ReferenceIndex );
			float requiredExp = DB.GetInt ( DF.TABLE.DB_equipment_rating_info,DF.DB_equipment_rating_info.required_exp, selectedEquipRating );
			
			if(m_equipedEquipment.Exp >= requiredExp)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_smelting_02");
			}
			else
			{
				sgs_PanelManager.ShowScreen ( "EquipmentSmelting", "EquipmentSmelting", true );
				m_pageEquipmentSmelting = Util.GetPanelComponent<PageEquipmentSmelting> ( "EquipmentSmelting" );
				
				if ( m_pageEquipmentSmelting != null )
				{
					m_pageEquipmentSmelting.SetTarget(m_equipedEquipment, true);
				}
				
				//기본속성에 맞춰서 리스트 갱신
				int equipSetID = DF.TABLE.DB_equipment.GetInt( DF.DB_equipment.set_id, m_equipedEquipment.ReferenceIndex);
				// The rating cap is the target's rating and the set filter is the target's set.
				UpdateList ( m_curEquipListType, equipSetID, false, true, selectedEquipRating);
				SelectListItem ( null );
				SelectEquipedItem ( null );
			}
		}
	}
	
	/// <summary>
	/// A click on a material toggles it. Removal always unmarks it, while adding marks it only if
	/// the smelting panel accepts it.
	/// </summary>
	public void SetSmeltingMaterial(ItemUnitEquipment material)
	{
		//이 재료가 선택되었는지 확인
		if(m_pageEquipmentSmelting.IsAlreadyMaterial(material.EquipData.UUID))
		{
			//선택되었다면 선택을 해제함
			m_pageEquipmentSmelting.DeleteMaterial(material.EquipData);
			material.DeactiveSelectSprite();
		}
		else
		{
			//선택되지 않았다면 선택 시도
			if(m_pageEquipmentSmelting.SetMaterial(material.EquipData) == true)
			{
				material.ActiveSelectSprite();
			}
		}
	}
	#endregion

	/// <summary>
	/// Stores the smelted item, replacing it in the hero's slots or in the dictionary, then
	/// rebuilds the list with the given rating cap and redraws the counts.
	/// </summary>
	public void UpdateSmeltingEquipment(EquipmentData smeltingTarget, int rating, bool isEquiped)
	{
		if(isEquiped == true)
		{
			int arrayCount = m_cardData.m_equipments.Length;

			for(int i=0; i<arrayCount; i++)
			{
				EquipmentData equipData = m_cardData.m_equipments[i];

				if(equipData != null)
				{
					if(equipData.UUID == smeltingTarget.UUID)
					{
						// The slot entry is replaced with the returned object, and the equipped
						// slots are redrawn without animation.
						m_cardData.m_equipments[i] = smeltingTarget;
						break;
					}
				}
			}

			UpdateEquipInfo(false, 0);	//isSuccessInstallUpdate, installEquipSetID
		}
		else
		{
			if(App.Instance.m_equipmentList.ContainsKey(smeltingTarget.UUID) == true)
			{
				// An unequipped item is replaced under its UUID; if it is missing, the method logs
				// and returns before any refresh.
				App.Instance.m_equipmentList[smeltingTarget.UUID] = smeltingTarget;
			}
			else
			{
				Debug.LogError("장비를 찾을 수 없습니다 : enhancedEquipUUID - " + smeltingTarget.UUID);
				return;
			}
		}
		
		UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, rating);
		SetCurrentEquipmentCount ( App.Instance.m_equipmentList.Count );
		UpdateSetItemCount ();
	}
	
	#region 승급
	/// <summary>
	/// Opens the promotion check for the list item unless its rating is already 20. It marks the
	/// target as unequipped and shows the upgrade_gold price for the current rating.
	/// </summary>
	public void OnClickSelectedItemPromotion()
	{
		// "승급할 장비를 선택해주세요.", 
		if(m_selectedEquipment == null)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_promotion_01");
		}
		else
		{
			int equipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, m_selectedEquipment.ReferenceIndex );

			// "이미 최대 승급을 했습니다.", 
			if (equipRating == 20)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_promotion_02");
			}
			else
			{
				// 선택된 장비가 인벤토리에 등록된 장비임을 마킹
				m_isEquipedItemPromotion = false;
				
				int maturingPrice = DF.TABLE.DB_equipment_rating_info.GetInt( DF.DB_equipment_rating_info.upgrade_gold, equipRating );
				
				sgs_PanelManager.ShowScreen ( "UnitEnhanceCheck", "UnitEnhanceCheck", true );
				PageUnitFuntionCheck checkPage = Util.GetPanelComponent<PageUnitFuntionCheck> ( "UnitEnhanceCheck" );
				checkPage.SetData ( null, null, OnClickEquipmentPromotion, Util.GetNumberCommaString(maturingPrice), "Equipment_Title_Promotion", "Equipment_Explain_Promotion" );
			}
		}
	}
	
	/// <summary>
	/// Same as above for the equipped item; the flag marks the target as worn.
	/// </summary>
	public void OnClickEquipedItemPromotion()
	{
		// "승급할 장비를 선택해주세요.", 
		if(m_equipedEquipment == null)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_promotion_01");
		}
		else
		{
			int equipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, m_equipedEquipment.ReferenceIndex );

			// "이미 최대 승급을 했습니다.", 
			if(equipRating == 20)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_equipment_promotion_02");
			}
			else
			{
				// 착용된 장비임을 마킹
				m_isEquipedItemPromotion = true;
				
				int maturingPrice = DF.TABLE.DB_equipment_rating_info.GetInt( DF.DB_equipment_rating_info.upgrade_gold, equipRating );
				
				sgs_PanelManager.ShowScreen ( "UnitEnhanceCheck", "UnitEnhanceCheck", true );
				PageUnitFuntionCheck checkPage = Util.GetPanelComponent<PageUnitFuntionCheck> ( "UnitEnhanceCheck" );
				checkPage.SetData ( null, null, OnClickEquipmentPromotion, Util.GetNumberCommaString(maturingPrice), "Equipment_Title_Promotion", "Equipment_Explain_Promotion" );
			}
		}
	}
	
	/// <summary>
	/// Confirm callback of the promotion check: picks the target by the flag, checks gold against
	/// the rating's upgrade price and sends the request with UUIDs parsed as Guids.
	/// </summary>
	public void OnClickEquipmentPromotion()
	{
		EquipmentData resultData = null;
		
		if(m_isEquipedItemPromotion == true)
		{
			resultData = m_equipedEquipment;
		}
		else
		{
			resultData = m_selectedEquipment;
		}
		
		int equipRating = DF.TABLE.DB_equipment.GetInt ( DF.DB_equipment.rating, resultData.ReferenceIndex );
		int maturingPrice = DF.TABLE.DB_equipment_rating_info.GetInt( DF.DB_equipment_rating_info.upgrade_gold, equipRating );
		
		if ( maturingPrice > App.Instance.m_userData.Gold )
		{
			Util.ShowOkCancelDialog ( "SYS_gold_need_01", PageUnitScreen.Instance.BuyGold, null );
		}
		else
		{
			PacketManager.Instance.gameClient.RequestPromotionEquipment(new Guid(resultData.UUID), new Guid(m_cardData.UUID), m_isEquipedItemPromotion);	
		}
	}
	
	/// <summary>
	/// Reply handler for a promotion. A worn item's slot gets a new EquipmentData built from the
	/// reply. An unequipped item's old key is removed and a converted item from the reply is
	/// selected; the confirm screen then shows the result.
	/// </summary>
	public void SuccessEquipmentPromotion(string equipmentUUID, EquipmentInfo newEquipInfo)
	{
		sgs_PanelManager.HideScreen ( "UnitEnhanceCheck", "UnitEnhanceCheck" );
		
		EquipmentData resultData = null;
		
		if(m_isEquipedItemPromotion == true)
		{
			resultData = new EquipmentData(newEquipInfo, false);
			
			int arrayCount = m_cardData.m_equipments.Length;
			
			for(int i=0; i<arrayCount; i++)
			{
				EquipmentData equipData = m_cardData.m_equipments[i];
				
				if(equipData != null)
				{
					if(equipData.UUID == equipmentUUID)
					{
						// The old slot entry is matched by the UUID from the reply, and the
						// equipped slots are redrawn without animation.
						m_cardData.m_equipments[i] = resultData;
						break;
					}
				}
			}
			
			SelectEquipedItem(resultData);
		
			UpdateEquipInfo(false, 0);	//isSuccessInstallUpdate, installEquipSetID
		}
		else
		{
			if(App.Instance.m_equipmentList.ContainsKey(equipmentUUID) == true)
			{
				App.Instance.m_equipmentList.Remove(equipmentUUID.ToString());
			}
			else
			{
				Debug.LogError("장비를 찾을 수 없습니다 : enhancedEquipUUID - " + equipmentUUID);
				return;
			}
		
			// The converted object is a new reference, so the unforced SelectListItem below still
			// redraws the panel.
			resultData = App.Instance.ConvertEquipDataFromEquipInfo(newEquipInfo, true);

			SelectListItem(resultData, false);
			UpdateList ( m_curEquipListType, m_curEquipmentSetID, false, true, 0);
		}
		
		sgs_PanelManager.ShowScreen ( "EquipmentConfirm", "EquipmentConfirm", true );
		PageEquipmentConfirm confirmPage = Util.GetPanelComponent<PageEquipmentConfirm> ( "EquipmentConfirm" );
		confirmPage.Set( resultData, CloseEquipmentConfirm, null);
	}
	
	/// <summary>
	/// Close callback of the confirm screen; it shows the parent screen again.
	/// </summary>
	public void CloseEquipmentConfirm()
	{
		sgs_PanelManager.ShowParentScreen ();
	}
	#endregion
}
