/*
 * Shows a recommended guild as a list row with its emblem, names, approval type and member count,
 * and requests a preview of that guild when clicked.
 */
using UnityEngine;

public class ItemGuildInfoRecommend : MonoBehaviour {

	public System.Guid	m_guildUUID;

	public UITexture		m_markBackground;
	public UITexture		m_markPattern;
	public UILabel	m_guildName;
	public UILabel	m_guildMasterName;
	public UILabel	m_approvalType;
	public UILabel	m_curMemberCount;
	public UILabel	m_maxMemberCount;
	public GameObject m_joinRequest;

	public void Set(GuildInfo guildInfo, bool isJoinRequest = false)
	{
		m_guildUUID = guildInfo.guildUUID;

		int backgroundIndex = 0;
		int patternIndex = 0;
		// The emblem index is split into separate background and pattern indices, each loaded as
		// its own Guildmark texture.
		Util.GetResultGuildMarkIndex(guildInfo.emblemIdx, out backgroundIndex, out patternIndex);
		m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(backgroundIndex));
		m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(patternIndex));
		m_guildName.text = guildInfo.guildName;
		m_guildMasterName.text = guildInfo.guildMasterName;
		// Approval types other than Free and Request leave the label text null.
		string approvalText = null;
		if (guildInfo.joiningApprovalType == GuildJoiningApprovalType.Free)
		{
			approvalText = LocalizationManager.Instance.GetString("SYS_guild_apply_02");
		}
		else if (guildInfo.joiningApprovalType == GuildJoiningApprovalType.Request)
		{
			approvalText = LocalizationManager.Instance.GetString("SYS_guild_apply_03");
		}
		m_approvalType.text = approvalText;
		m_curMemberCount.text = guildInfo.memberCount.ToString();
		// The maximum member count is the fixed value 30, not a field of GuildInfo.
		m_maxMemberCount.text = 30.ToString();

		m_joinRequest.SetActive(isJoinRequest);
	}

	public void OnClickPreviewGuild()
	{
		PacketManager.Instance.gameClient.RequestGuildPreview(m_guildUUID);
	}
	
}
