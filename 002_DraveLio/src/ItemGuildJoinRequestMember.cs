/*
 * Shows one guild join request as a row and approves or refuses it for the stored user UUID, both
 * through RequestGuildMemberManage.
 */
using UnityEngine;

public class ItemGuildJoinRequestMember : MonoBehaviour
{
	private System.Guid	m_uuid;

	public UITexture	m_heroIcon;
	public UILabel		m_level;
	public UILabel		m_nickname;

	public System.Guid UserUUID
	{
		get
		{
			return m_uuid;
		}
	}

	public void Set(GuildMemberInfo memberInfo)
	{
		m_uuid = memberInfo.userUUID;

		// The hero icon index is the soul reference index plus 1, and the level is derived from
		// the experience total.
		m_heroIcon.mainTexture = Util.LoadHeroIcon(memberInfo.userSoulRefIndex + 1);
		m_level.text = "Lv." + UserData.CalculateLevel(memberInfo.userExp).ToString();
		m_nickname.text = memberInfo.userName;
	}

	public void OnClickJoinAccept()
	{
		PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.JoinRequestApprove, m_uuid);
	}

	public void OnClickJoinDeny()
	{
		PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.JoinRequestRefuse, m_uuid);
	}
}
