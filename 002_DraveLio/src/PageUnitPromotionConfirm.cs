/*
 * Plays the promotion result for one card, showing models for the card before and after, an effect
 * animation, then before/after stats with a completion animation. Set starts the chain, and
 * CheckPromotionEffectAnimaiton calls UpdatePromotionComplete once the effect ends. That stage
 * starts SyncUnitAniPosition and CheckLevelUpCompleteAnimaiton, and the latter stops the sync and
 * opens skill-slot effects. The after-promotion model stays hidden until OnChangeUnitAnimation.
 * Skipping jumps the effect to its end, and confirming is refused while either animation plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using HelperExtensions;

public class PageUnitPromotionConfirm : UIBasePage
{
	public ParticleSystem m_whiteFlash;
	public Animation m_promotionEffectAni;
	public Transform m_backgroundTransform;
	public Animation m_promotionComplete;
	public UILabel m_unitName;
	public UILabel m_infoCurLevel;
	public UILabel m_infoEnhancedLevel;
	public UILabel m_infoDiffLevel;

	public UILabel m_attackTypeName;

	public UILabel m_curAttack;
	public UILabel m_enhancedAttack;
	public UILabel m_diffAttack;

	public UILabel m_curPhysicalDefence;
	public UILabel m_enhancedPhysicalDefence;
	public UILabel m_diffPhysicalDefence;

	public UILabel m_curMagicalDefence;
	public UILabel m_enhancedMagicalDefence;
	public UILabel m_diffMagicalDefence;

	public UILabel m_curHealth;
	public UILabel m_enhancedHealth;
	public UILabel m_diffHealth;

	public UITexture m_passiveSkillIcon1;
	public UITexture m_passiveSkillIcon2;

	public Animation m_skillSlotOpen2;
	public Animation m_skillSlotOpen3;

	/// <summary>
	/// Replaced only when Set receives a non-null callback; OnHide clears it.
	/// </summary>
	EventDelegate m_onConfirm;

	CardData m_prevCardData;
	CardData m_resultCardData;

	/// <summary>
	/// The before model is visible first and is deleted when the after model is revealed.
	/// </summary>
	CharacterAnimation m_prevUnitAniObject = null;
	CharacterAnimation m_resultUnitAniObject = null;

	public void Start()
	{
		// Unity runs Start once per component, so escape is blocked on first activation; OnHide
		// releases it.
		App.Instance.m_isBlockedEscapeKey = true;
	}

	public override void AfterShow()
	{
		base.AfterShow();
	}

	public override void OnHide()
	{
		base.OnHide();

		// 애니 delete
		if(m_prevUnitAniObject != null)
		{
			UnitAniForNGUI.Instance.Delete(m_prevUnitAniObject);
		}
		if(m_resultUnitAniObject != null)
		{
			UnitAniForNGUI.Instance.Delete(m_resultUnitAniObject);
		}

		m_onConfirm = null;
		App.Instance.m_isBlockedEscapeKey = false;
	}

	/// <summary>
	/// The cards must be stored before the two Load calls, which read m_prevCardData and
	/// m_resultCardData to build the models.
	/// </summary>
	public void Set(CardData prevTarget, CardData resultTarget, EventDelegate.Callback confirmCallBack)
	{

		// Stops a completion clip left from an earlier run so it cannot keep OnClickConfirm
		// blocked.
		m_promotionComplete.Stop();
		
		m_prevCardData = prevTarget;
		m_resultCardData = resultTarget;

		if(confirmCallBack != null)
			m_onConfirm = new EventDelegate(confirmCallBack);

		m_attackTypeName.text = resultTarget.GetStatusTitle(CardData.Status.Attack);

		LoadPrevTargetAni();
		LoadResultTargetAni();

		// The flash stays hidden unless the skip path turns it on.
		m_whiteFlash.gameObject.SetActive(false);
		m_promotionEffectAni.Play();

		// Started by name; it runs the completion stage after the effect animation stops.
		StartCoroutine("CheckPromotionEffectAnimaiton");
	}

	/// <summary>
	/// Deletes the before model only when an after model exists, then reveals the after model.
	/// </summary>
	public void OnChangeUnitAnimation()
	{
		if(m_resultUnitAniObject != null)
		{
			if(m_prevUnitAniObject != null)
			{
				UnitAniForNGUI.Instance.Delete(m_prevUnitAniObject);
			}
			m_resultUnitAniObject.gameObject.SetActive(true);
		}
	}

	public void OnClickSkipPromotionAni()
	{
		// Stopping every coroutine keeps the effect watcher from running UpdatePromotionComplete a
		// second time; if the completion stage had already started, its coroutines are restarted
		// below with a rewound clip.
		StopAllCoroutines();

		// A normalizedTime of 1 places the PromotionEffect clip at its end.
		m_promotionEffectAni["PromotionEffect"].normalizedTime = 1.0f;
		m_whiteFlash.gameObject.SetActive(true);
		m_whiteFlash.Play();

		OnChangeUnitAnimation();
		UpdatePromotionComplete();
	}

	public void OnClickConfirm()
	{
		// Confirmation runs only after both animations finish or are skipped.
		if(m_promotionEffectAni.isPlaying == true || m_promotionComplete.isPlaying == true)
			return;
		
		if(m_onConfirm != null)
		{
			m_onConfirm.Execute();
		}
	}

	/// <summary>
	/// Polls each frame until the effect stops, then runs the completion stage once.
	/// </summary>
	IEnumerator CheckPromotionEffectAnimaiton()
	{
		while(true)
		{
			yield return new WaitForEndOfFrame();
			if(m_promotionEffectAni.isPlaying == false)
			{
				UpdatePromotionComplete();
				break;
			}
		}
	}

	/// <summary>
	/// Before values come from m_prevCardData and after values from m_resultCardData; differences
	/// use unrounded stats, and the name uses the result card's base ID.
	/// </summary>
	void UpdatePromotionComplete()
	{
		m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base,DF.DB_soul_base.npcname, m_resultCardData.BaseID);
		m_infoCurLevel.text = m_prevCardData.Level.ToString();
		m_curAttack.text = Mathf.RoundToInt(m_prevCardData.m_status.Attack).ToString();
		m_curPhysicalDefence.text = Mathf.RoundToInt(m_prevCardData.m_status.PhysicalDefence).ToString();
		m_curMagicalDefence.text = Mathf.RoundToInt(m_prevCardData.m_status.MagicalDefence).ToString();
		m_curHealth.text = Mathf.RoundToInt(m_prevCardData.m_status.Health).ToString();

		m_infoEnhancedLevel.text = m_resultCardData.Level.ToString();
		m_enhancedAttack.text = Mathf.RoundToInt(m_resultCardData.m_status.Attack).ToString();
		m_enhancedPhysicalDefence.text = Mathf.RoundToInt(m_resultCardData.m_status.PhysicalDefence).ToString();
		m_enhancedMagicalDefence.text = Mathf.RoundToInt(m_resultCardData.m_status.MagicalDefence).ToString();
		m_enhancedHealth.text = Mathf.RoundToInt(m_resultCardData.m_status.Health).ToString();

		m_infoDiffLevel.text = Util.GetDiffStatusString(m_resultCardData.Level - m_prevCardData.Level);
		m_diffAttack.text = Util.GetDiffStatusString(m_resultCardData.m_status.Attack - m_prevCardData.m_status.Attack);
		m_diffPhysicalDefence.text = Util.GetDiffStatusString(m_resultCardData.m_status.PhysicalDefence - m_prevCardData.m_status.PhysicalDefence);
		m_diffMagicalDefence.text = Util.GetDiffStatusString(m_resultCardData.m_status.MagicalDefence - m_prevCardData.m_status.MagicalDefence);
		m_diffHealth.text = Util.GetDiffStatusString(m_resultCardData.m_status.Health - m_prevCardData.m_status.Health);

		m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_resultCardData.EvolutionID));
		// An empty slot 2 icon means no second passive, which CheckLevelUpCompleteAnimaiton later
		// reads to choose the slot 2 effect.
		if(m_resultCardData.PassiveSkillID2 > 0)
		{
			m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(m_resultCardData.PassiveSkillID2);
		}
		else
		{
			m_passiveSkillIcon2.mainTexture = null;
		}

		// Slot-open effects stay hidden until the completion animation ends.
		m_skillSlotOpen2.gameObject.SetActive(false);
		m_skillSlotOpen3.gameObject.SetActive(false);

		// Rewinding before Play restarts the clip from its start even after an earlier run.
		m_promotionComplete.Rewind();
		m_promotionComplete.Play();

		StartCoroutine("SyncUnitAniPosition");

		StartCoroutine("CheckLevelUpCompleteAnimaiton");
	}

	/// <summary>
	/// When the completion clip ends, rating 2 opens slot 2. Rating 3 opens slot 3 and, only when
	/// slot 2 has no icon, shows slot 2's effect already at its end. Other ratings open nothing.
	/// </summary>
	IEnumerator CheckLevelUpCompleteAnimaiton()
	{
		while(true)
		{
			yield return new WaitForEndOfFrame();
			if(m_promotionComplete.isPlaying == false)
			{
				StopCoroutine("SyncUnitAniPosition");

				if(m_resultCardData.PromotionRating == 2)
				{
					m_skillSlotOpen2.gameObject.SetActive(true);
				}
				else if(m_resultCardData.PromotionRating == 3)
				{
					if(m_passiveSkillIcon2.mainTexture == null)
					{
						m_skillSlotOpen2.gameObject.SetActive(true);
						m_skillSlotOpen2["PassiveOnEffect"].normalizedTime = 1.0f;
					}
					else
					{
						m_skillSlotOpen2.gameObject.SetActive(false);
					}

					m_skillSlotOpen3.gameObject.SetActive(true);
				}

				break;
			}
		}
	}

	IEnumerator SyncUnitAniPosition()
	{
		while(true)
		{
			yield return new WaitForEndOfFrame();
			if(m_resultUnitAniObject != null)
			{
				// Copies the background's world x into the model's local x each frame, keeping y
				// and z.
				m_resultUnitAniObject.transform.localPosition = new Vector3(m_backgroundTransform.position.x, m_resultUnitAniObject.transform.localPosition.y, m_resultUnitAniObject.transform.localPosition.z);
			}
		}
	}

	/// <summary>
	/// Deletes any earlier model, then creates one only if a UIOverModel is present; without it the
	/// field keeps its old reference.
	/// </summary>
	void LoadPrevTargetAni()
	{
		if(m_prevUnitAniObject != null)
		{
			UnitAniForNGUI.Instance.Delete(m_prevUnitAniObject);
		}

		UIOverModel overModel = GetComponent<UIOverModel>();
		if(overModel != null)
		{
			m_prevUnitAniObject = UnitAniForNGUI.Instance.Create(m_prevCardData.BaseID, m_prevCardData.PromotionID, overModel.m_unitAniParent, overModel.m_unitAniPos, overModel.m_unitAniRot, overModel.m_unitAniScale, overModel.m_viewportRect, false);
		}
	}

	void LoadResultTargetAni()
	{
		if(m_resultUnitAniObject != null)
		{
			UnitAniForNGUI.Instance.Delete(m_resultUnitAniObject);
		}

		UIOverModel overModel = GetComponent<UIOverModel>();
		if(overModel != null)
		{
			m_resultUnitAniObject = UnitAniForNGUI.Instance.Create(m_resultCardData.BaseID, m_resultCardData.PromotionID, overModel.m_unitAniParent, overModel.m_unitAniPos, overModel.m_unitAniRot, overModel.m_unitAniScale, overModel.m_viewportRect, false);
			// Created hidden; OnChangeUnitAnimation reveals it.
			m_resultUnitAniObject.gameObject.SetActive(false);
		}
	}
}
