/*
 * Fills the popup that announces a newly opened content, for the secret shop or boss content
 * types. Set refreshes the lobby buttons and plays a sound. It points both sprites at the lobby
 * atlas, then picks the icon and the localized texts for the given type. Any other type closes the
 * popup at once.
 */
using UnityEngine;

public class PageContentsOpen : UIBasePage {

	private UISprite m_contentsLabelBg;

	public UISprite			m_contentsSpr;
	public UILabel			m_contentsLabel;
	public UILabel			m_contentsInfoLabel;

	public override void OnHide()
	{
		base.OnHide();
	}

	public void Set(CONTENTS_OPEN contents)
	{
		Lobby.Instance.UpdateLobbyButtons();

		SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound", false), false, 0.0f);

		// The background sprite is found by child path on every call, so that child must exist
		// under this page.
		m_contentsLabelBg = transform.FindChild("ContentsOpen/Sprite_Contents").GetComponent<UISprite>();
		m_contentsLabelBg.atlas = Util.LoadAtlas("LobbyTown", "ui/atlas/InAssetBundle/", false); 

		m_contentsSpr.atlas = Util.LoadAtlas("LobbyTown", "ui/atlas/InAssetBundle/", false); 
		// Both sprites have their atlas assigned before this unload call runs.
		AssetManager.Instance.Unload("ui/atlas/InAssetBundle/", "LobbyTown", false, true);

		switch(contents)
		{
		case CONTENTS_OPEN.FIND_SECRET:
			m_contentsSpr.spriteName = "shop_secret";
			m_contentsLabel.text = LocalizationManager.Instance.GetString("SYS_contentsopen_secretshop_01"); 
			m_contentsInfoLabel.text = LocalizationManager.Instance.GetString("SYS_contentsopen_find_secret_info_01"); 
			break;
		case CONTENTS_OPEN.FIND_BOSS:
			m_contentsSpr.spriteName = "boss";
			m_contentsLabel.text = LocalizationManager.Instance.GetString("SYS_contentsopen_boss_01"); 
			m_contentsInfoLabel.text = LocalizationManager.Instance.GetString("CONTENTSOPEN_FIND_BOSS_INFO"); 
			break;
		default:
			// Content types with no case here close the alarm instead of showing empty text.
			sgs_PanelManager.HideScreen("ContentsOpenAlarm", "ContentsOpenAlarm");
			break;
		}
	}

	/// <summary>
	/// Closes the popup; nothing is saved here.
	/// </summary>
	public void OnClickConfirm()
	{
		sgs_PanelManager.HideScreen("ContentsOpenAlarm", "ContentsOpenAlarm");
	}
}
