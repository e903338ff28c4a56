// Stand-in for the game server: log-in and account requests.
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>The DB_result_list row of the souls a new user starts with (before the training grounds' 1001-1003).</summary>
		const int StartingTeam = 1000;

		void InitLogin()
		{
			m_stub.CG_Login = CG_Login;
			m_stub.CG_LoginInstantly = CG_LoginInstantly;
			m_stub.CG_RegisterUser = CG_RegisterUser;
			m_stub.CG_RegisterNickname = CG_RegisterNickname;
			m_stub.CG_RequestUserUUIDByNickname = CG_RequestUserUUIDByNickname;
			m_stub.CG_RequestTutorialSequenceUpdate = CG_RequestTutorialSequenceUpdate;
			m_stub.CG_Heartbeat = CG_Heartbeat;
			m_stub.CG_RequestOwnMoneyInfo = CG_RequestOwnMoneyInfo;
			m_stub.CG_RequestNoticeList = CG_RequestNoticeList;
			m_stub.CG_RequestEventList = CG_RequestEventList;
			m_stub.CG_RequestExpansionEventList = CG_RequestExpansionEventList;
		}

		/// <summary>
		/// How long the client's newbie and comeback calendars run (PageEventRewardAll's end date, 14 days on): an account
		/// away (since its last log-in) longer than that comes back as a comeback user for as long again.
		/// </summary>
		const int ComebackDays = 14;

		static bool Returning(Account account)
		{
			return DateTime.UtcNow < account.returned.AddDays(ComebackDays);
		}

		/// <summary>
		/// Checks the app version against the range this server lets in, then logs the connection in to
		/// the account with that uuid; an unknown uuid gets a new account (userType Newbi), one back from being away
		/// starts its comeback days (userType Comeback while they run).
		/// </summary>
		Account LogIn(HostID remote, Guid loginID, int versionNumber, out LoginUserType userType, out PacketError error)
		{
			userType = LoginUserType.Normal;
			error = PacketError.None;
			if (versionNumber < LowerAppVersion || UpperAppVersion < versionNumber)
			{
				error = PacketError.MismatchVersion;
				return null;
			}
			if (loginID == Guid.Empty)
			{
				error = PacketError.NotMatchPassword;
				return null;
			}
			Account account = FindAccount(loginID) ?? CreateAccount(loginID);
			if (account.lastLogin == default(DateTime)) userType = LoginUserType.Newbi;
			else if (account.lastLogin.AddDays(ComebackDays) < DateTime.UtcNow)
			{
				account.returned = DateTime.UtcNow;
				account.comebackMissions.Clear();
			}
			if (userType == LoginUserType.Normal && Returning(account)) userType = LoginUserType.Comeback;
			account.lastLogin = DateTime.UtcNow;
			account.NewDay();
			BindSession(remote, account);
			Log("login " + loginID + " from " + remote);
			return account;
		}

		bool CG_Login(HostID remote, RmiContext rmiContext, Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
		{
			LoginUserType userType;
			PacketError error;
			Account account = LogIn(remote, loginID, versionNumber, out userType, out error);
			if (account == null)
				return m_proxy.CG_LoginCancel(remote, m_reply, error);
			return m_proxy.CG_LoginOK(remote, m_reply, account.LoginInfo(), userType, 0L);
		}

		bool CG_LoginInstantly(HostID remote, RmiContext rmiContext, Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
		{
			LoginUserType userType;
			PacketError error;
			Account account = LogIn(remote, loginID, versionNumber, out userType, out error);
			if (account == null)
				return m_proxy.CG_LoginInstantlyCancel(remote, m_reply, error);
			return m_proxy.CG_LoginInstantlyOK(remote, m_reply, account.LoginInfo(), userType);
		}

		bool CG_RegisterUser(HostID remote, RmiContext rmiContext, string timezoneName, int utcOffset, string country)
		{
			Account account = CreateAccount(Guid.NewGuid());
			lock (m_accounts) m_platformPlayers.TryGetValue(remote, out account.fenretoPlayerID);
			account.fenretoPlayerID = account.fenretoPlayerID ?? "";
			account.timezoneName = timezoneName ?? "";
			account.utcOffset = utcOffset;
			account.country = country ?? "";

			AuthUserInfo user = new AuthUserInfo();
			user.userUUID = account.uuid;
			user.worldID = WorldNumber;
			user.lastLoginTime = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			user.bBanStatus = false;
			return m_proxy.CG_RegisterUserOK(remote, m_reply, user);
		}

		bool CG_RegisterNickname(HostID remote, RmiContext rmiContext, string Nickname)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RegisterNicknameCancel(remote, m_reply, NotLoggedIn);
			string nickname = (Nickname ?? "").Trim();
			Account holder = FindAccountByNickname(nickname);
			if (nickname.Length < 2 || (holder != null && holder != account))
				return m_proxy.CG_RegisterNicknameCancel(remote, m_reply, NicknameTaken);
			if (account.nickname.Length == 0)
				GiveStartingTeam(account);
			account.nickname = nickname;
			return m_proxy.CG_RegisterNicknameOK(remote, m_reply);
		}

		/// <summary>
		/// A new user's first name pays its starting team, which the guided tutorial's first stage places: the souls of DB_result_list's
		/// row StartingTeam. Its hero (a DB_hero soul) is the user's main unit (lock flag 4), which the tutorial's unit lists show first.
		/// </summary>
		static void GiveStartingTeam(Account account)
		{
			foreach (ItemResultInfo reward in Drops(StartingTeam))
				AddReward(account, reward);
			int main = account.units.FindIndex(u => Tables.Row("DB_hero", u.referenceIndex) != null);
			if (main >= 0)
				UpdateUnit(account, main, u => { u.lockFlag |= 4; return u; });
		}

		bool CG_RequestUserUUIDByNickname(HostID remote, RmiContext rmiContext, string Nickname)
		{
			Account account = FindAccountByNickname((Nickname ?? "").Trim());
			if (account == null)
				return m_proxy.CG_RequestUserUUIDByNicknameCancel(remote, m_reply, PacketError.NotMatchPassword);
			return m_proxy.CG_RequestUserUUIDByNicknameOK(remote, m_reply, account.uuid);
		}

		bool CG_RequestTutorialSequenceUpdate(HostID remote, RmiContext rmiContext, short sequenceIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialSequenceUpdateCancel(remote, m_reply, NotLoggedIn);
			account.tutorialSeq = sequenceIndex;
			return m_proxy.CG_RequestTutorialSequenceUpdateOK(remote, m_reply, sequenceIndex);
		}

		/// <summary>
		/// A request that carries the tutorial's step (PacketSpecialtyType.Tutorial) saves it as the account's; the first stage's
		/// result (the client's InStage_Success, 411, and InStage_Fail, 412) saves the step after it won (GameEnd1_1, 6) or the
		/// stage again (InStage, 5). A training ground step reports the step it ends (TrainingSucceeded), saved when further on.
		/// </summary>
		static void SaveTutorialStep(Account account, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			if (specialtyType == PacketSpecialtyType.Tutorial)
				account.tutorialSeq = (short)(specialtyValue == 411 ? 6 : specialtyValue == 412 ? 5 : specialtyValue);
			else if (specialtyType == PacketSpecialtyType.TrainingSucceeded && specialtyValue > account.tutorialSeq)
				account.tutorialSeq = (short)specialtyValue;
		}

		bool CG_Heartbeat(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_HeartbeatCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_HeartbeatOK(remote, m_reply, account.StaminaInfo());
		}

		bool CG_RequestOwnMoneyInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnMoneyInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnMoneyInfoOK(remote, m_reply, account.gold, account.jewel, account.topaz, account.ruby);
		}

		// What LoginScene.GameServerLoginOK asks next: the notices and events this server runs (Server.Account.cs).
		bool CG_RequestNoticeList(HostID remote, RmiContext rmiContext, int country_code, int language_code)
		{
			return m_proxy.CG_RequestNoticeListOK(remote, m_reply, new List<NoticeInfo>(Notices));
		}

		bool CG_RequestEventList(HostID remote, RmiContext rmiContext, int country_code, int language_code)
		{
			return m_proxy.CG_RequestEventListOK(remote, m_reply, new List<EventData>(Events));
		}

		bool CG_RequestExpansionEventList(HostID remote, RmiContext rmiContext, int country_code, int language_code)
		{
			return m_proxy.CG_RequestExpansionEventListOK(remote, m_reply, new List<CommonExpansionEventData>(ExpansionEvents), new List<LevelArrivalEventData>());
		}
	}
}
