/*
 * Drives one guild form used both to create a guild and to edit an existing guild's settings.
 * ActiveCreateGuildMode and ActiveChangeGuildMode fill the shared state (approval type, an index
 * into the join-level table and the emblem index) and then show the matching buttons. The arrow
 * handlers step that state within its range and refresh the labels. The create and change handlers
 * check the inputs, show a popup and stop at the first failed check, and otherwise pack the state
 * into a GuildSetupInfo request. The name input's character limit follows whether the typed name
 * is English-only.
 */
using UnityEngine;

public class GuildCreateAndChangeView : MonoBehaviour
{
	/// <summary>
	/// Value is 0 or 1 and is cast to GuildJoiningApprovalType when sent. 0 displays
	/// SYS_guild_apply_02 and 1 displays SYS_guild_apply_03.
	/// </summary>
	private int m_joinApprovalTypeValue;

	/// <summary>
	/// This is an index into GUILD_JOIN_LEVELS, not the level itself; index 0 means no level
	/// requirement.
	/// </summary>
	private int m_joinApprovalLevelIndex;

	/// <summary>
	/// Packed emblem value. Util.GetResultGuildMarkIndex splits it into the two numbers that pick
	/// the background and pattern textures.
	/// </summary>
	private int m_guildMarkIndex;

	/// <summary>
	/// Set by OnChangeGuildNameInputText. When true, the name limit is 20 characters instead of 12.
	/// </summary>
	private bool m_isOnlyEnglish;

	public UIInput m_guildName;

	public UIInput m_guildDescription;

	public UIInput m_guildNotice;

	public UITexture m_markBackground;

	public UITexture m_markPattern;

	public UILabel m_joinApprovalType;

	public UILabel m_joinApprovalLevel;

	public UILabel m_price;

	public UIButton m_changeMark;

	public UIButton m_createGuild;

	public UIButton m_changeGuildInfo;

	public UIButton m_exit;

	/// <summary>
	/// Selectable minimum levels. Entry 0 displays the localized no-limit text instead of Lv.0.
	/// </summary>
	private int[] GUILD_JOIN_LEVELS = new int[]
	{
		0,
		20,
		40,
		60,
		80
	};

	public int GuildMarkIndex
	{
		get
		{
			return this.m_guildMarkIndex;
		}
		set
		{
			// The index is stored and both mark textures are reloaded together, so the preview
			// matches the emblemIdx later sent in GuildSetupInfo.
			this.m_guildMarkIndex = value;
			int num;
			int num2;
			Util.GetResultGuildMarkIndex(this.m_guildMarkIndex, out num, out num2);
			this.m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(num), false);
			this.m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(num2), false);
		}
	}

	public void Start()
	{
		// These limits match the checks in the click handlers: name 12 (raised to 20 once the name
		// is English-only), description 20 and notice 100.
		this.m_guildName.characterLimit = 12;
		this.m_guildDescription.characterLimit = 20;
		this.m_guildNotice.characterLimit = 100;
		this.m_guildDescription.GetComponentInChildren<UILabel>().maxLineCount = 3;
		this.m_guildNotice.GetComponentInChildren<UILabel>().maxLineCount = 3;
	}

	public void ActiveCreateGuildMode()
	{
		// Resets the form to defaults: approval type 0, no level limit, emblem 0, and empty inputs
		// that show localized hints.
		this.m_joinApprovalTypeValue = 0;
		this.m_joinApprovalLevelIndex = 0;
		this.m_guildMarkIndex = 0;
		int num;
		int num2;
		Util.GetResultGuildMarkIndex(this.m_guildMarkIndex, out num, out num2);
		this.m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(num), false);
		this.m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(num2), false);
		// The name can be edited only in create mode; change mode turns off the same collider and
		// input.
		this.m_guildName.gameObject.GetComponent<BoxCollider>().enabled = true;
		this.m_guildName.enabled = true;
		this.m_guildName.value = null;
		this.m_guildName.defaultText = LocalizationManager.Instance.GetString("SYS_guild_rule_06");
		this.m_guildDescription.value = null;
		this.m_guildDescription.defaultText = LocalizationManager.Instance.GetString("SYS_guild_rule_07");
		this.m_guildNotice.value = null;
		this.m_guildNotice.defaultText = LocalizationManager.Instance.GetString("SYS_guild_rule_08");
		string text = null;
		if (this.m_joinApprovalTypeValue == 0)
		{
			text = LocalizationManager.Instance.GetString("SYS_guild_apply_02");
		}
		else if (this.m_joinApprovalTypeValue == 1)
		{
			text = LocalizationManager.Instance.GetString("SYS_guild_apply_03");
		}
		this.m_joinApprovalType.text = text;
		if (this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex] == 0)
		{
			this.m_joinApprovalLevel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_12");
		}
		else
		{
			this.m_joinApprovalLevel.text = "Lv." + this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
		}
		// Creation cost shown to the user; OnClickCreateGuild checks the user's gold against the
		// same 300000.
		this.m_price.text = Util.GetNumberCommaString(300000L);
		this.m_createGuild.gameObject.SetActive(true);
		this.m_changeGuildInfo.gameObject.SetActive(false);
		this.m_exit.gameObject.SetActive(false);
	}

	public void ActiveChangeGuildMode(GuildInfo guildInfo)
	{
		this.m_joinApprovalTypeValue = (int)guildInfo.joiningApprovalType;
		// Finds the table index whose level equals the guild's condition. If none matches, the
		// index keeps whatever value it held before.
		for (int i = this.GUILD_JOIN_LEVELS.Length, j = 0; j < i; j++)
		{
			if (this.GUILD_JOIN_LEVELS[j] == guildInfo.joiningLevelCondition)
			{
				this.m_joinApprovalLevelIndex = j;
				break;
			}
		}
		this.m_guildMarkIndex = guildInfo.emblemIdx;
		int num;
		int num2;
		Util.GetResultGuildMarkIndex(this.m_guildMarkIndex, out num, out num2);
		this.m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(num), false);
		this.m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(num2), false);
		this.m_guildName.gameObject.GetComponent<BoxCollider>().enabled = false;
		this.m_guildName.enabled = false;
		this.m_guildName.value = guildInfo.guildName;
		// defaultText is set to the same text, so a field the user clears shows the current value
		// as its hint.
		this.m_guildName.defaultText = guildInfo.guildName;
		this.m_guildDescription.value = guildInfo.description;
		this.m_guildDescription.defaultText = guildInfo.description;
		this.m_guildNotice.value = guildInfo.noticeMessage;
		this.m_guildNotice.defaultText = guildInfo.noticeMessage;
		string text = null;
		if (this.m_joinApprovalTypeValue == 0)
		{
			text = LocalizationManager.Instance.GetString("SYS_guild_apply_02");
		}
		else if (this.m_joinApprovalTypeValue == 1)
		{
			text = LocalizationManager.Instance.GetString("SYS_guild_apply_03");
		}
		this.m_joinApprovalType.text = text;
		if (this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex] == 0)
		{
			this.m_joinApprovalLevel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_12");
		}
		else
		{
			this.m_joinApprovalLevel.text = "Lv." + this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
		}
		this.m_createGuild.gameObject.SetActive(false);
		this.m_changeGuildInfo.gameObject.SetActive(true);
		this.m_exit.gameObject.SetActive(true);
	}

	public void OnClickExit()
	{
		PageGuild.Instance.ExitChangeGuildInfo();
	}

	public void OnClickChangeMark()
	{
		sgs_PanelManager.ShowScreen("GuildMark", "GuildMark", true, false, false, false, false);
		PageGuildMark panelComponent = Util.GetPanelComponent<PageGuildMark>("GuildMark");
		if (panelComponent != null)
		{
			int mark;
			int background;
			// Passes the current emblem's two split numbers to the mark page so it opens on the
			// present selection.
			Util.GetResultGuildMarkIndex(this.m_guildMarkIndex, out mark, out background);
			panelComponent.SetCurMarkIndex(mark, background);
		}
	}

	public void OnClickJoinApprovalDecrease()
	{
		// The approval type stays within 0 and 1; presses past either end do nothing.
		if (this.m_joinApprovalTypeValue > 0)
		{
			this.m_joinApprovalTypeValue--;
			string text = null;
			if (this.m_joinApprovalTypeValue == 0)
			{
				text = LocalizationManager.Instance.GetString("SYS_guild_apply_02");
			}
			else if (this.m_joinApprovalTypeValue == 1)
			{
				text = LocalizationManager.Instance.GetString("SYS_guild_apply_03");
			}
			this.m_joinApprovalType.text = text;
		}
	}

	public void OnClickJoinApprovalIncrease()
	{
		if (this.m_joinApprovalTypeValue < 1)
		{
			this.m_joinApprovalTypeValue++;
			string text = null;
			if (this.m_joinApprovalTypeValue == 0)
			{
				text = LocalizationManager.Instance.GetString("SYS_guild_apply_02");
			}
			else if (this.m_joinApprovalTypeValue == 1)
			{
				text = LocalizationManager.Instance.GetString("SYS_guild_apply_03");
			}
			this.m_joinApprovalType.text = text;
		}
	}

	public void OnClickJoinApprovalLevelDecrease()
	{
		if (this.m_joinApprovalLevelIndex > 0)
		{
			this.m_joinApprovalLevelIndex--;
			if (this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex] == 0)
			{
				this.m_joinApprovalLevel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_12");
			}
			else
			{
				this.m_joinApprovalLevel.text = "Lv." + this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
			}
		}
	}

	public void OnClickJoinApprovalLevelIncrease()
	{
		// The index only goes up here, so the new level is at least 20 and never needs the
		// no-limit text.
		if (this.m_joinApprovalLevelIndex < this.GUILD_JOIN_LEVELS.Length - 1)
		{
			this.m_joinApprovalLevelIndex++;
			this.m_joinApprovalLevel.text = "Lv." + this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
		}
	}

	public void OnClickCreateGuild()
	{
		// The checks run in this order, and the first failure shows its popup and returns. The
		// order is: own grade is Master, name shorter than 3, name over 12 or 20, description over
		// 20, notice over 100, special characters in the name, banned words, and finally gold.
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_applyerror_01", true);
			return;
		}
		if (this.m_guildName.value != null && this.m_guildName.value.Length < 3)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_01", true);
			return;
		}
		// For example, an English-only name may have 20 characters, so a 15-character name passes;
		// if the name contains any other character the cap is 12 and it fails.
		int num = (!this.m_isOnlyEnglish) ? 12 : 20;
		if (this.m_guildName.value != null && this.m_guildName.value.Length > num)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_02", true);
			return;
		}
		if (this.m_guildDescription.value != null && this.m_guildDescription.value.Length > 20)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_04", true);
			return;
		}
		if (this.m_guildNotice.value != null && this.m_guildNotice.value.Length > 100)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_03", true);
			return;
		}
		if (Util.IsContainsSpeicalCharacter(this.m_guildName.value))
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_09", true);
			return;
		}
		string text;
		// All three fields use the GuildName ban-word check. The matched word comes back in text
		// and is inserted into the SYS_guild_chat_03 message.
		if (Util.IsContainsBanWord(BANWORD_CHECK_TYPE.GuildName, this.m_guildName.value, out text) || Util.IsContainsBanWord(BANWORD_CHECK_TYPE.GuildName, this.m_guildDescription.value, out text) || Util.IsContainsBanWord(BANWORD_CHECK_TYPE.GuildName, this.m_guildNotice.value, out text))
		{
			PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_guild_chat_03"), text), false);
			return;
		}
		if (App.Instance.m_userData.Gold < 300000L)
		{
			// When gold is short, the dialog offers the shop through BuyGold on confirm, and no
			// request is sent.
			Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(this.BuyGold), null, true, true, null, null, true);
			return;
		}
		GuildSetupInfo guildSetupInfo;
		guildSetupInfo = new GuildSetupInfo();
		guildSetupInfo.guildName = this.m_guildName.value;
		guildSetupInfo.description = this.m_guildDescription.value;
		guildSetupInfo.noticeMessage = this.m_guildNotice.value;
		guildSetupInfo.emblemIdx = this.m_guildMarkIndex;
		// The table value is sent, not the index; for example, index 2 sends 40.
		guildSetupInfo.joiningLevelCondition = this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
		guildSetupInfo.joiningApprovalType = (GuildJoiningApprovalType)this.m_joinApprovalTypeValue;
		PacketManager.Instance.gameClient.RequestGuildCreate(guildSetupInfo);
	}

	public void OnClickChangeGuildInfo()
	{
		// Edit mode skips the name checks and the gold check, since the name cannot change here,
		// but the name is still sent as displayed.
		if (this.m_guildDescription.value != null && this.m_guildDescription.value.Length > 20)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_04", true);
			return;
		}
		if (this.m_guildNotice.value != null && this.m_guildNotice.value.Length > 100)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_03", true);
			return;
		}
		string text;
		if (Util.IsContainsBanWord(BANWORD_CHECK_TYPE.GuildName, this.m_guildNotice.value, out text) || Util.IsContainsBanWord(BANWORD_CHECK_TYPE.GuildName, this.m_guildDescription.value, out text))
		{
			PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_guild_chat_03"), text), false);
			return;
		}
		GuildSetupInfo guildSetupInfo;
		guildSetupInfo = new GuildSetupInfo();
		guildSetupInfo.guildName = this.m_guildName.value;
		guildSetupInfo.description = this.m_guildDescription.value;
		guildSetupInfo.noticeMessage = this.m_guildNotice.value;
		guildSetupInfo.emblemIdx = this.m_guildMarkIndex;
		guildSetupInfo.joiningLevelCondition = this.GUILD_JOIN_LEVELS[this.m_joinApprovalLevelIndex];
		guildSetupInfo.joiningApprovalType = (GuildJoiningApprovalType)this.m_joinApprovalTypeValue;
		PacketManager.Instance.gameClient.RequestGuildChangeSetupInfo(guildSetupInfo);
	}

	public void BuyGold()
	{
		Util.OpenShopPage(SHOP_MENU.GOLD);
	}

	public void OnChangeGuildNameInputText()
	{
		// Runs when the name text changes. An English-only name gets a limit of 20 and any other
		// name gets 12, matching the cap used by OnClickCreateGuild.
		this.m_isOnlyEnglish = Util.IsUseOnlyEnglish(this.m_guildName.value);
		this.m_guildName.characterLimit = ((!this.m_isOnlyEnglish) ? 12 : 20);
	}
}
