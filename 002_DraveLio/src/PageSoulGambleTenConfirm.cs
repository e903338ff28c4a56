/*
 * Shows the result of a ten-unit draw. Set fills the card slots, plays the intro animation and
 * sound, and hides the action buttons. A coroutine chain waits for the intro, then flips the cards
 * one by one, pausing on a single-unit confirm screen before each soullist card or card of start
 * rating 4 or more. Finally it reveals the buttons and lifts the escape-key block that AfterShow
 * set. OnClickSkip cuts the chain short and jumps every card to its end state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Page soul gamble ten confirm.
/// </summary>
public class PageSoulGambleTenConfirm : UIBasePage
{
	private EventDelegate m_onConfirm;
	private EventDelegate m_onAgainDraw;

	private AudioSource m_tenSound;

	public Animation m_firstAnimation;

	public ItemSoulGambleCard[] m_gambleCardList;
	public UIButton m_againGambleButton;
	public UIButton m_confirmButton;
	public UIButton m_skipButton;
	public UIButton m_moveUnitScreen;

	public UISprite m_priceTypeIcon;
	public UILabel m_price;

	public PageUnitCreatedConfirm m_pagePremiunUnitConfirm;

	public override void AfterShow()
	{
		base.AfterShow();

		// Escape stays blocked until the reveal finishes or the player skips.
		App.Instance.m_isBlockedEscapeKey = true;
	}

	public override void AfterHide()
	{
		base.AfterHide();
	}

	public void Set(List<CardData> unitList, EventDelegate.Callback confirmCallBack,
	                EventDelegate.Callback againDrawCallBack = null, bool isPremiumDraw = true, int price = 0)
	{
		// A callback is replaced only when a non-null one is passed, so a null keeps the one from
		// an earlier Set.
		if (confirmCallBack != null) {
			m_onConfirm = new EventDelegate(confirmCallBack);
		}
		if (againDrawCallBack != null) {
			m_onAgainDraw = new EventDelegate(againDrawCallBack);
		}

		// The list must have no more entries than m_gambleCardList has slots.
		for (int i = unitList.Count, j = 0; j < i; j++) {
			m_gambleCardList[j].Set(unitList[j]);
		}

		m_firstAnimation.Rewind();
		m_firstAnimation.Play();


		// Started through StartCoroutine on this page, so StopAllCoroutines in OnClickSkip halts
		// the whole reveal chain.
		StartCoroutine(CheckFisrtAnimationEnd(unitList));

		// The handle is kept so that OnClickSkip can stop the sound early.
		m_tenSound = SoundManager.PlaySFX(Util.LoadAudioClip("cards_open_03", "Sounds/UISound"), false, 0,
		                                  float.MaxValue, float.MaxValue);

		m_againGambleButton.gameObject.SetActive(false);
		m_confirmButton.gameObject.SetActive(false);
		m_skipButton.gameObject.SetActive(false);
		m_moveUnitScreen.gameObject.SetActive(false);

		m_priceTypeIcon.spriteName = isPremiumDraw ? "gemicon" : "goldIcon";
		m_price.text = Util.GetNumberCommaString(price);
	}

	public void OnConfirm()
	{
		if (m_onConfirm != null) {
			m_onConfirm.Execute();
		}
	}

	public void OnAgainDraw()
	{
		if (m_onAgainDraw != null) {
			// Escape is re-blocked before the callback because the callback may start a new
			// reveal.
			App.Instance.m_isBlockedEscapeKey = true;
			m_onAgainDraw.Execute();
		}
	}

	public void OnClickSkip()
	{
		StopAllCoroutines();

		bool showedSoulList = false;

		// Setting normalizedTime to 1 jumps the intro animation to its last frame.
		m_firstAnimation["gamble10"].normalizedTime = 1f;

		for (int i = m_gambleCardList.Length, j = 0; j < i; j++) {
			m_gambleCardList[j].SkipAnimation();
			m_gambleCardList[j].SetAllEndGambleAni();

			// If any card is a soullist card, the own hero list is requested after the skip.
			if (!showedSoulList && m_gambleCardList[j].IsSoullist) {
				showedSoulList = true;
			}
		}

		m_skipButton.gameObject.SetActive(false);
		m_againGambleButton.gameObject.SetActive(true);
		m_confirmButton.gameObject.SetActive(true);
		m_moveUnitScreen.gameObject.SetActive(true);
		App.Instance.m_isBlockedEscapeKey = false;
		
		if (showedSoulList) {
			PacketManager.Instance.gameClient.RequestOwnHeroList();
		}
		if (m_tenSound != null) {
			SoundManager.StopSFXObject(m_tenSound);
		}
	}

	public void OnConfirmPremiumUnit()
	{
		sgs_PanelManager.ShowParentScreen();
	}

	public void OnClickMoveUnitScreen()
	{
		Util.OpenUnitListPage();
	}

	private IEnumerator CheckFisrtAnimationEnd(List<CardData> unitList)
	{
		while (true) {
			yield return new WaitForSeconds(0.3f);

			if (!m_firstAnimation.isPlaying) {
				break;
			}
		}

		StartCoroutine(OpenUnitCard(unitList));
	}

	private IEnumerator OpenUnitCard(List<CardData> unitList)
	{
		int length = unitList.Count;
		for (int i = 0; i < length; i++) {
			// The single-unit confirm screen is triggered by start_rating, while the pacing below
			// uses EvolutionRating.
			int startRating = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, unitList[i].BaseID);

			if (CardData.IsSoullist(unitList[i].BaseID) || startRating >= 4) {
				yield return StartCoroutine(OpenPremiunUnitCard(unitList[i]));
			}

			m_gambleCardList[i].PlayAnimation();

			// If the next card is soullist or has evolution rating 3 or more, the current card's
			// animation must finish first. Otherwise the step waits a fixed 0.4 s.
			if (i + 1 < length) {
				if (CardData.IsSoullist(unitList[i + 1].BaseID) || unitList[i + 1].EvolutionRating >= 3) {
					yield return StartCoroutine(CheckCardOpenAnimation(m_gambleCardList[i]));
				}
				else {
					yield return new WaitForSeconds(0.4f);
				}
			}
			else {
				yield return new WaitForSeconds(0.4f);
			}
		}

		yield return StartCoroutine(CheckCardOpenAnimation(m_gambleCardList[length - 1]));

		// The end state is applied to every slot, not only to those filled by unitList.
		length = m_gambleCardList.Length;

		for (int i = 0; i < length; i++) {
			m_gambleCardList[i].SetAllEndGambleAni();
		}

		m_skipButton.gameObject.SetActive(false);
		m_againGambleButton.gameObject.SetActive(true);
		m_confirmButton.gameObject.SetActive(true);
		m_moveUnitScreen.gameObject.SetActive(true);
		App.Instance.m_isBlockedEscapeKey = false;
	}

	private IEnumerator OpenPremiunUnitCard(CardData premiumUnit)
	{
		sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, false);

		if (m_pagePremiunUnitConfirm == null) {
			m_pagePremiunUnitConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
		}
		
		m_pagePremiunUnitConfirm.Set(premiumUnit, new EventDelegate.Callback(OnConfirmPremiumUnit), null, true, true, 
		                             false, true, 0, 0, false);

		// Polls every 0.3 s until the confirm screen leaves the panel stack. OnConfirmPremiumUnit
		// removes it through ShowParentScreen.
		while (true) {
			yield return new WaitForSeconds(0.3f);
			if (!sgs_PanelManager.IsExistStackList("UnitCreatedConfirm", "UnitCreatedConfirm")) {
				break;
			}
		}
	}

	private IEnumerator CheckCardOpenAnimation(ItemSoulGambleCard gambleCard)
	{
		while (true) {
			yield return new WaitForSeconds(0.1f);

			if (!gambleCard.IsPlaying()) {
				break;
			}
		}
	}
}
