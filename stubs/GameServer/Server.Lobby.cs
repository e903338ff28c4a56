// Stand-in for the game server: the requests the lobby sends on entry (Lobby.PacketStart).
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		void InitLobby()
		{
			m_stub.CG_RequestOwnGameUnitList = CG_RequestOwnGameUnitList;
			m_stub.CG_RequestOwnEquipmentList = CG_RequestOwnEquipmentList;
			m_stub.CG_RequestOwnGameItemList = CG_RequestOwnGameItemList;
			m_stub.CG_RequestOwnStoryStageList = CG_RequestOwnStoryStageList;
			m_stub.CG_RequestFacebookPostingInfo = CG_RequestFacebookPostingInfo;
			m_stub.CG_RequestGuildOwnUserInfo = CG_RequestGuildOwnUserInfo;
			m_stub.CG_RequestAllGameTeamInfo = CG_RequestAllGameTeamInfo;
			m_stub.CG_RequestAchievementInfo = CG_RequestAchievementInfo;
			m_stub.CG_RequestFriendList = CG_RequestFriendList;
		}

		bool CG_RequestOwnGameUnitList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnGameUnitListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnGameUnitListOK(remote, m_reply, new List<GameUnitInfo>(account.units), account.unitLimit);
		}

		bool CG_RequestOwnEquipmentList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnEquipmentListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnEquipmentListOK(remote, m_reply, new List<EquipmentInfo>(account.equipment), account.equipmentLimit);
		}

		bool CG_RequestOwnGameItemList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnGameItemListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnGameItemListOK(remote, m_reply, new List<GameItemInfo>(account.items));
		}

		bool CG_RequestOwnStoryStageList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnStoryStageListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnStoryStageListOK(remote, m_reply, new List<StoryStageInfo>(account.storyStages));
		}

		bool CG_RequestFacebookPostingInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFacebookPostingInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestFacebookPostingInfoOK(remote, m_reply, new List<EtcMissionData>(PostingMissions(account)));
		}

		/// <summary>The account's own member record; guildUUID is empty while it belongs to no guild.</summary>
		bool CG_RequestGuildOwnUserInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildOwnUserInfoCancel(remote, m_reply, NotLoggedIn);
			GuildMemberInfo member = new GuildMemberInfo();
			member.userUUID = account.uuid;
			member.userName = account.nickname;
			member.userExp = account.exp;
			return m_proxy.CG_RequestGuildOwnUserInfoOK(remote, m_reply, member);
		}

		bool CG_RequestAllGameTeamInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestAllGameTeamInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestAllGameTeamInfoOK(remote, m_reply, new List<GameTeamInfoData>(account.teams));
		}

		bool CG_RequestAchievementInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestAchievementInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestAchievementInfoOK(remote, m_reply, new List<AchievementData>(account.achievements));
		}

		bool CG_RequestFriendList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestFriendListOK(remote, m_reply, account.friends.Select(f => CurrentFriend(account, f)).ToList());
		}
	}
}
