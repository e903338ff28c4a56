/*
 * Presents a newly drawn piece of equipment behind a reveal animation that depends on its rating.
 * The player can then confirm, draw again or jump to the equipment page through callbacks passed
 * to Set. Set fills the name, star, frame, icon and option texts, starts the clip and raises
 * m_isPlayingAni. A coroutine checks each frame and clears the flag once the clip stops, also
 * hiding the skip control and unblocking the escape key that Start blocked. While the flag is up,
 * the three buttons do nothing and both hide handlers skip their cleanup.
 */
using System.Collections;
using UnityEngine;

public class PageEquipmentConfirm : UIBasePage
{
	private EventDelegate m_onConfirm;
	private EventDelegate m_onAgainDraw;
	
	private string m_gambleClipName;
	private bool m_isPlayingAni = false;

	public Animation m_gambleEffect;

	public UITexture m_icon;
	public UISprite m_star;
	public UISprite m_ratingFrame;
	public UILabel m_name;
	public UILabel m_defaultOptionDesc;
	public UILabel m_randomOptionDesc;
	public UILabel m_setOptionDesc;
	public GameObject m_skipObject;

	public ParticleSystem m_whiteFlash;

	public void Start()
	{
		App.Instance.m_isBlockedEscapeKey = true;
	}

	public override void OnShow()
	{
		base.OnShow();

		if(PageMapStory.Instance != null) {
			PageMapStory.Instance.DeactiveUnitAni();
		}
	}

	public override void AfterShow()
	{
		base.AfterShow();
	}
	
	public override void OnHide()
	{
		base.OnHide();

		if(m_isPlayingAni) return;

		// Screens are reactivated only when everything is deactivated and no unit screen exists,
		// passing along whether the lobby main screen is the active one.
		if(sgs_PanelManager.Instance.IsAllDeactive == true && PageUnitScreen.Instance == null) {
			sgs_PanelManager.ActiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
		}
		
		// Callbacks are dropped on hide because Set only overwrites them when it gets non-null
		// ones. Without this, an old callback could carry over into the next use.
		m_onConfirm = null;
		m_onAgainDraw = null;

		// Back on the lobby main screen, queued screens get a chance to open automatically.
		if(sgs_PanelManager.Instance.IsActivedLobbyMainScreen() == true) {
			AutoShowScreen.Instance.CheckAutoOpenScreens();
		}
	}

	public override void AfterHide()
	{
		base.AfterHide();

		if(m_isPlayingAni) return;

		if(PageMapStory.Instance != null) {
			PageMapStory.Instance.ActiveUnitAni();
		}
	}

	public void Set(EquipmentData equipData, EventDelegate.Callback confirmCallBack, EventDelegate.Callback againDrawCallBack = null)
	{
		if(confirmCallBack != null) {
			m_onConfirm = new EventDelegate(confirmCallBack);
		}

		if(againDrawCallBack != null) {
			m_onAgainDraw = new EventDelegate(againDrawCallBack);
		}

		int refIdx = equipData.ReferenceIndex;
		m_name.text = Util.GetEquipmentName(refIdx);
		
		int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, refIdx);
		m_star.spriteName = Util.GetIconStarSpriteName(rating, 0);
		m_ratingFrame.gameObject.SetActive(true);
		m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
		
		m_icon.mainTexture = Util.LoadEquipmentIcon(refIdx);
		
		int defaultOptionID = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.option1, refIdx);
		m_defaultOptionDesc.text = string.Format(Util.GetPassiveSkillExplainFormat(defaultOptionID, false), Util.GetFloatString(equipData.DefaultOptionValue));

		Util.SetEquipRandomOptionExplain(m_randomOptionDesc, equipData);

		Util.SetEquipSetExplain(m_setOptionDesc, DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.set_id, refIdx));

		SoundManager.PlaySFX(Util.LoadAudioClip("ui_gemble", "Sounds/UISound"));

		// 리롤 애니 출력
		m_skipObject.SetActive(true);

		// Ratings 1 to 4 each have their own clip, and ratings 5 and 6 share the premium one. Any
		// other rating keeps the clip name from the previous call.
		switch(rating) {
		case 1:
			m_gambleClipName = "Gamble_Equip_Effect_Normal";
			break;
		case 2:
			m_gambleClipName = "Gamble_Equip_Effect_Rare";
			break;
		case 3:
			m_gambleClipName = "Gamble_Equip_Effect_Unique";
			break;
		case 4:
			m_gambleClipName = "Gamble_Equip_Effect_Legend";
			break;
		case 5:
		case 6:
			m_gambleClipName = "Gamble_Equip_Effect_Premium";
			break;
		}

		m_gambleEffect.gameObject.SetActive(true);
		// Rewinding first makes a repeated draw replay the clip from the beginning rather than
		// continue where it stopped.
		m_gambleEffect.Rewind(m_gambleClipName);
		m_gambleEffect.Play(m_gambleClipName);
		m_isPlayingAni = true;

		StartCoroutine(CheckGambleEffectAni());
	}
	
	public void OnConfirm()
	{
		if(m_isPlayingAni) return;

		if(m_onConfirm != null) {
			m_onConfirm.Execute();
		} else {
			sgs_PanelManager.ShowParentScreen();
		}
	}
	
	public void OnAgainDraw()
	{
		if(m_isPlayingAni) return;

		if(m_onAgainDraw != null) {
			m_onAgainDraw.Execute();
		}
	}

	public void OnClickMoveEquipment()
	{
		if(m_isPlayingAni) return;

		if(PageMapStory.Instance != null) {
			PageMapStory.Instance.OnHide();
		}

		Util.OpenEquipmentPage();
	}

	public void OnClickSkipGambleEffect()
	{
		if(m_isPlayingAni) {
			// Skipping stops and hides the clip and covers the cut with a white flash. The
			// coroutine then finds the clip not playing and finishes the reveal as if it had ended
			// normally.
			m_gambleEffect.Stop();
			m_gambleEffect.gameObject.SetActive(false);

			m_whiteFlash.gameObject.SetActive(true);
			m_whiteFlash.Play();
		}
	}

	private IEnumerator CheckGambleEffectAni() {
		while(true) {
			// Each check waits a frame first, so the flag clears at the earliest one frame after
			// the clip stops.
			yield return null;

			if(m_gambleEffect.IsPlaying(m_gambleClipName)) continue;

			m_isPlayingAni = false;
			m_skipObject.SetActive(false);
			
			App.Instance.m_isBlockedEscapeKey = false;

			yield break;
		}
	}
}
