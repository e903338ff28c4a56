/*
 * Shows one unit card's details in an NGUI panel, including stats, experience, rating animation,
 * element, active and passive skills, and the enhance, evolution and skill-combine buttons. Set
 * fills every widget from a CardData and the DB tables, then restarts the idle-animation
 * coroutine. UpdateUnitObject switches between a 2D illustration and an animated model, reloading
 * each only when the card's BaseID or PromotionID changes. Click handlers open the enhance,
 * evolution, food, skill-combine and skill-reset screens, hiding the model first where needed and
 * restoring it later through ActiveUnitAni callbacks. UpdateEnhanceValue and UpdatePassiveSkill
 * refresh parts of the panel after those screens change the card. Many members read m_cardData
 * without a null check, so Set must have run first.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;

public class UnitInfomationView : MonoBehaviour
{
	/// <summary>
	/// Animated model made by UnitAniForNGUI in model mode; it stays null until UpdateUnitObject
	/// creates it.
	/// </summary>
	private CharacterAnimation	m_unitAniObject;

	/// <summary>
	/// Illustration instance parented under m_illustHolder; it is destroyed and replaced when a
	/// card with another BaseID is shown in illustration mode.
	/// </summary>
	private GameObject m_unitIllust;

	private CardData m_cardData;
	/// <summary>
	/// Cache key for the model: UpdateUnitObject rebuilds it only when the card's PromotionID
	/// differs, and Clear resets the key to 0 to force a rebuild.
	/// </summary>
	private int m_prevPromotionID;
	/// <summary>
	/// Cache key for the illustration, compared with BaseID; it is set only after a successful
	/// load, so a failed load is retried on the next update.
	/// </summary>
	private int m_prevIllustID;
	private float m_expPercent;

	/// <summary>
	/// Passed unchanged to the enhance and enhance-food pages.
	/// </summary>
	private bool m_isDeployDefenceTeam;

	/// <summary>
	/// Passive slot shown last in the skill detail view; OnClickSkillReset resets this slot.
	/// </summary>
	private Soul_PassiveSkill_Pos m_selectedPassiveSkillPos;

	public GameObject m_illustHolder;

	/// <summary>
	/// One animation per starting rating; Set activates and plays only the entry at index
	/// start_rating - 1 and stops the others.
	/// </summary>
	public Animation[] m_ratingTextAni;

	public UILabel m_level;
	public UILabel m_maxLevel;
	public UISlider m_expBar;
	public UILabel m_exp;
	public UISprite m_attackType;
	public UILabel m_attack;
	public UILabel m_physicalDefence;
	public UILabel m_magicalDefence;
	public UILabel m_health;
	public UISprite m_element;
	public UILabel m_elementName;
	public UISprite m_soullist;
	public UITexture m_background;
	public UISprite m_star;
	public UISprite m_maxStar;


	// Active 스킬
	public UITexture m_activeSkillIcon1;
	public UISprite m_activeStackType1;
	public UILabel m_activeStackCount1;
	public UILabel m_activeSkillLevel1;

	public UITexture m_activeSkillIcon2;
	public UISprite m_activeStackType2;
	public UILabel m_activeStackCount2;
	public UILabel m_activeSkillLevel2;
	public GameObject m_activeSkillLock2;


	// Passive 스킬
	public UITexture m_passiveSkillIcon1;
	public UITexture m_passiveSkillIcon2;
	public UITexture m_passiveSkillIcon3;
	public UILabel m_passiveSkillLevel1;
	public UILabel m_passiveSkillLevel2;
	public UILabel m_passiveSkillLevel3;

	public GameObject m_skillCombineButton2;
	public GameObject m_skillCombineButton3;
	public GameObject m_skillCombineLock2;
	public GameObject m_skillCombineLock3;


	public UIButton m_enhanceButton;
	public UIButton m_enhanceFoodButton;
	public UIButton m_evolutionButton;


	// 스킬 상세 정보
	public GameObject m_skillInfoView;
	public UITexture m_skillIcon;
	public UISprite m_skillStackType;
	public UILabel m_skillStackCount;
	public UILabel m_skillLevel;
	public UILabel m_skillName;
	public GameObject m_skillOverloadObject;
	public UILabel m_skillOverloadTime;
	public UILabel m_skillExplain;
	public GameObject m_skillResetButton;
	public UILabel m_skillEnhanceExplain;
	
	public GameObject m_nextLevelSkillInfo;
	public UILabel m_nextLevelSkillExplain;
	
	public GameObject m_passiveUnlockInfo;
	public UILabel m_passiveUnlockExplain;



	public PageUnitEnhanceFood m_pageUnitEnhanceFood;

	public PageUnitEnhance m_pageUnitEnhance;

	public PageUnitEvolution m_pageUnitEvolution;

	public PageUnitCombine m_pageUnitCombine;

	public PageUnitSkillCombine m_pageUnitSkillCombine;

	public PageUnitSkillReset m_pageUnitSkillReset;

	/// <summary>
	/// True while the illustration replaces the model; SetVisibleCharacter does nothing while it is
	/// set, so other screens cannot toggle the illustration state.
	/// </summary>
	private bool m_isShowedIllust;

	public CharacterAnimation UnitAniObject { get { return m_unitAniObject; } }



	public void Awake()
	{
		m_isShowedIllust = false;
	}

	/// <summary>
	/// Zeroing both cache keys makes the next Set reload the model and the illustration; the
	/// string-based StopCoroutine ends the idle loop started by Set.
	/// </summary>
	public void Clear()
	{
		m_prevPromotionID = 0;
		m_prevIllustID = 0;

		UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);

		StopCoroutine("ChangeStandAni");
	}

	/// <summary>
	/// A null card leaves the panel unchanged. Restarting the coroutine by name keeps a single idle
	/// loop running even when Set is called repeatedly.
	/// </summary>
	public void Set(CardData cardData, bool isDefensiveRegistered)
	{
		if (cardData == null)
		{
			return;
		}

		StopCoroutine("ChangeStandAni");
		StartCoroutine("ChangeStandAni");

		m_cardData = cardData;

		// Converts the 1-based start rating to an array index and clamps it to the last entry,
		// e.g. start_rating 5 with three animations gives index 4, which is clamped to 2. A
		// start_rating of 0 gives -1, which matches no index, so every animation is hidden.
		int nRating = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, m_cardData.BaseID) - 1;
		if(m_ratingTextAni.Length <= nRating)
		{
			nRating = m_ratingTextAni.Length - 1;
		}

		int nRatingNumber = m_ratingTextAni.Length;
		for (int i = 0; i < nRatingNumber; ++i)
		{
			if(nRating == i)
			{
				m_ratingTextAni[i].gameObject.SetActive(true);
				// Rewind before Play so the animation starts from its first frame each time a card
				// is shown.
				m_ratingTextAni[i].Rewind();
				m_ratingTextAni[i].Play();
			}
			else
			{
				m_ratingTextAni[i].gameObject.SetActive(false);
				m_ratingTextAni[i].Stop();
			}
		}

		m_isDeployDefenceTeam = isDefensiveRegistered;


		int unitID = m_cardData.BaseID;

		// 기본 스텟
		m_level.text = "Lv." + m_cardData.Level.ToString();
		m_maxLevel.text = m_cardData.LimitLevel.ToString();

		// 전일 경우
		if (m_cardData.Level == m_cardData.LimitLevel)
		{
			m_exp.text = "MAX";
			m_expBar.value = 1.0f;
		}
		else
		{
			// Progress is measured within the current level. For example, with Level 3, a level-2
			// threshold of 100, a level-3 threshold of 250 and Exp 175: (175 - 100) / (250 - 100)
			// = 0.5, shown as "50.0%". At Level 1 the lower bound is 0.
			float prevLevelExp = 0.0f;
			if (m_cardData.Level > 1)
			{
				prevLevelExp = Util.GetUnitLevelExp(m_cardData.Level - 1);
			}
			
			float nextLevelExp = Util.GetUnitLevelExp(m_cardData.Level);
			
			float levelDiffExp = nextLevelExp - prevLevelExp;
			float currentExp = m_cardData.Exp - prevLevelExp;
			
			m_expPercent = currentExp / levelDiffExp;
			m_exp.text = (m_expPercent * 100.0f).ToString("N1") + "%";
			m_expBar.value = m_expPercent;
		}
		
		// UpdateUnitObject reads m_cardData and m_isShowedIllust, so it must run after m_cardData
		// is assigned above.
		UpdateStatus();
		UpdateUnitObject();
		
		m_attackType.spriteName = m_cardData.IsPhysicalAttackType() ? "Icon_PhysicalAttack" : "Icon_MagicalAttack";
		
		// The star sprite may carry a child label with the evolution rating; if the child is
		// absent, only the sprite changes.
		UILabel starNum = m_star.GetComponentInChildren<UILabel>();
		m_star.spriteName = Util.GetBigStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
		if (starNum != null)
		{
			starNum.text = m_cardData.EvolutionRating.ToString();
		}
		
		int element = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, unitID);
		m_element.spriteName = Util.GetElementSpriteName(element);
		m_elementName.text = Util.GetElementString(element);
		
		m_soullist.gameObject.SetActive(CardData.IsSoullist(unitID));
		
		
		m_background.mainTexture = Util.LoadBackgroundImage(Util.GetElementBackgroundName(element, true), "ui/image/background/Lobby/");
		
		
		// All three buttons must be assigned, otherwise this whole block is skipped.
		if (m_enhanceButton != null && m_evolutionButton != null && m_enhanceFoodButton != null)
		{
			m_enhanceButton.gameObject.SetActive(true);
			// Enhancing stays possible while any of three things can still grow: the level below
			// its limit, or either active skill below level 10.
			m_enhanceButton.isEnabled = m_cardData.Level < m_cardData.LimitLevel ||
				m_cardData.GetActiveSkillLevel(0) < 10 || m_cardData.GetActiveSkillLevel(1) < 10;
			
			m_enhanceFoodButton.gameObject.SetActive(true);
			m_enhanceFoodButton.isEnabled = m_cardData.Level < m_cardData.LimitLevel;
			
			m_evolutionButton.gameObject.SetActive(true);
			// The button only looks white when evolution would pass the level check. It stays
			// enabled for any rating below 6, so a click at a low level reaches
			// OnClickUnitEvolution, which shows a message instead.
			if (m_cardData.EvolutionRating < 6 && m_cardData.Level >= 20)
			{
				m_evolutionButton.defaultColor = Color.white;
				m_evolutionButton.disabledColor = Color.white;
				m_evolutionButton.hover = Color.white;
			}
			else
			{
				m_evolutionButton.defaultColor = Color.gray;
				m_evolutionButton.disabledColor = Color.gray;
				m_evolutionButton.hover = Color.gray;
			}

			m_evolutionButton.isEnabled = m_cardData.EvolutionRating < 6;
		}
		
		
		// Active 스킬
		m_activeSkillIcon1.mainTexture = Util.LoadActiveSkillIcon(unitID, 1);
		
		// Active skill rows are keyed by BaseID plus the skill slot (1 or 2). The cost value packs
		// two parts: a cost of 203 gives count 3 (cost % 100), and the remaining 200 selects the
		// blue sprite. Any other remainder selects yellow.
		int stackType = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, unitID + 1);
		int count = stackType % 100;
		stackType = stackType - count;
		string stackTypeSpriteName = (stackType == 200) ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
		
		m_activeStackType1.spriteName = stackTypeSpriteName;
		m_activeStackCount1.text = count.ToString();
		m_activeSkillLevel1.text = "Lv." + m_cardData.GetActiveSkillLevel((int)Soul_ActiveSkill_Pos.ACTIVESKILL_POS1);
		
		string skillIcon = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, unitID + 2);
		// A row whose icon string is empty is treated as having no second active skill, and its
		// widgets are cleared.
		if (skillIcon != string.Empty)
		{
			m_activeSkillIcon2.mainTexture = Util.LoadActiveSkillIcon(unitID, 2);
			
			stackType = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, unitID + 2);
			count = stackType % 100;
			stackType = stackType - count;
			stackTypeSpriteName = (stackType == 200) ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
			
			m_activeStackType2.spriteName = stackTypeSpriteName;
			m_activeStackCount2.text = count.ToString();
			m_activeSkillLevel2.text = "Lv." + m_cardData.GetActiveSkillLevel((int)Soul_ActiveSkill_Pos.ACTIVESKILL_POS2);
		}
		else
		{
			m_activeSkillIcon2.mainTexture = null;
			m_activeStackType2.spriteName = null;
			m_activeStackCount2.text = null;
			m_activeSkillLevel2.text = null;
		}
		
		// The second active skill shows a lock overlay while the unit is below level 10.
		m_activeSkillLock2.SetActive(m_cardData.Level < 10);


		// Passive 스킬
		m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID));
		m_passiveSkillLevel1.text = "Lv." + m_cardData.EvolutionRating;
		
		// Passive slots 2 and 3 are filled only when the card holds a positive skill ID; otherwise
		// they are blanked.
		if (m_cardData.PassiveSkillID2 > 0)
		{
			m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID2);
			m_passiveSkillLevel2.text = "Lv." + m_cardData.PassiveSkillLevel2;
		}
		else
		{
			m_passiveSkillIcon2.mainTexture = null;
			m_passiveSkillLevel2.text = null;
		}

		if (m_cardData.PassiveSkillID3 > 0)
		{
			m_passiveSkillIcon3.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID3);
			m_passiveSkillLevel3.text = "Lv." + m_cardData.PassiveSkillLevel3;
		}
		else
		{
			m_passiveSkillIcon3.mainTexture = null;
			m_passiveSkillLevel3.text = null;
		}

		// PromotionRating decides which combine slots are open. At 2, slot 2 is open and slot 3 is
		// locked. At 3, both are open. Any other value locks both. A combine button appears only
		// over an open slot that is still empty.
		if (m_cardData.PromotionRating == 2)
		{
			m_skillCombineButton2.SetActive(m_cardData.PassiveSkillID2 <= 0);
			m_skillCombineButton3.SetActive(false);
			m_skillCombineLock2.SetActive(false);
			m_skillCombineLock3.SetActive(true);
		}
		else if (m_cardData.PromotionRating == 3)
		{
			m_skillCombineButton2.SetActive(m_cardData.PassiveSkillID2 <= 0);
			m_skillCombineButton3.SetActive(m_cardData.PassiveSkillID3 <= 0);
			m_skillCombineLock2.SetActive(false);
			m_skillCombineLock3.SetActive(false);
		}
		else
		{
			m_skillCombineButton2.SetActive(false);
			m_skillCombineButton3.SetActive(false);
			m_skillCombineLock2.SetActive(true);
			m_skillCombineLock3.SetActive(true);
		}
	}
	
	/// <summary>
	/// Both branches are ignored in illustration mode. Showing the model reapplies the camera setup
	/// and the UIOverModel position and scale; hiding it also hides the element name and soullist
	/// marker.
	/// </summary>
	public void SetVisibleCharacter(bool isVisible)
	{
		if (isVisible)
		{
			if (!m_isShowedIllust)
			{
				m_elementName.gameObject.SetActive(true);

				if (m_unitAniObject != null)
				{
					// Only the visible branch re-evaluates the soullist marker, because the hidden
					// branch switched it off unconditionally.
					m_soullist.gameObject.SetActive(CardData.IsSoullist(m_cardData.BaseID));


					m_unitAniObject.gameObject.SetActive(true);

					Util.UpdateUnitAniCamera(this);

					UIOverModel overModel = GetComponent<UIOverModel>();
					if(overModel != null)
					{
						m_unitAniObject.transform.localPosition = overModel.m_unitAniPos;
						m_unitAniObject.transform.localScale = overModel.m_unitAniScale;
					}
				}
			}
		}
		else
		{
			if (!m_isShowedIllust)
			{
				m_elementName.gameObject.SetActive(false);
				m_soullist.gameObject.SetActive(false);

				if (m_unitAniObject != null)
				{
					m_unitAniObject.gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Used as the dialog callback that brings the model back after PassiveSkillReset hid it.
	/// </summary>
	public void ActiveUnitAni()
	{
		SetVisibleCharacter(true);
	}

	public void ErrorWindowClose()
	{
		SetVisibleCharacter(true);
	}

	/// <summary>
	/// A card counts as deployed when App returns a team index of 0 or more for its UUID; with no
	/// card it returns false.
	/// </summary>
	private bool IsDeployedTeam()
	{
		if (m_cardData == null)	return false;

		return (App.Instance.GetTeamIndex(m_cardData.UUID) >= 0);
	}

	/// <summary>
	/// Runs until stopped by name. Every 7.5 seconds it picks stand or stand2 with equal odds.
	/// stand2 is played only if the clip exists and stand is currently playing; the loop then polls
	/// each frame until stand2 ends and queues stand again. Otherwise it queues stand directly. The
	/// next 7.5-second wait starts only after that.
	/// </summary>
	private IEnumerator ChangeStandAni()
	{
		while (true)
		{
			yield return new WaitForSeconds(7.5f);

			if (m_unitAniObject != null)
			{
				string standAni = UnityEngine.Random.Range(0, 2) == 0 ? TYPE_ANI_ACTION.stand.ToString() : TYPE_ANI_ACTION.stand2.ToString();
				
				if (standAni == TYPE_ANI_ACTION.stand2.ToString() && m_unitAniObject.IsExistClip(standAni) && m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand.ToString()))
				{
					m_unitAniObject.Play(standAni, false);
					
					while (true)
					{
						if (!m_unitAniObject.IsPlaying(standAni))
						{
							m_unitAniObject.PlayQueued(TYPE_ANI_ACTION.stand.ToString(), false);
							break;
						}

						yield return new WaitForEndOfFrame();
					}
				}
				else
				{
					m_unitAniObject.PlayQueued(TYPE_ANI_ACTION.stand.ToString(), false);
				}
			}
		}
	}




	public void OnClickSoulBookNoticeBoard()
	{
		// The screen is shown before its component is looked up, so the page is already active
		// when it is fetched.
		sgs_PanelManager.ShowScreen("SoulBookNoticeBoard", "SoulBookNoticeBoard", true, false, false, false, false);

		PageSoulBookNoticeBoard pageSoulBookNoticeBoard = Util.GetPanelComponent<PageSoulBookNoticeBoard>("SoulBookNoticeBoard");

		if(pageSoulBookNoticeBoard == null)
		{
			Debug.LogError("PageSoulBookNoticeBoard가 null입니다.");
			return;
		}

		pageSoulBookNoticeBoard.SetUnitBaseID(m_cardData.BaseID);

	}

	/// <summary>
	/// The model is hidden before the enhance screen opens. The page component is looked up once
	/// and then cached in the field.
	/// </summary>
	public void OnClickUnitEnhance()
	{
		SetVisibleCharacter(false);

		sgs_PanelManager.ShowScreen("UnitEnhance", "UnitEnhance", true, false, false, false, false);

		if (m_pageUnitEnhance == null)
		{
			m_pageUnitEnhance = Util.GetPanelComponent<PageUnitEnhance>("UnitEnhance");
		}

		m_pageUnitEnhance.SetEnhanceTarget(m_cardData, m_isDeployDefenceTeam);
	}
	
	public void OnClickUnitEvolution()
	{
		// These two checks match the evolution button's white-colour condition; each failure shows
		// its own message and leaves the model visible.
		if (m_cardData.Level < 20)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_evolution_03", true);
			return;
		}

		if (m_cardData.EvolutionRating >= 6)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_evolution_04", true);
			return;
		}

		SetVisibleCharacter(false);

		sgs_PanelManager.ShowScreen("UnitEvolution", "UnitEvolution", true, false, false, false, false);

		if (m_pageUnitEvolution == null)
		{
			m_pageUnitEvolution = Util.GetPanelComponent<PageUnitEvolution>("UnitEvolution");
		}

		m_pageUnitEvolution.SetEvolutionTarget(m_cardData);
	}
	
	public void OnClickUnitCombine()
	{
		
	}
	
	/// <summary>
	/// This handler does nothing without a card and stops with a message at the level limit. The
	/// page component is fetched again on every click, and the model is not hidden here.
	/// </summary>
	public void OnClickEnhanceFood()
	{
		if (m_cardData != null)
		{
			if (m_cardData.Level == m_cardData.LimitLevel)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_03", true);
				return;
			}

			sgs_PanelManager.ShowScreen("UnitEnhanceFood", "UnitEnhanceFood", true, false, false, false, false);

			m_pageUnitEnhanceFood = Util.GetPanelComponent<PageUnitEnhanceFood>("UnitEnhanceFood");

			m_pageUnitEnhanceFood.Set(m_cardData, m_isDeployDefenceTeam, false);
		}
	}

	public void OnClickToggleIllust()
	{
		// Flipping the flag and calling UpdateUnitObject swaps between the illustration and the
		// model.
		m_isShowedIllust = !m_isShowedIllust;

		UpdateUnitObject();
	}

	public void OnClickActiveSkill1()
	{
		ShowSkillDetailInfo(true, Soul_ActiveSkill_Pos.ACTIVESKILL_POS1);
	}
	
	public void OnClickActiveSkill2()
	{
		ShowSkillDetailInfo(true, Soul_ActiveSkill_Pos.ACTIVESKILL_POS2);
	}

	/// <summary>
	/// The passive handlers reuse the active-slot enum to name passive slots 1 to 3.
	/// </summary>
	public void OnClickPassiveSkill1()
	{
		ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_POS1);
	}
	
	/// <summary>
	/// When slot 2 is empty, the unlock hint is shown instead of the detail view, with 1 filled
	/// into the localized format.
	/// </summary>
	public void OnClickPassiveSkill2()
	{
		if (m_cardData.PassiveSkillID2 > 0)
		{
			ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_POS2);
		}
		else
		{
			m_passiveUnlockInfo.SetActive(true);
			m_passiveUnlockExplain.text = string.Format(LocalizationManager.Instance.GetString("SYS_hero_promotion_07"), 1);
		}
	}
	
	public void OnClickPassiveSkill3()
	{
		if (m_cardData.PassiveSkillID3 > 0)
		{
			ShowSkillDetailInfo(false, Soul_ActiveSkill_Pos.ACTIVESKILL_POS3);
		}
		else
		{
			m_passiveUnlockInfo.SetActive(true);
			// The same hint for slot 3, with 2 filled into the format.
			m_passiveUnlockExplain.text = string.Format(LocalizationManager.Instance.GetString("SYS_hero_promotion_07"), 2);
		}
	}

	/// <summary>
	/// True while either the detail view or the unlock hint is open.
	/// </summary>
	public bool IsOpenedSkillInfo()
	{
		return m_skillInfoView.activeSelf || m_passiveUnlockInfo.activeSelf;
	}

	public void OnClickCloseSkillInfo()
	{
		m_skillInfoView.SetActive(false);
		m_passiveUnlockInfo.SetActive(false);
	}

	/// <summary>
	/// This method fills the shared detail view for either an active skill (isActiveSkill true) or
	/// a passive slot, then always makes the view visible, even when the passive slot's ID is 0.
	/// </summary>
	private void ShowSkillDetailInfo(bool isActiveSkill, Soul_ActiveSkill_Pos skillPos)
	{
		int unitID = m_cardData.BaseID;

		if (isActiveSkill)
		{
			m_skillEnhanceExplain.text = LocalizationManager.Instance.GetString("SYS_message_limitall_02");

			// The row key is BaseID + (int)skillPos + 1, the same kind of offset Set uses with
			// unitID + 1 and unitID + 2.
			int skillID = (int)skillPos + 1;
			int level = m_cardData.GetActiveSkillLevel((int)skillPos);

			string skillIcon = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, unitID + skillID);
			if (skillIcon != string.Empty)
			{
				m_skillStackType.gameObject.SetActive(true);
				m_skillOverloadObject.gameObject.SetActive(true);

				m_skillIcon.mainTexture = Util.LoadActiveSkillIcon(unitID, skillID);

				int stackType = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, unitID + skillID);
				int count = stackType % 100;
				stackType = stackType - count;
				string stackTypeSpriteName = (stackType == 200) ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";

				m_skillStackType.spriteName = stackTypeSpriteName;
				m_skillStackCount.text = count.ToString();

				m_skillName.text = DB.GetString(DF.TABLE.DB_skill_active, (DF.DB_skill_active)(DF.DB_skill_active.skill_name), (unitID + skillID), true);

				m_skillLevel.text = "Lv." + level.ToString();

				int coolTime = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.overload_cooltime, unitID + skillID);
				m_skillOverloadTime.text = coolTime + LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");

				m_skillExplain.text = Util.GetActiveSkillExplain(unitID, skillID, level);


				int maxLevel = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_max_lv, unitID + skillID);
				// The next-level preview is hidden only when the level equals skill_max_lv
				// exactly; otherwise it explains level + 1.
				if (level == maxLevel)
				{
					m_nextLevelSkillInfo.SetActive(false);
				}
				else
				{
					m_nextLevelSkillInfo.SetActive(true);
					m_nextLevelSkillExplain.text = Util.GetActiveSkillExplain(unitID, skillID, level + 1);
				}
			}
			else
			{
				m_skillName.text = null;
				m_skillLevel.text = null;
				m_skillOverloadTime.text = null;
				m_skillExplain.text = null;
				m_skillOverloadObject.gameObject.SetActive(false);
			}

			// Reset applies only to passive slots, so its button is hidden for active skills.
			m_skillResetButton.SetActive(false);
		}
		else
		{
			int skillID = 0;
			float skillVal = 0.0f;
			float skillTime = 0.0f;
			int level = 0;

			// Each case records m_selectedPassiveSkillPos so OnClickSkillReset resets the slot
			// shown. Slot 1 hides the reset button and shows the enhance hint; slots 2 and 3 show
			// the reset button instead. Any other value leaves skillID at 0.
			switch (skillPos)
			{
			case Soul_ActiveSkill_Pos.ACTIVESKILL_POS1:

				skillID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID);
				skillVal = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, m_cardData.EvolutionID);
				skillTime = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_time, m_cardData.EvolutionID);
				level = m_cardData.EvolutionRating;

				m_skillEnhanceExplain.gameObject.SetActive(true);
				m_skillEnhanceExplain.text = LocalizationManager.Instance.GetString("SYS_message_buycountover_04");

				m_skillResetButton.SetActive(false);

				m_selectedPassiveSkillPos = Soul_PassiveSkill_Pos.PASSIVESKILL_POS1;

				break;
			case Soul_ActiveSkill_Pos.ACTIVESKILL_POS2:

				skillID = m_cardData.PassiveSkillID2;
				skillVal = m_cardData.PassiveSkillVal2;
				skillTime = m_cardData.PassiveSkillTime2;
				level = m_cardData.PassiveSkillLevel2;

				m_skillEnhanceExplain.gameObject.SetActive(false);

				m_skillResetButton.SetActive(true);

				m_selectedPassiveSkillPos = Soul_PassiveSkill_Pos.PASSIVESKILL_POS2;

				break;
			case Soul_ActiveSkill_Pos.ACTIVESKILL_POS3:
				
				skillID = m_cardData.PassiveSkillID3;
				skillVal = m_cardData.PassiveSkillVal3;
				skillTime = m_cardData.PassiveSkillTime3;
				level = m_cardData.PassiveSkillLevel3;

				m_skillEnhanceExplain.gameObject.SetActive(false);

				m_skillResetButton.SetActive(true);

				m_selectedPassiveSkillPos = Soul_PassiveSkill_Pos.PASSIVESKILL_POS3;

				break;
			default:
				break;
			}

			// Passive skills have no stack cost or overload time, so those widgets are hidden.
			m_skillStackType.gameObject.SetActive(false);
			m_skillOverloadObject.gameObject.SetActive(false);

			if (skillID > 0)
			{
				m_skillIcon.mainTexture = Util.LoadPassiveSkillIcon(skillID);
				m_skillName.text = DB.GetString(DF.TABLE.DB_skill_passive, (DF.DB_skill_passive)(DF.DB_skill_passive.skill_name), skillID, true);
				m_skillLevel.text = "Lv." + level.ToString();
				// The passive format receives the value as argument {0} and the duration as {1}.
				m_skillExplain.text = string.Format(Util.GetPassiveSkillExplainFormat(skillID, true), Util.GetFloatString(skillVal), Util.GetFloatString(skillTime));
				
				
				m_nextLevelSkillInfo.SetActive(false);
				
				// Only slot 1 gets a preview. It reads the next evolution row (EvolutionID + 1)
				// and is offered while the level is below 6.
				if (skillPos == Soul_ActiveSkill_Pos.ACTIVESKILL_POS1 && level < 6)
				{
					int nextLevelSkillID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID + 1);
					float nextLevelSkillVal = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, m_cardData.EvolutionID + 1);
					float nextLevelSkillTime = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_time, m_cardData.EvolutionID + 1);
					
					m_nextLevelSkillExplain.text = string.Format(Util.GetPassiveSkillExplainFormat(nextLevelSkillID, true), Util.GetFloatString(nextLevelSkillVal), Util.GetFloatString(nextLevelSkillTime));
					
					m_nextLevelSkillInfo.SetActive(true);
				}
				else
				{
					m_nextLevelSkillInfo.SetActive(false);
				}
			}
		}

		m_skillInfoView.SetActive(true);
	}


	/// <summary>
	/// Acts on whichever passive slot ShowSkillDetailInfo showed last.
	/// </summary>
	public void OnClickSkillReset()
	{
		PassiveSkillReset(m_selectedPassiveSkillPos);
	}

	/// <summary>
	/// Works through PageUnitScreen.Instance.m_unitInfoView instead of this instance. The combine
	/// target is PageUnitScreen's SelectedUnit, not m_cardData.
	/// </summary>
	public void OnClickSkillCombine()
	{
		sgs_PanelManager.ShowScreen("SkillCombine", "SkillCombine", true, false, false, false, false);

		if (PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillCombine == null)
		{
			PageUnitSkillCombine pageUnitSkillCombine = Util.GetPanelComponent<PageUnitSkillCombine>("SkillCombine");
			PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillCombine = pageUnitSkillCombine;
		}

		PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillCombine.SetSkillCombineTarget(PageUnitScreen.Instance.SelectedUnit);
	}


	/// <summary>
	/// Only slots 2 and 3 can be reset; slot 1 or an empty slot leaves the ID at 0. In that case
	/// the model is hidden while the OK dialog is open, and ActiveUnitAni shows it again on close.
	/// </summary>
	public void PassiveSkillReset(Soul_PassiveSkill_Pos passiveSkillPos)
	{
		int passiveSkillID = 0;

		if (passiveSkillPos == Soul_PassiveSkill_Pos.PASSIVESKILL_POS2)
		{
			passiveSkillID = m_cardData.PassiveSkillID2;
		}
		else if (passiveSkillPos == Soul_PassiveSkill_Pos.PASSIVESKILL_POS3)
		{
			passiveSkillID = m_cardData.PassiveSkillID3;
		}
		
		if (passiveSkillID <= 0)
		{
			SetVisibleCharacter(false);
			Util.ShowOkDialog("SYS_passive_reset_01", new EventDelegate.Callback(ActiveUnitAni), true, true, null, true);
			return;
		}
		
		sgs_PanelManager.ShowScreen("SkillReset", "SkillReset", true, false, false, false, false);

		if (PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillReset == null)
		{
			PageUnitSkillReset pageUnitSkillReset = Util.GetPanelComponent<PageUnitSkillReset>("SkillReset");
			PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillReset = pageUnitSkillReset;
		}


		// The reset page receives the slot as an int and calls ClickSkillResetCheck back with it.
		PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillReset.Set(passiveSkillID, (int)passiveSkillPos, ClickSkillResetCheck);
	}


	/// <summary>
	/// Fewer than 50 Jewel opens a buy-or-cancel dialog. Otherwise the reset request is sent with
	/// the card's UUID and the slot cast back to the enum; the result arrives later through
	/// UpdatePassiveSkill.
	/// </summary>
	public void ClickSkillResetCheck(int passiveSkillPos)
	{
		if (50 > App.Instance.m_userData.Jewel)
		{
			Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(PageUnitScreen.Instance.BuyJewel), new EventDelegate.Callback(PageUnitScreen.Instance.ActiveUnitAnimation), true, true, null, null, true);
			return;
		}

		PacketManager.Instance.gameClient.RequestGameUnitPassiveSkillReset(m_cardData.UUID, (Soul_PassiveSkill_Pos)passiveSkillPos);
	}




	/// <summary>
	/// 일러스트/이미션 전환에 사용되는 메소드들
	/// </summary>
	private void UpdateUnitObject()
	{
		// In illustration mode the model is hidden, and the illustration is reloaded only when
		// BaseID differs from the cached ID. The load uses BaseID + 1, and the previous instance
		// is destroyed first.
		if (m_isShowedIllust)
		{
			m_illustHolder.SetActive(true);

			if (m_unitAniObject != null)
			{
				m_unitAniObject.gameObject.SetActive(false);
			}
			
			if (m_prevIllustID != m_cardData.BaseID)
			{
				if (m_unitIllust != null)
				{
					Destroy(m_unitIllust);
				}
				
				m_unitIllust = Util.LoadHeroIllust(m_cardData.BaseID + 1);
				
				if (m_unitIllust != null)
				{
					Util.AttachToParent(m_unitIllust.transform, m_illustHolder.transform);
					
					m_prevIllustID = m_cardData.BaseID;
				}
			}
		}
		else
		{
			// Model mode needs a UIOverModel on this object for the parent, transform and
			// viewport. Without one, nothing is created or shown. An unchanged PromotionID reuses
			// the existing model and only makes it visible again.
			m_illustHolder.SetActive(false);

			UIOverModel overModel = GetComponent<UIOverModel>();
			if(overModel != null)
			{
				if (m_prevPromotionID != m_cardData.PromotionID)
				{
					if (m_unitAniObject != null)
					{
						UnitAniForNGUI.Instance.Delete(m_unitAniObject);
						m_unitAniObject = null;
					}

					m_unitAniObject = UnitAniForNGUI.Instance.Create(m_cardData.BaseID, 
					                                                 m_cardData.PromotionID, 
					                                                 overModel.m_unitAniParent, 
					                                                 overModel.m_unitAniPos, 
					                                                 overModel.m_unitAniRot, 
					                                                 overModel.m_unitAniScale, 
					                                                 overModel.m_viewportRect, 
					                                                 false, 
					                                                 false, 
					                                                 false);

					m_prevPromotionID = m_cardData.PromotionID;
				}
				else
				{
					ActiveUnitAni();
				}
			}
		}
	}

	/// <summary>
	/// Each total stat is rounded to the nearest integer before comma formatting.
	/// </summary>
	private void UpdateStatus()
	{
		m_attack.text = Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetTotalStat(CardData.Status.Attack)));
		m_physicalDefence.text = Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetTotalStat(CardData.Status.PhysicalDefence)));
		m_magicalDefence.text = Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetTotalStat(CardData.Status.MagicalDefence)));
		m_health.text = Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetTotalStat(CardData.Status.MaxHealth)));
	}

	/// <summary>
	/// Refreshes the panel from values passed in by the enhance flow. The level label, experience
	/// bar and skill levels use the arguments, while the MAX test, button states and second-skill
	/// lock read m_cardData. The experience ratio follows the same within-level formula as Set.
	/// </summary>
	public void UpdateEnhanceValue(int exp, int level, int activeSkillLevel1, int activeSkillLevel2)
	{
		m_level.text = "Lv." + level.ToString();
		
		// 전일 경우
		if (m_cardData.Level == m_cardData.LimitLevel)
		{
			m_exp.text = "MAX";
			m_expBar.value = 1.0f;
		}
		else
		{
			float prevLevelExp = 0.0f;
			if (m_cardData.Level > 1)
			{
				prevLevelExp = Util.GetUnitLevelExp(level - 1);
			}
			
			float nextLevelExp = Util.GetUnitLevelExp(level);

			float levelDiffExp = nextLevelExp - prevLevelExp;
			float currentExp = exp - prevLevelExp;

			m_expPercent = currentExp / levelDiffExp;
			m_exp.text = (m_expPercent * 100.0f).ToString("N1") + "%";
			m_expBar.value = m_expPercent;
		}
		
		
		if (m_cardData.EvolutionRating < 6 && m_cardData.Level >= 20)
		{
			m_evolutionButton.defaultColor = Color.white;
			m_evolutionButton.disabledColor = Color.white;
			m_evolutionButton.hover = Color.white;
		}
		else
		{
			m_evolutionButton.defaultColor = Color.gray;
			m_evolutionButton.disabledColor = Color.gray;
			m_evolutionButton.hover = Color.gray;
		}
		
		m_enhanceButton.isEnabled = m_cardData.Level < m_cardData.LimitLevel || m_cardData.GetActiveSkillLevel(0) < 10 || m_cardData.GetActiveSkillLevel(1) < 10;
		
		m_enhanceFoodButton.isEnabled = m_cardData.Level < m_cardData.LimitLevel;
		
		
		m_activeSkillLevel1.text = "Lv." + activeSkillLevel1.ToString();
		m_activeSkillLevel2.text = "Lv." + activeSkillLevel2.ToString();
		
		m_activeSkillLock2.SetActive(m_cardData.Level < 10);


		UpdateStatus();
	}

	/// <summary>
	/// Called after a passive skill reset or combine. A reset closes the reset screen and the skill
	/// info panels. The argument IDs only decide whether a slot is filled; the icon and level come
	/// from m_cardData. Lock overlays are not touched here.
	/// </summary>
	public void UpdatePassiveSkill(int passiveSkillID2, int passiveSkillID3, bool isSkillReset, int combinedSkillPos = 0)
	{
		// 스킬 초기화시 input panel을 닫아줌
		if (isSkillReset)
		{
			sgs_PanelManager.HideScreen("SkillReset", "SkillReset", false, false, false);
			OnClickCloseSkillInfo();
		}

		if (passiveSkillID2 > 0)
		{
			m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID2);
			m_passiveSkillLevel2.text = "Lv." + m_cardData.PassiveSkillLevel2;
		}
		else
		{
			m_passiveSkillIcon2.mainTexture = null;
			m_passiveSkillLevel2.text = null;
		}
		
		if (passiveSkillID3 > 0)
		{
			m_passiveSkillIcon3.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID3);
			m_passiveSkillLevel3.text = "Lv." + m_cardData.PassiveSkillLevel3;
		}
		else
		{
			m_passiveSkillIcon3.mainTexture = null;
			m_passiveSkillLevel3.text = null;
		}
		
		if (m_cardData.PromotionRating == 2)
		{
			m_skillCombineButton2.SetActive(passiveSkillID2 <= 0);
			m_skillCombineButton3.SetActive(false);
		}
		else if (m_cardData.PromotionRating == 3)
		{
			m_skillCombineButton2.SetActive(passiveSkillID2 <= 0);
			m_skillCombineButton3.SetActive(passiveSkillID3 <= 0);
		}
		else
		{
			m_skillCombineButton2.SetActive(false);
			m_skillCombineButton3.SetActive(false);
		}

		// After a combine, the detail view for the combined slot (2 or 3) is opened; any other
		// position opens nothing.
		if (isSkillReset == false)
		{
			if (combinedSkillPos == 2)
			{
				OnClickPassiveSkill2();
			}
			else if (combinedSkillPos == 3)
			{
				OnClickPassiveSkill3();
			}
		}
	}
}
