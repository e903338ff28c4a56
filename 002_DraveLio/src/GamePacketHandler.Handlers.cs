/*
 * Turns each game-server reply or push into changes to the client's shared state and a call to the
 * page that shows it. Most state lives on App.Instance (user data, units, equipment, towers,
 * teams, quests, guild), with a few stores in GameEvent, PrivateDBManager and the friend system.
 * Pages are reached through their static Instance, FindObjectOfType or a panel lookup, and every
 * call is guarded by a null check, so a reply that arrives after its page has closed still updates
 * the data. Many handlers choose one of two paths: the open page applies the result itself, or the
 * data is changed here. The handlers share the helpers in the region below, such as OwnUnit,
 * SetStamina, SetServerTeam and ApplyUnitExp.
 */
#define ENABLE_DEBUG_LOG

using System.Collections.Generic;
using PrireNia;
using Nettention.Proud;
using UnityEngine;

/// <summary>
/// The handlers Initialize assigns to the stub. A Cancel shows its error through ClientErrorMessage
/// (and tells the waiting page where there is one); an OK or notice keeps the reply's data where the game
/// holds it (App, the user's data, the systems) and calls the page that shows it. The few that only log
/// answer requests the game never sends or carry nothing it keeps.
/// Every handler returns true, so the reply counts as handled.
/// </summary>
public partial class GamePacketHandler
{
	/// <summary>
	/// The stub's before-invocation hook: it logs the name of each received call before that call's
	/// handler runs, so the log lists every reply and push in arrival order, including those whose
	/// handlers change nothing.
	/// </summary>
	void BeforeRmiInvocation(BeforeRmiSummary summary)
	{
		Debug.Log("BeforeRmiInvocation : " + summary.rmiName);
	}

	// Any reply (OK or Cancel) ends PacketManager's wait for the request it answers; pushes match no request.
	void AfterRmiInvocation(AfterRmiSummary summary)
	{
		PacketManager.Instance.RemoveSendPacketData(summary.rmiName);
	}

	/// <summary>
	/// Like every one-line Cancel here, it passes its own method name as a string together with the
	/// error. Renaming a handler does not change that string, so it has to be edited by hand to
	/// keep the two in step.
	/// </summary>
	bool CG_RequestLastSentPacketRetryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLastSentPacketRetryCancel", error); return true; }
	/// <summary>
	/// A full log-in. The user record is filled before LoginScene is told, so anything the scene
	/// does from GameServerLoginOK already sees the new nickname, currencies and tutorial state.
	/// </summary>
	bool CG_LoginOK(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType, long openContentValue)
	{
		SetLoginInfo(loginInfo, userType);
		// Only this log-in reply carries the open-contents value; CG_LoginInstantlyOK leaves
		// whatever value an earlier log-in stored.
		App.Instance.m_openContentsValue = openContentValue;
		if (LoginScene.Instance != null) LoginScene.Instance.GameServerLoginOK();
		return true;
	}
	// The user's record as the server keeps it, sent at every log-in (CG_LoginOK, CG_LoginInstantlyOK).
	void SetLoginInfo(GameLoginInfo info, LoginUserType userType)
	{
		UserData user = App.Instance.m_userData;
		user.m_uuid = info.loginID;
		user.m_nickName = info.nickName;
		user.m_userType = userType;
		// Set on every log-in, so it is true only while the server reports the Newbi user type;
		// any other type clears it again.
		user.m_isFirstConnect = userType == LoginUserType.Newbi;
		user.Exp = info.exp;
		// The raw arena exp is not kept; only the honor level that Util derives from it is stored.
		user.ArenaHonorLevel = Util.GetArenaHonorLevel(info.arenaExp);
		user.m_vipData.VipExp = info.vipExp;
		user.Gold = info.ownedMoney;
		// This is the only UpdateJewel call in these handlers that passes a second argument. Every
		// other jewel update passes just the new total.
		user.UpdateJewel(info.ownedJewel, true);
		user.Topaz = info.ownedTopaz;
		user.Ruby = info.ownedRuby;
		// The server's multi-piece count is the client's ArcaneStone; CG_SellUnitOK reads the same
		// balance back as ownMultipiece.
		user.ArcaneStone = info.ownedMultiPiece;
		user.m_firstCash = info.hasPurchasedGem;
		user.m_vipData.ClearTicket = info.clearTicket;
		user.m_vipData.MonthVipDay = info.premiumServiceRemainDays;
		user.m_vipData.DailyContentsUseInfo = info.contentsUseInfo;
		// The whole StaminaInfo object is replaced rather than merged, as in every other stamina
		// update in this document.
		user.StaminaInfo = info.staminaInfo;
		user.m_tutorialState = info.battleTutorialStatus;
		// The short is cast straight to the enum. C# keeps the number even when TUTORIAL_SEQ_PLAY
		// names no member for it.
		user.m_tutorialSeqPlay = (TUTORIAL_SEQ_PLAY)info.tutorialSeq;
		// The same field is later overwritten by CG_RequestTutorialSoulListSequcenceOK, which
		// casts its sbyte to byte.
		user.m_tutorialConditionPlay = info.soulListTutorialSeq;
		user.FriendshipPoint = info.ownFriendPoint;
	}
	/// <summary>
	/// The error is shown before LoginScene hears of the refusal, so the scene's cancel path runs
	/// with the message already up.
	/// </summary>
	bool CG_LoginCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_LoginCancel", error);
		if (LoginScene.Instance != null) LoginScene.Instance.GameServerLoginCancel();
		return true;
	}
	bool CG_RegisterUserOK(HostID remote, RmiContext rmiContext, AuthUserInfo user)
	{
		// The new user is kept on this device under the selected server, then logged in.
		App.Instance.m_userData.m_worldID = user.worldID;
		// The account is stored on the device under the server chosen in the game settings, keyed
		// by the new uuid's default string form.
		PrivateDBManager.Instance.m_account.CreateUser(PrivateDBManager.Instance.m_gameSetting.m_selected_server, user.userUUID.ToString());
		// Both records are saved before the log-in request goes out, so the new account is on the
		// device even if the log-in that follows fails.
		PrivateDBManager.Instance.m_account.Save();
		PrivateDBManager.Instance.m_gameSetting.Save();
		// The new uuid is logged in straight away, without a return to the login screen.
		PacketManager.Instance.gameClient.RequestLogin(user.userUUID);
		return true;
	}
	bool CG_RegisterUserCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RegisterUserCancel", error); return true; }
	/// <summary>
	/// The heartbeat reply carries only stamina. Unlike SetStamina, this handler does not ask the
	/// lobby to redraw its top bar.
	/// </summary>
	bool CG_HeartbeatOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo)
	{
		App.Instance.m_userData.StaminaInfo = staminaInfo;
		return true;
	}
	bool CG_HeartbeatCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_HeartbeatCancel", error); return true; }
	bool GC_ForceLogout(HostID remote, RmiContext rmiContext, PacketError error)
	{
		// The server has closed this session: no request goes out any more, and the message leads back to log-in.
		PacketManager.Instance.DisConnect(true);
		// ReStart is passed as a method group and is not called here; the restart waits until
		// ClientErrorMessage invokes it.
		ClientErrorMessage.ServerErrorMessage("GC_ForceLogout", error, App.Instance.ReStart);
		return true;
	}
	/// <summary>
	/// Fills the same user record as CG_LoginOK but neither tells LoginScene nor touches
	/// m_openContentsValue.
	/// </summary>
	bool CG_LoginInstantlyOK(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType)
	{
		SetLoginInfo(loginInfo, userType);
		return true;
	}
	bool CG_LoginInstantlyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_LoginInstantlyCancel", error); return true; }
	bool CG_RequestUserUUIDByNicknameOK(HostID remote, RmiContext rmiContext, System.Guid uuid)
	{
		// The found uuid goes straight to the login scene; nothing is stored here.
		if (LoginScene.Instance != null) LoginScene.Instance.AckUUIDNickLoginOK(uuid);
		return true;
	}
	bool CG_RequestUserUUIDByNicknameCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestUserUUIDByNicknameCancel", error);
		// After the error shows, the scene is told to leave its waiting state for the nickname
		// log-in.
		if (LoginScene.Instance != null) LoginScene.Instance.AckUUIDNickLoginCancel();
		return true;
	}
	bool CG_RequestEventListOK(HostID remote, RmiContext rmiContext, List<EventData> eventDataList)
	{
		// Events are stored before the lobby rechecks its buttons, because both checks read the
		// list just set.
		GameEvent.Instance.SetEvents(eventDataList);
		if (Lobby.Instance != null)
		{
			Lobby.Instance.CheckEventButtonState();
			// Both the event button and the hot-time button are rechecked, since one list feeds
			// both.
			Lobby.Instance.CheckHotTimeEventButtonState();
		}
		return true;
	}
	bool CG_RequestEventListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEventListCancel", error); return true; }
	bool CG_RequestExpansionEventListOK(HostID remote, RmiContext rmiContext, List<CommonExpansionEventData> promotionDataList, List<LevelArrivalEventData> levelArrivalList)
	{
		// The two lists are stored separately in GameEvent; only the general event button is
		// rechecked, not the hot-time one.
		GameEvent.Instance.SetExpasionEvent(promotionDataList);
		GameEvent.Instance.SetLevelArrivalEvents(levelArrivalList);
		if (Lobby.Instance != null) Lobby.Instance.CheckEventButtonState();
		return true;
	}
	bool CG_RequestExpansionEventListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestExpansionEventListCancel", error); return true; }
	bool CG_RequestExpansionEventRewardOK(HostID remote, RmiContext rmiContext, ExpansionEventType eventType, short rewardIndex, List<ItemResultInfo> rewardList)
	{
		// The in-progress flag is cleared first here and in the Cancel handler too, so either
		// answer frees the reward button for a new request.
		GameEvent.Instance.IsProgressExpansionEventReward = false;
		GameEvent.Instance.UpdateExpasionEventReward(eventType, rewardIndex);
		// Each reward goes through App.ProcessItemResultInfo on its own; an empty list changes
		// nothing but still refreshes the pages.
		for (int i = 0; i < rewardList.Count; ++i)
			App.Instance.ProcessItemResultInfo(rewardList[i]);
		if (PageEventRewardAll.Instance != null) PageEventRewardAll.Instance.OnShow();
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestExpansionEventRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestExpansionEventRewardCancel", error);
		GameEvent.Instance.IsProgressExpansionEventReward = false;
		return true;
	}
	bool CG_RequestNoticeListOK(HostID remote, RmiContext rmiContext, List<NoticeInfo> NoticeInfoList)
	{
		// The notice list is handed to GameEvent as it came; no page is redrawn here.
		GameEvent.Instance.SetUpdateNotices(NoticeInfoList);
		return true;
	}
	bool CG_RequestNoticeListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNoticeListCancel", error); return true; }
	bool CG_RequestTutorialSequenceOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus, short tutorialSeq)
	{
		// Both the battle tutorial status and the play sequence are replaced.
		// CG_RequestTutorialSequenceUpdateOK changes only the sequence.
		App.Instance.m_userData.m_tutorialState = battleTutorialStatus;
		App.Instance.m_userData.m_tutorialSeqPlay = (TUTORIAL_SEQ_PLAY)tutorialSeq;
		return true;
	}
	bool CG_RequestTutorialSequenceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSequenceCancel", error); return true; }
	bool CG_RequestTutorialSequenceUpdateOK(HostID remote, RmiContext rmiContext, short sequenceIndex)
	{
		App.Instance.m_userData.m_tutorialSeqPlay = (TUTORIAL_SEQ_PLAY)sequenceIndex;
		return true;
	}
	bool CG_RequestTutorialSequenceUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSequenceUpdateCancel", error); return true; }
	bool CG_RequestBattleTutorialSkipOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus)
	{
		App.Instance.m_userData.m_tutorialState = battleTutorialStatus;
		// The status is stored before the skip dialogue hands out its reward, so the dialogue sees
		// the tutorial as skipped.
		if (PageTutorialSkipDialogue.Instance != null) PageTutorialSkipDialogue.Instance.InGameTutorialSkipReward();
		return true;
	}
	bool CG_RequestBattleTutorialSkipCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialSkipCancel", error); return true; }
	bool CG_RequestBattleTutorialCompleteOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus, int rewardJewelCount)
	{
		App.Instance.m_userData.m_tutorialState = battleTutorialStatus;
		// Unlike most jewel updates this one adds to the held count instead of taking a server
		// total: with 120 jewels and a reward of 30, the new count is 150.
		App.Instance.m_userData.UpdateJewel(App.Instance.m_userData.Jewel + rewardJewelCount);
		if (PageTutorialReward.Instance != null) PageTutorialReward.Instance.InGameTutorialCompleteReward();
		return true;
	}
	bool CG_RequestBattleTutorialCompleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialCompleteCancel", error); return true; }
	bool CG_RequestBattleTutorialRewindOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus)
	{
		App.Instance.m_userData.m_tutorialState = battleTutorialStatus;
		return true;
	}
	bool CG_RequestBattleTutorialRewindCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialRewindCancel", error); return true; }
	bool CG_RequestTutorialBattleStageCompleteOK(HostID remote, RmiContext rmiContext, List<ItemResultInfo> itemResultInfoList)
	{
		for (int i = 0; i < itemResultInfoList.Count; ++i)
			App.Instance.ProcessItemResultInfo(itemResultInfoList[i]);
		if (GameTrainingGround.InstanceChild != null) GameTrainingGround.InstanceChild.AckClearOKTrainingGround(itemResultInfoList);
		return true;
	}
	bool CG_RequestTutorialBattleStageCompleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialBattleStageCompleteCancel", error); return true; }
	bool CG_RequestTutorialBattleStageCompleteStatusOK(HostID remote, RmiContext rmiContext, List<bool> statusList)
	{
		// The status list is only shown; nothing about it is stored.
		if (PageHero.Instance != null) PageHero.Instance.ShowBattleStageClear(statusList);
		return true;
	}
	bool CG_RequestTutorialBattleStageCompleteStatusCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialBattleStageCompleteStatusCancel", error); return true; }
	/// <summary>
	/// The server's four balances replace the local ones. Arcane stones and friendship points are
	/// not part of this reply.
	/// </summary>
	bool CG_RequestOwnMoneyInfoOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel, int ownTopaz, int ownRuby)
	{
		UserData user = App.Instance.m_userData;
		user.Gold = ownGold;
		user.UpdateJewel(ownJewel);
		user.Topaz = ownTopaz;
		user.Ruby = ownRuby;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestOwnMoneyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnMoneyInfoCancel", error); return true; }
	bool CG_RegisterNicknameOK(HostID remote, RmiContext rmiContext)
	{
		// The page keeps the nickname it sent as the selected one. The shown nickname screen's page answers (the static
		// Instance is cleared when the opening cut-scene's page, hidden before, is destroyed).
		App.Instance.m_userData.m_nickName = PrivateDBManager.Instance.m_gameSetting.m_selected_nick;
		PageTutorialNickname page = Util.GetPanelComponent<PageTutorialNickname>("Opening04_NickName");
		if (page != null) page.NickNameComplete();
		return true;
	}
	bool CG_RegisterNicknameCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RegisterNicknameCancel", error);
		// The same panel lookup as the OK path, so the nickname page hears of the refusal. Without
		// that panel only the error shows.
		PageTutorialNickname page = Util.GetPanelComponent<PageTutorialNickname>("Opening04_NickName");
		if (page != null) page.NickNameCancel();
		return true;
	}
	bool GC_NotifyUserExpUpdate(HostID remote, RmiContext rmiContext, int currentExp)
	{
		// The server's exp total replaces the local one, and only the exp part of the lobby's top
		// bar is redrawn.
		App.Instance.m_userData.Exp = currentExp;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfoUserExp();
		return true;
	}
	bool GC_NotifyUserVIPExpUpdate(HostID remote, RmiContext rmiContext, int vipExp, bool levelUp, StaminaInfo staminaInfo)
	{
		App.Instance.m_userData.m_vipData.VipExp = vipExp;
		// Stamina is replaced only when the push carries it; a null leaves the held record
		// untouched.
		if (staminaInfo != null) App.Instance.m_userData.StaminaInfo = staminaInfo;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool GC_NotifyUserLevelUp(HostID remote, RmiContext rmiContext, UserLevelUpInfo levelUpInfo, StaminaInfo staminaInfo)
	{
		// The lobby's auto screens show PageUserLevelUp from these, comparing with the stamina before.
		UserData user = App.Instance.m_userData;
		// The old record must be saved before the next line replaces it. In the other order both
		// fields would hold the new stamina, and the level-up screen would show no change.
		user.m_staminaBefore = user.StaminaInfo;
		user.StaminaInfo = staminaInfo;
		user.Exp = levelUpInfo.resultExp;
		App.Instance.m_tempLevelUpInfo = levelUpInfo;
		App.Instance.m_isUserLevelUp = true;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfoUserExp();
		return true;
	}
	bool CG_BuyPremiumServiceOK(HostID remote, RmiContext rmiContext, short remainDays, int ownJewel)
	{
		// The premium days and jewels are both server totals.
		App.Instance.m_userData.m_vipData.MonthVipDay = remainDays;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyMonthDay();
		return true;
	}
	bool CG_BuyPremiumServiceCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_BuyPremiumServiceCancel", error);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.CloseBuyPage();
		return true;
	}
	bool CG_RequestPremiumServiceRewardOK(HostID remote, RmiContext rmiContext, int ownJewel)
	{
		// Today's monthly jewels are taken: MonthVipJewel 100 hides the reward button.
		int getJewel = ownJewel - App.Instance.m_userData.Jewel;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		App.Instance.m_userData.m_vipData.MonthVipJewel = 100;
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessMonthJewel(getJewel);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestPremiumServiceRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPremiumServiceRewardCancel", error); return true; }
	bool CG_BuyJewelOK(HostID remote, RmiContext rmiContext, int ownJewel, byte hasPurchasedGem)
	{
		// Only the jewel total is applied before the shop page is told.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyGem();
		return true;
	}
	bool CG_BuyJewelCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_BuyJewelCancel", error);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.CloseBuyPage();
		return true;
	}
	bool CG_BuyShopItemOK(HostID remote, RmiContext rmiContext, int buyId, ItemResultInfo resultInfo, short bonusMultiplyValue, int ownJewel, int ownFriendPoint)
	{
		// a decoration bought here is added (or lengthened) by PageShopMoney.SuccessBuyItem itself
		if (resultInfo.type != ItemType.Decorate) App.Instance.ProcessItemResultInfo(resultInfo);
		// The jewel and friendship totals are taken from the server after the goods, whichever
		// path added the goods.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		App.Instance.m_userData.FriendshipPoint = ownFriendPoint;
		// The bonus multiplier goes only to the page; nothing here uses it.
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyItem(buyId, resultInfo, bonusMultiplyValue);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_BuyShopItemCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_BuyShopItemCancel", error);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.CloseBuyPage();
		return true;
	}
	bool CG_BuyGoldOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel)
	{
		// Both balances are overwritten with the server's totals before the shop page is told.
		App.Instance.m_userData.Gold = ownGold;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyGem();
		return true;
	}
	bool CG_BuyGoldCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyGoldCancel", error); return true; }
	bool CG_BuyRandomUnitOK(HostID remote, RmiContext rmiContext, List<GameUnitInfo> unitInfoList, long ownGold, int ownJewel, short freeCount, int freeRemainSec, short freePremiumCount, int freePremiumRemainSec, int rareUnitCount)
	{
		// Only units that were actually made are kept: AddNewUnit returns null for an empty uuid,
		// so this list can be shorter than unitInfoList.
		List<CardData> unitList = new List<CardData>();
		foreach (GameUnitInfo unitInfo in unitInfoList)
		{
			CardData card = AddNewUnit(unitInfo);
			if (card != null) unitList.Add(card);
		}
		UserData userData = App.Instance.m_userData;
		userData.Gold = ownGold;
		userData.UpdateJewel(ownJewel);
		// The free-draw counters are reset from this reply so the gamble page's timers restart
		// from the server's numbers.
		SetFreeCoupon(freeCount, freeRemainSec, freePremiumCount, freePremiumRemainSec);
		// rareUnitCount is passed on unchanged together with the units made.
		if (PageSoulGamble.Instance != null) PageSoulGamble.Instance.SuccessBuyRandomUnit(unitList, rareUnitCount);
		return true;
	}
	bool CG_BuyRandomUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRandomUnitCancel", error); return true; }
	bool CG_BuyStaminaOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo, int ownJewel)
	{
		// The bought stamina replaces the record whole and the jewel total follows; the lobby is
		// not redrawn here.
		App.Instance.m_userData.StaminaInfo = staminaInfo;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyGem();
		return true;
	}
	bool CG_BuyStaminaCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyStaminaCancel", error); return true; }
	bool CG_BuyRandomEquipmentOK(HostID remote, RmiContext rmiContext, EquipmentInfo newEquipment)
	{
		// The converted piece is then stored under its UUID. The indexer adds or replaces, so a
		// piece already held under that key is overwritten instead of throwing as Dictionary.Add
		// would.
		EquipmentData equip = App.Instance.ConvertEquipDataFromEquipInfo(newEquipment, true);
		App.Instance.m_equipmentList[equip.UUID] = equip;
		if (PageShopMoney.Instance != null) PageShopMoney.Instance.SuccessBuyEquipment(equip);
		return true;
	}
	bool CG_BuyRandomEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRandomEquipmentCancel", error); return true; }
	/// <summary>
	/// Only logs; the bought product ID is not applied anywhere here.
	/// </summary>
	bool CG_BuyNormalProductOK(HostID remote, RmiContext rmiContext, int boughtProductID) { Debug.Log("CG_BuyNormalProductOK"); return true; }
	bool CG_BuyNormalProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyNormalProductCancel", error); return true; }
	bool CG_BuyUnitSkillPointOK(HostID remote, RmiContext rmiContext, short skillPoint, int ownJewel)
	{
		// Only the jewel total is applied from this reply.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		return true;
	}
	bool CG_BuyUnitSkillPointCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyUnitSkillPointCancel", error); return true; }
	bool CG_RequestNormalShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo)
	{
		// Passes 0 as the remaining time; only the secret shop replies carry a real one.
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		return true;
	}
	bool CG_RequestNormalShopListCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopListCancel", error);
		// Removes the input-blocking popup so the screen can be used again after the refusal; the
		// other shop-list cancels do the same.
		PopupManager.Instance.DestroyInputBlockPopup(false);
		return true;
	}
	bool CG_BuyNormalShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold)
	{
		// The goods are added first; the balances the server reports already hold them.
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopProduct(itemResultInfo, slotIdx);
		else App.Instance.ProcessItemResultInfo(itemResultInfo);
		App.Instance.m_userData.UpdateJewel(ownJewel);
		App.Instance.m_userData.Gold = ownGold;
		return true;
	}
	bool CG_BuyNormalShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyNormalShopProductCancel", error); return true; }
	bool CG_RequestNormalShopRefreshByJewelOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		// The server sends no count, so the client adds one per successful refresh: a count of 2
		// becomes 3.
		App.Instance.m_userData.m_vipData.ShopNormalResetCount++;
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		return true;
	}
	bool CG_RequestNormalShopRefreshByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopRefreshByJewelCancel", error); return true; }
	bool CG_RequestNormalShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		// The page redraws its slot locks from the server's unlock count after the jewels are
		// taken.
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopItemLock(unlockCount);
		return true;
	}
	bool CG_RequestNormalShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopSlotUnlockCancel", error); return true; }
	bool CG_RequestSecretShopListOK(HostID remote, RmiContext rmiContext, SecretShopInfo shopInfo)
	{
		// The close time is measured on the device's local clock: disappearRemainSec 3600 sets it
		// one hour from now.
		App.Instance.m_userData.m_secretStoreCloseTime = System.DateTime.Now.AddSeconds(shopInfo.disappearRemainSec);
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, shopInfo.disappearRemainSec);
		return true;
	}
	bool CG_RequestSecretShopListCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopListCancel", error);
		PopupManager.Instance.DestroyInputBlockPopup(false);
		return true;
	}
	bool CG_BuySecretShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold)
	{
		// The goods are added first; the balances the server reports already hold them.
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopProduct(itemResultInfo, slotIdx);
		else App.Instance.ProcessItemResultInfo(itemResultInfo);
		App.Instance.m_userData.UpdateJewel(ownJewel);
		App.Instance.m_userData.Gold = ownGold;
		return true;
	}
	bool CG_BuySecretShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuySecretShopProductCancel", error); return true; }
	bool CG_RequestSecretShopRefreshByJewelOK(HostID remote, RmiContext rmiContext, SecretShopInfo shopInfo, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		// Counted locally, as for the normal shop, and the merchant's close time is reset from
		// this reply.
		App.Instance.m_userData.m_vipData.ShopSecretResetCount++;
		App.Instance.m_userData.m_secretStoreCloseTime = System.DateTime.Now.AddSeconds(shopInfo.disappearRemainSec);
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, shopInfo.disappearRemainSec);
		return true;
	}
	bool CG_RequestSecretShopRefreshByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopRefreshByJewelCancel", error); return true; }
	bool CG_RequestSecretShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopItemLock(unlockCount);
		return true;
	}
	bool CG_RequestSecretShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopSlotUnlockCancel", error); return true; }
	bool GC_NotifySecretShopAppear(HostID remote, RmiContext rmiContext, bool firstAppear, int remainDisappearSec)
	{
		// The wandering merchant appears; the lobby's AutoShowScreen announces a first appearance.
		App.Instance.m_userData.m_secretStoreCloseTime = System.DateTime.Now.AddSeconds(remainDisappearSec);
		// The flag is only ever raised here; a later appearance with firstAppear false leaves an
		// earlier true in place.
		if (firstAppear) App.Instance.m_secretStoreFirstFind = true;
		return true;
	}
	bool CG_RequestArenaShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo)
	{
		// Arena shop lists have no merchant timer, so 0 is passed as the remaining time.
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		return true;
	}
	bool CG_RequestArenaShopListCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopListCancel", error);
		PopupManager.Instance.DestroyInputBlockPopup(false);
		return true;
	}
	bool CG_BuyArenaShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownTopaz)
	{
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopProduct(itemResultInfo, slotIdx);
		else App.Instance.ProcessItemResultInfo(itemResultInfo);
		App.Instance.m_userData.Topaz = ownTopaz;
		// The topaz balance is stored and then shown by the page; arena goods cost topaz, not
		// jewels.
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopTopaz(ownTopaz);
		return true;
	}
	bool CG_BuyArenaShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyArenaShopProductCancel", error); return true; }
	bool CG_RequestArenaShopRefreshByTopazOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownTopaz)
	{
		App.Instance.m_userData.Topaz = ownTopaz;
		// The arena shop's own refresh counter is raised by one and the topaz total is taken from
		// the server.
		App.Instance.m_userData.m_vipData.ShopArenaResetCount++;
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopTopaz(ownTopaz);
		return true;
	}
	bool CG_RequestArenaShopRefreshByTopazCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopRefreshByTopazCancel", error); return true; }
	bool CG_RequestArenaShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel)
	{
		// Unlike its goods and refreshes, an arena slot unlock is paid in jewels.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopItemLock(unlockCount);
		return true;
	}
	bool CG_RequestArenaShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopSlotUnlockCancel", error); return true; }
	bool CG_RequestRubyShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo)
	{
		// Ruby shop lists go through the same helper with no merchant timer.
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		return true;
	}
	bool CG_RequestRubyShopListCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopListCancel", error);
		PopupManager.Instance.DestroyInputBlockPopup(false);
		return true;
	}
	bool CG_BuyRubyShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownRuby)
	{
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopProduct(itemResultInfo, slotIdx);
		else App.Instance.ProcessItemResultInfo(itemResultInfo);
		App.Instance.m_userData.Ruby = ownRuby;
		// The ruby total is stored and then shown by the page, as topaz is in the arena shop.
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopRuby(ownRuby);
		return true;
	}
	bool CG_BuyRubyShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRubyShopProductCancel", error); return true; }
	bool CG_RequestRubyShopRefreshByRubyOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownRuby)
	{
		App.Instance.m_userData.Ruby = ownRuby;
		// The ruby shop's refresh counter is raised by one per successful refresh.
		App.Instance.m_userData.m_vipData.ShopRubyResetCount++;
		SetGoodsShop(shopInfo.products, shopInfo.unlockCount, 0);
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopRuby(ownRuby);
		return true;
	}
	bool CG_RequestRubyShopRefreshByRubyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopRefreshByRubyCancel", error); return true; }
	bool CG_RequestRubyShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel)
	{
		// As in the other shops, a slot unlock is paid in jewels.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageShopGoods.Instance != null) PageShopGoods.Instance.SetShopItemLock(unlockCount);
		return true;
	}
	bool CG_RequestRubyShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopSlotUnlockCancel", error); return true; }
	bool CG_RequestRandomSoulFreeCouponInfoOK(HostID remote, RmiContext rmiContext, short freeCouponCount, int remainCouponSec, short freePremiumCouponCount, int remainPremiumCouponSec, bool heroGamble1_Advantage, bool heroGamble10_Advantage)
	{
		// The counters are stored before the page starts its countdown, because the countdown
		// reads them from the user data.
		SetFreeCoupon(freeCouponCount, remainCouponSec, freePremiumCouponCount, remainPremiumCouponSec);
		if (PageSoulGamble.Instance != null) PageSoulGamble.Instance.StartUpdateFreeCouponCount(heroGamble1_Advantage, heroGamble10_Advantage);
		return true;
	}
	bool CG_RequestRandomSoulFreeCouponInfoCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRandomSoulFreeCouponInfoCancel", error);
		PopupManager.Instance.DestroyInputBlockPopup(false);
		return true;
	}

	#region - Stage, PvP and tower replies: shared steps
	/// <summary>
	/// A null stamina is skipped, so start and clear replies without a stamina record can call this
	/// unconditionally.
	/// </summary>
	static void SetStamina(StaminaInfo staminaInfo)
	{
		if (staminaInfo == null) return;
		App.Instance.m_userData.StaminaInfo = staminaInfo;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
	}
	// A team the server keeps: the leader first, then the members the user still owns.
	static void SetServerTeam(GameTeamDBType dbType, System.Guid leaderUnit, List<System.Guid> teamUnitList)
	{
		// Each pair is a unit's uuid and whether it leads. The leader is added first when still
		// owned, and a member gets true only when the list is still empty. With an unowned leader
		// L and owned members [A, B] the team is (A, true), (B, false); with [L, A] and L owned it
		// is (L, true), (A, false), since L is not added twice.
		List<KeyValuePair<System.Guid, bool>> members = new List<KeyValuePair<System.Guid, bool>>();
		if (OwnUnit(leaderUnit) != null)
			members.Add(new KeyValuePair<System.Guid, bool>(leaderUnit, true));
		if (teamUnitList != null)
		{
			foreach (System.Guid uuid in teamUnitList)
			{
				if (uuid != leaderUnit && OwnUnit(uuid) != null)
					members.Add(new KeyValuePair<System.Guid, bool>(uuid, members.Count == 0));
			}
		}
		// The team type is found by the DB enum's name, so a GameTeamDBType and its GameTeamType
		// must share the same member names.
		GameTeamType teamType = Util.GetEnumType<GameTeamType>(dbType.ToString(), false);
		// The team is replaced whole with a new GameTeamManager rather than edited.
		App.Instance.m_gameTeamList[teamType] = new GameTeamManager(teamType, members);
	}
	// Rebuilds the shown shop, then applies the slot locks and the merchant's remaining time.
	void SetGoodsShop(ShopProduct[] products, int unlockCount, int disappearRemainSec)
	{
		// Without a shop page the list is dropped; no shop data is stored anywhere else here.
		if (PageShopGoods.Instance == null) return;
		// The wire always carries SHOP_PRODUCT_MAX slots; the empty ones (itemId 0) are dropped.
		products = System.Array.FindAll(products ?? new ShopProduct[0], p => p.itemId > 0);
		PageShopGoods.Instance.SetShopList(products);
		// The unlock count is clamped to the kept products: 6 unlocked with 4 real products gives
		// 4 of 4.
		PageShopGoods.Instance.SetUnlockCount(Mathf.Min(unlockCount, products.Length), products.Length);
		PageShopGoods.Instance.SetDisappratRemainSec(disappearRemainSec);
	}

	// A refused start lets the page that asked take its cancel path.
	static bool StartCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		App.Instance.OnServerGameStartReply(false);
		return true;
	}
	static void UpdateDefensiveTeamPage(GameTeamDBType dbType)
	{
		// Only the arena and PvP defensive teams have a page to redraw; any other team type
		// redraws nothing.
		if (dbType == GameTeamDBType.Arena_Defensive && PageArena.Instance != null)
			PageArena.Instance.UpdateDefensiveTeamUnit();
		else if (dbType == GameTeamDBType.PVP_Defensive && PagePvp.Instance != null)
			PagePvp.Instance.UpdatePvpUnits();
	}
	/// <summary>
	/// Each server countdown is stored with Time.time at the moment of arrival, when that countdown
	/// was valid. Time.time is Unity's seconds since start-up, so the pair can be compared with a
	/// later Time.time.
	/// </summary>
	void SetFreeCoupon(int freeCount, int freeRemainSec, int freePremiumCount, int freePremiumRemainSec)
	{
		UserData userData = App.Instance.m_userData;
		userData.FreeCouponCount = freeCount;
		userData.m_freeCouponServerRemainTime = freeRemainSec;
		userData.m_freeCouponClientCurrentTime = Time.time;
		userData.FreePremiumCountCouponCount = freePremiumCount;
		userData.m_freePremiunCouponServerRemainTime = freePremiumRemainSec;
		userData.m_freePremiunCouponClientCurrentTime = Time.time;
	}

	// A refused clear ends the battle as lost.
	static bool ClearCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		IngameResult.i.AckClearCancel();
		return true;
	}
	/// <summary>
	/// The unit list is keyed by the Guid's default ToString form, so any code that adds units has
	/// to key them the same way or this lookup misses them.
	/// </summary>
	static CardData OwnUnit(System.Guid uuid)
	{
		CardData cardData;
		return App.Instance.m_gameUnitList.TryGetValue(uuid.ToString(), out cardData) ? cardData : null;
	}

	/// <summary>
	/// After a refused ticket clear, the stage page is found by a scene search and re-reads its
	/// ticket count.
	/// </summary>
	static bool ClearTicketCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		PageStoryStage stagePage = Object.FindObjectOfType<PageStoryStage>();
		if (stagePage != null) stagePage.UpdateClearTicketCount();
		return true;
	}
	/// <summary>
	/// Null when the unit screen is closed, so callers need only one check before reaching its
	/// sub-pages.
	/// </summary>
	static UnitInfomationView UnitInfoView
	{
		get { return PageUnitScreen.Instance != null ? PageUnitScreen.Instance.m_unitInfoView : null; }
	}

	/// <summary>
	/// A null array adds nothing; otherwise each item goes through ProcessItemResultInfo in order.
	/// </summary>
	static void AddItems(ItemResultInfo[] items)
	{
		if (items == null) return;
		for (int i = 0; i < items.Length; ++i) App.Instance.ProcessItemResultInfo(items[i]);
	}
	/// <summary>
	/// Like UnitInfoView, null when the unit screen is closed. A non-null view therefore means
	/// PageUnitScreen.Instance exists.
	/// </summary>
	static UnitEquipmentView EquipmentView
	{
		get { return PageUnitScreen.Instance != null ? PageUnitScreen.Instance.m_unitEquipmentView : null; }
	}

	static void SetExplorerStageInfo(ExplorerStageInfo info)
	{
		// An area_index of 0 is skipped, so a clear reply whose next stage is empty leaves the
		// list alone.
		if (info.area_index == 0) return;
		List<ExplorerStageInfo> stages = App.Instance.m_explorerStageInfoList;
		int index = stages.FindIndex(s => s.area_index == info.area_index && s.stage_index == info.stage_index);
		// Matched on area and stage together: a record for area 2, stage 3 replaces the held one,
		// and a new pair is appended.
		if (index >= 0) stages[index] = info;
		else stages.Add(info);
	}
	// Applies a server's exp to the unit and returns the unit as it was before.
	static CardData ApplyUnitExp(CardData cardData, int resultUnitExp)
	{
		// The copy is taken before any change so the result pages can show before and after.
		CardData prevCardData = (CardData)cardData.Clone();
		cardData.Exp = resultUnitExp;
		// The level is recomputed from the new exp and the evolution rating, and the stats only
		// after it, because the stats depend on the level.
		cardData.Level = CardData.CalculateLevel(resultUnitExp, cardData.EvolutionRating);
		cardData.CalculateDefaultStat();
		return prevCardData;
	}

	static void ResetPlayCounts(List<StageInfo> stages)
	{
		// Each element is copied, changed and written back. The write-back keeps the change when
		// StageInfo is a value type, whose list elements can't be changed in place.
		for (int i = 0; i < stages.Count; ++i) { StageInfo s = stages[i]; s.play_count = 0; stages[i] = s; }
	}
	static void RemoveUnits(List<System.Guid> unitList)
	{
		foreach (System.Guid uuid in unitList)
		{
			// Dictionary.Remove returns false for a missing key and does not throw, so materials
			// already gone are harmless.
			App.Instance.m_gameUnitList.Remove(uuid.ToString());
		}
	}

	// The screen is shown through the lobby's panel manager when there is one.
	static T ShowPage<T>(string screenName) where T : Component
	{
		if (sgs_PanelManager.Instance != null) sgs_PanelManager.ShowScreen(screenName, screenName, true, false, false, false, false);
		// FindObjectOfType finds only active objects, so this is null unless the screen opened.
		return Object.FindObjectOfType<T>();
	}
	static CardData AddUnit(GameUnitInfo unitInfo, bool isNewArrival)
	{
		// Unlike AddNewUnit, it adds whatever uuid the info carries, without checking for an empty
		// one.
		CardData cardData = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitInfo, isNewArrival);
		App.Instance.m_gameUnitList[cardData.UUID] = cardData;
		return cardData;
	}
	// Adds a newly made unit to the owned list; an empty uuid means none was made.
	CardData AddNewUnit(GameUnitInfo unitInfo)
	{
		if (unitInfo.uuid == System.Guid.Empty) return null;
		CardData card = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitInfo, true);
		App.Instance.m_gameUnitList[card.UUID] = card;
		return card;
	}
	bool CG_RequestCurrentGameTeamInfoOK(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, System.Guid leaderUnit, List<System.Guid> teamUnitList)
	{
		// The team is rebuilt from the reply, then the defence page redraws if that team is shown.
		SetServerTeam(gameTeamType, leaderUnit, teamUnitList);
		UpdateDefensiveTeamPage(gameTeamType);
		return true;
	}
	bool CG_RequestCurrentGameTeamInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentGameTeamInfoCancel", error); return true; }
	// The saved team is the one the defence page edited (its *_End team); it becomes the defensive team.
	bool CG_RequestCurrentGameTeamUpdateOK(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, PacketError result)
	{
		// This OK reply can still carry an error in result. It is shown and no team changes.
		if (result != PacketError.None)
		{
			ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentGameTeamUpdateOK", result);
			return true;
		}
		// Arena_Defensive maps to Arena_Defensive_End and PVP_Defensive to PVP_Revenge_End; any
		// other type falls through to Guild_War_Defensive_End.
		GameTeamType editedType = gameTeamType == GameTeamDBType.Arena_Defensive ? GameTeamType.Arena_Defensive_End
			: gameTeamType == GameTeamDBType.PVP_Defensive ? GameTeamType.PVP_Revenge_End : GameTeamType.Guild_War_Defensive_End;
		GameTeamManager team = App.Instance.GetTeam(editedType);
		// The edited team's leader and members go back through SetServerTeam, which drops any unit
		// the user no longer owns.
		SetServerTeam(gameTeamType, team.GetLeaderUUID(), team.GetOnlyMemberUUIDList());
		UpdateDefensiveTeamPage(gameTeamType);
		return true;
	}
	bool CG_RequestCurrentGameTeamUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentGameTeamUpdateCancel", error); return true; }
	bool CG_RequestAllGameTeamInfoOK(HostID remote, RmiContext rmiContext, List<GameTeamInfoData> allGameTeamInfoList)
	{
		// Each team in the reply is rebuilt; teams it leaves out keep their old contents. No page
		// is redrawn.
		foreach (GameTeamInfoData teamInfo in allGameTeamInfoList)
		{
			SetServerTeam(teamInfo.teamType, teamInfo.leaderUnit, teamInfo.teamUnitList);
		}
		return true;
	}
	// The lobby's panel manager, which shows the result pages, is in the scene.
	static bool HasPanels
	{
		// Searches the scene on each read and caches nothing.
		get { return Object.FindObjectOfType<sgs_PanelManager>() != null; }
	}
	bool CG_RequestAllGameTeamInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAllGameTeamInfoCancel", error); return true; }
	bool CG_RequestGameUnitSafeLockToggleOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, bool isSafeLocked)
	{
		CardData cardData = OwnUnit(unitUUID);
		// The lock is stored only on an owned unit, but the unit screen is told in either case.
		if (cardData != null)
			cardData.IsUnitSafeLocked = isSafeLocked;
		if (PageUnitScreen.Instance != null)
			PageUnitScreen.Instance.SuccessUnitSafeLock(unitUUID.ToString(), isSafeLocked);
		return true;
	}
	bool CG_RequestGameUnitSafeLockToggleCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitSafeLockToggleCancel", error); return true; }
	// Units already held are updated in place, so the teams that point at them stay valid.
	bool CG_RequestOwnGameUnitListOK(HostID remote, RmiContext rmiContext, List<GameUnitInfo> unitList, short unitLimitCount)
	{
		// A new dictionary is filled and swapped in at the end, so units the server no longer
		// lists drop out.
		Dictionary<string, CardData> units = new Dictionary<string, CardData>();
		foreach (GameUnitInfo unitInfo in unitList)
		{
			CardData cardData = OwnUnit(unitInfo.uuid);
			if (cardData != null)
				cardData.UpdateData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitInfo);
			else
				cardData = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitInfo);
			// The indexer keeps the last entry when the reply repeats a uuid.
			units[cardData.UUID] = cardData;
		}
		// The dictionary reference is replaced; code that kept the old dictionary keeps the old
		// contents.
		App.Instance.m_gameUnitList = units;
		App.Instance.m_userData.m_unitLimitCount = unitLimitCount;
		return true;
	}
	bool CG_RequestOwnGameUnitListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameUnitListCancel", error); return true; }
	bool CG_RequestGameUnitEnhanceOK(HostID remote, RmiContext rmiContext, GameUnitLevelUpInfo unitLevelUpInfo, List<System.Guid> materialList, long ownGold, int currentFirstSkillLevel, int currentSecondSkillLevel, short bonusMultiplyValue)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// The materials are removed before the target is looked up, so they are gone even when the
		// target is not found.
		RemoveUnits(materialList);
		CardData cardData = OwnUnit(unitLevelUpInfo.unitUUID);
		if (cardData == null)
			return true;
		// Both active skill levels are taken from the server before the exp, since enhancing can
		// raise them.
		cardData.SetActiveSkillLevel(0, (short)currentFirstSkillLevel);
		cardData.SetActiveSkillLevel(1, (short)currentSecondSkillLevel);
		CardData prevCardData = ApplyUnitExp(cardData, unitLevelUpInfo.resultUnitExp);
		if (PageUnitScreen.Instance != null)
			PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.ENHANCE_MODE, SoulJob.TOTAL_COUNT, UNIT_ALIGNMENT_OPTION.TotalCount);
		if (UnitInfoView != null && UnitInfoView.m_pageUnitEnhance != null)
			UnitInfoView.m_pageUnitEnhance.EndUnitEnhance(prevCardData, cardData, bonusMultiplyValue);
		return true;
	}
	bool CG_RequestGameUnitEnhanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitEnhanceCancel", error); return true; }
	bool CG_RequestGameUnitEvolveOK(HostID remote, RmiContext rmiContext, GameUnitInfo evolvedUnit, List<System.Guid> materialList, long ownerGold)
	{
		App.Instance.m_userData.Gold = ownerGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// As with enhancing, the materials go before the evolved unit is looked up.
		RemoveUnits(materialList);
		CardData cardData = OwnUnit(evolvedUnit.uuid);
		if (cardData == null)
			return true;
		// The server's record replaces the unit's fields in place, so teams holding this CardData
		// see the evolution.
		cardData.UpdateData(CardData.PLAYER_TYPE.CURRENT_PLAYER, evolvedUnit);
		if (UnitInfoView != null && UnitInfoView.m_pageUnitEvolution != null)
			UnitInfoView.m_pageUnitEvolution.EndUnitEvolution();
		return true;
	}
	bool CG_RequestGameUnitEvolveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitEvolveCancel", error); return true; }
	// resultData holds the promotion materials the user has left.
	bool CG_RequestGameUnitPromoteOK(HostID remote, RmiContext rmiContext, GameUnitInfo promotedUnit, long ownGold, int ownArcaneStone, SoulPromotionResultData resultData)
	{
		App.Instance.m_userData.Gold = ownGold;
		App.Instance.m_userData.ArcaneStone = ownArcaneStone;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// The null check runs on every pass. Slots with an item ID of 0 or less are skipped, and
		// itemCount is read at the same index as materialItemID.
		for (int i = 0; resultData.materialItemID != null && i < resultData.materialItemID.Length; ++i)
		{
			if (resultData.materialItemID[i] > 0)
				App.Instance.SetItemCount(resultData.materialItemID[i], resultData.itemCount[i]);
		}
		CardData cardData = OwnUnit(promotedUnit.uuid);
		if (cardData == null)
			return true;
		// Copied before UpdateData, so the promotion view gets the unit as it was.
		CardData prevCardData = (CardData)cardData.Clone();
		cardData.UpdateData(CardData.PLAYER_TYPE.CURRENT_PLAYER, promotedUnit);
		if (PageUnitScreen.Instance != null && PageUnitScreen.Instance.m_unitPromotionView != null)
			PageUnitScreen.Instance.m_unitPromotionView.EndUnitPromotion(prevCardData, cardData);
		return true;
	}
	bool CG_RequestGameUnitPromoteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPromoteCancel", error); return true; }
	bool CG_RequestGameUnitCombineOK(HostID remote, RmiContext rmiContext, GameUnitInfo newGameUnit, System.Guid materialUUID1, System.Guid materialUUID2, long ownGold)
	{
		App.Instance.m_userData.Gold = ownGold;
		// Both materials are removed and the new unit is added; no page is told here.
		RemoveUnits(new List<System.Guid> { materialUUID1, materialUUID2 });
		AddUnit(newGameUnit, true);
		return true;
	}
	bool CG_RequestGameUnitCombineCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitCombineCancel", error); return true; }
	// passiveSkill2/3 are the inherited evolution IDs of the two passive slots.
	bool CG_RequestGameUnitPassiveSkillMergeOK(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID, short passiveSkill2, short passiveSkill3, long ownGold)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		CardData cardData = OwnUnit(baseUnitUUID);
		if (cardData != null)
		{
			int prevPassiveSkillID2 = cardData.PassiveSkillID2;
			cardData.ResetInheritedPassiveSkill(passiveSkill2, passiveSkill3);
			// Finds the slot the merge changed by comparing slot 2 before and after: 5 becoming 7
			// gives slot 2, and an unchanged 5 means slot 3.
			int skillCombinedIndex = cardData.PassiveSkillID2 != prevPassiveSkillID2 ? 2 : 3;
			if (UnitInfoView != null && UnitInfoView.m_pageUnitSkillCombine != null)
				UnitInfoView.m_pageUnitSkillCombine.StartSkillCombineAnimation(cardData, skillCombinedIndex);
		}
		// The material leaves the list even when the base unit was not found.
		App.Instance.m_gameUnitList.Remove(materialUnitUUID.ToString());
		return true;
	}
	bool CG_RequestGameUnitPassiveSkillMergeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPassiveSkillMergeCancel", error); return true; }
	bool CG_RequestGameUnitPassiveSkillResetOK(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, int ownJewel, short passiveSkill2, short passiveSkill3)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		CardData cardData = OwnUnit(baseUnitUUID);
		if (cardData == null)
			return true;
		// Both inherited passive slots take the server's values before the view redraws them.
		cardData.ResetInheritedPassiveSkill(passiveSkill2, passiveSkill3);
		if (UnitInfoView != null)
			UnitInfoView.UpdatePassiveSkill(cardData.PassiveSkillID2, cardData.PassiveSkillID3, true);
		return true;
	}
	bool CG_RequestGameUnitPassiveSkillResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPassiveSkillResetCancel", error); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, short unitSkillLevel, long ownGold, short unitSkillPoint, short leftTimeUnitSkillPoint)
	{
		App.Instance.m_userData.Gold = ownGold;
		CardData cardData = OwnUnit(unitUUID);
		if (cardData != null)
			cardData.SetActiveSkillLevel((int)unitSkillPosition, unitSkillLevel);
		return true;
	}
	bool CG_RequestGameUnitActiveSkillEnhanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitActiveSkillEnhanceCancel", error); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceMaxOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, short unitSkillLevel, long ownJewel)
	{
		// The long jewel total is cast to int, as UpdateJewel takes it.
		App.Instance.m_userData.UpdateJewel((int)ownJewel);
		CardData cardData = OwnUnit(unitUUID);
		if (cardData != null)
			cardData.SetActiveSkillLevel((int)unitSkillPosition, unitSkillLevel);
		return true;
	}
	bool CG_RequestGameUnitActiveSkillEnhanceMaxCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitActiveSkillEnhanceMaxCancel", error); return true; }
	// The unit screen drops sold units itself once every sale of its batch is answered.
	bool CG_SellUnitOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, int soldGold, long ownGold, int ownMultipiece)
	{
		// Worked out before the overwrite: 40 held and ownMultipiece 55 means 15 stones earned
		// from the sale.
		int soldArcaneStone = ownMultipiece - App.Instance.m_userData.ArcaneStone;
		App.Instance.m_userData.Gold = ownGold;
		App.Instance.m_userData.ArcaneStone = ownMultipiece;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		if (PageUnitScreen.Instance != null)
			PageUnitScreen.Instance.SuccessSellUnit(soldGold, soldArcaneStone, unitUUID);
		else
			App.Instance.m_gameUnitList.Remove(unitUUID.ToString());
		return true;
	}
	bool CG_SellUnitCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_SellUnitCancel", error);
		// The unit screen is told so its sell batch can stop waiting.
		if (PageUnitScreen.Instance != null)
			PageUnitScreen.Instance.FailSellUnit();
		return true;
	}
	bool CG_BuyGameUnitSlotOK(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel)
	{
		// The server's current slot count becomes the limit; prevSlotCount is not used.
		App.Instance.m_userData.m_unitLimitCount = currentSlotCount;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		if (PageUnitScreen.Instance != null)
			PageUnitScreen.Instance.SuccessBuyUnitSlot();
		return true;
	}
	bool CG_BuyGameUnitSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyGameUnitSlotCancel", error); return true; }
	bool GC_NotifyGameUnitLevelUp(HostID remote, RmiContext rmiContext, List<GameUnitLevelUpInfo> levelUpUnitList)
	{
		foreach (GameUnitLevelUpInfo levelUpInfo in levelUpUnitList)
		{
			// Units the client doesn't hold are skipped, since there is nothing to apply exp to.
			CardData cardData = OwnUnit(levelUpInfo.unitUUID);
			if (cardData == null)
				continue;
			ApplyUnitExp(cardData, levelUpInfo.resultUnitExp);
			// the battle's result shows this exp as it stands (IngameResultActions adds it only to a unit not told)
			cardData.m_reserveLevelUpAtGame = true;
		}
		return true;
	}
	bool CG_RequestSoulCombineStartOK(HostID remote, RmiContext rmiContext, GameUnitInfo newUnitInfo, List<System.Guid> materialList, long ownGold)
	{
		App.Instance.m_userData.Gold = ownGold;
		RemoveUnits(materialList);
		// AddUnit is used, not AddNewUnit, so the new unit is added without an empty-uuid check.
		CardData cardData = AddUnit(newUnitInfo, true);
		// The mix view is found by a scene search, not a static Instance.
		HeroMixView heroMixView = Object.FindObjectOfType<HeroMixView>();
		if (heroMixView != null)
			heroMixView.SuccessMix(cardData);
		return true;
	}
	bool CG_RequestSoulCombineStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSoulCombineStartCancel", error); return true; }
	bool CG_RequestOwnStoryStageListOK(HostID remote, RmiContext rmiContext, List<StoryStageInfo> stageInfo)
	{
		// A null list becomes an empty one, so later code can iterate it without checks.
		App.Instance.m_storyStageInfoList = (stageInfo != null) ? stageInfo : new List<StoryStageInfo>();
		if (PageMapStory.Instance != null) PageMapStory.Instance.UpdateStoryMap();
		return true;
	}
	bool CG_RequestOwnStoryStageListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnStoryStageListCancel", error); return true; }
	bool CG_RequestStoryStageStartOK(HostID remote, RmiContext rmiContext, int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
	{
		// Stamina is taken before the start reply, so the battle starts with the cost already
		// paid.
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestStoryStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestStoryStageStartCancel", error); }
	bool CG_RequestStoryStageClearOK(HostID remote, RmiContext rmiContext, StoryStageClearInfo clearInfo, StaminaInfo staminaInfo)
	{
		// Stamina is applied before the result screen shows the clear.
		SetStamina(staminaInfo);
		IngameResult.i.AckClearOKStory(clearInfo);
		return true;
	}
	bool CG_RequestStoryStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestStoryStageClearCancel", error); }
	bool CG_RequestStoryStageClearByClearTicketOK(HostID remote, RmiContext rmiContext, List<StoryStageClearByTicketInfo> clearInfoList, StoryStageInfo currentStageInfo, int ownClearTicketCount, int ownJewelCount, StaminaInfo staminaInfo)
	{
		UserData user = App.Instance.m_userData;
		// Read before SetStamina replaces it, so the reward page can show the drop; 0 when no
		// stamina record is held.
		int prevStamina = user.StaminaInfo != null ? user.Stamina : 0;
		SetStamina(staminaInfo);
		user.m_vipData.ClearTicket = ownClearTicketCount;
		user.UpdateJewel(ownJewelCount);
		List<StoryStageInfo> stages = App.Instance.m_storyStageInfoList;
		int index = stages.FindIndex(s => s.area_index == currentStageInfo.area_index && s.stage_index == currentStageInfo.stage_index);
		// The current stage is replaced only when it is already held; unlike SetExplorerStageInfo,
		// a new one is not added.
		if (index >= 0) stages[index] = currentStageInfo;
		for (int i = 0; i < clearInfoList.Count; ++i)
		{
			// the user's exp arrives with GC_NotifyUserExpUpdate
			user.Gold += clearInfoList[i].ingameGold;
			AddItems(clearInfoList[i].resultCard);
		}
		PageStoryStage stagePage = Object.FindObjectOfType<PageStoryStage>();
		if (stagePage != null) stagePage.UpdateClearTicketCount();
		// The reward page is opened through the panel manager and given the stamina before and
		// every clear.
		PageStoryClearTicketReward rewardPage = ShowPage<PageStoryClearTicketReward>("StoryStageClearTicket");
		if (rewardPage != null) rewardPage.SetStoryRewardList(prevStamina, clearInfoList);
		return true;
	}
	bool CG_RequestStoryStageClearByClearTicketCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearTicketCancel("CG_RequestStoryStageClearByClearTicketCancel", error); }
	bool CG_RequestOwnExplorerStageListOK(HostID remote, RmiContext rmiContext, List<ExplorerStageInfo> stageInfoList, BattleStageLevel currentStageLevel)
	{
		// As with the story list, a null list becomes an empty one.
		App.Instance.m_explorerStageInfoList = (stageInfoList != null) ? stageInfoList : new List<ExplorerStageInfo>();
		if (PageMapSpecialExplorer.Instance != null) PageMapSpecialExplorer.Instance.UpdateSpecialExplorerMap();
		return true;
	}
	bool CG_RequestOwnExplorerStageListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnExplorerStageListCancel", error); return true; }
	bool CG_RequestExplorerStageStartOK(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestExplorerStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestExplorerStageStartCancel", error); }
	bool CG_RequestExplorerStageClearOK(HostID remote, RmiContext rmiContext, ExplorerStageClearInfo clearInfo, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		// The cleared and the next stage are both merged in before the result screen, which reads
		// the updated list.
		SetExplorerStageInfo(clearInfo.clearStageInfo);
		SetExplorerStageInfo(clearInfo.nextStageInfo);
		IngameResult.i.AckClearOKExplorer(clearInfo);
		return true;
	}
	bool CG_RequestExplorerStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestExplorerStageClearCancel", error); }
	bool CG_RequestExplorerStageClearByClearTicketOK(HostID remote, RmiContext rmiContext, List<ExplorerStageClearByTicketInfo> clearInfoList, StaminaInfo staminaInfo, int ownClearTicketCount, int ownJewel)
	{
		UserData user = App.Instance.m_userData;
		// The stamina key count before the clears, read as the story path reads stamina; 0 when no
		// record is held.
		int prevStaminaKey = user.StaminaInfo != null ? user.StaminaKey : 0;
		SetStamina(staminaInfo);
		user.m_vipData.ClearTicket = ownClearTicketCount;
		user.UpdateJewel(ownJewel);
		for (int i = 0; i < clearInfoList.Count; ++i)
			AddItems(clearInfoList[i].resultCard);
		PageStoryStage stagePage = Object.FindObjectOfType<PageStoryStage>();
		if (stagePage != null) stagePage.UpdateClearTicketCount();
		PageStoryClearTicketReward rewardPage = ShowPage<PageStoryClearTicketReward>("StoryStageClearTicket");
		if (rewardPage != null) rewardPage.SetExplorerRewardList(prevStaminaKey, clearInfoList);
		return true;
	}
	bool CG_RequestExplorerStageClearByClearTicketCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearTicketCancel("CG_RequestExplorerStageClearByClearTicketCancel", error); }
	bool CG_RequestExplorerStagePlayCountRefillByJewelOK(HostID remote, RmiContext rmiContext, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		List<ExplorerStageInfo> stages = App.Instance.m_explorerStageInfoList;
		// Every explorer stage's play count is set to 0 with the same copy-and-write-back as
		// ResetPlayCounts, since ExplorerStageInfo is another type.
		for (int i = 0; i < stages.Count; ++i) { ExplorerStageInfo s = stages[i]; s.play_count = 0; stages[i] = s; }
		if (PageMapSpecialExplorer.Instance != null) PageMapSpecialExplorer.Instance.UpdateSpecialExplorerMap();
		return true;
	}
	bool CG_RequestExplorerStagePlayCountRefillByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestExplorerStagePlayCountRefillByJewelCancel", error); return true; }
	bool CG_RequestOwnWeekStageListOK(HostID remote, RmiContext rmiContext, List<StageInfo> stageInfoList, BattleStageLevel currentStageLevel, short totalPlayCount)
	{
		// The list and the highest playable level are stored together before the map redraws.
		App.Instance.m_weekStageInfoList = (stageInfoList != null) ? stageInfoList : new List<StageInfo>();
		App.Instance.m_weekStagePossibleLevel = currentStageLevel;
		if (PageMapSpecialWeek.Instance != null) PageMapSpecialWeek.Instance.UpdateSpecialWeekMap();
		return true;
	}
	bool CG_RequestOwnWeekStageListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnWeekStageListCancel", error); return true; }
	bool CG_RequestWeekStageStartOK(HostID remote, RmiContext rmiContext, int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestWeekStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestWeekStageStartCancel", error); }
	bool CG_RequestWeekStageClearOK(HostID remote, RmiContext rmiContext, WeekStageClearInfo clearInfo, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		IngameResult.i.AckClearOKWeek(clearInfo);
		return true;
	}
	bool CG_RequestWeekStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestWeekStageClearCancel", error); }
	bool CG_RequestWeekStagePlayCountRefillByJewelOK(HostID remote, RmiContext rmiContext, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		// After the jewel payment every week stage can be played again, so the counts return to 0.
		ResetPlayCounts(App.Instance.m_weekStageInfoList);
		if (PageMapSpecialWeek.Instance != null) PageMapSpecialWeek.Instance.UpdateSpecialWeekMap();
		return true;
	}
	bool CG_RequestWeekStagePlayCountRefillByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestWeekStagePlayCountRefillByJewelCancel", error); return true; }
	bool CG_RequestOwnUnityStageListOK(HostID remote, RmiContext rmiContext, List<StageInfo> stageInfoList, BattleStageLevel currentStageLevel, short totalPlayCount)
	{
		// Stored like the week list, with its own playable level.
		App.Instance.m_unityStageInfoList = (stageInfoList != null) ? stageInfoList : new List<StageInfo>();
		App.Instance.m_unityStagePossibleLevel = currentStageLevel;
		if (PageMapSpecialUnityStone.Instance != null) PageMapSpecialUnityStone.Instance.UpdateSpecialUnityMap();
		return true;
	}
	bool CG_RequestOwnUnityStageListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnUnityStageListCancel", error); return true; }
	bool CG_RequestUnityStageStartOK(HostID remote, RmiContext rmiContext, int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestUnityStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestUnityStageStartCancel", error); }
	bool CG_RequestUnityStageClearOK(HostID remote, RmiContext rmiContext, UnityStageClearInfo clearInfo, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		IngameResult.i.AckClearOKUnity(clearInfo);
		return true;
	}
	bool CG_RequestUnityStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestUnityStageClearCancel", error); }
	bool CG_RequestUnityStagePlayCountRefillByJewelOK(HostID remote, RmiContext rmiContext, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		ResetPlayCounts(App.Instance.m_unityStageInfoList);
		if (PageMapSpecialUnityStone.Instance != null) PageMapSpecialUnityStone.Instance.UpdateSpecialUnityMap();
		return true;
	}
	bool CG_RequestUnityStagePlayCountRefillByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestUnityStagePlayCountRefillByJewelCancel", error); return true; }
	bool CG_RequestHeroStageStartOK(HostID remote, RmiContext rmiContext, int area, int stage, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		// Hero stages carry no in-game money, so the start reply gets none.
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestHeroStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestHeroStageStartCancel", error); }
	/// <summary>
	/// Only whether the stage was cleared goes to the result screen.
	/// </summary>
	bool CG_RequestHeroStageClearOK(HostID remote, RmiContext rmiContext, bool isCleared) { IngameResult.i.AckClearOKHero(isCleared); return true; }
	bool CG_RequestHeroStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestHeroStageClearCancel", error); }
	bool CG_RequestOwnEquipmentListOK(HostID remote, RmiContext rmiContext, List<EquipmentInfo> equipmentList, short equipmentLimitCount)
	{
		// The inventory is emptied first. The pieces come back through
		// ConvertEquipDataFromEquipInfo with false, the same call ReplaceEquipment uses to refresh
		// an inventory piece.
		App.Instance.m_equipmentList.Clear();
		foreach (EquipmentInfo equipInfo in equipmentList)
		{
			App.Instance.ConvertEquipDataFromEquipInfo(equipInfo, false);
		}
		// The equipment limit is taken from the same reply as the list.
		App.Instance.m_userData.m_equipmentLimitCount = equipmentLimitCount;
		return true;
	}
	bool CG_RequestOwnEquipmentListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnEquipmentListCancel", error); return true; }
	// The unit's equipment view moves the piece into the slot itself while it shows that unit.
	bool CG_RequestInstallEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid installedUnitUUID, short equipmentCount)
	{
		UnitEquipmentView view = EquipmentView;
		// The view handles the install only when it shows the unit the piece went to. UUIDs are
		// compared as default Guid strings.
		if (view != null && view.UnitUUID == installedUnitUUID.ToString())
		{
			view.SuccessInstallEquip(installedUnitUUID.ToString(), equipmentUUID.ToString(), equipmentCount);
			return true;
		}
		CardData cardData = OwnUnit(installedUnitUUID);
		EquipmentData equipData;
		if (cardData != null && App.Instance.m_equipmentList.TryGetValue(equipmentUUID.ToString(), out equipData))
		{
			// The slot index comes from the piece itself, and the set passives are recomputed once
			// the slot holds it.
			cardData.m_equipments[(int)equipData.GetEquipSlot()] = equipData;
			cardData.UpdateActiveSetPassive();
			// An installed piece lives in the unit's slots, not in the inventory, so it leaves the
			// list; FindEquipment searches both places.
			App.Instance.m_equipmentList.Remove(equipData.UUID);
		}
		return true;
	}
	bool CG_RequestInstallEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestInstallEquipmentCancel", error); return true; }
	bool CG_RequestUninstallEquipmentOK(HostID remote, RmiContext rmiContext, EquipmentInfo uninstalledEquipment, System.Guid uninstalledUnitUUID, short equipmentCount, long ownGold)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// The returned piece is converted back into the inventory, and its slot is read from it
		// before the unit's slot is cleared.
		EquipmentData equipData = App.Instance.ConvertEquipDataFromEquipInfo(uninstalledEquipment, false);
		EquipmentSlot slot = equipData.GetEquipSlot();
		CardData cardData = OwnUnit(uninstalledUnitUUID);
		if (cardData != null)
		{
			cardData.m_equipments[(int)slot] = null;
			cardData.UpdateActiveSetPassive();
		}
		UnitEquipmentView view = EquipmentView;
		if (view != null && view.UnitUUID == uninstalledUnitUUID.ToString())
			view.SuccessUninstallEquip(uninstalledUnitUUID.ToString(), slot, equipmentCount);
		return true;
	}
	bool CG_RequestUninstallEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestUninstallEquipmentCancel", error); return true; }
	// The enhance page applies the result once its animation ends; without it the data is changed here.
	bool CG_RequestEnhanceEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, bool isSuccess, short enhanceValue, long ownGold, int itemID, int itemCount, short newPassiveID, short newOptionValue)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// The enhance panel is looked up only while the equipment view exists, so an enhance reply
		// with the unit screen closed changes the data here.
		PageEquipmentEnhance page = EquipmentView != null ? Util.GetPanelComponent<PageEquipmentEnhance>("EquipmentEnhance") : null;
		if (page != null)
		{
			page.SuccessEquipmentEnhance(enhancedEquipUUID.ToString(), isSuccess, enhanceValue, itemID, itemCount, newPassiveID, newOptionValue);
			return true;
		}
		// A positive item ID means a material was used; its count becomes the server's remaining
		// count.
		if (itemID > 0)
			App.Instance.SetItemCount(itemID, itemCount);
		EquipmentData equipData = FindEquipment(enhancedEquipUUID.ToString());
		// A failed enhance leaves the piece unchanged, and a piece found nowhere is skipped.
		if (isSuccess && equipData != null)
			equipData.UpdateEnhanceData(enhanceValue, newPassiveID, newOptionValue);
		return true;
	}
	bool CG_RequestEnhanceEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestEnhanceEquipmentCancel", error);
		if (EquipmentView != null) EquipmentView.CancelEquipmentEnhance();
		return true;
	}
	bool CG_RequestAutoEnhancEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, EquipmentInfo equipInfo, long ownGold, long useGold, int enchanceCount, int itemIdx, int itemCount)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		PageEquipmentEnhance page = EquipmentView != null ? Util.GetPanelComponent<PageEquipmentEnhance>("EquipmentEnhance") : null;
		if (page != null)
			page.SuccessEquipmentAutoEnhance(equipInfo, useGold, itemIdx, itemCount);
		else
			ReplaceEquipment(equipInfo);
		// Unlike the single enhance, the material count is set here on both paths.
		if (itemIdx > 0)
			App.Instance.SetItemCount(itemIdx, itemCount);
		return true;
	}

	static TowerData MakeTower(GameTowerInfo info)
	{
		// A tower is built as a unit from the tower record's fields: the safe lock becomes
		// lockFlag 1 or 0 and it gets no equipment.
		GameUnitInfo unit = new GameUnitInfo();
		unit.uuid = info.uuid;
		unit.referenceIndex = info.referenceIndex;
		unit.unitExp = info.unitExp;
		unit.unitRating = info.unitRating;
		unit.unitPromotion = info.unitPromotion;
		unit.lockFlag = info.isSafeLocked ? 1 : 0;
		unit.activeSkillLevel = info.activeSkillLevel;
		unit.equipmentList = new EquipmentInfo[0];
		// Every tower made here starts with an enhance of 0.
		return new TowerData(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unit), 0);
	}
	// The piece in the inventory or in a unit's slot.
	static EquipmentData FindEquipment(string uuid)
	{
		EquipmentData equipData;
		if (App.Instance.m_equipmentList.TryGetValue(uuid, out equipData))
			return equipData;
		// After the inventory, every owned unit's slots are scanned in turn, and the first
		// matching UUID wins.
		foreach (CardData cardData in App.Instance.m_gameUnitList.Values)
		{
			for (int i = 0; cardData.m_equipments != null && i < cardData.m_equipments.Length; ++i)
			{
				if (cardData.m_equipments[i] != null && cardData.m_equipments[i].UUID == uuid)
					return cardData.m_equipments[i];
			}
		}
		return null;
	}

	static TowerData FindTower(System.Guid uuid)
	{
		TowerData tower;
		// Null for a tower not held, which callers store as an empty slot.
		return App.Instance.m_towerList.TryGetValue(uuid.ToString(), out tower) ? tower : null;
	}

	// A visited opponent (league rank or PvP log) shows on the PvP player page.
	static bool ShowOpponent(OpponentInfo oppInfo)
	{
		App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);
		if (PagePvp.Instance != null) PagePvp.Instance.SetPvpOpponentInfo(oppInfo, false);
		// Returns true so visit handlers can return its result directly.
		return true;
	}
	// Puts the server's record of a piece where the old one was (inventory or a unit's slot).
	static void ReplaceEquipment(EquipmentInfo equipInfo)
	{
		string uuid = equipInfo.uuid.ToString();
		if (App.Instance.m_equipmentList.ContainsKey(uuid))
		{
			// An inventory piece is refreshed in place through the converter.
			App.Instance.ConvertEquipDataFromEquipInfo(equipInfo, false);
			return;
		}
		foreach (CardData cardData in App.Instance.m_gameUnitList.Values)
		{
			for (int i = 0; cardData.m_equipments != null && i < cardData.m_equipments.Length; ++i)
			{
				if (cardData.m_equipments[i] != null && cardData.m_equipments[i].UUID == uuid)
				{
					// An installed piece is swapped for a new EquipmentData and the unit's set
					// passives are recomputed. A piece found nowhere is left out.
					cardData.m_equipments[i] = new EquipmentData(equipInfo);
					cardData.UpdateActiveSetPassive();
					return;
				}
			}
		}
	}
	bool CG_RequestAutoEnhancEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestAutoEnhancEquipmentCancel", error);
		if (EquipmentView != null) EquipmentView.CancelEquipmentEnhance();
		return true;
	}
	bool CG_SellEquipmentOK(HostID remote, RmiContext rmiContext, List<System.Guid> soldEquipmentList, long soldGold, long ownGold)
	{
		App.Instance.m_userData.Gold = ownGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		UnitEquipmentView view = EquipmentView;
		foreach (System.Guid uuid in soldEquipmentList)
		{
			// the sell mode's sales count their replies; a single sale refreshes the view
			if (view != null && view.IsSellMode)
				view.SuccessEquipmentSell(soldGold, uuid);
			App.Instance.m_equipmentList.Remove(uuid.ToString());
		}
		if (view != null && !view.IsSellMode)
			view.Set(PageUnitScreen.Instance.SelectedUnit);
		return true;
	}
	bool CG_SellEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_SellEquipmentCancel", error);
		// Only a sell batch waits for a failure callback; a single sale just shows the error.
		if (EquipmentView != null && EquipmentView.IsSellMode)
			EquipmentView.FailEquipmentSell();
		return true;
	}
	bool CG_RequestSmeltingEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, List<System.Guid> matrialUnitList, long ownerGold, int resultExp)
	{
		App.Instance.m_userData.Gold = ownerGold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		foreach (System.Guid uuid in matrialUnitList)
		{
			// These are equipment UUIDs: each material piece leaves the inventory.
			App.Instance.m_equipmentList.Remove(uuid.ToString());
		}
		PageEquipmentSmelting page = EquipmentView != null ? Util.GetPanelComponent<PageEquipmentSmelting>("EquipmentSmelting") : null;
		if (page != null)
			page.EndEquipmentSmelting(resultExp);
		else if (FindEquipment(equipmentUUID.ToString()) != null)
			FindEquipment(equipmentUUID.ToString()).Exp = resultExp;
		return true;
	}
	bool CG_RequestSmeltingEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSmeltingEquipmentCancel", error); return true; }
	bool CG_RequestPromotionEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, EquipmentInfo equipInfo, bool bPremium, long ownerGold, int ownerJewel)
	{
		App.Instance.m_userData.Gold = ownerGold;
		App.Instance.m_userData.UpdateJewel(ownerJewel);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// The view applies the promoted piece itself; otherwise the server's record replaces the
		// old one where it sits.
		if (EquipmentView != null)
			EquipmentView.SuccessEquipmentPromotion(equipmentUUID.ToString(), equipInfo);
		else
			ReplaceEquipment(equipInfo);
		return true;
	}
	bool CG_RequestPromotionEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPromotionEquipmentCancel", error); return true; }
	bool CG_SellItemOK(HostID remote, RmiContext rmiContext, long soldGold, long ownGold, List<int> soldItemList)
	{
		App.Instance.m_userData.Gold = ownGold;
		foreach (int itemID in soldItemList)
			App.Instance.SetItemCount(itemID, 0);
		sgs_PanelManager.HideScreen("SellMoneyItem", "SellMoneyItem");
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_SellItemCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_SellItemCancel", error); return true; }
	bool CG_SellGameItemOK(HostID remote, RmiContext rmiContext, long ownGold, int referenceIndex, int count)
	{
		// count is what is left after the sale.
		long prevGold = App.Instance.m_userData.Gold;
		App.Instance.m_userData.Gold = ownGold;
		if (PageInventory.Instance != null) PageInventory.Instance.SuccessSellItem(referenceIndex, count, prevGold);
		else App.Instance.SetItemCount(referenceIndex, count);
		// Escape is unblocked on both OK and Cancel, so the key works again whichever answer
		// comes.
		App.Instance.m_isBlockedEscapeKey = false;
		return true;
	}
	bool CG_SellGameItemCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_SellGameItemCancel", error);
		App.Instance.m_isBlockedEscapeKey = false;
		return true;
	}
	bool CG_BuyEquipmentSlotOK(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel)
	{
		// The server's current slot count becomes the equipment limit.
		App.Instance.m_userData.m_equipmentLimitCount = currentSlotCount;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		if (EquipmentView != null)
			EquipmentView.SuccessBuyEquipSlot();
		return true;
	}
	bool CG_BuyEquipmentSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyEquipmentSlotCancel", error); return true; }
	bool CG_RequestMainQuestInfoOK(HostID remote, RmiContext rmiContext, MainQuestInfo mainQuestInfo)
	{
		// The quest is rebuilt from the server's fields rather than updated.
		App.Instance.m_mainQuestData = new MainQuestData(mainQuestInfo.questIndex, mainQuestInfo.conditionValue1, mainQuestInfo.conditionValue2, mainQuestInfo.isAccept, mainQuestInfo.isCleared);
		return true;
	}
	bool CG_RequestMainQuestInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestInfoCancel", error); return true; }
	bool CG_RequestMainQuestAcceptOK(HostID remote, RmiContext rmiContext, int questIndex, bool isAccept)
	{
		// The flag is changed only when the reply is about the quest held.
		if (App.Instance.m_mainQuestData != null && App.Instance.m_mainQuestData.QuestIndex == questIndex)
			App.Instance.m_mainQuestData.m_isAccept = isAccept;
		return true;
	}
	bool CG_RequestMainQuestAcceptCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestAcceptCancel", error); return true; }
	bool CG_RequestMainQuestStatusUpdateOK(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2, bool isCleared)
	{
		MainQuestData quest = App.Instance.m_mainQuestData;
		if (quest != null && quest.QuestIndex == questIndex)
			quest.SetData(questIndex, conditionValue1, conditionValue2, quest.m_isAccept, isCleared);
		// a quest just cleared: the story map opens its talk (AutoShowScreen)
		App.Instance.m_isFirstClearQuest |= isCleared;
		return true;
	}
	bool CG_RequestMainQuestStatusUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestStatusUpdateCancel", error); return true; }
	// The rewards reach the user, the next quest becomes the current one and the clear page shows them; the last quest leads to the ending.
	bool CG_RequestMainQuestRewardOK(HostID remote, RmiContext rmiContext, int nextQuestIndex, ItemResultInfo resultInfo, ItemResultInfo resultInfo2)
	{
		App.Instance.ProcessItemResultInfo(resultInfo);
		App.Instance.ProcessItemResultInfo(resultInfo2);
		// Read before the next line replaces the quest; 0 when no quest was held.
		int clearedQuestIndex = App.Instance.m_mainQuestData != null ? App.Instance.m_mainQuestData.QuestIndex : 0;
		App.Instance.m_mainQuestData = new MainQuestData(nextQuestIndex);
		PageMainQuestClear page = HasPanels ? ShowPage<PageMainQuestClear>("MainQuestClear") : null;
		if (page != null)
			page.SetData(clearedQuestIndex, resultInfo, resultInfo2, nextQuestIndex <= 0);
		return true;
	}
	bool CG_RequestMainQuestRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestRewardCancel", error); return true; }
	/// <summary>
	/// A test reset carries the same quest record as the info reply, so it reuses that handler.
	/// </summary>
	bool CG_ForceMainQuestResetForTestUseOK(HostID remote, RmiContext rmiContext, MainQuestInfo mainQuestInfo) { return CG_RequestMainQuestInfoOK(remote, rmiContext, mainQuestInfo); }
	bool CG_ForceMainQuestResetForTestUseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_ForceMainQuestResetForTestUseCancel", error); return true; }
	bool CG_RequestMainQuestReplayOK(HostID remote, RmiContext rmiContext, int lastCompleteQuestIndex)
	{
		if (PageHero.Instance != null && PageHero.Instance.m_mainQuestView != null)
		{
			MainQuestView view = PageHero.Instance.m_mainQuestView;
			view.SetLastCompleteQuestIndex(lastCompleteQuestIndex);
			// A positive index is looked up through DB.GetInt; no completed quest gives area 1.
			int area = lastCompleteQuestIndex > 0 ? DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, lastCompleteQuestIndex) : 1;
			// A result of 0 or less also falls back to area 1.
			view.UpdateList(area > 0 ? area : 1);
		}
		return true;
	}
	bool CG_RequestMainQuestReplayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestReplayCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestInfoOK(HostID remote, RmiContext rmiContext, HeroQuestInfo heroQuestInfo)
	{
		App.Instance.m_heroQuestData = new HeroQuestData(heroQuestInfo.questIndex, heroQuestInfo.conditionValue1, heroQuestInfo.conditionValue2, heroQuestInfo.isAccept, heroQuestInfo.isCleared);
		if (Lobby.Instance != null) Lobby.Instance.CheckHeroQuest();
		return true;
	}
	bool CG_RequestCurrentHeroQuestInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestInfoCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestAcceptOK(HostID remote, RmiContext rmiContext, int questIndex)
	{
		// The accept flag changes only for the held quest, but the quest page is told in either
		// case.
		if (App.Instance.m_heroQuestData != null && App.Instance.m_heroQuestData.QuestIndex == questIndex)
			App.Instance.m_heroQuestData.m_isAccept = true;
		if (PageSoulQuest.Instance != null)
			PageSoulQuest.Instance.SuccessAcceptQuest();
		return true;
	}
	bool CG_RequestCurrentHeroQuestAcceptCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestAcceptCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestStatusUpdateOK(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2, bool isCleared)
	{
		HeroQuestData quest = App.Instance.m_heroQuestData;
		if (quest != null && quest.QuestIndex == questIndex)
		{
			quest.m_curCompleteCount1 = conditionValue1;
			quest.m_curCompleteCount2 = conditionValue2;
			// Only the counts and the clear flag change; the quest keeps its index and accept
			// state.
			quest.m_isComplete = isCleared;
		}
		// a quest just cleared: the lobby opens its talk (AutoShowScreen)
		App.Instance.m_isFirstClearQuest |= isCleared;
		return true;
	}
	bool CG_RequestCurrentHeroQuestStatusUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestStatusUpdateCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestRewardOK(HostID remote, RmiContext rmiContext, bool isRewarded, bool isAwaken, List<sbyte> awakenSlotList, ItemResultInfo iteminfo1, ItemResultInfo iteminfo2)
	{
		// Both rewards are applied before the quest page shows them with the awaken slots.
		App.Instance.ProcessItemResultInfo(iteminfo1);
		App.Instance.ProcessItemResultInfo(iteminfo2);
		if (App.Instance.m_heroQuestData != null)
			App.Instance.m_heroQuestData.m_isReceiveReward = isRewarded;
		if (PageSoulQuest.Instance != null)
			PageSoulQuest.Instance.ProcessingQuestReward(isAwaken, awakenSlotList, iteminfo1, iteminfo2);
		return true;
	}
	bool CG_RequestCurrentHeroQuestRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestRewardCancel", error); return true; }
	bool CG_RequestHeroQuestReplayOK(HostID remote, RmiContext rmiContext, int heroRepIndex, int lastCompleteQuestIndex)
	{
		// The list redraws only when the reply is about the equipped hero's quests.
		if (PageHero.Instance != null && PageHero.Instance.m_heroQuestView != null && heroRepIndex == App.Instance.m_equippedHero.HeroBaseID)
			PageHero.Instance.m_heroQuestView.UpdateList(lastCompleteQuestIndex);
		return true;
	}
	bool CG_RequestHeroQuestReplayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestHeroQuestReplayCancel", error); return true; }
	bool CG_RequestUnitGuideBookInfoOK(HostID remote, RmiContext rmiContext, List<UnitGuideItemInfo> guideItemList, int itemTotalCount)
	{
		// The guide items and total are only shown, not stored.
		if (PageSoulBook.Instance != null)
			PageSoulBook.Instance.SetSoulbookItemList(guideItemList, itemTotalCount);
		return true;
	}
	bool CG_RequestUnitGuideBookInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestUnitGuideBookInfoCancel", error); return true; }
	bool CG_RequestMailListOK(HostID remote, RmiContext rmiContext, List<UserMailInfo> mailList)
	{
		// The mail page is found by a scene search, not a static Instance.
		PageMessage page = Object.FindObjectOfType<PageMessage>();
		if (page != null) page.UpdateMailList(mailList);
		return true;
	}
	bool CG_RequestMailListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailListCancel", error); return true; }
	bool CG_RequestMailCheckOK(HostID remote, RmiContext rmiContext, int totalMailCount) { Debug.Log("CG_RequestMailCheckOK"); return true; }
	bool CG_RequestMailCheckCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailCheckCancel", error); return true; }
	// The mail's item reaches the user, its row leaves the list and the received item is shown.
	bool CG_RequestMailConfirmOK(HostID remote, RmiContext rmiContext, System.Guid confirmedMailUUID, ItemResultInfo resultInfo)
	{
		App.Instance.ProcessItemResultInfo(resultInfo);
		// Every active mail row is scanned. Object.Destroy takes effect at the end of the frame,
		// so the rows still exist while this loop runs.
		foreach (ItemMessage item in Object.FindObjectsOfType<ItemMessage>())
		{
			if (item.GetMailUUID() == confirmedMailUUID)
				Object.Destroy(item.gameObject);
		}
		// Removes the popup the mail row put up before its request.
		PopupManager.Instance.DestroyInputBlockPopup(true);
		// The received item is shown only where the panel manager exists; the item was applied
		// either way.
		if (HasPanels)
			Util.ShowReceiveMessageDialog(resultInfo);
		return true;
	}
	// The mail row blocked input when it sent the request.
	bool CG_RequestMailConfirmCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestMailConfirmCancel", error);
		PopupManager.Instance.DestroyInputBlockPopup(true);
		return true;
	}
	// The receive page adds the amounts to the user as it lists them.
	bool CG_RequestMailConfirmAllOK(HostID remote, RmiContext rmiContext, List<System.Guid> deleteUUIDList, MailConfirmAllData allData)
	{
		foreach (ItemMessage item in Object.FindObjectsOfType<ItemMessage>())
		{
			// List.Contains is a linear scan, so the work grows with rows times deleted mails.
			if (deleteUUIDList.Contains(item.GetMailUUID()))
				Object.Destroy(item.gameObject);
		}
		if (HasPanels)
			Util.ShowReceiveMessageDialog(allData);
		return true;
	}
	bool CG_RequestMailConfirmAllCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailConfirmAllCancel", error); return true; }
	bool CG_RequestOwnHeroListOK(HostID remote, RmiContext rmiContext, List<HeroInfo> heroInfoList, int currentHeroRepIndex)
	{
		// The hero list is rebuilt from the reply. Each hero is marked as not new, since these are
		// heroes already owned.
		App.Instance.m_heroInfoList.Clear();
		foreach (HeroInfo heroInfo in heroInfoList)
		{
			HeroData heroData = new HeroData(heroInfo);
			heroData.m_isNewHero = false;
			App.Instance.m_heroInfoList.Add(heroData);
		}
		HeroData equippedHero = App.Instance.GetHeroInfo(currentHeroRepIndex);
		// The equipped hero changes only when the index names a hero in the new list.
		if (equippedHero != null)
			App.Instance.m_equippedHero = equippedHero;
		return true;
	}
	bool CG_RequestOwnHeroListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnHeroListCancel", error); return true; }
	bool CG_RequestHeroEquipOK(HostID remote, RmiContext rmiContext, int currentHeroRepIndex)
	{
		HeroData equippedHero = App.Instance.GetHeroInfo(currentHeroRepIndex);
		// As with the list reply, an unknown index leaves the equipped hero as it was.
		if (equippedHero != null)
			App.Instance.m_equippedHero = equippedHero;
		if (PageHero.Instance != null)
			PageHero.Instance.SuccessChangeHero();
		return true;
	}
	bool CG_RequestHeroEquipCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestHeroEquipCancel", error);
		if (PageHero.Instance != null) PageHero.Instance.CancelChangeHero();
		return true;
	}
	bool CG_RequestCurrentEquippedHeroOK(HostID remote, RmiContext rmiContext, HeroInfo currentHeroInfo)
	{
		HeroData heroData = new HeroData(currentHeroInfo);
		heroData.m_isNewHero = false;
		// IndexOf(null) is -1, so a hero GetHeroInfo doesn't find is appended instead of replacing
		// one.
		int index = App.Instance.m_heroInfoList.IndexOf(App.Instance.GetHeroInfo(currentHeroInfo.heroRepIndex));
		if (index >= 0)
			App.Instance.m_heroInfoList[index] = heroData;
		else
			App.Instance.m_heroInfoList.Add(heroData);
		// The new object becomes the equipped hero, so the stored and the equipped entries are the
		// same instance.
		App.Instance.m_equippedHero = heroData;
		return true;
	}
	bool CG_RequestCurrentEquippedHeroCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentEquippedHeroCancel", error); return true; }
	bool CG_RequestOwnSoulPieceInfoOK(HostID remote, RmiContext rmiContext, List<SoulPieceInfo> soulPieceInfoList)
	{
		// The piece list is only shown by the soul stone page.
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.UpdateNormalSummonList(soulPieceInfoList);
		return true;
	}
	bool CG_RequestOwnSoulPieceInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnSoulPieceInfoCancel", error); return true; }
	bool CG_RequestBuildSoulWithPieceOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo)
	{
		// the pieces the stone took are gone from the inventory too
		App.Instance.SetItemCount(currentPieceInfo.soulPieceIndex, currentPieceInfo.soulPieceCount);
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.SuccessBuildSoul(currentPieceInfo);
		return true;
	}
	bool CG_RequestBuildSoulWithPieceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulWithPieceCancel", error); return true; }
	bool CG_RequestBuildSoulConditionOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit)
	{
		// AddNewUnit returns null for an empty uuid, and the page receives that null as it is.
		CardData card = AddNewUnit(newGameUnit);
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.SuccessBuildSoul(currentPieceInfo, card);
		return true;
	}
	bool CG_RequestBuildSoulConditionCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulConditionCancel", error); return true; }
	bool CG_RequestBuildSoulCompleteWithArcaneStoneOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit, int ownArcaneStone)
	{
		// The arcane stone balance is stored before the unit is added.
		App.Instance.m_userData.ArcaneStone = ownArcaneStone;
		CardData card = AddNewUnit(newGameUnit);
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.SuccessBuildSoul(currentPieceInfo, card);
		return true;
	}
	bool CG_RequestBuildSoulCompleteWithArcaneStoneCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulCompleteWithArcaneStoneCancel", error); return true; }
	bool CG_RequestOwnRankOK(HostID remote, RmiContext rmiContext, LeagueType currentLeague, LeagueRating currentLeagueRating, int rankingPoint, int resettime)
	{
		// Any league other than InvalidType counts as joined.
		bool isJoinLeague = currentLeague != LeagueType.InvalidType;
		App.Instance.m_userData.m_isJoinedLeague = isJoinLeague;
		if (PagePvp.Instance != null) PagePvp.Instance.UpdateRankData(currentLeague, currentLeagueRating, rankingPoint, resettime, isJoinLeague);
		return true;
	}
	bool CG_RequestOwnRankCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnRankCancel", error); return true; }
	bool CG_RequestOwnLeagueRankOK(HostID remote, RmiContext rmiContext, List<RankerInfo> leagueRankerList)
	{
		PagePvpLeagueInfo page = Object.FindObjectOfType<PagePvpLeagueInfo>();
		// The league info page is found by a scene search; the rank list is not stored.
		if (page != null) page.UpdateRankList(leagueRankerList);
		return true;
	}
	bool CG_RequestOwnLeagueRankCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnLeagueRankCancel", error); return true; }
	bool CG_RequestPvpHistoryOK(HostID remote, RmiContext rmiContext, List<PvpHistoryInfo> pvpHistoryInfoList)
	{
		PagePvpLeagueInfo page = Object.FindObjectOfType<PagePvpLeagueInfo>();
		// The same page shows the PvP log list.
		if (page != null) page.UpdateLogList(pvpHistoryInfoList);
		return true;
	}
	bool CG_RequestPvpHistoryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPvpHistoryCancel", error); return true; }
	bool CG_RequestRandomOpponentOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo, long gold)
	{
		// Gold is taken from this reply, since finding an opponent can cost gold.
		App.Instance.m_userData.Gold = gold;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);
		// The page gets true here, where ShowOpponent passes false for a visit.
		if (PagePvp.Instance != null) PagePvp.Instance.SetPvpOpponentInfo(oppInfo, true);
		return true;
	}
	bool CG_RequestRandomOpponentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRandomOpponentCancel", error); return true; }
	bool CG_RequestLeagueJoinOK(HostID remote, RmiContext rmiContext)
	{
		App.Instance.m_userData.m_isJoinedLeague = true;
		// The rank is requested again only while the PvP page is open, so that page shows the new
		// league.
		if (PagePvp.Instance != null) PacketManager.Instance.gameClient.RequestOwnRank();
		return true;
	}
	bool CG_RequestLeagueJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeagueJoinCancel", error); return true; }
	bool CG_RequestCurrentRandomMatchStartOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo)
	{
		// Stamina is applied before the match starts.
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestCurrentRandomMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestCurrentRandomMatchStartCancel", error); }
	/// <summary>
	/// The PvP clear result goes to the result screen as it came.
	/// </summary>
	bool CG_RequestCurrentRandomMatchClearOK(HostID remote, RmiContext rmiContext, PVPStageClearResult clearResult) { IngameResult.i.AckClearOKPvp(clearResult); return true; }
	bool CG_RequestCurrentRandomMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestCurrentRandomMatchClearCancel", error); }
	bool GC_NotifyLeagueReward(HostID remote, RmiContext rmiContext)
	{
		// the league was settled: the PvP page shows the new league and points
		if (PagePvp.Instance != null) PacketManager.Instance.gameClient.RequestOwnRank();
		return true;
	}
	bool CG_RequestOwnGameTowerListOK(HostID remote, RmiContext rmiContext, List<GameTowerInfo> unitList, short towerLimitCount)
	{
		// The tower list is rebuilt, keyed by Inst. FindTower looks towers up by the uuid string,
		// so Inst has to hold that string for the lookups to hit.
		App.Instance.m_towerList.Clear();
		for (int i = 0; i < unitList.Count; ++i)
		{
			TowerData tower = MakeTower(unitList[i]);
			App.Instance.m_towerList[tower.Inst] = tower;
		}
		// The tower limit comes from the same reply as the list.
		App.Instance.m_userData.m_towerLimitCount = towerLimitCount;
		return true;
	}
	bool CG_RequestOwnGameTowerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameTowerListCancel", error); return true; }
	bool CG_RequestOwnGameTeamTowerInfoOK(HostID remote, RmiContext rmiContext, List<GameTeamSlotInfo> towerList)
	{
		TowerData[] slots = App.Instance.m_equipedTowerList;
		// Every slot is cleared first, so a slot the reply omits stays empty.
		for (int i = 0; i < slots.Length; ++i) slots[i] = null;
		for (int i = 0; i < towerList.Count; ++i)
		{
			GameTeamSlotInfo slot = towerList[i];
			// Slots that are not deployed or lie outside the array are skipped; an unknown tower
			// fills its slot with null.
			if (slot.isDeploy && slot.slotPosition >= 0 && slot.slotPosition < slots.Length)
				slots[slot.slotPosition] = FindTower(slot.unitUUID);
		}
		// The PvP page redraws its towers from the slots just set.
		if (PagePvp.Instance != null) PagePvp.Instance.UpdatePvpTower();
		return true;
	}
	bool CG_RequestOwnGameTeamTowerInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameTeamTowerInfoCancel", error); return true; }
	bool CG_RequestDeployTowerUnitOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, short slotPosition)
	{
		// The slot takes the held tower for that uuid before the edit page is told.
		App.Instance.m_equipedTowerList[slotPosition] = FindTower(unitUUID);
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.OnDeployTower(unitUUID.ToString(), slotPosition);
		return true;
	}
	bool CG_RequestDeployTowerUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDeployTowerUnitCancel", error); return true; }
	bool CG_RequestRetireTowerUnitOK(HostID remote, RmiContext rmiContext, short slotPosition)
	{
		// The slot is emptied before the edit page hears of it.
		App.Instance.m_equipedTowerList[slotPosition] = null;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.OnRetireTower(slotPosition);
		return true;
	}
	bool CG_RequestRetireTowerUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRetireTowerUnitCancel", error); return true; }
	bool CG_RequestChangeTowerUnitDeploymentOK(HostID remote, RmiContext rmiContext, short prevSlotPosition, System.Guid swappedUnitUUID, short newSlotPosition, System.Guid movedUnitUUID)
	{
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		// the page swaps the slots itself (through PagePvp.MoveTower)
		if (page != null && PagePvp.Instance != null)
		{
			page.OnMoveTower(prevSlotPosition, swappedUnitUUID.ToString(), newSlotPosition, movedUnitUUID.ToString());
			return true;
		}
		// A swap: moving A from slot 0 to slot 2, where B sat, gives prevSlotPosition 0 with B and
		// newSlotPosition 2 with A.
		App.Instance.m_equipedTowerList[prevSlotPosition] = FindTower(swappedUnitUUID);
		App.Instance.m_equipedTowerList[newSlotPosition] = FindTower(movedUnitUUID);
		return true;
	}
	bool CG_RequestChangeTowerUnitDeploymentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestChangeTowerUnitDeploymentCancel", error); return true; }
	bool CG_RequestTowerEnhanceOK(HostID remote, RmiContext rmiContext, System.Guid enhancedUUID, short enhance)
	{
		TowerData tower = FindTower(enhancedUUID);
		// An unknown tower ends the handler without telling the page.
		if (tower == null) return true;
		tower.m_enhance = enhance;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.SuccessEnhanceTower(tower);
		return true;
	}
	bool CG_RequestTowerEnhanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTowerEnhanceCancel", error); return true; }
	bool CG_RequestTowerEvolveOK(HostID remote, RmiContext rmiContext, GameUnitInfo evolutionTowerInfo, System.Guid prevTowerUUID)
	{
		TowerData prev = FindTower(prevTowerUUID);
		// the reply has no count: the evolution took the arcane stones its page showed (the next rating's tower_evolution_stone)
		if (prev != null)
			App.Instance.m_userData.ArcaneStone -= DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.tower_evolution_stone, DB.GetTowerEvolution<int>(DF.DB_tower_evolution.rating, (int)prev.EvolutionID) + 1);
		// The evolved tower keeps the old enhance; an unknown old tower gives 0.
		TowerData tower = new TowerData(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, evolutionTowerInfo), prev != null ? prev.m_enhance : 0);
		App.Instance.m_towerList.Remove(prevTowerUUID.ToString());
		// The old key is dropped and the new tower is stored under its own Inst.
		App.Instance.m_towerList[tower.Inst] = tower;
		TowerData[] slots = App.Instance.m_equipedTowerList;
		for (int i = 0; i < slots.Length; ++i)
			if (slots[i] != null && slots[i] == prev) slots[i] = tower;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.SuccessEvolutionTower(tower);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestTowerEvolveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTowerEvolveCancel", error); return true; }
	bool CG_RequestOwnGameItemListOK(HostID remote, RmiContext rmiContext, List<GameItemInfo> gameitemList)
	{
		// The item list is rebuilt, keyed by ItemID, so a repeated ID keeps the last entry.
		App.Instance.m_itemList.Clear();
		for (int i = 0; i < gameitemList.Count; ++i)
		{
			ItemData item = new ItemData(gameitemList[i]);
			App.Instance.m_itemList[item.ItemID] = item;
		}
		return true;
	}
	bool CG_RequestOwnGameItemListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameItemListCancel", error); return true; }
	bool CG_RequestGameTowerSellOK(HostID remote, RmiContext rmiContext, System.Guid towerUUID, long soldGold, long ownGold)
	{
		// The tower leaves the list and gold is taken from the server before the edit page shows
		// the sale.
		App.Instance.m_towerList.Remove(towerUUID.ToString());
		App.Instance.m_userData.Gold = ownGold;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.SuccessSellTower(soldGold);
		return true;
	}
	bool CG_RequestGameTowerSellCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameTowerSellCancel", error); return true; }
	/// <summary>
	/// The visited opponent is stored and shown through the shared helper.
	/// </summary>
	bool CG_RequestPvpOpponentVisitOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo) { return ShowOpponent(oppInfo); }
	bool CG_RequestPvpOpponentVisitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPvpOpponentVisitCancel", error); return true; }
	bool CG_RequestPvpRevengeMatchStartOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
	{
		// The opponent is stored before the start reply, so the battle reads the opponent being
		// fought.
		App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestPvpRevengeMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestPvpRevengeMatchStartCancel", error); }
	bool CG_RequestPvpRevengeMatchClearOK(HostID remote, RmiContext rmiContext, PVPStageClearResult clearResult) { IngameResult.i.AckClearOKPvp(clearResult); return true; }
	bool CG_RequestPvpRevengeMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestPvpRevengeMatchClearCancel", error); }
	bool CG_RequestOtherUserGameUnitListOK(HostID remote, RmiContext rmiContext, List<GameUnitInfo> gameUnitInfoList)
	{
		// asked for by the PvP opponent's page or by a visited friend's lobby
		if (PagePvp.Instance != null) PagePvp.Instance.SuccessPvpUnitInfoList(gameUnitInfoList);
		else if (App.Instance.IsVisitFriendLobby && Lobby.Instance != null) Lobby.Instance.SuccessFriendUnitList(gameUnitInfoList);
		return true;
	}
	bool CG_RequestOtherUserGameUnitListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOtherUserGameUnitListCancel", error); return true; }
	bool CG_RequestOpponentVisitOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo) { return ShowOpponent(oppInfo); }
	bool CG_RequestOpponentVisitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOpponentVisitCancel", error); return true; }
	bool CG_RequestDailyAttendanceInfoOK(HostID remote, RmiContext rmiContext, bool firstAttendToday, bool givenVipReward, short month, short attendanceDays, short continueDays)
	{
		// The calendar values are only shown, not stored.
		if (PageCalendar.Instance != null) PageCalendar.Instance.SetCalendar(firstAttendToday, givenVipReward, month, attendanceDays, continueDays);
		return true;
	}
	bool CG_RequestDailyAttendanceInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyAttendanceInfoCancel", error); return true; }
	bool CG_RequestDailyAttendanceRewardOK(HostID remote, RmiContext rmiContext, short attendanceDay, bool firstAttendToday, bool givenVipReward)
	{
		// The red-dot state is read into a local, changed and assigned back. The write-back is
		// what keeps the change if LobbyRedDot_LeftTop is a value type.
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		check.bAttendance = firstAttendToday;
		App.Instance.m_userData.m_misstionCheck = check;
		// The page gets the negation of firstAttendToday.
		if (PageCalendar.Instance != null) PageCalendar.Instance.SetCalendarItem(!firstAttendToday, givenVipReward, attendanceDay);
		return true;
	}
	bool CG_RequestDailyAttendanceRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyAttendanceRewardCancel", error); return true; }
	bool CG_RequestDailyMissionInfoOK(HostID remote, RmiContext rmiContext, MissionStatus status, List<MissionData> missionDataList)
	{
		// Completed missions waiting for their reward light the lobby's mission button.
		for (int i = 0; i < missionDataList.Count; ++i)
		{
			// Each mission is removed first and added back only when its reward is waiting, so a
			// mission no longer waiting drops out.
			App.Instance.m_userData.m_missionDataList.RemoveMissionData(missionDataList[i].missionID);
			if (missionDataList[i].completeStatus == MissionCompleteStatus.Reward)
				App.Instance.m_userData.m_missionDataList.SetMissionData(missionDataList[i]);
		}
		if (PageAchievement.Instance != null) PageAchievement.Instance.SetMission(status, missionDataList);
		return true;
	}
	bool CG_RequestDailyMissionInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyMissionInfoCancel", error); return true; }
	bool CG_RequestDailyMissionRewardOK(HostID remote, RmiContext rmiContext, MissionReward reward, bool bDailyMission, bool bWeeklyMission, bool bMonthlyMission, bool changeAllClearMissionStatus)
	{
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		check.bDailyMission = bDailyMission;
		check.bWeeklyMission = bWeeklyMission;
		check.bMonthlyMission = bMonthlyMission;
		App.Instance.m_userData.m_misstionCheck = check;
		App.Instance.m_userData.m_missionDataList.RemoveMissionData(reward.missionID);
		// VIP exp is added to, not replaced: 80 held and 20 earned makes 100.
		App.Instance.m_userData.m_vipData.VipExp += reward.getVipExp;
		if (PageAchievement.Instance != null)
			PageAchievement.Instance.SetDailyMissionClearReward(reward, changeAllClearMissionStatus);
		else
			App.Instance.ProcessItemResultInfo(reward.itemResultInfo);
		return true;
	}
	bool CG_RequestDailyMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyMissionRewardCancel", error); return true; }
	bool CG_RequestAchievementInfoOK(HostID remote, RmiContext rmiContext, List<AchievementData> infos)
	{
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		// The flag is rebuilt from this list alone: false unless some achievement is COMPLETE.
		check.bAchievement = false;
		for (int i = 0; i < infos.Count; ++i)
		{
			App.Instance.m_userData.m_missionDataList.RemoveAchievementData(infos[i].achievementID);
			if (infos[i].completeStatus == AchievementCompleteStatus.COMPLETE)
			{
				App.Instance.m_userData.m_missionDataList.SetAchievementData(infos[i]);
				check.bAchievement = true;
			}
		}
		App.Instance.m_userData.m_misstionCheck = check;
		if (PageAchievement.Instance != null) PageAchievement.Instance.SetAchievement(infos);
		return true;
	}
	bool CG_RequestAchievementInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAchievementInfoCancel", error); return true; }
	bool CG_RequestAchievementRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, AchievementData data, bool bAchievement, int perfectClearAchievement)
	{
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		check.bAchievement = bAchievement;
		App.Instance.m_userData.m_misstionCheck = check;
		// The achievement leaves the waiting list before its reward is applied.
		App.Instance.m_userData.m_missionDataList.RemoveAchievementData(data.achievementID);
		// Each page applies the reward itself; without one it is applied here.
		if (perfectClearAchievement != 0 && PageMapStory.Instance != null)
			PageMapStory.Instance.SetPerfactClearAchievementItem(itemResultInfo);
		else if (PageAchievement.Instance != null)
			PageAchievement.Instance.SetAchievementClearReward(itemResultInfo);
		else
			App.Instance.ProcessItemResultInfo(itemResultInfo);
		return true;
	}
	bool CG_RequestAchievementRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAchievementRewardCancel", error); return true; }
	bool GC_NotifyAchievementComplete(HostID remote, RmiContext rmiContext, List<AchievementData> completeAchievementList, List<MissionData> completeMissionList, List<EtcMissionData> completeEtcMissionList)
	{
		UserData.MissionDataList missions = App.Instance.m_userData.m_missionDataList;
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		for (int i = 0; i < completeAchievementList.Count; ++i)
		{
			missions.SetAchievementData(completeAchievementList[i]);
			// Each non-empty list raises its own flag; an empty list leaves that flag as it was.
			check.bAchievement = true;
		}
		for (int i = 0; i < completeMissionList.Count; ++i)
		{
			missions.SetMissionData(completeMissionList[i]);
			check.bDailyMission = true;
		}
		for (int i = 0; i < completeEtcMissionList.Count; ++i)
		{
			missions.SetEtcMissionData(completeEtcMissionList[i]);
			// Completed etc missions are also offered for a social post.
			SocialPost.Instance.AddCompletedPostCondition(completeEtcMissionList[i]);
		}
		App.Instance.m_userData.m_misstionCheck = check;
		if (Lobby.Instance != null) Lobby.Instance.CheckAchieveButtonState();
		return true;
	}
	bool CG_RequestEquipmentMissionInfoOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, int equipmentCollection)
	{
		// Only the story map's equipment mission state is redrawn.
		if (PageMapStory.Instance != null) PageMapStory.Instance.UpdateEquipmentMissionState();
		return true;
	}
	bool CG_RequestEquipmentMissionInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionInfoCancel", error); return true; }
	bool CG_RequestEquipmentMissionRewardOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo, ItemResultInfo itemResultInfo)
	{
		// The lobby's equipment mission record is replaced before the reward goes to the map or
		// into App.
		App.Instance.m_userData.m_equipmentMissionAchievement = equipmentMissionInfo;
		if (PageMapStory.Instance != null)
			PageMapStory.Instance.SetEquipmentMissionClear(itemResultInfo);
		else
			App.Instance.ProcessItemResultInfo(itemResultInfo);
		return true;
	}
	bool CG_RequestEquipmentMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionRewardCancel", error); return true; }
	bool CG_RequestEquipmentMissionNotifiyOK(HostID remote, RmiContext rmiContext, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo)
	{
		App.Instance.m_userData.m_equipmentMissionAchievement = equipmentMissionInfo;
		return true;
	}
	bool CG_RequestEquipmentMissionNotifiyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionNotifiyCancel", error); return true; }
	bool CG_RequestNewbieInfoOK(HostID remote, RmiContext rmiContext, short newbieDayCount, short newbieClearCount, List<EtcMissionData> missionDatas, int newbieProgressDay)
	{
		// Newbie and comeback replies fill the same GameEvent store; this call passes the progress
		// day.
		GameEvent.Instance.SetNewbieComebackMissionList(newbieDayCount, newbieClearCount, missionDatas, newbieProgressDay);
		if (PageCalendarNewReturn.Instance != null) PageCalendarNewReturn.Instance.SetNRCalendar(newbieDayCount, newbieClearCount, missionDatas);
		if (PageEventRewardAll.Instance != null) PageEventRewardAll.Instance.Refresh();
		return true;
	}
	bool CG_RequestNewbieInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNewbieInfoCancel", error); return true; }
	bool CG_RequestNewbieRewardOK(HostID remote, RmiContext rmiContext, int missionID, short newbieDayCount, short newbieClearCount, List<EtcMissionData> missionDatas)
	{
		GameEvent.Instance.SetNewbieComebackMissionList(newbieDayCount, newbieClearCount, missionDatas);
		// The reward flag is cleared so another reward can be asked for.
		GameEvent.Instance.IsProgressNewbieComebackReward = false;
		// The calendar page is handed a new, default ItemResultInfo with the mission ID.
		if (PageCalendarNewReturn.Instance != null) PageCalendarNewReturn.Instance.SetNRRewardCalendar(missionID, new ItemResultInfo());
		if (PageEventRewardAll.Instance != null) PageEventRewardAll.Instance.Refresh();
		return true;
	}
	bool CG_RequestNewbieRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNewbieRewardCancel", error); return true; }
	bool CG_RequestComebackInfoOK(HostID remote, RmiContext rmiContext, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas, int comebackProgressDay)
	{
		// The comeback data goes into the same store as the newbie data.
		GameEvent.Instance.SetNewbieComebackMissionList(comebackDayCount, comebackClearCount, missionDatas, comebackProgressDay);
		if (PageCalendarNewReturn.Instance != null) PageCalendarNewReturn.Instance.SetNRCalendar(comebackDayCount, comebackClearCount, missionDatas);
		if (PageEventRewardAll.Instance != null) PageEventRewardAll.Instance.Refresh();
		return true;
	}
	bool CG_RequestComebackInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestComebackInfoCancel", error); return true; }
	bool CG_RequestComebackRewardOK(HostID remote, RmiContext rmiContext, int missionID, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas)
	{
		GameEvent.Instance.SetNewbieComebackMissionList(comebackDayCount, comebackClearCount, missionDatas);
		// As with the newbie reward, the in-progress flag is cleared.
		GameEvent.Instance.IsProgressNewbieComebackReward = false;
		if (PageCalendarNewReturn.Instance != null) PageCalendarNewReturn.Instance.SetNRRewardCalendar(missionID, new ItemResultInfo());
		if (PageEventRewardAll.Instance != null) PageEventRewardAll.Instance.Refresh();
		return true;
	}
	bool CG_RequestComebackRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestComebackRewardCancel", error); return true; }
	bool CG_RequestFacebookPostingInfoOK(HostID remote, RmiContext rmiContext, List<EtcMissionData> missionDatas)
	{
		// A completed posting mission is offered for a post; its reward follows the post.
		for (int i = 0; i < missionDatas.Count; ++i)
		{
			// Removed before being added back, so each mission ID has a single entry.
			App.Instance.m_userData.m_missionDataList.RemoveEtcMissionData(missionDatas[i].missionID);
			App.Instance.m_userData.m_missionDataList.SetEtcMissionData(missionDatas[i]);
			if (missionDatas[i].completeStatus == AchievementCompleteStatus.COMPLETE)
				SocialPost.Instance.AddCompletedPostCondition(missionDatas[i]);
		}
		return true;
	}
	bool CG_RequestFacebookPostingInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFacebookPostingInfoCancel", error); return true; }
	bool CG_RequestFacebookPostingRewardOK(HostID remote, RmiContext rmiContext, int missionID, ItemResultInfo itemResultInfo)
	{
		// The mission leaves the list before its reward is applied and the top bar redraws.
		App.Instance.m_userData.m_missionDataList.RemoveEtcMissionData(missionID);
		App.Instance.ProcessItemResultInfo(itemResultInfo);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestFacebookPostingRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFacebookPostingRewardCancel", error); return true; }
	bool CG_RequestArenaInfoOK(HostID remote, RmiContext rmiContext, ArenaUserSimpleInfo ownArenaUserInfo, int lastWeekRank, StaminaInfo staminaInfo, int remainSecToLeague)
	{
		// Stamina is applied before the arena page shows the user's own info.
		SetStamina(staminaInfo);
		App.Instance.m_prevColosseumRank = ownArenaUserInfo.rank;
		// The rank and honor are stored for later arena screens.
		App.Instance.m_colosseumHonorPoint = ownArenaUserInfo.arenaExp;
		if (PageArena.Instance != null) PageArena.Instance.SetOwnInfo(ownArenaUserInfo, lastWeekRank, remainSecToLeague);
		return true;
	}
	bool CG_RequestArenaInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaInfoCancel", error); return true; }
	bool CG_RequestArenaRandomOpponentListOK(HostID remote, RmiContext rmiContext, int ownRank, List<ArenaUserSimpleInfo> oppUserInfoList)
	{
		// The stored rank follows the reply even when the page is closed.
		App.Instance.m_prevColosseumRank = ownRank;
		if (PageArena.Instance != null)
		{
			PageArena.Instance.SetOwnRank(ownRank);
			PageArena.Instance.SetArenaEnemy(oppUserInfoList);
		}
		return true;
	}
	bool CG_RequestArenaRandomOpponentListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaRandomOpponentListCancel", error); return true; }
	bool CG_RequestArenaOpponentInfoOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
	{
		App.Instance.m_arenaEnemyInfo = new OpponentData(oppInfo);
		// The game mode and offensive team are set before the page is told, so the battle set-up
		// uses the arena offensive team.
		App.Instance.GameMode = GAME_MODE.ARENA;
		App.Instance.m_currentTeamType = GameTeamType.Arena_Offensive;
		if (PageArena.Instance != null) PageArena.Instance.SuccessGetEnemyDetailInfo();
		return true;
	}
	bool CG_RequestArenaOpponentInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaOpponentInfoCancel", error); return true; }
	bool CG_RequestArenaMatchStartOK(HostID remote, RmiContext rmiContext, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		// The in-game money goes with the start reply.
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestArenaMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestArenaMatchStartCancel", error); }
	/// <summary>
	/// All four arena results go to the result screen.
	/// </summary>
	bool CG_RequestArenaMatchClearOK(HostID remote, RmiContext rmiContext, int rank, bool youWin, int ingameMoney, int arenaExp) { IngameResult.i.AckClearOKArena(rank, youWin, ingameMoney, arenaExp); return true; }
	bool CG_RequestArenaMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestArenaMatchClearCancel", error); }
	bool CG_RequestArenaTopRankerListOK(HostID remote, RmiContext rmiContext, List<ArenaUserSimpleInfo> topRankerList)
	{
		PageArenaRanking page = Object.FindObjectOfType<PageArenaRanking>();
		// The ranking page is found by a scene search; the list is not stored.
		if (page != null) page.UpdateRankList(topRankerList);
		return true;
	}
	bool CG_RequestArenaTopRankerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaTopRankerListCancel", error); return true; }
	bool CG_RequestArenaMatchRecordListOK(HostID remote, RmiContext rmiContext, List<ArenaMatchRecord> recordList)
	{
		PageArenaLog page = Object.FindObjectOfType<PageArenaLog>();
		// The match records are only shown by the log page.
		if (page != null) page.UpdateRankList(recordList);
		return true;
	}
	bool CG_RequestArenaMatchRecordListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaMatchRecordListCancel", error); return true; }
	bool CG_RequestArenaResetPlayableTimeOK(HostID remote, RmiContext rmiContext, int remainSecToPlay, int ownJewel)
	{
		// Only the jewel total is applied before the page resets its timer.
		App.Instance.m_userData.UpdateJewel(ownJewel);
		if (PageArena.Instance != null) PageArena.Instance.SuccessPlayTimeReset();
		return true;
	}
	bool CG_RequestArenaResetPlayableTimeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaResetPlayableTimeCancel", error); return true; }
	bool CG_RequestArenaPlayCountRefillOK(HostID remote, RmiContext rmiContext, int remainPlayCount, int ownJewel)
	{
		App.Instance.m_userData.UpdateJewel(ownJewel);
		// an arena match costs a sword
		if (App.Instance.m_userData.StaminaInfo != null) App.Instance.m_userData.StaminaSword = remainPlayCount;
		if (PageArena.Instance != null) PageArena.Instance.SuccessPlayCountRefill(remainPlayCount);
		return true;
	}
	bool CG_RequestArenaPlayCountRefillCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaPlayCountRefillCancel", error); return true; }
	bool CG_RequestArenaOpponentDetailInfoOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
	{
		// in a friend's lobby the friend is the friendly battle's opponent
		if (App.Instance.IsVisitFriendLobby)
		{
			App.Instance.m_arenaEnemyInfo = new OpponentData(oppInfo);
			App.Instance.m_currentTeamType = GameTeamType.Arena_Offensive;
			if (Lobby.Instance != null) Lobby.Instance.OpenFightFriendPage(oppInfo);
		}
		else if (PageArena.Instance != null) PageArena.Instance.SuccessEnemyDetailInfo(oppInfo);
		return true;
	}
	bool CG_RequestArenaOpponentDetailInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaOpponentDetailInfoCancel", error); return true; }
	bool CG_RequestInsertTestGameUnitOK(HostID remote, RmiContext rmiContext, GameUnitInfo newGameUnit, ItemResultInfo itemResultInfo)
	{
		// a unit comes only with the cheat that makes one
		if (newGameUnit.uuid != System.Guid.Empty)
		{
			// The unit is added marked as new, like other units the user gains.
			CardData card = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, newGameUnit, true);
			App.Instance.m_gameUnitList[card.UUID] = card;
		}
		App.Instance.ProcessItemResultInfo(itemResultInfo);
		return true;
	}
	bool CG_RequestInsertTestGameUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestInsertTestGameUnitCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestCheatClearOK(HostID remote, RmiContext rmiContext, int nextQuestIndex, bool isAwaken, List<sbyte> awakenSlotList)
	{
		// The next quest starts from its index only, and the awaken slot flag is stored.
		App.Instance.m_heroQuestData = new HeroQuestData(nextQuestIndex);
		App.Instance.m_isHeroAwakenSlotOpened = isAwaken;
		if (Lobby.Instance != null) Lobby.Instance.CheckHeroQuest();
		return true;
	}
	bool CG_RequestCurrentHeroQuestCheatClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestCheatClearCancel", error); return true; }
	bool CG_RequestFenretoAuthOK(HostID remote, RmiContext rmiContext, AuthUserInfo user)
	{
		// The auth result goes to the login scene, which continues from it.
		if (LoginScene.Instance != null) LoginScene.Instance.OnFenretoAuthOK(user);
		return true;
	}
	bool CG_RequestFenretoAuthCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFenretoAuthCancel", error);
		if (LoginScene.Instance != null) LoginScene.Instance.OnFenretoAuthCancel();
		return true;
	}
	bool CG_RequestBillingInitializeOK(HostID remote, RmiContext rmiContext, BillingInitializeResult result)
	{
		// The billing result's code and response go to the billing module.
		Billing.Instance.OnBillingInitializeOK(result.resCode, result.serverResponse);
		return true;
	}
	bool CG_RequestBillingInitializeCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestBillingInitializeCancel", error);
		Billing.Instance.OnBillingInitializeCancel();
		return true;
	}
	bool CG_RequestBillingVerifyOK(HostID remote, RmiContext rmiContext, BillingVerifyResult result)
	{
		// The verification result is passed on whole.
		Billing.Instance.OnBillingVerifyOK(result);
		return true;
	}
	bool CG_RequestBillingVerifyCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestBillingVerifyCancel", error);
		Billing.Instance.OnBillingInitializeCancel();
		return true;
	}
	bool CG_RequestCouponVerifyOK(HostID remote, RmiContext rmiContext, CouponVerifyResult result)
	{
		// The coupon result is handled by the billing module.
		Billing.Instance.OnCouponVerifyOK(result);
		return true;
	}
	bool CG_RequestCouponVerifyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCouponVerifyCancel", error); return true; }
	bool CG_ReuqestChannelUserListOK(HostID remote, RmiContext rmiContext, string fenretoPlayerID, bool findUser, string UserName, int userExp)
	{
		// The login scene takes the answer first; outside it the account info page does.
		if (LoginScene.Instance != null)
			LoginScene.Instance.LoadChannelAccount(findUser, UserName, userExp);
		else if (PageAccountInfo.Instance != null)
			PageAccountInfo.Instance.LoadChannelAccount(findUser, UserName, userExp);
		return true;
	}
	bool CG_ReuqestChannelUserListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_ReuqestChannelUserListCancel", error); return true; }
	bool CG_RequestLeftTopMenuStatusOK(HostID remote, RmiContext rmiContext, bool bEvent, bool bAttendance, bool bMission, bool bNewbiOrComeback, int equipementOptionAchievementID, int perfectClearAchievement)
	{
		LobbyRedDot_LeftTop check = App.Instance.m_userData.m_misstionCheck;
		check.bAttendance = bAttendance;
		check.bDailyMission = bMission;
		check.bNewbiOrComeback = bNewbiOrComeback;
		// Three flags are copied from the reply and written back before the lobby rechecks its
		// buttons.
		App.Instance.m_userData.m_misstionCheck = check;
		if (Lobby.Instance != null)
		{
			Lobby.Instance.CheckCalenderButtonState(bAttendance);
			Lobby.Instance.CheckEventButtonState();
			Lobby.Instance.CheckAchieveButtonState();
		}
		return true;
	}
	bool CG_RequestLeftTopMenuStatusCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeftTopMenuStatusCancel", error); return true; }
	bool CG_RequestGatherInfoOK(HostID remote, RmiContext rmiContext, List<UserGatherData> gatherList)
	{
		// The gather buttons are set from the reply's list.
		if (Lobby.Instance != null) Lobby.Instance.SetGatherInfoButton(gatherList);
		return true;
	}
	bool CG_RequestGatherInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherInfoCancel", error); return true; }
	bool CG_RequestGatherStartOK(HostID remote, RmiContext rmiContext, ItemType type, int nAddValue)
	{
		// The lobby adds the gathered amount itself. Without it, gold and jewels are added here
		// and other types change nothing.
		if (Lobby.Instance != null) Lobby.Instance.SetGather(type, nAddValue);
		else if (type == ItemType.Gold) App.Instance.m_userData.Gold += nAddValue;
		else if (type == ItemType.Jewel) App.Instance.m_userData.UpdateJewel(App.Instance.m_userData.Jewel + nAddValue);
		return true;
	}
	bool CG_RequestGatherStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherStartCancel", error); return true; }
	bool CG_RequestGatherLevelUpOK(HostID remote, RmiContext rmiContext, ItemType type, bool bRecovery, short level, long gold, int jewel)
	{
		// The costs of the level-up are settled through the server's gold and jewel totals.
		App.Instance.m_userData.Gold = gold;
		App.Instance.m_userData.UpdateJewel(jewel);
		if (Lobby.Instance != null)
		{
			Lobby.Instance.UpdateTopInfos();
			Lobby.Instance.SetGatherLevelUP(type, level);
		}
		return true;
	}
	bool CG_RequestGatherLevelUpCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherLevelUpCancel", error); return true; }
	bool CG_BuyPackageOK(HostID remote, RmiContext rmiContext, List<ItemResultInfo> itemResultInfoList)
	{
		// Every item in the package is applied before the top bar redraws.
		foreach (ItemResultInfo itemResultInfo in itemResultInfoList)
			App.Instance.ProcessItemResultInfo(itemResultInfo);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_BuyPackageCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyPackageCancel", error); return true; }
	bool CG_RequestSpecialSummonSoulInfoOK(HostID remote, RmiContext rmiContext, SpecialSummonInfo info)
	{
		// The summon info is only shown.
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.UpdateNormalSummonList(info);
		return true;
	}
	bool CG_RequestSpecialSummonSoulInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSpecialSummonSoulInfoCancel", error); return true; }
	bool CG_BuySpecialSummonSoulOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, SpecialSummonInfo info, int ownArcaneStone, short pickIndex)
	{
		// The summoned item is applied and the stone total set before the page shows the pick.
		App.Instance.ProcessItemResultInfo(itemResultInfo);
		App.Instance.m_userData.ArcaneStone = ownArcaneStone;
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.SuccessSpecialSummon(info, pickIndex, itemResultInfo);
		return true;
	}
	bool CG_BuySpecialSummonSoulCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuySpecialSummonSoulCancel", error); return true; }
	bool CG_RequestSpecialSummonSoulResetOK(HostID remote, RmiContext rmiContext, SpecialSummonInfo info, int ownArcaneStone)
	{
		// The reset's cost is taken from the server's stone total.
		App.Instance.m_userData.ArcaneStone = ownArcaneStone;
		if (PageSoulStone.Instance != null) PageSoulStone.Instance.SuccessResetSeason(info);
		return true;
	}
	bool CG_RequestSpecialSummonSoulResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSpecialSummonSoulResetCancel", error); return true; }
	bool CG_RequestGuildOwnUserInfoOK(HostID remote, RmiContext rmiContext, GuildMemberInfo ownGuildMemberInfo)
	{
		App.Instance.m_ownGuildMemberInfo = ownGuildMemberInfo;
		// An empty guild UUID means no guild, so the held guild info is reset to a blank one.
		if (ownGuildMemberInfo.guildUUID == System.Guid.Empty)
			App.Instance.m_ownGuildInfo = new GuildInfo();

		// The guild war lobby takes priority and reloads its own info.
		if (PageGuildWarLobby.Instance != null)
			PageGuildWarLobby.Instance.RequestLobbyInfo();
		// The guild page shows the own (or applied-to) guild, else the recommended list; elsewhere the own guild's info is fetched once.
		else if (ownGuildMemberInfo.guildUUID != System.Guid.Empty && (PageGuild.Instance != null || App.Instance.m_ownGuildInfo.guildUUID != ownGuildMemberInfo.guildUUID))
			PacketManager.Instance.gameClient.RequestGuildInfo(ownGuildMemberInfo.guildUUID);
		else if (PageGuild.Instance != null)
			PacketManager.Instance.gameClient.RequestGuildRecommendedList();
		return true;
	}
	bool CG_RequestGuildOwnUserInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildOwnUserInfoCancel", error); return true; }
	bool CG_RequestGuildInfoOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo)
	{
		// Only a member's own guild is kept; an applicant sees the guild it applied to as a preview (with the cancel button).
		bool isOwn = guildInfo.guildUUID == App.Instance.m_ownGuildMemberInfo.guildUUID && App.Instance.m_ownGuildMemberInfo.userGrade >= GuildMemberGrade.NormalMember;
		if (isOwn)
			App.Instance.m_ownGuildInfo = guildInfo;
		if (PageGuild.Instance != null)
		{
			if (isOwn)
				PageGuild.Instance.SetGuildInfo(guildInfo);
			else
				PageGuild.Instance.SetPreviewGuildInfo(guildInfo);
		}
		return true;
	}
	bool CG_RequestGuildInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildInfoCancel", error); return true; }
	bool CG_RequestGuildPreviewOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo)
	{
		if (PageGuild.Instance != null) PageGuild.Instance.SetPreviewGuildInfo(guildInfo);
		return true;
	}
	bool CG_RequestGuildPreviewCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildPreviewCancel", error); return true; }
	bool CG_RequestGuildRecommendedListOK(HostID remote, RmiContext rmiContext, List<GuildInfo> guildInfoList)
	{
		if (PageGuild.Instance != null) PageGuild.Instance.SetRecommendedGuildList(guildInfoList);
		return true;
	}
	bool CG_RequestGuildRecommendedListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildRecommendedListCancel", error); return true; }
	bool CG_RequestGuildMemberListOK(HostID remote, RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
	{
		if (PageGuildWarMemberSetting.Instance != null)
			PageGuildWarMemberSetting.Instance.UpdateMemberList(guildMemberList);
		else if (PageGuild.Instance != null)
			PageGuild.Instance.SetGuildMemberList(guildMemberList);
		return true;
	}
	bool CG_RequestGuildMemberListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildMemberListCancel", error); return true; }
	bool CG_RequestGuildApplicantListOK(HostID remote, RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
	{
		// The applicant count is the list's length cast to short.
		App.Instance.m_ownGuildInfo.applicantCount = (short)guildMemberList.Count;
		if (PageGuild.Instance != null) PageGuild.Instance.SetGuildJoinRequestList(guildMemberList);
		return true;
	}
	bool CG_RequestGuildApplicantListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildApplicantListCancel", error); return true; }
	bool CG_RequestGuildSearchByNameOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo)
	{
		// The single search result is shown through the recommended list as a one-item list.
		if (PageGuild.Instance != null) PageGuild.Instance.SetRecommendedGuildList(new List<GuildInfo> { guildInfo });
		return true;
	}
	bool CG_RequestGuildSearchByNameCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildSearchByNameCancel", error); return true; }
	bool CG_RequestGuildCreateOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo, GuildMemberInfo memberInfo, long ownGold)
	{
		// The founding cost is settled through the gold total, and the new guild becomes the
		// user's own.
		App.Instance.m_userData.Gold = ownGold;
		App.Instance.m_ownGuildMemberInfo = memberInfo;
		App.Instance.m_ownGuildInfo = guildInfo;
		if (PageGuild.Instance != null) PageGuild.Instance.SetGuildInfo(guildInfo);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestGuildCreateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCreateCancel", error); return true; }
	bool CG_RequestGuildDisbandOK(HostID remote, RmiContext rmiContext, GuildMemberInfo memberInfo)
	{
		App.Instance.m_ownGuildMemberInfo = memberInfo;
		// After a disband the guild info is blank; the open guild page asks for the recommended
		// list.
		App.Instance.m_ownGuildInfo = new GuildInfo();
		if (PageGuild.Instance != null) PacketManager.Instance.gameClient.RequestGuildRecommendedList();
		return true;
	}
	bool CG_RequestGuildDisbandCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildDisbandCancel", error); return true; }
	bool CG_RequestGuildJoinOK(HostID remote, RmiContext rmiContext, GuildMemberInfo memberInfo)
	{
		// The guild page applies the membership itself; otherwise it is stored here.
		if (PageGuild.Instance != null)
			PageGuild.Instance.SuccessGuildJoinRequest(memberInfo);
		else
			App.Instance.m_ownGuildMemberInfo = memberInfo;
		// a free join makes a member at once: its guild is loaded as an applicant's is
		if (memberInfo.userGrade == GuildMemberGrade.NormalMember)
			PacketManager.Instance.gameClient.RequestGuildInfo(memberInfo.guildUUID);
		return true;
	}
	bool CG_RequestGuildJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildJoinCancel", error); return true; }
	bool CG_RequestGuildMemberManageOK(HostID remote, RmiContext rmiContext, GuildMemberManageAction action, GuildMemberInfo ownMemberInfo, GuildMemberInfo destMemberInfo)
	{
		// The user's own member record is always taken from the reply, even with no guild page
		// open.
		App.Instance.m_ownGuildMemberInfo = ownMemberInfo;
		if (PageGuild.Instance == null)
			return true;
		// An approved applicant leaves the request list like a refused one (SuccessGuildJoinRequest is the applicant's own path).
		if (action == GuildMemberManageAction.JoinRequestApprove)
			PageGuild.Instance.SuccessGuildManagerAction(GuildMemberManageAction.JoinRequestRefuse, destMemberInfo);
		else
			PageGuild.Instance.SuccessGuildManagerAction(action, action == GuildMemberManageAction.GuildMasterAppoint || action == GuildMemberManageAction.JoinRequestCancel ? ownMemberInfo : destMemberInfo);
		if (action == GuildMemberManageAction.JoinRequestCancel)
			PageGuild.Instance.SuccessGuildJoinRequest(ownMemberInfo);
		// a member who left has no guild: the page goes back to the guild list, as after a disband
		if (action == GuildMemberManageAction.Leave)
		{
			App.Instance.m_ownGuildInfo = new GuildInfo();
			PacketManager.Instance.gameClient.RequestGuildRecommendedList();
		}
		return true;
	}
	bool CG_RequestGuildMemberManageCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildMemberManageCancel", error); return true; }
	bool CG_RequestGuildChangeSetupInfoOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo)
	{
		App.Instance.m_ownGuildInfo = guildInfo;
		if (PageGuild.Instance != null)
		{
			// The edit panel is left before the page redraws with the new info.
			PageGuild.Instance.ExitChangeGuildInfo();
			PageGuild.Instance.SetGuildInfo(guildInfo);
		}
		return true;
	}
	bool CG_RequestGuildChangeSetupInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChangeSetupInfoCancel", error); return true; }
	bool CG_RequestGuildContributeOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel, GuildInfo guildInfo, GuildMemberInfo memberInfo)
	{
		// Worked out before the replace: guild exp 500 rising to 560 shows a 60-point donation.
		int diffExp = guildInfo.exp - App.Instance.m_ownGuildInfo.exp;
		App.Instance.m_userData.Gold = ownGold;
		App.Instance.m_userData.UpdateJewel(ownJewel);
		App.Instance.m_ownGuildInfo = guildInfo;
		App.Instance.m_ownGuildMemberInfo = memberInfo;
		if (PageGuild.Instance != null) PageGuild.Instance.m_guildInfo.SetGuildInfo(guildInfo, false);
		PageGuildDonation donation = Object.FindObjectOfType<PageGuildDonation>();
		if (donation != null) donation.UpdateDonationValue(diffExp);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestGuildContributeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildContributeCancel", error); return true; }
	bool CG_RequestGuildAttendanceOK(HostID remote, RmiContext rmiContext, int lastAttendanceMinAgo, int guildExp)
	{
		// The page stores the attendance itself; otherwise the two fields are written here.
		if (PageGuild.Instance != null)
			PageGuild.Instance.SuccessGuildAttendance(lastAttendanceMinAgo, guildExp);
		else
		{
			App.Instance.m_ownGuildMemberInfo.lastAttendanceMinAgo = lastAttendanceMinAgo;
			App.Instance.m_ownGuildInfo.exp = guildExp;
		}
		return true;
	}
	bool CG_RequestGuildAttendanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildAttendanceCancel", error); return true; }
	bool CG_RequestGuildCheerUpOK(HostID remote, RmiContext rmiContext, int cheerUpRemainSec, int remainGuildMoney)
	{
		// The page stores the cheer-up values; without it they are written here.
		if (PageGuild.Instance != null)
			PageGuild.Instance.SuccessGuildCheerUp(cheerUpRemainSec, remainGuildMoney);
		else
		{
			App.Instance.m_ownGuildInfo.cheerUpRemainSec = cheerUpRemainSec;
			App.Instance.m_ownGuildInfo.guildMoney = remainGuildMoney;
		}
		return true;
	}
	bool CG_RequestGuildCheerUpCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCheerUpCancel", error); return true; }
	bool CG_RequestGuildCheerUpResetOK(HostID remote, RmiContext rmiContext, int remainGuildMoney, int cheerUpRemainSec)
	{
		// Both values are stored in any case and the page only redraws its money.
		App.Instance.m_ownGuildInfo.cheerUpRemainSec = cheerUpRemainSec;
		App.Instance.m_ownGuildInfo.guildMoney = remainGuildMoney;
		if (PageGuild.Instance != null) PageGuild.Instance.m_guildInfo.UpdateGuildMoney();
		return true;
	}
	bool CG_RequestGuildCheerUpResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCheerUpResetCancel", error); return true; }
	bool CG_RequestGuildChatEnterOK(HostID remote, RmiContext rmiContext, GuildChat chat)
	{
		// Entering adds the one chat entry to the open chat view.
		if (PageChatting.Instance != null) PageChatting.Instance.m_chatView.AddChat(chat);
		return true;
	}
	bool CG_RequestGuildChatEnterCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChatEnterCancel", error); return true; }
	bool CG_RequestGuildChatListOK(HostID remote, RmiContext rmiContext, List<GuildChat> chatList)
	{
		// An empty list adds nothing.
		if (PageChatting.Instance != null && chatList.Count > 0) PageChatting.Instance.m_chatView.AddChat(chatList);
		return true;
	}
	bool CG_RequestGuildChatListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChatListCancel", error); return true; }
	bool CG_RequestGuideBoardListOK(HostID remote, RmiContext rmiContext, int referenceIndex, List<GuideBoardData> boardDatas, short goodCount)
	{
		PageSoulBookNoticeBoard board = Object.FindObjectOfType<PageSoulBookNoticeBoard>();
		// The board entries are only shown.
		if (board != null) board.AddNotice(boardDatas);
		return true;
	}
	bool CG_RequestGuideBoardListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardListCancel", error); return true; }
	bool CG_RequestGuideBoardWriteOK(HostID remote, RmiContext rmiContext, GuideBoardData boardData)
	{
		// The write count is raised by one locally per successful post.
		App.Instance.m_userData.m_vipData.GuideBoardWriteCount += 1;
		PageSoulBookNoticeBoard board = Object.FindObjectOfType<PageSoulBookNoticeBoard>();
		if (board != null) board.AddNotice(boardData);
		return true;
	}
	bool CG_RequestGuideBoardWriteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardWriteCancel", error); return true; }
	bool CG_RequestGuideBoardGoodOK(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex, short goodCount)
	{
		PageSoulBookNoticeBoard board = Object.FindObjectOfType<PageSoulBookNoticeBoard>();
		// The long board index is cast to int for the board page.
		if (board != null) board.SuccessRecommendNotice((int)boardIndex, goodCount);
		return true;
	}
	bool CG_RequestGuideBoardGoodCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardGoodCancel", error); return true; }
	bool CG_RequestGuideBoardDeleteOK(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex)
	{
		PageSoulBookNoticeBoard board = Object.FindObjectOfType<PageSoulBookNoticeBoard>();
		// The deleted entry is removed only from the open board.
		if (board != null) board.DeleteNotice((int)boardIndex);
		return true;
	}
	bool CG_RequestGuideBoardDeleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardDeleteCancel", error); return true; }
	bool CG_RequestLobbyRedDotOK(HostID remote, RmiContext rmiContext, LobbyRedDotData lobbyRedDotData)
	{
		UserData user = App.Instance.m_userData;
		// The menu red dots and the equipment mission record are replaced whole from this reply.
		user.m_misstionCheck = lobbyRedDotData.leftTopMenu;
		user.m_equipmentMissionAchievement = lobbyRedDotData.equipmentMissionInfo;
		LobbyRedDot_SoulFreeCouponInfo coupons = lobbyRedDotData.freeCouponInfo;
		SetFreeCoupon(coupons.free, coupons.remainSec, coupons.premiumFree, coupons.premiumRemainSec);
		// the decorations owned, their time counted from now (Lobby.UpdateDecoration)
		App.Instance.OwnDecorationInfoList = new List<DecorationInfo>(lobbyRedDotData.decoration);
		App.Instance.m_decorationClientCurrentTime = Time.time;
		// The level is computed from the list just stored.
		App.Instance.m_decorationLevel = App.Instance.CalculateDecorationLevel(App.Instance.OwnDecorationInfoList);
		if (Lobby.Instance != null)
		{
			Lobby.Instance.CheckAchieveButtonState();
			Lobby.Instance.CheckCalenderButtonState(lobbyRedDotData.leftTopMenu.bAttendance);
			Lobby.Instance.CheckSoulGambleButtonState();
			Lobby.Instance.SetGatherInfoButton(lobbyRedDotData.userGatherDatas);
			Lobby.Instance.CheckRestaurantButtonState(lobbyRedDotData.restaurantReward);
			Lobby.Instance.CheckSoulStoneButtonState(lobbyRedDotData.soulBuildCompleteCount);
			Lobby.Instance.CheckMessageButtonState(lobbyRedDotData.mailCount);
			// The decorations are drawn before their button is checked.
			Lobby.Instance.UpdateDecorationInfo(App.Instance.OwnDecorationInfoList);
			Lobby.Instance.CheckDecorationButtonState();
			// the lobby's check done, its second pass of screens to show (the lobby events: notices, offers, a post)
			AutoShowScreen.Instance.CheckAutoOpenScreensSecond();
		}
		return true;
	}
	bool CG_RequestLobbyRedDotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLobbyRedDotCancel", error); return true; }
	bool CG_RequestOwnSpecialStageInfosOK(HostID remote, RmiContext rmiContext, List<StageInfo> weekStageList, BattleStageLevel weekStageLevel, short weektotalPlayCount, List<StageInfo> unityStageList, BattleStageLevel unityStageLevel, short unitytotalPlayCount, List<ExplorerStageInfo> explorerStageList, BattleStageLevel explorerStageLevel, short explorertotalPlayCount)
	{
		// the three special stage lists at once; each map page that shows redraws
		CG_RequestOwnWeekStageListOK(remote, rmiContext, weekStageList, weekStageLevel, weektotalPlayCount);
		CG_RequestOwnUnityStageListOK(remote, rmiContext, unityStageList, unityStageLevel, unitytotalPlayCount);
		CG_RequestOwnExplorerStageListOK(remote, rmiContext, explorerStageList, explorerStageLevel);
		return true;
	}
	bool CG_RequestOwnSpecialStageInfosCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnSpecialStageInfosCancel", error); return true; }
	bool CG_RequestGuildBattleLobbyInfoOK(HostID remote, RmiContext rmiContext, GuildBattleLobbyInfo lobbyInfo)
	{
		// The lobby data is only shown by the guild war lobby.
		if (PageGuildWarLobby.Instance != null) PageGuildWarLobby.Instance.SetLobbyData(lobbyInfo);
		return true;
	}
	bool CG_RequestGuildBattleLobbyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleLobbyInfoCancel", error); return true; }
	bool CG_RequestGuildBattleHistoryOK(HostID remote, RmiContext rmiContext, List<GuildBattleHistoryInfo> historyList)
	{
		PageGuildWarFightLog page = Object.FindObjectOfType<PageGuildWarFightLog>();
		// The battle log page is found by a scene search.
		if (page != null) page.UpdateList(historyList);
		return true;
	}
	bool CG_RequestGuildBattleHistoryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleHistoryCancel", error); return true; }
	bool CG_RequestGuildBattleTopRankerListOK(HostID remote, RmiContext rmiContext, bool isTop, List<GuildBattleRankInfo> rankerList)
	{
		PageGuildWarRank page = Object.FindObjectOfType<PageGuildWarRank>();
		// The ranker list goes to the rank page; isTop is not used here.
		if (page != null) page.UpdateList(rankerList);
		return true;
	}
	bool CG_RequestGuildBattleTopRankerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleTopRankerListCancel", error); return true; }
	bool CG_RequestGuildBattleReadyInfoOK(HostID remote, RmiContext rmiContext, GuildBattleReadyInfo readyInfo)
	{
		// The ready info goes to the member setting page.
		if (PageGuildWarMemberSetting.Instance != null) PageGuildWarMemberSetting.Instance.SetBattleReadyInfo(readyInfo);
		return true;
	}
	bool CG_RequestGuildBattleReadyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleReadyInfoCancel", error); return true; }
	bool CG_RequestGuildBattleBuyBuffOK(HostID remote, RmiContext rmiContext, int guildBattleBuffIndex, int useGuildMoney, int ownerGuildMoney)
	{
		// The guild money is stored before the page redraws it.
		App.Instance.m_ownGuildInfo.guildMoney = ownerGuildMoney;
		if (PageGuildWarMemberSetting.Instance != null)
		{
			// The buff's skill_type is read as a string; "Attack" gives an attack buff and any
			// other value a defence buff.
			bool isAttack = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_guild_battle_sell_skill, DF.DB_guild_battle_sell_skill.skill_type, guildBattleBuffIndex, true) == "Attack";
			PageGuildWarMemberSetting.Instance.AddGuildWarBuff(isAttack ? PageGuildWarMemberSetting.GuildWarBuffType.Attack : PageGuildWarMemberSetting.GuildWarBuffType.Defence, guildBattleBuffIndex);
			PageGuildWarMemberSetting.Instance.UpdateGuildMoney();
		}
		return true;
	}
	bool CG_RequestGuildBattleBuyBuffCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleBuyBuffCancel", error); return true; }
	bool CG_RequestGuildBattleOpenSlotOK(HostID remote, RmiContext rmiContext, short stageIndex, int useGuildJewel, int ownerGuildJewel)
	{
		// The guild total from the reply is stored as guildMoney before the page unlocks the
		// castle.
		App.Instance.m_ownGuildInfo.guildMoney = ownerGuildJewel;
		if (PageGuildWarMemberSetting.Instance != null)
		{
			PageGuildWarMemberSetting.Instance.SetCastleLock(stageIndex, false);
			PageGuildWarMemberSetting.Instance.UpdateGuildMoney();
		}
		return true;
	}
	bool CG_RequestGuildBattleOpenSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleOpenSlotCancel", error); return true; }
	bool CG_RequestGuildBattleMemberUnitInfoOK(HostID remote, RmiContext rmiContext, System.Guid memberUUID, GuildBattleMemberDefenceTeamInfo teamInfo)
	{
		// The member setting page takes the detail only while it is active in the hierarchy;
		// otherwise the battle map does.
		if (PageGuildWarMemberSetting.Instance != null && PageGuildWarMemberSetting.Instance.gameObject.activeInHierarchy)
			PageGuildWarMemberSetting.Instance.SetMemberDetailInfo(teamInfo);
		else if (PageGuildWarBattleMap.Instance != null)
			PageGuildWarBattleMap.Instance.SuccessCastleDetailInfo(teamInfo);
		return true;
	}
	bool CG_RequestGuildBattleMemberUnitInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMemberUnitInfoCancel", error); return true; }
	bool CG_RequestGuildBattleJoinOK(HostID remote, RmiContext rmiContext, GuildBattleMatchStatus joinStatus, GuildBattleLobbyInfo lobbyInfo)
	{
		if (PageGuildWarMemberSetting.Instance != null) PageGuildWarMemberSetting.Instance.CloseWarSetting();
		// The join status is written into the lobby info before the lobby page shows it.
		lobbyInfo.battleStatus = joinStatus;
		if (PageGuildWarLobby.Instance != null) PageGuildWarLobby.Instance.SetLobbyData(lobbyInfo);
		return true;
	}
	bool CG_RequestGuildBattleJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleJoinCancel", error); return true; }
	bool CG_RequestGuildBattleDefenseInfoOK(HostID remote, RmiContext rmiContext, GuildBattleDefenseInfo defenseInfo)
	{
		// The battle map is built from the defence info.
		if (PageGuildWarBattleMap.Instance != null) PageGuildWarBattleMap.Instance.CreateGuildWarMap(defenseInfo);
		return true;
	}
	bool CG_RequestGuildBattleDefenseInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleDefenseInfoCancel", error); return true; }
	bool CG_RequestGuildBattleDefenseRoughInfoOK(HostID remote, RmiContext rmiContext, GuildBattleRoughStatusInfo defenseInfo)
	{
		// The rough status updates the battle map.
		if (PageGuildWarBattleMap.Instance != null) PageGuildWarBattleMap.Instance.SetGuildMapRoughData(defenseInfo);
		return true;
	}
	bool CG_RequestGuildBattleDefenseRoughInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleDefenseRoughInfoCancel", error); return true; }
	bool CG_RequestGuildBattleMatchStartOK(HostID remote, RmiContext rmiContext, List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
	{
		// The enemy teams are stored before the start reply, so the battle reads them.
		App.Instance.m_guildEnemyTeamsInfo = guildBattleOpponentInfoList;
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestGuildBattleMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchStartCancel", error);
		// A refused start takes the same cancel path as StartCancel.
		App.Instance.OnServerGameStartReply(false);
		return true;
	}
	bool CG_RequestGuildBattleMatchClearOK(HostID remote, RmiContext rmiContext, short point)
	{
		// Only the points go to the result screen.
		IngameResult.i.AckClearOKGuildWar(point);
		return true;
	}
	bool CG_RequestGuildBattleMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchClearCancel", error);
		// A refused clear ends the battle as ClearCancel does.
		IngameResult.i.AckClearCancel();
		return true;
	}
	bool CG_RequestGuildBattleContributeOK(HostID remote, RmiContext rmiContext, System.Guid guildUUID, List<GuildBattleMemberContributeData> memberList)
	{
		PageGuildWarContribution page = Object.FindObjectOfType<PageGuildWarContribution>();
		// The contribution list is only shown.
		if (page != null) page.UpdateList(memberList);
		return true;
	}
	bool CG_RequestGuildBattleContributeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleContributeCancel", error); return true; }
	bool CG_RequestGuildBattleMatchStartDumyOK(HostID remote, RmiContext rmiContext, List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
	{
		// Handled exactly like the real match start.
		App.Instance.m_guildEnemyTeamsInfo = guildBattleOpponentInfoList;
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestGuildBattleMatchStartDumyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchStartDumyCancel", error); return true; }
	bool CG_RequestOwnInfiniteTowerInfoOK(HostID remote, RmiContext rmiContext, InfiniteTowerStageInfo info, StaminaInfo staminaInfo)
	{
		// Stamina is applied before the tower page shows its info.
		SetStamina(staminaInfo);
		if (PageInfiniteTower.Instance != null) PageInfiniteTower.Instance.SetInfiniteTowerInfo(info);
		return true;
	}
	bool CG_RequestOwnInfiniteTowerInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnInfiniteTowerInfoCancel", error); return true; }
	bool CG_RequestInfiniteTowerStartOK(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		// Infinite tower starts carry no in-game money.
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestInfiniteTowerStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestInfiniteTowerStartCancel", error); }
	/// <summary>
	/// The tower's clear info goes to the result screen.
	/// </summary>
	bool CG_RequestInfiniteTowerClearOK(HostID remote, RmiContext rmiContext, InfiniteTowerStageClearInfo clearInfo) { IngameResult.i.AckClearOKInfiniteTower(clearInfo); return true; }
	bool CG_RequestInfiniteTowerClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestInfiniteTowerClearCancel", error); }
	bool CG_RequestRouletteInfoOK(HostID remote, RmiContext rmiContext, RouletteInfo rouletteInfo)
	{
		// The roulette state is only shown.
		if (PageRoulette.Instance != null) PageRoulette.Instance.ResponseRouletteInfo(rouletteInfo);
		return true;
	}
	bool CG_RequestRouletteInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRouletteInfoCancel", error); return true; }
	bool CG_RequestRoulettePlayOK(HostID remote, RmiContext rmiContext, short rouletteSeq, RouletteInfo rouletteInfo, long ownGold)
	{
		// Gold is settled before the roulette page stops on the result.
		App.Instance.m_userData.Gold = ownGold;
		if (PageRoulette.Instance != null) PageRoulette.Instance.ResponseRouletteStop(rouletteInfo);
		return true;
	}
	bool CG_RequestRoulettePlayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRoulettePlayCancel", error); return true; }
	bool CG_RequestCrossPromotionOK(HostID remote, RmiContext rmiContext, string targetPID, string achievementCode)
	{
		// The events of the reported code are recorded as completed, so GameEvent.RequestCrossPromotion skips them.
		PrivateDBManager.PDBAccountLocalStatus status = PrivateDBManager.Instance.m_accountLocalStatus;
		foreach (EventData eventData in GameEvent.Instance.CrossPromotionEvents)
		{
			// Each cross-promotion event whose desc equals the code is recorded by its title.
			if (eventData.desc.Equals(achievementCode))
				status.m_crossPromotionAchievements.Add(eventData.title);
		}
		// Saved once, after the loop.
		status.Save();
		return true;
	}
	bool CG_RequestCrossPromotionCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCrossPromotionCancel", error); return true; }
	bool CG_RequestOpenContentSaveOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RequestOpenContentSaveOK"); return true; }
	bool CG_RequestOpenContentSaveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOpenContentSaveCancel", error); return true; }
	// useItemList holds what the user has left of each food eaten.
	bool CG_RequestFoodEatingOK(HostID remote, RmiContext rmiContext, GameUnitLevelUpInfo unitLevelUpInfo, List<GameItemInfo> useItemList)
	{
		foreach (GameItemInfo itemInfo in useItemList)
		{
			// Each food's count becomes the server's remaining count, so an emptied food reads 0.
			App.Instance.SetItemCount(itemInfo.referenceIndex, itemInfo.itemCount);
		}
		CardData cardData = OwnUnit(unitLevelUpInfo.unitUUID);
		if (cardData == null)
			return true;
		CardData prevCardData = ApplyUnitExp(cardData, unitLevelUpInfo.resultUnitExp);
		if (UnitInfoView != null && UnitInfoView.m_pageUnitEnhanceFood != null)
			UnitInfoView.m_pageUnitEnhanceFood.EndUnitEnhanceFood(prevCardData, cardData, 1);
		return true;
	}
	bool CG_RequestFoodEatingCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFoodEatingCancel", error); return true; }
	bool CG_RequestRestaurantInfoOK(HostID remote, RmiContext rmiContext, List<RestaurantInfo> restaurantInfoList)
	{
		// The restaurant list is only shown.
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.UpdateList(restaurantInfoList);
		return true;
	}
	bool CG_RequestRestaurantInfoCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantInfoCancel", error);
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.CancelUpdate();
		return true;
	}
	bool CG_RequestRestaurantMakeOK(HostID remote, RmiContext rmiContext)
	{
		// A successful make only asks the page to redraw its item.
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.UpdateMakeItem();
		return true;
	}
	bool CG_RequestRestaurantMakeCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantMakeCancel", error);
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.CancelUpdate();
		return true;
	}
	bool CG_RequestRestaurantRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo)
	{
		// The page applies the reward; without it the reward is applied here.
		if (PageRestaurant.Instance != null)
			PageRestaurant.Instance.UpdateRewardItem(itemResultInfo);
		else
			App.Instance.ProcessItemResultInfo(itemResultInfo);
		return true;
	}
	bool CG_RequestRestaurantRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantRewardCancel", error);
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.CancelUpdate();
		return true;
	}
	bool CG_RequestRestaurantImmediatelyRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int ownJewel)
	{
		if (PageRestaurant.Instance != null)
			PageRestaurant.Instance.UpdateRewardItem(itemResultInfo, ownJewel);
		else
		{
			// Without the page both the reward and the jewel total are applied here.
			App.Instance.ProcessItemResultInfo(itemResultInfo);
			App.Instance.m_userData.UpdateJewel(ownJewel);
		}
		return true;
	}
	bool CG_RequestRestaurantImmediatelyRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantImmediatelyRewardCancel", error);
		if (PageRestaurant.Instance != null) PageRestaurant.Instance.CancelUpdate();
		return true;
	}
	bool CG_RequestVisitLobbyInfoOK(HostID remote, RmiContext rmiContext, VisitLobbyInfo lobbyInfo)
	{
		// The friend system takes the visited lobby's info.
		App.Instance.m_friendSystem.OnResSucceedVisitFriendLobby(lobbyInfo);
		return true;
	}
	bool CG_RequestVisitLobbyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestVisitLobbyInfoCancel", error); return true; }
	bool CG_RequestMercenarySubmitOK(HostID remote, RmiContext rmiContext, System.Guid MercenaryUUID, int rewardGold)
	{
		// Gold is added to, not replaced.
		App.Instance.m_userData.Gold += rewardGold;
		App.Instance.m_friendSystem.OnResSucceedRegisterMercenary(MercenaryUUID.ToString());
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		// the gold the last mercenary earned is settled
		if (rewardGold > 0 && sgs_PanelManager.ShowScreen("MercenaryRegistrationPopup", "MercenarySettlementCosts"))
			sgs_PanelManager.GetPanel("MercenaryRegistrationPopup", "MercenarySettlementCosts").GetComponent<PageSettlementCostsMercenaryPopup>().SetData(rewardGold);
		return true;
	}
	bool CG_RequestMercenarySubmitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenarySubmitCancel", error); return true; }
	bool CG_RequestMercenaryUseOK(HostID remote, RmiContext rmiContext, int ownFriendPoint)
	{
		// The friendship points are a server total before the friend system is told.
		App.Instance.m_userData.FriendshipPoint = ownFriendPoint;
		App.Instance.m_friendSystem.OnResSucceedUseFriendMercenary();
		return true;
	}
	bool CG_RequestMercenaryUseCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryUseCancel", error);
		// The friend system is told the use failed.
		App.Instance.m_friendSystem.OnResFailedUseFriendMercenary(true);
		return true;
	}
	bool CG_RequestMercenaryInfoOK(HostID remote, RmiContext rmiContext, MercenaryInfo info)
	{
		// The registered mercenary's info goes to the friend system.
		App.Instance.m_friendSystem.OnResSucceedRegisteredMercenaryInfo(info);
		return true;
	}
	bool CG_RequestMercenaryInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryInfoCancel", error); return true; }
	bool CG_RequestMercenaryReleaseOK(HostID remote, RmiContext rmiContext, int rewardGold)
	{
		// Releasing settles what the mercenary earned while registered.
		App.Instance.m_userData.Gold += rewardGold;
		// The mercenary unit is released after its gold is added.
		App.Instance.m_friendSystem.ReleaseMercenaryUnit();
		if (PageFriend.Instance != null) PageFriend.Instance.UpdateRegisteredMercenary();
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestMercenaryReleaseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryReleaseCancel", error); return true; }
	/// <summary>
	/// Only logs; the chat list is not shown.
	/// </summary>
	bool CG_RequestChannelChatEnterOK(HostID remote, RmiContext rmiContext, List<ChannelChatInfo> chatList) { Debug.Log("CG_RequestChannelChatEnterOK"); return true; }
	bool CG_RequestChannelChatEnterCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestChannelChatEnterCancel", error); return true; }
	/// <summary>
	/// A dummy join is handled exactly like a real one.
	/// </summary>
	bool CG_RequestLeagueJoinDummyOK(HostID remote, RmiContext rmiContext) { return CG_RequestLeagueJoinOK(remote, rmiContext); }
	bool CG_RequestLeagueJoinDummyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeagueJoinDummyCancel", error); return true; }
	bool CG_RequestFriendListOK(HostID remote, RmiContext rmiContext, List<FriendInfo> friendInfoList)
	{
		// The friend list goes to the friend system as it came.
		App.Instance.m_friendSystem.OnResSucceedGameFriendList(friendInfoList);
		return true;
	}
	bool CG_RequestFriendListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendListCancel", error); return true; }
	bool CG_RequestFriendRecommendListOK(HostID remote, RmiContext rmiContext, List<FriendInfo> requestFriendList, List<FriendInfo> recommendFriendList)
	{
		// Both lists go to the friend system, in the opposite order to the reply.
		App.Instance.m_friendSystem.OnResSucceedRecommendFriendList(recommendFriendList, requestFriendList);
		return true;
	}
	bool CG_RequestFriendRecommendListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRecommendListCancel", error); return true; }
	bool CG_RequestFriendSearchNameOK(HostID remote, RmiContext rmiContext, List<FriendInfo> searchUserList)
	{
		// The search result goes to the friend system.
		App.Instance.m_friendSystem.OnResSucceedSearchFriend(searchUserList);
		return true;
	}
	bool CG_RequestFriendSearchNameCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendSearchNameCancel", error); return true; }
	bool CG_RequestFriendApplyOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID)
	{
		// The requested friend's uuid is passed as a string.
		App.Instance.m_friendSystem.OnResSucceedFriendRequest(targetUUID.ToString());
		return true;
	}
	bool CG_RequestFriendApplyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendApplyCancel", error); return true; }
	bool CG_RequestFriendFacebookApplyOK(HostID remote, RmiContext rmiContext, string fenretoPID)
	{
		// The request is tracked by its player ID string, not by a uuid.
		App.Instance.m_friendSystem.OnResSucceedFacbookFriendRequest(fenretoPID);
		return true;
	}
	bool CG_RequestFriendFacebookApplyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendFacebookApplyCancel", error); return true; }
	bool CG_RequestFriendApproveOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID)
	{
		// The accepted friend's uuid goes to the friend system.
		App.Instance.m_friendSystem.OnResSucceedAcceptFriendRequest(targetUUID.ToString());
		return true;
	}
	bool CG_RequestFriendApproveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendApproveCancel", error); return true; }
	bool CG_RequestFriendRefuseOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID)
	{
		// The refused request's uuid goes to the friend system.
		App.Instance.m_friendSystem.OnResSucceedRefuseFriendRequest(targetUUID.ToString());
		return true;
	}
	bool CG_RequestFriendRefuseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRefuseCancel", error); return true; }
	bool CG_RequestFriendRemoveOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID)
	{
		// The removed friend's uuid goes to the friend system.
		App.Instance.m_friendSystem.OnResSucceedRemoveGameFriend(targetUUID.ToString());
		return true;
	}
	bool CG_RequestFriendRemoveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRemoveCancel", error); return true; }
	bool CG_RequestFriendPointSendOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint)
	{
		// The point total is set before the friend system shows what was sent.
		App.Instance.m_userData.FriendshipPoint = ownFriendPoint;
		App.Instance.m_friendSystem.OnResSucceedSendFriendshipPoint(targetUUID.ToString(), getPoint);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestFriendPointSendCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFriendPointSendCancel", error);
		// The friend system is told the send failed.
		App.Instance.m_friendSystem.OnResFailedSendFriendshipPoint();
		return true;
	}
	bool CG_RequestFriendPointRewardOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint)
	{
		// As when sending, the total comes first.
		App.Instance.m_userData.FriendshipPoint = ownFriendPoint;
		App.Instance.m_friendSystem.OnResSucceedRewardFriendshipPoint(targetUUID.ToString(), getPoint);
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
		return true;
	}
	bool CG_RequestFriendPointRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFriendPointRewardCancel", error);
		// The friend system is told the reward failed.
		App.Instance.m_friendSystem.OnResFailedRewardFriendshipPoint();
		return true;
	}
	bool CG_RequestTutorialSoulListSequcenceOK(HostID remote, RmiContext rmiContext, sbyte sequenceIndex)
	{
		// In the default unchecked context a negative sbyte wraps: -1 becomes 255.
		App.Instance.m_userData.m_tutorialConditionPlay = (byte)sequenceIndex;
		return true;
	}
	bool CG_RequestTutorialSoulListSequcenceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSoulListSequcenceCancel", error); return true; }
	/// <summary>
	/// Only logs.
	/// </summary>
	bool CG_RequestTutorialSoulListSequcenceUpdateOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RequestTutorialSoulListSequcenceUpdateOK"); return true; }
	bool CG_RequestTutorialSoulListSequcenceUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSoulListSequcenceUpdateCancel", error); return true; }
	bool CG_RequestMaterialCombineOK(HostID remote, RmiContext rmiContext, int combineItem, int combineItem_Count, int rewardItem, int rewardItem_Count, ItemType type, int ownMoney)
	{
		if (PageMaterialCombine.Instance != null)
		{
			// The page applies the counts and the money; the top bar then redraws.
			PageMaterialCombine.Instance.SuccessMaterialCombine(combineItem, combineItem_Count, rewardItem, rewardItem_Count, type, ownMoney);
			if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
			return true;
		}
		// Without the page only the two item counts are set, both as server totals.
		App.Instance.SetItemCount(combineItem, combineItem_Count);
		App.Instance.SetItemCount(rewardItem, rewardItem_Count);
		return true;
	}
	bool CG_RequestMaterialCombineCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestMaterialCombineCancel", error);
		// The combine page is told of the failure.
		if (PageMaterialCombine.Instance != null) PageMaterialCombine.Instance.FailedMaterialCombine();
		return true;
	}
	bool CG_RequestPerfectClearInfoOK(HostID remote, RmiContext rmiContext, List<PerfectClearInfo> perfectClearInfoList)
	{
		// The whole list is replaced before the story map redraws.
		App.Instance.m_userData.m_perfectClearInfoList = perfectClearInfoList;
		if (PageMapStory.Instance != null) PageMapStory.Instance.UpdatePerfectClearState();
		return true;
	}
	bool CG_RequestPerfectClearInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPerfectClearInfoCancel", error); return true; }
	#endregion
}
