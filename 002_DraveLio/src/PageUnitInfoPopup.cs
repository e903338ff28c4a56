/*
 * Shows one card in a detail popup as either a static illustration or an animated model, and
 * toggles between the two. Set fills the illustration, element background, rating text and
 * optional soul-book panel, and puts the popup in illustration mode. The model is built by
 * CreateUnitAnimation only when the view leaves illustration mode, either through the toggle,
 * ChangeUnitAni or SetCharacter. While shown, a coroutine varies the idle pose every 7.5 seconds,
 * and SetCharacter plays skill clips that hand back to the stand clip. OnHide stops the
 * coroutines, deletes the model, clears the cached promotion ID, runs the caller's close callback
 * and restores the saved camera rect.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using HelperExtensions;

public class PageUnitInfoPopup : UIBasePage
{
	/// <summary>
	/// Assigned in Awake and cleared in OnDestroy; it points at whichever instance woke most
	/// recently.
	/// </summary>
	static PageUnitInfoPopup m_this;

	public static PageUnitInfoPopup Instance
	{
		get
		{
			return m_this;
		}
	}

	public GameObject m_illustHolder = null;
	public UITexture m_background = null;
	public UILabel m_changBtnText = null;
	public SoulBookUnitInfoObject m_soulbookInfo = null;
	public GameObject m_soulListObject = null;
	public UILabel m_ratingText = null;

	CharacterAnimation m_unitAniObject = null;

	bool m_isSoulBookOpen = false;

	/// <summary>
	/// True while the illustration is on screen; the model is shown only while this is false, and
	/// Set forces it back to true.
	/// </summary>
	bool m_isIllustMode = false;

	CardData m_cardData = null;

	/// <summary>
	/// Promotion ID of the model held in m_unitAniObject; CreateUnitAnimation rebuilds only when
	/// the card's PromotionID differs, and OnHide zeroes it so the next showing rebuilds.
	/// </summary>
	int m_prevPromotionID = 0;
	EventDelegate m_closeCallBack;

	/// <summary>
	/// Camera rect captured just before each model build; ResetUnitAniSpace restores it on hide,
	/// and it stays a default empty Rect if no model was ever built.
	/// </summary>
	Rect m_origViewPortRect = new Rect();

	void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();
		// Started by name and looping forever, so only OnHide's StopAllCoroutines ends it.
		StartCoroutine("ChangeStandAni");
	}
	
	public override void OnHide() {
		base.OnHide();
		// Coroutines are stopped before the model they poll is deleted below.
		StopAllCoroutines();

		UnitAniForNGUI.Instance.Delete(m_unitAniObject);
		m_unitAniObject = null;
		// Clearing the model and the cached ID together makes the next CreateUnitAnimation build a
		// fresh model.
		m_prevPromotionID = 0;

		// The callback from the last Set call is kept and runs on every hide until Set replaces
		// it.
		if(m_closeCallBack != null)
		{
			m_closeCallBack.Execute();
		}

		ResetUnitAniSpace();

		if(PageSoulBook.Instance != null)
		{
			PageSoulBook.Instance.SetParticleActive(true);
		}
	}

	/// <summary>
	/// Re-targets the popup to cardData in illustration mode and stores the callback used by
	/// OnHide. An existing model is not touched here; it only returns through the view toggle.
	/// </summary>
	public void Set(CardData cardData, bool isSoulbook = false, EventDelegate closeCallBack = null)
	{
		m_isIllustMode = true;
		m_changBtnText.text = LocalizationManager.Instance.GetString("UI_collection_illustrator01");

		m_cardData = cardData;
		int baseID = cardData.BaseID;

		m_isSoulBookOpen = isSoulbook;
		m_closeCallBack = closeCallBack;

		// Old illustration children are destroyed first so repeated calls do not stack
		// illustrations.
		foreach(Transform child in m_illustHolder.transform)
		{
			Destroy(child.gameObject);
		}

		// Illustrations are keyed by BaseID + 1, e.g. base 1000 loads 1001; a null result leaves
		// the holder empty.
		GameObject obj = Util.LoadHeroIllust(cardData.BaseID + 1);
		if(obj != null)
		{
			Util.AttachToParent(obj.transform, m_illustHolder.transform);
		}

		// The unit's element property from the soul base table selects the lobby background image.
		int property = TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, cardData.BaseID);
		m_background.mainTexture = Util.LoadBackgroundImage(Util.GetElementBackgroundName(property, false), "ui/image/background/Lobby/");

		if(CardData.IsSoullist(m_cardData.BaseID) == true)
		{
			m_soulListObject.SetActive(true);
		}
		else
		{
			m_soulListObject.SetActive(false);
		}

		int startRating = TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, baseID);
		m_ratingText.text = Util.GetUnitStartRatingName(baseID);

		// The soul-book panel is shown and given this popup and the card only when the caller asks
		// for soul-book mode.
		if(isSoulbook == true)
		{
			m_soulbookInfo.gameObject.SetActive(true);
			m_soulbookInfo.SetData(this, cardData);
		}
		else
		{
			m_soulbookInfo.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fills the three labels for one skill slot of cardData. Active slots read the row at BaseID +
	/// slot number, so base 1000 with ACTIVE_SKILL2 reads row 1002. Passive slot 1 comes from the
	/// evolution table, slots 2 and 3 from the card's own fields. An empty skill name or an ID of 0
	/// or less leaves all labels unchanged; passive slots have no cooldown, so overloadTimeLabel
	/// receives null.
	/// </summary>
	public void ShowSkillExplain(SKILL_POPUP_TYPE popupType, CardData cardData, UILabel skillNameLabel, UILabel skillExplainLabel, UILabel overloadTimeLabel)
	{
		bool enable = true;

		string name = null;
		string explain = null;
		string overTime = null;

		int unitBaseID = cardData.BaseID;
		if(popupType == SKILL_POPUP_TYPE.ACTIVE_SKILL1)
		{
			name = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, unitBaseID + 1);
			if(name == string.Empty)
			{
				enable = false;
			}
			else
			{
				explain = Util.GetActiveSkillExplain(unitBaseID, 1, 1);
				int overloadCoolTime = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.overload_cooltime, unitBaseID + 1);
				// Cooldown text is the table integer followed by the localized seconds suffix.
				overTime = overloadCoolTime.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");
			}
		}
		else if(popupType == SKILL_POPUP_TYPE.ACTIVE_SKILL2)
		{
			name = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, unitBaseID + 2);
			if(name == string.Empty)
			{
				enable = false;
			}
			else
			{
				explain = Util.GetActiveSkillExplain(unitBaseID, 2, 1);
				int overloadCoolTime = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.overload_cooltime, unitBaseID + 2);
				overTime = overloadCoolTime.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_seconds_01");
			}
		}
		else if(popupType == SKILL_POPUP_TYPE.PASSIVE_SKILL1)
		{
			int skillID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, cardData.EvolutionID);
			if(skillID <= 0)
			{
				enable = false;
			}
			else
			{
				name = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillID);
				float val = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, cardData.EvolutionID);
				float time = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_time, cardData.EvolutionID);
				// Value and duration go in as the first and second format arguments, each
				// formatted by Util.GetFloatString.
				explain = string.Format(Util.GetPassiveSkillExplainFormat(skillID), Util.GetFloatString(val), Util.GetFloatString(time));
			}
		}
		else if(popupType == SKILL_POPUP_TYPE.PASSIVE_SKILL2)
		{
			if(cardData.PassiveSkillID2 <= 0)
			{
				enable = false;
			}
			else
			{
				name = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, cardData.PassiveSkillID2);
				explain = string.Format(Util.GetPassiveSkillExplainFormat(m_cardData.PassiveSkillID2), Util.GetFloatString(cardData.PassiveSkillVal2), Util.GetFloatString(cardData.PassiveSkillTime2));
			}
		}
		else if(popupType == SKILL_POPUP_TYPE.PASSIVE_SKILL3)
		{
			if(cardData.PassiveSkillID3 <= 0)
			{
				enable = false;
			}
			else
			{
				name = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, cardData.PassiveSkillID3);
				explain = string.Format(Util.GetPassiveSkillExplainFormat(m_cardData.PassiveSkillID3), Util.GetFloatString(cardData.PassiveSkillVal3), Util.GetFloatString(cardData.PassiveSkillTime3));
			}
		}

		if(enable == true)
		{
			skillNameLabel.text = name;
			skillExplainLabel.text = explain;
			overloadTimeLabel.text = overTime;
		}
	}

	/// <summary>
	/// Opens the notice board screen, then hands it the current card's base ID; if the panel
	/// component cannot be found, it logs and stops.
	/// </summary>
	public void OnClickSoulBookNoticeBoard()
	{
		sgs_PanelManager.ShowScreen("SoulBookNoticeBoard", "SoulBookNoticeBoard", true, false, false, false, false);
		PageSoulBookNoticeBoard page = Util.GetPanelComponent<PageSoulBookNoticeBoard>("SoulBookNoticeBoard");
		if(page == null)
		{
			Debug.LogError("PageSoulBookNoticeBoard가 null입니다.");
			return;
		}
		
		page.SetUnitBaseID(m_cardData.BaseID);
	}

	/// <summary>
	/// Switching to the model always proceeds. Switching back to the illustration happens only
	/// while stand or stand2 is playing, so a click during a skill clip is ignored.
	/// </summary>
	public void OnClickChangeUnitViewMode()
	{
		if(m_isIllustMode == true)
		{
			m_isIllustMode= false;
			// The flag must be cleared before CreateUnitAnimation, because the SetActiveUnitAni it
			// may call does nothing in illustration mode.
			CreateUnitAnimation();
			m_illustHolder.gameObject.SetActive(false);
			m_changBtnText.text = LocalizationManager.Instance.GetString("UI_collection_illustrator01");
		}
		else
		{
			if(m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand.ToString()) == true || 
			   m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand2.ToString()) == true)
			{
				SetActiveUnitAni(false);
				m_isIllustMode = true;
				m_illustHolder.gameObject.SetActive(true);
				m_changBtnText.text = LocalizationManager.Instance.GetString("UI_collection_character_01");
			}
		}
	}
	
	/// <summary>
	/// Forces model view for the new card; when the toggle already built the model, the following
	/// CreateUnitAnimation just reactivates it because the promotion ID now matches.
	/// </summary>
	public void ChangeUnitAni(CardData cardData)
	{
		m_cardData = cardData;

		if(m_isIllustMode == true)
		{
			OnClickChangeUnitViewMode();
		}
		CreateUnitAnimation();
	}

	/// <summary>
	/// Does nothing in illustration mode or with no model. When activating with a UIOverModel
	/// present, it refreshes the model camera by passing an empty Rect to Util.UpdateUnitAniCamera.
	/// </summary>
	public void SetActiveUnitAni(bool isActive)
	{	
		// 플레이중에 패널 이동 시키면 체크	
		if(m_isIllustMode == false && m_unitAniObject != null)
		{
			m_unitAniObject.gameObject.SetActive(isActive);
			if (isActive == true)
			{
				UIOverModel overModel = GetComponent<UIOverModel>();
				if (overModel != null)
					Util.UpdateUnitAniCamera(this, new Rect());
			}
		}
	}

	void CreateUnitAnimation()
	{
		// Without a UIOverModel on this object, no model is created or shown.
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

				// Saved before Create receives overModel.m_viewportRect, so OnHide can put the
				// camera's rect back.
				m_origViewPortRect = overModel.m_unitAniParent.transform.GetComponent<Camera>().rect;
				m_unitAniObject = UnitAniForNGUI.Instance.Create(m_cardData.BaseID, m_cardData.PromotionID, overModel.m_unitAniParent, overModel.m_unitAniPos, overModel.m_unitAniRot, overModel.m_unitAniScale, overModel.m_viewportRect, false);
				m_prevPromotionID = m_cardData.PromotionID;
			}
			else
			{
				SetActiveUnitAni(true);
			}
		}
	}
	
	/// <summary>
	/// Every 7.5 seconds it picks stand or stand2 with equal odds, since Random.Range(0, 2) yields
	/// 0 or 1. If stand2 is picked, exists and stand is playing, stand2 plays at once and the loop
	/// polls each frame until it ends, then queues stand. Otherwise the pick is queued behind the
	/// current clip. The next wait starts only after that polling ends.
	/// </summary>
	IEnumerator ChangeStandAni()
	{
		while(true)
		{
			yield return new WaitForSeconds(7.5f);
			if(m_unitAniObject != null)
			{
				string standAni = UnityEngine.Random.Range(0, 2) == 0 ? TYPE_ANI_ACTION.stand.ToString() : TYPE_ANI_ACTION.stand2.ToString();
				if(standAni == TYPE_ANI_ACTION.stand2.ToString() && m_unitAniObject.IsExistClip(standAni) && m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand.ToString()))
				{
					m_unitAniObject.Play(standAni);
					while(true)
					{
						if(m_unitAniObject.IsPlaying(standAni) == false)
						{
							m_unitAniObject.PlayQueued(TYPE_ANI_ACTION.stand.ToString());
							break;
						}

						yield return new WaitForEndOfFrame();
					}

				}
				else
				{
					m_unitAniObject.PlayQueued(standAni);
				}
			}
		}
	}

	/// <summary>
	/// Switches to model view first, then plays active skill skillID only while the model idles, so
	/// taps during a skill are ignored. The clip name is "skill" plus the table's animation_number,
	/// e.g. 2 gives skill2; only skill1 and skill2 are handled.
	/// </summary>
	public void SetCharacter(int skillID, bool isPlaySkill = true){
		if(m_isIllustMode == true)
		{
			OnClickChangeUnitViewMode();
		}

		if(isPlaySkill == true)
		{
			if(m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand.ToString()) == true || m_unitAniObject.IsPlaying(TYPE_ANI_ACTION.stand2.ToString()) == true)
			{
				// 유저가 액티브 스킬 선택하면 액티브 스킬 연출.
				int animationNumber = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.animation_number, skillID);
				
				string aniType = "skill" + animationNumber.ToString();
				m_unitAniObject.SetAlpha (1.0f);

				// A single skill clip plays immediately and a coroutine returns to stand;
				// otherwise the start, move and end clips are queued back to back, followed by
				// stand.
				if (m_unitAniObject.IsExistClip (aniType) == true) {
					if (aniType == "skill1") {
						m_unitAniObject.Play (TYPE_ANI_ACTION.skill1.ToString ());
						StartCoroutine (ChangeAnimationClipSkill(TYPE_ANI_ACTION.skill1));
					} else if (aniType == "skill2") {
						m_unitAniObject.Play (TYPE_ANI_ACTION.skill2.ToString ());
						StartCoroutine (ChangeAnimationClipSkill(TYPE_ANI_ACTION.skill2));
					}
				} else {
					// 없을 경우 타입별 start , move, end 가진 색상 다른 바토리는 변경된 스킬에대한 대응을 표현하기 위해 추가되었고 스킬이 키네틱스타입 1,2가 추가된다면 추가 변경 필요.
					if (aniType == "skill1") {
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill1_start.ToString ());
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill1_move.ToString ());
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill1_end.ToString ());
					} else if (aniType == "skill2") {
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill2_start.ToString ());
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill2_move.ToString ());
						m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.skill2_end.ToString ());
					} 
					m_unitAniObject.PlayQueued (TYPE_ANI_ACTION.stand.ToString (), true);
				}					
			}
		}
	}


	/// <summary>
	/// Checks once per frame, beginning after one frame has passed, until aniType stops playing,
	/// then plays stand.
	/// </summary>
	IEnumerator ChangeAnimationClipSkill(TYPE_ANI_ACTION aniType)
	{
		while( true )
		{
			yield return new WaitForEndOfFrame();
			if( m_unitAniObject.IsPlaying( aniType.ToString() ) == false )
			{
				m_unitAniObject.Play(TYPE_ANI_ACTION.stand.ToString());
				break;
			}
		}
	}

	/// <summary>
	/// Restores the rect saved by the last CreateUnitAnimation.
	/// </summary>
	void ResetUnitAniSpace()
	{	
		Util.UpdateUnitAniCamera(this, m_origViewPortRect);
	}
}
