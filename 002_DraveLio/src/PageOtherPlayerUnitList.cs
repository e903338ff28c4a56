/*
 * Shows another player's units as a filterable, sorted grid, plus a panel for the selected unit
 * that is either the basic view (stats, equipment, skills and a 3D model or illustration) or the
 * detail view. SetUnitList feeds the grid through UpdateList, which selects the first shown entry.
 * Each selection is wrapped in a CardData and stored in m_selectedCardData, which every display
 * method reads. The m_prev* fields cache the last filter, model promotion and illustration so that
 * repeated calls skip work. While the page is shown, a coroutine switches the model's stand
 * animations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using HelperExtensions;
using UnityEngine;

public class PageOtherPlayerUnitList : UIBasePage
{
	/// <summary>
	/// Current job filter; UpdateList skips work when a non-forced call repeats it.
	/// </summary>
	private SoulJob m_prevJob = SoulJob.ALL;

	/// <summary>
	/// Promotion id of the loaded model; a different value makes UpdateUnitObject rebuild the
	/// model, so 0 forces a rebuild.
	/// </summary>
	private int m_prevPromotionID;

	/// <summary>
	/// BaseID of the loaded illustration, updated only after a successful load.
	/// </summary>
	private int m_prevIllustID;

	/// <summary>
	/// Chooses between the illustration (true) and the animated model (false) in the basic view.
	/// </summary>
	private bool m_isShowedIllust;

	/// <summary>
	/// List last passed to SetUnitList; the filter buttons reuse it.
	/// </summary>
	private List<GameUnitInfo> m_unitList;

	/// <summary>
	/// Unit the panel shows; every display method reads it, so it must be set before they run.
	/// </summary>
	private CardData m_selectedCardData;

	private CharacterAnimation m_unitAniObject;

	private GameObject m_unitIllust;

	public PageTopInfo m_topInfo;

	public UILabel m_unitName;

	public UILabel m_level;

	public UILabel m_limitLevel;

	public UISprite m_element;

	public UILabel m_elementName;

	public UISprite m_type;

	public UILabel m_typeName;

	public UISprite m_star;

	public UISprite m_soullist;

	public UITexture m_background;

	public UILabel m_attack;

	public UILabel m_physicalDefence;

	public UILabel m_magicalDefence;

	public UILabel m_health;

	/// <summary>
	/// Six slots, indexed 0 weapon, 1 secondary, 2 helmet, 3 armor, 4 boots and 5 accessory, as the
	/// press handlers below use them.
	/// </summary>
	public ItemEquipment[] m_equipments;

	public UITexture m_activeSkillIcon1;

	public UISprite m_activeStackType1;

	public UILabel m_activeStackCount1;

	public UILabel m_activeSkillLevel1;

	public UITexture m_activeSkillIcon2;

	public UISprite m_activeStackType2;

	public UILabel m_activeStackCount2;

	public UILabel m_activeSkillLevel2;

	public UITexture m_passiveSkillIcon1;

	public UITexture m_passiveSkillIcon2;

	public UITexture m_passiveSkillIcon3;

	public UILabel m_passiveSkillLevel1;

	public UILabel m_passiveSkillLevel2;

	public UILabel m_passiveSkillLevel3;

	public GameObject m_unitBasicInfo;

	public UnitDetailInfoView m_unitDetailInfoView;

	public GameObject m_illustHolder;

	/// <summary>
	/// One animation per start rating; SelectedUnit plays only the one that matches the unit.
	/// </summary>
	public Animation[] m_ratingTextAni;

	public GameObject m_skillInfoView;

	public UITexture m_skillIcon;

	public UISprite m_skillStackType;

	public UILabel m_skillStackCount;

	public UILabel m_skillLevel;

	public UILabel m_skillName;

	public GameObject m_skillOverloadObject;

	public UILabel m_skillOverloadTime;

	public UILabel m_skillExplain;

	public GameObject m_unitListView;

	public GameObject m_gridPanel;

	public PageOtherPlayerUnitList()
	{
	}

	public void Awake()
	{
		m_isShowedIllust = false;
	}

	public override void OnShow()
	{
		base.OnShow();
		// Resetting the filter and the promotion cache makes the next list build and the next
		// model creation start fresh after OnHide has deleted the model.
		m_prevJob = SoulJob.ALL;
		this.m_prevPromotionID = 0;
		// Does nothing when the basic view is already active; in that case the check below reloads
		// the unit if no model exists.
		OnClickBasicInfo();
		// Started by name so that OnHide can stop it with StopCoroutine(string), which only stops
		// coroutines that were started by name.
		base.StartCoroutine("ChangeStandAni");
		// A BaseID of 0 is taken to mean that no unit has been selected yet.
		if (this.m_unitAniObject == null && this.m_selectedCardData.BaseID != 0)
		{
			SelectedUnit(this.m_selectedCardData);
		}
	}

	public override void OnHide()
	{
		base.OnHide();
		base.StopCoroutine("ChangeStandAni");
		if (this.m_unitAniObject != null)
		{
			// The model is deleted on hide; the m_prevPromotionID reset in OnShow lets it be
			// rebuilt.
			UnitAniForNGUI.Instance.Delete(this.m_unitAniObject, false);
		}
	}

	public void OnClickAll()
	{
		UpdateList(SoulJob.ALL, this.m_unitList, false);
	}

	public void OnClickDefence()
	{
		UpdateList(SoulJob.DEFENSE, this.m_unitList, false);
	}

	public void OnClickMelee()
	{
		UpdateList(SoulJob.MELEE, this.m_unitList, false);
	}

	public void OnClickRange()
	{
		UpdateList(SoulJob.RANGE, this.m_unitList, false);
	}

	public void OnClickSupport()
	{
		UpdateList(SoulJob.SUPPORT, this.m_unitList, false);
	}

	public void OnClickMaterial()
	{
		UpdateList(SoulJob.MATERIAL, this.m_unitList, false);
	}

	public void OnClickBasicInfo()
	{
		// The basic view is activated before SelectedUnit runs, because SelectedUnit fills
		// whichever view is active in the hierarchy.
		if (!this.m_unitBasicInfo.activeInHierarchy)
		{
			this.m_unitBasicInfo.SetActive(true);
			this.m_unitDetailInfoView.gameObject.SetActive(false);
			UpdateUnitObject();
			SelectedUnit(this.m_selectedCardData);
		}
	}

	public void OnClickDetailInfo()
	{
		if (!this.m_unitDetailInfoView.gameObject.activeInHierarchy)
		{
			this.m_unitBasicInfo.SetActive(false);
			this.m_unitDetailInfoView.gameObject.SetActive(true);
			// The model and the illustration belong to the basic view, so they are hidden here.
			if (this.m_unitAniObject != null)
			{
				this.m_unitAniObject.gameObject.SetActive(false);
			}
			this.m_illustHolder.SetActive(false);
			SelectedUnit(this.m_selectedCardData);
		}
	}

	public void SetUnitList(List<GameUnitInfo> unitList)
	{
		// Forced so that a new list rebuilds the grid even when the filter is unchanged.
		UpdateList(this.m_prevJob, unitList, true);
	}

	private void UpdateList(SoulJob soulJob, List<GameUnitInfo> unitList, bool isForceUpdate = false)
	{
		// Clicking the filter button that is already active does nothing.
		if (!isForceUpdate && this.m_prevJob == soulJob)
		{
			return;
		}
		this.m_prevJob = soulJob;
		// m_prevJob is already updated, so the filter change sticks even when there is no list
		// yet.
		if (unitList == null && this.m_unitList == null)
		{
			return;
		}
		if (this.m_unitList != unitList)
		{
			this.m_unitList = unitList;
		}
		GridManager gridManager = this.m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			UnityEngine.Debug.LogError("gridManager가 null입니다");
			return;
		}
		gridManager.Clear(false);
		// Sorts the list in place, descending, by level, then rating, then promotion, then
		// reference index. As long as each CompareTo yields -1, 0 or 1, the weight of 1000
		// outweighs the other three combined (111). Example: with equal levels, rating 3 against
		// rating 4 gives -100, the comparer returns 1, and the rating-4 unit comes first.
		unitList.Sort(delegate(GameUnitInfo cmp1, GameUnitInfo cmp2)
		{
			int result = 1000 * CardData.CalculateLevel(cmp1.unitExp, (int)cmp1.unitRating).CompareTo(CardData.CalculateLevel(cmp2.unitExp, (int)cmp2.unitRating)) + 100 * cmp1.unitRating.CompareTo(cmp2.unitRating) + 10 * cmp1.unitPromotion.CompareTo(cmp2.unitPromotion) + cmp1.referenceIndex.CompareTo(cmp2.referenceIndex);
			if (result > 0)
			{
				return -1;
			}
			if (result < 0)
			{
				return 1;
			}
			return 0;
		});
		int index = 0;
		int count = unitList.Count;
		for (int i = 0; i < count; i++)
		{
			GameUnitInfo gameUnitInfo = unitList[i];
			bool isMatched = false;
			// The job column is one higher than SoulJob here, hence the -1.
			SoulJob unitJob = (SoulJob)(DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, gameUnitInfo.referenceIndex) - 1);
			// The SUPPORT filter also lists MATERIAL units.
			if (soulJob == SoulJob.ALL || soulJob == unitJob || (soulJob == SoulJob.SUPPORT && unitJob == SoulJob.MATERIAL))
			{
				isMatched = true;
			}
			if (isMatched)
			{
				// Cells are numbered only over matching units, so they stay contiguous; the name
				// uses index after the increment, so the first cell's name carries 1.
				ItemPvpUnitInfo item = gridManager.Add(index++).GetComponent<ItemPvpUnitInfo>();
				item.Set(this, gameUnitInfo);
				item.name = Util.GetGridItemName("pvp_unit_info_item", index);
			}
		}
		gridManager.Reposition();
		// Selecting the first cell keeps the panel in step with the new list; an empty filter
		// result leaves the previous selection on screen.
		if (!gridManager.IsGridEmpty())
		{
			gridManager.Get(0).GetComponent<ItemPvpUnitInfo>().SelectItem();
		}
		UIScrollView scrollView = this.m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}

	public void SelectedUnit(GameUnitInfo gameUnit)
	{
		// Wraps the entry in a temporary CardData so that stats, equipment and skills are read
		// through CardData.
		SelectedUnit(new CardData(CardData.PLAYER_TYPE.TEMP, gameUnit, false));
	}

	private void SelectedUnit(CardData cardData)
	{
		this.m_selectedCardData = cardData;
		int baseID = cardData.BaseID;
		this.m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, baseID, true);
		// Only the active view is filled; switching views calls this again to fill the other view.
		if (this.m_unitBasicInfo.activeInHierarchy)
		{
			this.m_level.text = "Lv." + cardData.Level;
			// The level cap comes from the rating table, keyed by EvolutionRating.
			this.m_limitLevel.text = DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_maxlevel, cardData.EvolutionRating).ToString();
			int property = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, baseID);
			this.m_element.spriteName = Util.GetElementSpriteName(property);
			this.m_elementName.text = Util.GetElementString(property);
			this.m_type.spriteName = Util.GetTypeSpriteName(baseID);
			this.m_typeName.text = Util.GetJobString(baseID);
			this.m_star.spriteName = Util.GetBigStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
			this.m_soullist.gameObject.SetActive(CardData.IsSoullist(baseID));
			this.m_background.mainTexture = Util.LoadBackgroundImage(Util.GetElementBackgroundName(property, true), "ui/image/background/Lobby/");
			// Mathf.RoundToInt rounds .5 to the even neighbour, so 12.5 shows as 12.
			this.m_attack.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.Attack)));
			this.m_physicalDefence.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.PhysicalDefence)));
			this.m_magicalDefence.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MagicalDefence)));
			this.m_health.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MaxHealth)));
			// start_rating is 1-based. Values past the array pick the last animation, so 7 with
			// five animations gives index 4, and a value of 0 gives -1, which hides them all.
			int ratingIndex = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.start_rating, this.m_selectedCardData.BaseID) - 1;
			if (ratingIndex >= this.m_ratingTextAni.Length)
			{
				ratingIndex = this.m_ratingTextAni.Length - 1;
			}
			int ratingCount = this.m_ratingTextAni.Length;
			for (int i = 0; i < ratingCount; i++)
			{
				if (i == ratingIndex)
				{
					this.m_ratingTextAni[i].gameObject.SetActive(true);
					// Rewind restarts the animation from its beginning on each new selection.
					this.m_ratingTextAni[i].Rewind();
					this.m_ratingTextAni[i].Play();
				}
				else
				{
					this.m_ratingTextAni[i].gameObject.SetActive(false);
					this.m_ratingTextAni[i].Stop();
				}
			}
			SetEquipmentData();
			SetSkillData();
			// Called last so that the model or illustration matches the unit just stored.
			UpdateUnitObject();
		}
		else
		{
			this.m_unitDetailInfoView.Set(cardData);
		}
	}

	public void OnClickToggleIllust()
	{
		this.m_isShowedIllust = !this.m_isShowedIllust;
		UpdateUnitObject();
	}

	private void UpdateUnitObject()
	{
		// Nothing is drawn while the detail view is up.
		if (!this.m_unitBasicInfo.activeInHierarchy)
		{
			return;
		}
		if (this.m_isShowedIllust)
		{
			this.m_illustHolder.SetActive(true);
			if (this.m_unitAniObject != null)
			{
				this.m_unitAniObject.gameObject.SetActive(false);
			}
			// Reloads only when the unit changed; the illustration asset is loaded with BaseID +
			// 1.
			if (this.m_prevIllustID != this.m_selectedCardData.BaseID)
			{
				if (this.m_unitIllust != null)
				{
					UnityEngine.Object.Destroy(this.m_unitIllust);
				}
				this.m_unitIllust = Util.LoadHeroIllust(this.m_selectedCardData.BaseID + 1);
				if (this.m_unitIllust != null)
				{
					Util.AttachToParent(this.m_unitIllust.transform, this.m_illustHolder.transform);
					// Set only after a load succeeded, so a failed load is retried on the next
					// call.
					this.m_prevIllustID = this.m_selectedCardData.BaseID;
				}
			}
		}
		else
		{
			this.m_illustHolder.SetActive(false);
			// The model needs the UIOverModel's parent, position, rotation, scale and viewport;
			// without that component no model is drawn.
			UIOverModel overModel = base.GetComponent<UIOverModel>();
			if (overModel != null)
			{
				// Keyed on PromotionID, so a different unit or promotion rebuilds the model, while
				// the same one is only re-enabled.
				if (this.m_prevPromotionID != this.m_selectedCardData.PromotionID)
				{
					if (this.m_unitAniObject != null)
					{
						UnitAniForNGUI.Instance.Delete(this.m_unitAniObject, false);
						this.m_unitAniObject = null;
					}
					this.m_unitAniObject = UnitAniForNGUI.Instance.Create(this.m_selectedCardData.BaseID, this.m_selectedCardData.PromotionID, overModel.m_unitAniParent, overModel.m_unitAniPos, overModel.m_unitAniRot, overModel.m_unitAniScale, overModel.m_viewportRect, false, false, false);
					this.m_prevPromotionID = this.m_selectedCardData.PromotionID;
				}
				else if (this.m_unitAniObject != null)
				{
					this.m_unitAniObject.gameObject.SetActive(true);
				}
			}
		}
	}

	private void SetEquipmentData()
	{
		SoulJob job = (SoulJob)DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, this.m_selectedCardData.BaseID);
		SOUL_DAMAGE_TYPE damageType = (SOUL_DAMAGE_TYPE)DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.attack_type, this.m_selectedCardData.BaseID);
		// Each of the six slots gets a background from job and damage type, then either the unit's
		// item or the empty state when its entry is null.
		for (int i = 0; i < 6; i++)
		{
			this.m_equipments[i].SetBackground(i, job, damageType);
			if (this.m_selectedCardData.m_equipments[i] != null)
			{
				this.m_equipments[i].SetData(this.m_selectedCardData.m_equipments[i], false);
			}
			else
			{
				this.m_equipments[i].SetEmpty();
			}
		}
	}

	private void SetSkillData()
	{
		int baseID = this.m_selectedCardData.BaseID;
		this.m_activeSkillIcon1.mainTexture = Util.LoadActiveSkillIcon(baseID, 1);
		// Active skill rows are keyed BaseID + 1 and BaseID + 2. cost holds the stack count in its
		// last two digits: 203 gives 3 stacks with a remainder of 200, which picks the blue
		// sprite, while 105 gives 5 stacks and yellow.
		int cost = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, baseID + 1);
		int stackCount = cost % 100;
		cost -= stackCount;
		string stackSprite = (cost != 200) ? "Ingame_AbsorbButton_Yellow" : "Ingame_AbsorbButton_Blue";
		this.m_activeStackType1.spriteName = stackSprite;
		this.m_activeStackCount1.text = stackCount.ToString();
		this.m_activeSkillLevel1.text = "Lv." + this.m_selectedCardData.GetActiveSkillLevel(0);
		string skillIcon = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, baseID + 2, false);
		// A blank icon entry in the second row means there is no second skill, and that slot is
		// cleared.
		if (skillIcon != string.Empty)
		{
			this.m_activeSkillIcon2.mainTexture = Util.LoadActiveSkillIcon(baseID, 2);
			cost = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, baseID + 2);
			stackCount = cost % 100;
			cost -= stackCount;
			stackSprite = ((cost != 200) ? "Ingame_AbsorbButton_Yellow" : "Ingame_AbsorbButton_Blue");
			this.m_activeStackType2.spriteName = stackSprite;
			this.m_activeStackCount2.text = stackCount.ToString();
			this.m_activeSkillLevel2.text = "Lv." + this.m_selectedCardData.GetActiveSkillLevel(1);
		}
		else
		{
			this.m_activeSkillIcon2.mainTexture = null;
			this.m_activeStackType2.spriteName = null;
			this.m_activeStackCount2.text = null;
			this.m_activeSkillLevel2.text = null;
		}
		// The first passive comes from the evolution row, with EvolutionRating as its level; the
		// other two are shown only when their id is positive.
		this.m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, this.m_selectedCardData.EvolutionID));
		this.m_passiveSkillLevel1.text = "Lv." + this.m_selectedCardData.EvolutionRating;
		if (this.m_selectedCardData.PassiveSkillID2 > 0)
		{
			this.m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(this.m_selectedCardData.PassiveSkillID2);
			this.m_passiveSkillLevel2.text = "Lv." + this.m_selectedCardData.PassiveSkillLevel2;
		}
		else
		{
			this.m_passiveSkillIcon2.mainTexture = null;
			this.m_passiveSkillLevel2.text = null;
		}
		if (this.m_selectedCardData.PassiveSkillID3 > 0)
		{
			this.m_passiveSkillIcon3.mainTexture = Util.LoadPassiveSkillIcon(this.m_selectedCardData.PassiveSkillID3);
			this.m_passiveSkillLevel3.text = "Lv." + this.m_selectedCardData.PassiveSkillLevel3;
		}
		else
		{
			this.m_passiveSkillIcon3.mainTexture = null;
			this.m_passiveSkillLevel3.text = null;
		}
	}

	public void OpenActiveSkillExplain1()
	{
		ShowSkillDetailInfo(true, Soul_ActiveSkill_Pos.ACTIVESKILL_1);
	}

	public void OpenActiveSkillExplain2()
	{
		ShowSkillDetailInfo(true, Soul_ActiveSkill_Pos.ACTIVESKILL_2);
	}

	public void OpenPassiveSkillExplain1()
	{
		ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_1);
	}

	public void OpenPassiveSkillExplain2()
	{
		// Empty passive slots open no popup.
		if (this.m_selectedCardData.PassiveSkillID2 > 0)
		{
			ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_2);
		}
	}

	public void OpenPassiveSkillExplain3()
	{
		if (this.m_selectedCardData.PassiveSkillID3 > 0)
		{
			ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_3);
		}
	}

	public void OnClickCloseSkillInfo()
	{
		this.m_skillInfoView.SetActive(false);
	}

	private void ShowSkillDetailInfo(bool isActiveSkill, Soul_ActiveSkill_Pos skillPos)
	{
		int baseID = this.m_selectedCardData.BaseID;
		if (isActiveSkill)
		{
			// skillPos + 1 is the row offset and (int)skillPos the level index, the same pairing
			// SetSkillData uses (offset 1, index 0) for the first skill.
			int skillIndex = (int)(skillPos + 1);
			int activeSkillLevel = this.m_selectedCardData.GetActiveSkillLevel((int)skillPos);
			string skillIcon = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, baseID + skillIndex, false);
			if (skillIcon != string.Empty)
			{
				this.m_skillStackType.gameObject.SetActive(true);
				this.m_skillOverloadObject.gameObject.SetActive(true);
				this.m_skillIcon.mainTexture = Util.LoadActiveSkillIcon(baseID, skillIndex);
				int cost = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, baseID + skillIndex);
				int stackCount = cost % 100;
				cost -= stackCount;
				string stackSprite = (cost != 200) ? "Ingame_AbsorbButton_Yellow" : "Ingame_AbsorbButton_Blue";
				this.m_skillStackType.spriteName = stackSprite;
				this.m_skillStackCount.text = stackCount.ToString();
				this.m_skillName.text = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, baseID + skillIndex, true);
				this.m_skillLevel.text = "Lv." + activeSkillLevel.ToString();
				int overloadCooltime = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.overload_cooltime, baseID + skillIndex);
				this.m_skillOverloadTime.text = overloadCooltime + LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");
				this.m_skillExplain.text = Util.GetActiveSkillExplain(baseID, skillIndex, activeSkillLevel);
			}
			else
			{
				this.m_skillName.text = null;
				this.m_skillLevel.text = null;
				this.m_skillOverloadTime.text = null;
				this.m_skillExplain.text = null;
				this.m_skillOverloadObject.gameObject.SetActive(false);
			}
		}
		else
		{
			int skillID = 0;
			float skillValue = 0f;
			float skillTime = 0f;
			int skillLevel = 0;
			// The active-skill position enum is reused here to pick passive slot 1, 2 or 3.
			switch (skillPos)
			{
			case Soul_ActiveSkill_Pos.ACTIVESKILL_1:
				skillID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, this.m_selectedCardData.EvolutionID);
				skillValue = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, this.m_selectedCardData.EvolutionID);
				skillTime = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_time, this.m_selectedCardData.EvolutionID);
				skillLevel = this.m_selectedCardData.EvolutionRating;
				break;
			case Soul_ActiveSkill_Pos.ACTIVESKILL_2:
				skillID = this.m_selectedCardData.PassiveSkillID2;
				skillValue = this.m_selectedCardData.PassiveSkillVal2;
				skillTime = this.m_selectedCardData.PassiveSkillTime2;
				skillLevel = this.m_selectedCardData.PassiveSkillLevel2;
				break;
			case Soul_ActiveSkill_Pos.ACTIVESKILL_3:
				skillID = this.m_selectedCardData.PassiveSkillID3;
				skillValue = this.m_selectedCardData.PassiveSkillVal3;
				skillTime = this.m_selectedCardData.PassiveSkillTime3;
				skillLevel = this.m_selectedCardData.PassiveSkillLevel3;
				break;
			}
			// Passives have no stack cost or overload time, so those parts are hidden.
			this.m_skillStackType.gameObject.SetActive(false);
			this.m_skillOverloadObject.gameObject.SetActive(false);
			if (skillID > 0)
			{
				this.m_skillIcon.mainTexture = Util.LoadPassiveSkillIcon(skillID);
				this.m_skillName.text = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillID, true);
				this.m_skillLevel.text = "Lv." + skillLevel.ToString();
				// The passive's format string receives the value and the duration as its first two
				// arguments.
				this.m_skillExplain.text = string.Format(Util.GetPassiveSkillExplainFormat(skillID, true), Util.GetFloatString(skillValue), Util.GetFloatString(skillTime));
			}
		}
		this.m_skillInfoView.SetActive(true);
	}

	public void OnPressedUnitEquimentWeapon()
	{
		// Pressing a slot opens the explain popup only when that slot holds an item.
		ItemEquipment itemEquipment = this.m_equipments[0];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	public void OnPressedUnitEquimentSecondary()
	{
		ItemEquipment itemEquipment = this.m_equipments[1];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	public void OnPressedUnitEquimentHelmet()
	{
		ItemEquipment itemEquipment = this.m_equipments[2];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	public void OnPressedUnitEquimentArmor()
	{
		ItemEquipment itemEquipment = this.m_equipments[3];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	public void OnPressedUnitEquimentBoots()
	{
		ItemEquipment itemEquipment = this.m_equipments[4];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	public void OnPressedUnitEquimentAccessory()
	{
		ItemEquipment itemEquipment = this.m_equipments[5];
		if (itemEquipment.EquipData != null)
		{
			PopupManager.Instance.InstEquipmentExplainPopup(itemEquipment.EquipData);
		}
	}

	private IEnumerator ChangeStandAni()
	{
		// Runs until OnHide stops it.
		for (;;)
		{
			yield return new WaitForSeconds(7.5f);
			if (this.m_unitAniObject != null)
			{
				// Random.Range(0, 2) returns 0 or 1, so each pick is a coin flip.
				string standAni = (UnityEngine.Random.Range(0, 2) != 0) ? TYPE_ANI_ACTION.stand2.ToString() : TYPE_ANI_ACTION.stand.ToString();
				// stand2 plays at once only when the clip exists and plain stand is playing. The
				// loop then waits frame by frame until stand2 ends and queues stand again, so the
				// model returns to idle.
				if (standAni == TYPE_ANI_ACTION.stand2.ToString() && this.m_unitAniObject.IsExistClip(standAni) && this.m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand.ToString()))
				{
					this.m_unitAniObject.Play(standAni, false);
					while (this.m_unitAniObject.IsPlaying(standAni))
					{
						yield return new WaitForEndOfFrame();
					}
					this.m_unitAniObject.PlayQueued(TYPE_ANI_ACTION.stand.ToString(), false);
				}
				else
				{
					// Otherwise the pick is queued behind the clip that is currently playing.
					this.m_unitAniObject.PlayQueued(standAni, false);
				}
			}
		}
	}
}
