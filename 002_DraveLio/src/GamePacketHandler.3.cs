#define ENABLE_DEBUG_LOG

using System.Collections.Generic;
using PrireNia;
using Nettention.Proud;
using UnityEngine;

/// <summary>
/// The handlers Initialize assigns to the stub. A Cancel shows its error through ClientErrorMessage
/// (and tells the waiting page where there is one); an OK or notice is only logged for now.
/// Every handler returns true, so the reply counts as handled.
/// </summary>
public partial class GamePacketHandler
{
	void BeforeRmiInvocation(BeforeRmiSummary summary)
	{
		Debug.Log("BeforeRmiInvocation : " + summary.rmiName);
	}

	// Any reply (OK or Cancel) ends PacketManager's wait for the request it answers; pushes match no request.
	void AfterRmiInvocation(AfterRmiSummary summary)
	{
		PacketManager.Instance.RemoveSendPacketData(summary.rmiName);
	}

	bool CG_RequestLastSentPacketRetryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLastSentPacketRetryCancel", error); return true; }
	bool CG_LoginOK(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType, long openContentValue) { Debug.Log("CG_LoginOK"); return true; }
	bool CG_LoginCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_LoginCancel", error);
		if (LoginScene.Instance != null) LoginScene.Instance.GameServerLoginCancel();
		return true;
	}
	bool CG_RegisterUserOK(HostID remote, RmiContext rmiContext, AuthUserInfo user) { Debug.Log("CG_RegisterUserOK"); return true; }
	bool CG_RegisterUserCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RegisterUserCancel", error); return true; }
	bool CG_HeartbeatOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo) { Debug.Log("CG_HeartbeatOK"); return true; }
	bool CG_HeartbeatCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_HeartbeatCancel", error); return true; }
	bool GC_ForceLogout(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("GC_ForceLogout", error); return true; }
	bool CG_LoginInstantlyOK(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType) { Debug.Log("CG_LoginInstantlyOK"); return true; }
	bool CG_LoginInstantlyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_LoginInstantlyCancel", error); return true; }
	bool CG_RequestUserUUIDByNicknameOK(HostID remote, RmiContext rmiContext, System.Guid uuid) { Debug.Log("CG_RequestUserUUIDByNicknameOK"); return true; }
	bool CG_RequestUserUUIDByNicknameCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestUserUUIDByNicknameCancel", error);
		if (LoginScene.Instance != null) LoginScene.Instance.AckUUIDNickLoginCancel();
		return true;
	}
	bool CG_RequestEventListOK(HostID remote, RmiContext rmiContext, List<EventData> eventDataList) { Debug.Log("CG_RequestEventListOK"); return true; }
	bool CG_RequestEventListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEventListCancel", error); return true; }
	bool CG_RequestExpansionEventListOK(HostID remote, RmiContext rmiContext, List<CommonExpansionEventData> promotionDataList, List<LevelArrivalEventData> levelArrivalList) { Debug.Log("CG_RequestExpansionEventListOK"); return true; }
	bool CG_RequestExpansionEventListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestExpansionEventListCancel", error); return true; }
	bool CG_RequestExpansionEventRewardOK(HostID remote, RmiContext rmiContext, ExpansionEventType eventType, short rewardIndex, List<ItemResultInfo> rewardList) { Debug.Log("CG_RequestExpansionEventRewardOK"); return true; }
	bool CG_RequestExpansionEventRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestExpansionEventRewardCancel", error); return true; }
	bool CG_RequestNoticeListOK(HostID remote, RmiContext rmiContext, List<NoticeInfo> NoticeInfoList) { Debug.Log("CG_RequestNoticeListOK"); return true; }
	bool CG_RequestNoticeListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNoticeListCancel", error); return true; }
	bool CG_RequestTutorialSequenceOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus, short tutorialSeq) { Debug.Log("CG_RequestTutorialSequenceOK"); return true; }
	bool CG_RequestTutorialSequenceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSequenceCancel", error); return true; }
	bool CG_RequestTutorialSequenceUpdateOK(HostID remote, RmiContext rmiContext, short sequenceIndex) { Debug.Log("CG_RequestTutorialSequenceUpdateOK"); return true; }
	bool CG_RequestTutorialSequenceUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSequenceUpdateCancel", error); return true; }
	bool CG_RequestBattleTutorialSkipOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus) { Debug.Log("CG_RequestBattleTutorialSkipOK"); return true; }
	bool CG_RequestBattleTutorialSkipCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialSkipCancel", error); return true; }
	bool CG_RequestBattleTutorialCompleteOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus, int rewardJewelCount) { Debug.Log("CG_RequestBattleTutorialCompleteOK"); return true; }
	bool CG_RequestBattleTutorialCompleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialCompleteCancel", error); return true; }
	bool CG_RequestBattleTutorialRewindOK(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus) { Debug.Log("CG_RequestBattleTutorialRewindOK"); return true; }
	bool CG_RequestBattleTutorialRewindCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBattleTutorialRewindCancel", error); return true; }
	bool CG_RequestTutorialBattleStageCompleteOK(HostID remote, RmiContext rmiContext, List<ItemResultInfo> itemResultInfoList) { Debug.Log("CG_RequestTutorialBattleStageCompleteOK"); return true; }
	bool CG_RequestTutorialBattleStageCompleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialBattleStageCompleteCancel", error); return true; }
	bool CG_RequestTutorialBattleStageCompleteStatusOK(HostID remote, RmiContext rmiContext, List<bool> statusList) { Debug.Log("CG_RequestTutorialBattleStageCompleteStatusOK"); return true; }
	bool CG_RequestTutorialBattleStageCompleteStatusCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialBattleStageCompleteStatusCancel", error); return true; }
	bool CG_RequestOwnMoneyInfoOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel, int ownTopaz, int ownRuby) { Debug.Log("CG_RequestOwnMoneyInfoOK"); return true; }
	bool CG_RequestOwnMoneyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnMoneyInfoCancel", error); return true; }
	bool CG_RegisterNicknameOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RegisterNicknameOK"); return true; }
	bool CG_RegisterNicknameCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RegisterNicknameCancel", error);
		if (PageTutorialNickname.Instance != null) PageTutorialNickname.Instance.NickNameCancel();
		return true;
	}
	bool GC_NotifyUserExpUpdate(HostID remote, RmiContext rmiContext, int currentExp) { Debug.Log("GC_NotifyUserExpUpdate"); return true; }
	bool GC_NotifyUserVIPExpUpdate(HostID remote, RmiContext rmiContext, int vipExp, bool levelUp, StaminaInfo staminaInfo) { Debug.Log("GC_NotifyUserVIPExpUpdate"); return true; }
	bool GC_NotifyUserLevelUp(HostID remote, RmiContext rmiContext, UserLevelUpInfo levelUpInfo, StaminaInfo staminaInfo) { Debug.Log("GC_NotifyUserLevelUp"); return true; }
	bool CG_BuyPremiumServiceOK(HostID remote, RmiContext rmiContext, short remainDays, int ownJewel) { Debug.Log("CG_BuyPremiumServiceOK"); return true; }
	bool CG_BuyPremiumServiceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyPremiumServiceCancel", error); return true; }
	bool CG_RequestPremiumServiceRewardOK(HostID remote, RmiContext rmiContext, int ownJewel) { Debug.Log("CG_RequestPremiumServiceRewardOK"); return true; }
	bool CG_RequestPremiumServiceRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPremiumServiceRewardCancel", error); return true; }
	bool CG_BuyJewelOK(HostID remote, RmiContext rmiContext, int ownJewel, byte hasPurchasedGem) { Debug.Log("CG_BuyJewelOK"); return true; }
	bool CG_BuyJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyJewelCancel", error); return true; }
	bool CG_BuyShopItemOK(HostID remote, RmiContext rmiContext, int buyId, ItemResultInfo resultInfo, short bonusMultiplyValue, int ownJewel, int ownFriendPoint) { Debug.Log("CG_BuyShopItemOK"); return true; }
	bool CG_BuyShopItemCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyShopItemCancel", error); return true; }
	bool CG_BuyGoldOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel) { Debug.Log("CG_BuyGoldOK"); return true; }
	bool CG_BuyGoldCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyGoldCancel", error); return true; }
	bool CG_BuyRandomUnitOK(HostID remote, RmiContext rmiContext, List<GameUnitInfo> unitInfoList, long ownGold, int ownJewel, short freeCount, int freeRemainSec, short freePremiumCount, int freePremiumRemainSec, int rareUnitCount) { Debug.Log("CG_BuyRandomUnitOK"); return true; }
	bool CG_BuyRandomUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRandomUnitCancel", error); return true; }
	bool CG_BuyStaminaOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo, int ownJewel) { Debug.Log("CG_BuyStaminaOK"); return true; }
	bool CG_BuyStaminaCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyStaminaCancel", error); return true; }
	bool CG_BuyRandomEquipmentOK(HostID remote, RmiContext rmiContext, EquipmentInfo newEquipment) { Debug.Log("CG_BuyRandomEquipmentOK"); return true; }
	bool CG_BuyRandomEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRandomEquipmentCancel", error); return true; }
	bool CG_BuyNormalProductOK(HostID remote, RmiContext rmiContext, int boughtProductID) { Debug.Log("CG_BuyNormalProductOK"); return true; }
	bool CG_BuyNormalProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyNormalProductCancel", error); return true; }
	bool CG_BuyUnitSkillPointOK(HostID remote, RmiContext rmiContext, short skillPoint, int ownJewel) { Debug.Log("CG_BuyUnitSkillPointOK"); return true; }
	bool CG_BuyUnitSkillPointCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyUnitSkillPointCancel", error); return true; }
	bool CG_RequestNormalShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo) { Debug.Log("CG_RequestNormalShopListOK"); return true; }
	bool CG_RequestNormalShopListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopListCancel", error); return true; }
	bool CG_BuyNormalShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold) { Debug.Log("CG_BuyNormalShopProductOK"); return true; }
	bool CG_BuyNormalShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyNormalShopProductCancel", error); return true; }
	bool CG_RequestNormalShopRefreshByJewelOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownJewel) { Debug.Log("CG_RequestNormalShopRefreshByJewelOK"); return true; }
	bool CG_RequestNormalShopRefreshByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopRefreshByJewelCancel", error); return true; }
	bool CG_RequestNormalShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel) { Debug.Log("CG_RequestNormalShopSlotUnlockOK"); return true; }
	bool CG_RequestNormalShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNormalShopSlotUnlockCancel", error); return true; }
	bool CG_RequestSecretShopListOK(HostID remote, RmiContext rmiContext, SecretShopInfo shopInfo) { Debug.Log("CG_RequestSecretShopListOK"); return true; }
	bool CG_RequestSecretShopListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopListCancel", error); return true; }
	bool CG_BuySecretShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold) { Debug.Log("CG_BuySecretShopProductOK"); return true; }
	bool CG_BuySecretShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuySecretShopProductCancel", error); return true; }
	bool CG_RequestSecretShopRefreshByJewelOK(HostID remote, RmiContext rmiContext, SecretShopInfo shopInfo, int ownJewel) { Debug.Log("CG_RequestSecretShopRefreshByJewelOK"); return true; }
	bool CG_RequestSecretShopRefreshByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopRefreshByJewelCancel", error); return true; }
	bool CG_RequestSecretShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel) { Debug.Log("CG_RequestSecretShopSlotUnlockOK"); return true; }
	bool CG_RequestSecretShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSecretShopSlotUnlockCancel", error); return true; }
	bool GC_NotifySecretShopAppear(HostID remote, RmiContext rmiContext, bool firstAppear, int remainDisappearSec) { Debug.Log("GC_NotifySecretShopAppear"); return true; }
	bool CG_RequestArenaShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo) { Debug.Log("CG_RequestArenaShopListOK"); return true; }
	bool CG_RequestArenaShopListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopListCancel", error); return true; }
	bool CG_BuyArenaShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownTopaz) { Debug.Log("CG_BuyArenaShopProductOK"); return true; }
	bool CG_BuyArenaShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyArenaShopProductCancel", error); return true; }
	bool CG_RequestArenaShopRefreshByTopazOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownTopaz) { Debug.Log("CG_RequestArenaShopRefreshByTopazOK"); return true; }
	bool CG_RequestArenaShopRefreshByTopazCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopRefreshByTopazCancel", error); return true; }
	bool CG_RequestArenaShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel) { Debug.Log("CG_RequestArenaShopSlotUnlockOK"); return true; }
	bool CG_RequestArenaShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaShopSlotUnlockCancel", error); return true; }
	bool CG_RequestRubyShopListOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo) { Debug.Log("CG_RequestRubyShopListOK"); return true; }
	bool CG_RequestRubyShopListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopListCancel", error); return true; }
	bool CG_BuyRubyShopProductOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownRuby) { Debug.Log("CG_BuyRubyShopProductOK"); return true; }
	bool CG_BuyRubyShopProductCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyRubyShopProductCancel", error); return true; }
	bool CG_RequestRubyShopRefreshByRubyOK(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownRuby) { Debug.Log("CG_RequestRubyShopRefreshByRubyOK"); return true; }
	bool CG_RequestRubyShopRefreshByRubyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopRefreshByRubyCancel", error); return true; }
	bool CG_RequestRubyShopSlotUnlockOK(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel) { Debug.Log("CG_RequestRubyShopSlotUnlockOK"); return true; }
	bool CG_RequestRubyShopSlotUnlockCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRubyShopSlotUnlockCancel", error); return true; }
	bool CG_RequestRandomSoulFreeCouponInfoOK(HostID remote, RmiContext rmiContext, short freeCouponCount, int remainCouponSec, short freePremiumCouponCount, int remainPremiumCouponSec, bool heroGamble1_Advantage, bool heroGamble10_Advantage) { Debug.Log("CG_RequestRandomSoulFreeCouponInfoOK"); return true; }
	bool CG_RequestRandomSoulFreeCouponInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRandomSoulFreeCouponInfoCancel", error); return true; }
	bool CG_RequestCurrentGameTeamInfoOK(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, System.Guid leaderUnit, List<System.Guid> teamUnitList) { Debug.Log("CG_RequestCurrentGameTeamInfoOK"); return true; }
	bool CG_RequestCurrentGameTeamInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentGameTeamInfoCancel", error); return true; }
	bool CG_RequestCurrentGameTeamUpdateOK(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, PacketError result) { Debug.Log("CG_RequestCurrentGameTeamUpdateOK"); return true; }
	bool CG_RequestCurrentGameTeamUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentGameTeamUpdateCancel", error); return true; }
	bool CG_RequestAllGameTeamInfoOK(HostID remote, RmiContext rmiContext, List<GameTeamInfoData> allGameTeamInfoList) { Debug.Log("CG_RequestAllGameTeamInfoOK"); return true; }
	bool CG_RequestAllGameTeamInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAllGameTeamInfoCancel", error); return true; }
	bool CG_RequestGameUnitSafeLockToggleOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, bool isSafeLocked) { Debug.Log("CG_RequestGameUnitSafeLockToggleOK"); return true; }
	bool CG_RequestGameUnitSafeLockToggleCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitSafeLockToggleCancel", error); return true; }
	bool CG_RequestOwnGameUnitListOK(HostID remote, RmiContext rmiContext, List<GameUnitInfo> unitList, short unitLimitCount) { Debug.Log("CG_RequestOwnGameUnitListOK"); return true; }
	bool CG_RequestOwnGameUnitListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameUnitListCancel", error); return true; }
	bool CG_RequestGameUnitEnhanceOK(HostID remote, RmiContext rmiContext, GameUnitLevelUpInfo unitLevelUpInfo, List<System.Guid> materialList, long ownGold, int currentFirstSkillLevel, int currentSecondSkillLevel, short bonusMultiplyValue) { Debug.Log("CG_RequestGameUnitEnhanceOK"); return true; }
	bool CG_RequestGameUnitEnhanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitEnhanceCancel", error); return true; }
	bool CG_RequestGameUnitEvolveOK(HostID remote, RmiContext rmiContext, GameUnitInfo evolvedUnit, List<System.Guid> materialList, long ownerGold) { Debug.Log("CG_RequestGameUnitEvolveOK"); return true; }
	bool CG_RequestGameUnitEvolveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitEvolveCancel", error); return true; }
	bool CG_RequestGameUnitPromoteOK(HostID remote, RmiContext rmiContext, GameUnitInfo promotedUnit, long ownGold, int ownArcaneStone, SoulPromotionResultData resultData) { Debug.Log("CG_RequestGameUnitPromoteOK"); return true; }
	bool CG_RequestGameUnitPromoteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPromoteCancel", error); return true; }
	bool CG_RequestGameUnitCombineOK(HostID remote, RmiContext rmiContext, GameUnitInfo newGameUnit, System.Guid materialUUID1, System.Guid materialUUID2, long ownGold) { Debug.Log("CG_RequestGameUnitCombineOK"); return true; }
	bool CG_RequestGameUnitCombineCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitCombineCancel", error); return true; }
	bool CG_RequestGameUnitPassiveSkillMergeOK(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID, short passiveSkill2, short passiveSkill3, long ownGold) { Debug.Log("CG_RequestGameUnitPassiveSkillMergeOK"); return true; }
	bool CG_RequestGameUnitPassiveSkillMergeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPassiveSkillMergeCancel", error); return true; }
	bool CG_RequestGameUnitPassiveSkillResetOK(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, int ownJewel, short passiveSkill2, short passiveSkill3) { Debug.Log("CG_RequestGameUnitPassiveSkillResetOK"); return true; }
	bool CG_RequestGameUnitPassiveSkillResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitPassiveSkillResetCancel", error); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, short unitSkillLevel, long ownGold, short unitSkillPoint, short leftTimeUnitSkillPoint) { Debug.Log("CG_RequestGameUnitActiveSkillEnhanceOK"); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitActiveSkillEnhanceCancel", error); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceMaxOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, short unitSkillLevel, long ownJewel) { Debug.Log("CG_RequestGameUnitActiveSkillEnhanceMaxOK"); return true; }
	bool CG_RequestGameUnitActiveSkillEnhanceMaxCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameUnitActiveSkillEnhanceMaxCancel", error); return true; }
	bool CG_SellUnitOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, int soldGold, long ownGold, int ownMultipiece) { Debug.Log("CG_SellUnitOK"); return true; }
	bool CG_SellUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_SellUnitCancel", error); return true; }
	bool CG_BuyGameUnitSlotOK(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel) { Debug.Log("CG_BuyGameUnitSlotOK"); return true; }
	bool CG_BuyGameUnitSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyGameUnitSlotCancel", error); return true; }
	bool GC_NotifyGameUnitLevelUp(HostID remote, RmiContext rmiContext, List<GameUnitLevelUpInfo> levelUpUnitList) { Debug.Log("GC_NotifyGameUnitLevelUp"); return true; }
	bool CG_RequestSoulCombineStartOK(HostID remote, RmiContext rmiContext, GameUnitInfo newUnitInfo, List<System.Guid> materialList, long ownGold) { Debug.Log("CG_RequestSoulCombineStartOK"); return true; }
	bool CG_RequestSoulCombineStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSoulCombineStartCancel", error); return true; }
	bool CG_RequestOwnStoryStageListOK(HostID remote, RmiContext rmiContext, List<StoryStageInfo> stageInfo)
	{
		App.Instance.m_storyStageInfoList = (stageInfo != null) ? stageInfo : new List<StoryStageInfo>();
		if (PageMapStory.Instance != null) PageMapStory.Instance.UpdateStoryMap();
		return true;
	}
	bool CG_RequestOwnStoryStageListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnStoryStageListCancel", error); return true; }
	bool CG_RequestStoryStageStartOK(HostID remote, RmiContext rmiContext, int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestStoryStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestStoryStageStartCancel", error); }
	bool CG_RequestStoryStageClearOK(HostID remote, RmiContext rmiContext, StoryStageClearInfo clearInfo, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		IngameResult.i.AckClearOKStory(clearInfo);
		return true;
	}
	bool CG_RequestStoryStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestStoryStageClearCancel", error); }
	bool CG_RequestStoryStageClearByClearTicketOK(HostID remote, RmiContext rmiContext, List<StoryStageClearByTicketInfo> clearInfoList, StoryStageInfo currentStageInfo, int ownClearTicketCount, int ownJewelCount, StaminaInfo staminaInfo)
	{
		UserData user = App.Instance.m_userData;
		int prevStamina = user.StaminaInfo != null ? user.Stamina : 0;
		SetStamina(staminaInfo);
		user.m_vipData.ClearTicket = ownClearTicketCount;
		user.UpdateJewel(ownJewelCount);
		List<StoryStageInfo> stages = App.Instance.m_storyStageInfoList;
		int index = stages.FindIndex(s => s.area_index == currentStageInfo.area_index && s.stage_index == currentStageInfo.stage_index);
		if (index >= 0) stages[index] = currentStageInfo;
		for (int i = 0; i < clearInfoList.Count; ++i)
		{
			// the user's exp arrives with GC_NotifyUserExpUpdate
			user.Gold += clearInfoList[i].ingameGold;
			AddItems(clearInfoList[i].resultCard);
		}
		PageStoryStage stagePage = Object.FindObjectOfType<PageStoryStage>();
		if (stagePage != null) stagePage.UpdateClearTicketCount();
		PageStoryClearTicketReward rewardPage = ShowPage<PageStoryClearTicketReward>("StoryStageClearTicket");
		if (rewardPage != null) rewardPage.SetStoryRewardList(prevStamina, clearInfoList);
		return true;
	}
	bool CG_RequestStoryStageClearByClearTicketCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearTicketCancel("CG_RequestStoryStageClearByClearTicketCancel", error); }
	bool CG_RequestOwnExplorerStageListOK(HostID remote, RmiContext rmiContext, List<ExplorerStageInfo> stageInfoList, BattleStageLevel currentStageLevel)
	{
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
		SetExplorerStageInfo(clearInfo.clearStageInfo);
		SetExplorerStageInfo(clearInfo.nextStageInfo);
		IngameResult.i.AckClearOKExplorer(clearInfo);
		return true;
	}
	bool CG_RequestExplorerStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestExplorerStageClearCancel", error); }
	bool CG_RequestExplorerStageClearByClearTicketOK(HostID remote, RmiContext rmiContext, List<ExplorerStageClearByTicketInfo> clearInfoList, StaminaInfo staminaInfo, int ownClearTicketCount, int ownJewel)
	{
		UserData user = App.Instance.m_userData;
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
		for (int i = 0; i < stages.Count; ++i) { ExplorerStageInfo s = stages[i]; s.play_count = 0; stages[i] = s; }
		if (PageMapSpecialExplorer.Instance != null) PageMapSpecialExplorer.Instance.UpdateSpecialExplorerMap();
		return true;
	}
	bool CG_RequestExplorerStagePlayCountRefillByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestExplorerStagePlayCountRefillByJewelCancel", error); return true; }
	bool CG_RequestOwnWeekStageListOK(HostID remote, RmiContext rmiContext, List<StageInfo> stageInfoList, BattleStageLevel currentStageLevel, short totalPlayCount)
	{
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
		ResetPlayCounts(App.Instance.m_weekStageInfoList);
		if (PageMapSpecialWeek.Instance != null) PageMapSpecialWeek.Instance.UpdateSpecialWeekMap();
		return true;
	}
	bool CG_RequestWeekStagePlayCountRefillByJewelCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestWeekStagePlayCountRefillByJewelCancel", error); return true; }
	bool CG_RequestOwnUnityStageListOK(HostID remote, RmiContext rmiContext, List<StageInfo> stageInfoList, BattleStageLevel currentStageLevel, short totalPlayCount)
	{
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
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestHeroStageStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestHeroStageStartCancel", error); }
	bool CG_RequestHeroStageClearOK(HostID remote, RmiContext rmiContext, bool isCleared) { IngameResult.i.AckClearOKHero(isCleared); return true; }
	bool CG_RequestHeroStageClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestHeroStageClearCancel", error); }
	bool CG_RequestOwnEquipmentListOK(HostID remote, RmiContext rmiContext, List<EquipmentInfo> equipmentList, short equipmentLimitCount) { Debug.Log("CG_RequestOwnEquipmentListOK"); return true; }
	bool CG_RequestOwnEquipmentListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnEquipmentListCancel", error); return true; }
	bool CG_RequestInstallEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid installedUnitUUID, short equipmentCount) { Debug.Log("CG_RequestInstallEquipmentOK"); return true; }
	bool CG_RequestInstallEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestInstallEquipmentCancel", error); return true; }
	bool CG_RequestUninstallEquipmentOK(HostID remote, RmiContext rmiContext, EquipmentInfo uninstalledEquipment, System.Guid uninstalledUnitUUID, short equipmentCount, long ownGold) { Debug.Log("CG_RequestUninstallEquipmentOK"); return true; }
	bool CG_RequestUninstallEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestUninstallEquipmentCancel", error); return true; }
	bool CG_RequestEnhanceEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, bool isSuccess, short enhanceValue, long ownGold, int itemID, int itemCount, short newPassiveID, short newOptionValue) { Debug.Log("CG_RequestEnhanceEquipmentOK"); return true; }
	bool CG_RequestEnhanceEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEnhanceEquipmentCancel", error); return true; }
	bool CG_RequestAutoEnhancEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, EquipmentInfo equipInfo, long ownGold, long useGold, int enchanceCount, int itemIdx, int itemCount) { Debug.Log("CG_RequestAutoEnhancEquipmentOK"); return true; }
	bool CG_RequestAutoEnhancEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAutoEnhancEquipmentCancel", error); return true; }
	bool CG_SellEquipmentOK(HostID remote, RmiContext rmiContext, List<System.Guid> soldEquipmentList, long soldGold, long ownGold) { Debug.Log("CG_SellEquipmentOK"); return true; }
	bool CG_SellEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_SellEquipmentCancel", error); return true; }
	bool CG_RequestSmeltingEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, List<System.Guid> matrialUnitList, long ownerGold, int resultExp) { Debug.Log("CG_RequestSmeltingEquipmentOK"); return true; }
	bool CG_RequestSmeltingEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSmeltingEquipmentCancel", error); return true; }
	bool CG_RequestPromotionEquipmentOK(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, EquipmentInfo equipInfo, bool bPremium, long ownerGold, int ownerJewel) { Debug.Log("CG_RequestPromotionEquipmentOK"); return true; }
	bool CG_RequestPromotionEquipmentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPromotionEquipmentCancel", error); return true; }
	bool CG_SellItemOK(HostID remote, RmiContext rmiContext, long soldGold, long ownGold, List<int> soldItemList) { Debug.Log("CG_SellItemOK"); return true; }
	bool CG_SellItemCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_SellItemCancel", error); return true; }
	bool CG_SellGameItemOK(HostID remote, RmiContext rmiContext, long ownGold, int referenceIndex, int count) { Debug.Log("CG_SellGameItemOK"); return true; }
	bool CG_SellGameItemCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_SellGameItemCancel", error); return true; }
	bool CG_BuyEquipmentSlotOK(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel) { Debug.Log("CG_BuyEquipmentSlotOK"); return true; }
	bool CG_BuyEquipmentSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyEquipmentSlotCancel", error); return true; }
	bool CG_RequestMainQuestInfoOK(HostID remote, RmiContext rmiContext, MainQuestInfo mainQuestInfo) { Debug.Log("CG_RequestMainQuestInfoOK"); return true; }
	bool CG_RequestMainQuestInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestInfoCancel", error); return true; }
	bool CG_RequestMainQuestAcceptOK(HostID remote, RmiContext rmiContext, int questIndex, bool isAccept) { Debug.Log("CG_RequestMainQuestAcceptOK"); return true; }
	bool CG_RequestMainQuestAcceptCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestAcceptCancel", error); return true; }
	bool CG_RequestMainQuestStatusUpdateOK(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2, bool isCleared) { Debug.Log("CG_RequestMainQuestStatusUpdateOK"); return true; }
	bool CG_RequestMainQuestStatusUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestStatusUpdateCancel", error); return true; }
	bool CG_RequestMainQuestRewardOK(HostID remote, RmiContext rmiContext, int nextQuestIndex, ItemResultInfo resultInfo, ItemResultInfo resultInfo2) { Debug.Log("CG_RequestMainQuestRewardOK"); return true; }
	bool CG_RequestMainQuestRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestRewardCancel", error); return true; }
	bool CG_ForceMainQuestResetForTestUseOK(HostID remote, RmiContext rmiContext, MainQuestInfo mainQuestInfo) { Debug.Log("CG_ForceMainQuestResetForTestUseOK"); return true; }
	bool CG_ForceMainQuestResetForTestUseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_ForceMainQuestResetForTestUseCancel", error); return true; }
	bool CG_RequestMainQuestReplayOK(HostID remote, RmiContext rmiContext, int lastCompleteQuestIndex) { Debug.Log("CG_RequestMainQuestReplayOK"); return true; }
	bool CG_RequestMainQuestReplayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMainQuestReplayCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestInfoOK(HostID remote, RmiContext rmiContext, HeroQuestInfo heroQuestInfo) { Debug.Log("CG_RequestCurrentHeroQuestInfoOK"); return true; }
	bool CG_RequestCurrentHeroQuestInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestInfoCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestAcceptOK(HostID remote, RmiContext rmiContext, int questIndex) { Debug.Log("CG_RequestCurrentHeroQuestAcceptOK"); return true; }
	bool CG_RequestCurrentHeroQuestAcceptCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestAcceptCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestStatusUpdateOK(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2, bool isCleared) { Debug.Log("CG_RequestCurrentHeroQuestStatusUpdateOK"); return true; }
	bool CG_RequestCurrentHeroQuestStatusUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestStatusUpdateCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestRewardOK(HostID remote, RmiContext rmiContext, bool isRewarded, bool isAwaken, List<sbyte> awakenSlotList, ItemResultInfo iteminfo1, ItemResultInfo iteminfo2) { Debug.Log("CG_RequestCurrentHeroQuestRewardOK"); return true; }
	bool CG_RequestCurrentHeroQuestRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestRewardCancel", error); return true; }
	bool CG_RequestHeroQuestReplayOK(HostID remote, RmiContext rmiContext, int heroRepIndex, int lastCompleteQuestIndex) { Debug.Log("CG_RequestHeroQuestReplayOK"); return true; }
	bool CG_RequestHeroQuestReplayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestHeroQuestReplayCancel", error); return true; }
	bool CG_RequestUnitGuideBookInfoOK(HostID remote, RmiContext rmiContext, List<UnitGuideItemInfo> guideItemList, int itemTotalCount) { Debug.Log("CG_RequestUnitGuideBookInfoOK"); return true; }
	bool CG_RequestUnitGuideBookInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestUnitGuideBookInfoCancel", error); return true; }
	bool CG_RequestMailListOK(HostID remote, RmiContext rmiContext, List<UserMailInfo> mailList) { Debug.Log("CG_RequestMailListOK"); return true; }
	bool CG_RequestMailListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailListCancel", error); return true; }
	bool CG_RequestMailCheckOK(HostID remote, RmiContext rmiContext, int totalMailCount) { Debug.Log("CG_RequestMailCheckOK"); return true; }
	bool CG_RequestMailCheckCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailCheckCancel", error); return true; }
	bool CG_RequestMailConfirmOK(HostID remote, RmiContext rmiContext, System.Guid confirmedMailUUID, ItemResultInfo resultInfo) { Debug.Log("CG_RequestMailConfirmOK"); return true; }
	bool CG_RequestMailConfirmCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailConfirmCancel", error); return true; }
	bool CG_RequestMailConfirmAllOK(HostID remote, RmiContext rmiContext, List<System.Guid> deleteUUIDList, MailConfirmAllData allData) { Debug.Log("CG_RequestMailConfirmAllOK"); return true; }
	bool CG_RequestMailConfirmAllCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMailConfirmAllCancel", error); return true; }
	bool CG_RequestOwnHeroListOK(HostID remote, RmiContext rmiContext, List<HeroInfo> heroInfoList, int currentHeroRepIndex) { Debug.Log("CG_RequestOwnHeroListOK"); return true; }
	bool CG_RequestOwnHeroListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnHeroListCancel", error); return true; }
	bool CG_RequestHeroEquipOK(HostID remote, RmiContext rmiContext, int currentHeroRepIndex) { Debug.Log("CG_RequestHeroEquipOK"); return true; }
	bool CG_RequestHeroEquipCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestHeroEquipCancel", error); return true; }
	bool CG_RequestCurrentEquippedHeroOK(HostID remote, RmiContext rmiContext, HeroInfo currentHeroInfo) { Debug.Log("CG_RequestCurrentEquippedHeroOK"); return true; }
	bool CG_RequestCurrentEquippedHeroCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentEquippedHeroCancel", error); return true; }
	bool CG_RequestOwnSoulPieceInfoOK(HostID remote, RmiContext rmiContext, List<SoulPieceInfo> soulPieceInfoList) { Debug.Log("CG_RequestOwnSoulPieceInfoOK"); return true; }
	bool CG_RequestOwnSoulPieceInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnSoulPieceInfoCancel", error); return true; }
	bool CG_RequestBuildSoulWithPieceOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo) { Debug.Log("CG_RequestBuildSoulWithPieceOK"); return true; }
	bool CG_RequestBuildSoulWithPieceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulWithPieceCancel", error); return true; }
	bool CG_RequestBuildSoulConditionOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit) { Debug.Log("CG_RequestBuildSoulConditionOK"); return true; }
	bool CG_RequestBuildSoulConditionCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulConditionCancel", error); return true; }
	bool CG_RequestBuildSoulCompleteWithArcaneStoneOK(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit, int ownArcaneStone) { Debug.Log("CG_RequestBuildSoulCompleteWithArcaneStoneOK"); return true; }
	bool CG_RequestBuildSoulCompleteWithArcaneStoneCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBuildSoulCompleteWithArcaneStoneCancel", error); return true; }
	bool CG_RequestOwnRankOK(HostID remote, RmiContext rmiContext, LeagueType currentLeague, LeagueRating currentLeagueRating, int rankingPoint, int resettime)
	{
		bool isJoinLeague = currentLeague != LeagueType.InvalidType;
		App.Instance.m_userData.m_isJoinedLeague = isJoinLeague;
		if (PagePvp.Instance != null) PagePvp.Instance.UpdateRankData(currentLeague, currentLeagueRating, rankingPoint, resettime, isJoinLeague);
		return true;
	}
	bool CG_RequestOwnRankCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnRankCancel", error); return true; }
	bool CG_RequestOwnLeagueRankOK(HostID remote, RmiContext rmiContext, List<RankerInfo> leagueRankerList)
	{
		PagePvpLeagueInfo page = Object.FindObjectOfType<PagePvpLeagueInfo>();
		if (page != null) page.UpdateRankList(leagueRankerList);
		return true;
	}
	bool CG_RequestOwnLeagueRankCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnLeagueRankCancel", error); return true; }
	bool CG_RequestPvpHistoryOK(HostID remote, RmiContext rmiContext, List<PvpHistoryInfo> pvpHistoryInfoList)
	{
		PagePvpLeagueInfo page = Object.FindObjectOfType<PagePvpLeagueInfo>();
		if (page != null) page.UpdateLogList(pvpHistoryInfoList);
		return true;
	}
	bool CG_RequestPvpHistoryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPvpHistoryCancel", error); return true; }
	bool CG_RequestRandomOpponentOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo, long gold)
	{
		App.Instance.m_userData.Gold = gold;
		App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);
		if (PagePvp.Instance != null) PagePvp.Instance.SetPvpOpponentInfo(oppInfo, true);
		return true;
	}
	bool CG_RequestRandomOpponentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRandomOpponentCancel", error); return true; }
	bool CG_RequestLeagueJoinOK(HostID remote, RmiContext rmiContext)
	{
		App.Instance.m_userData.m_isJoinedLeague = true;
		if (PagePvp.Instance != null) PacketManager.Instance.gameClient.RequestOwnRank();
		return true;
	}
	bool CG_RequestLeagueJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeagueJoinCancel", error); return true; }
	bool CG_RequestCurrentRandomMatchStartOK(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestCurrentRandomMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestCurrentRandomMatchStartCancel", error); }
	bool CG_RequestCurrentRandomMatchClearOK(HostID remote, RmiContext rmiContext, PVPStageClearResult clearResult) { IngameResult.i.AckClearOKPvp(clearResult); return true; }
	bool CG_RequestCurrentRandomMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestCurrentRandomMatchClearCancel", error); }
	bool GC_NotifyLeagueReward(HostID remote, RmiContext rmiContext)
	{
		// the league was settled: the PvP page shows the new league and points
		if (PagePvp.Instance != null) PacketManager.Instance.gameClient.RequestOwnRank();
		return true;
	}
	bool CG_RequestPvpHistoryRewardOK(HostID remote, RmiContext rmiContext, int rewardGold, long ownedGold, int rewardJewel, int ownedJewel, PvpHistoryInfo PvpHistoryInfo)
	{
		App.Instance.m_userData.Gold = ownedGold;
		App.Instance.m_userData.UpdateJewel(ownedJewel);
		if (Object.FindObjectOfType<PagePvpLeagueInfo>() != null) PacketManager.Instance.gameClient.RequestPvpHistory();
		return true;
	}
	bool CG_RequestPvpHistoryRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPvpHistoryRewardCancel", error); return true; }
	bool CG_RequestLeagueJoinDummyOK(HostID remote, RmiContext rmiContext) { return CG_RequestLeagueJoinOK(remote, rmiContext); }
	bool CG_RequestLeagueJoinDummyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeagueJoinDummyCancel", error); return true; }
	bool CG_RequestOwnGameTowerListOK(HostID remote, RmiContext rmiContext, List<GameTowerInfo> unitList, short towerLimitCount)
	{
		App.Instance.m_towerList.Clear();
		for (int i = 0; i < unitList.Count; ++i)
		{
			TowerData tower = MakeTower(unitList[i]);
			App.Instance.m_towerList[tower.Inst] = tower;
		}
		App.Instance.m_userData.m_towerLimitCount = towerLimitCount;
		return true;
	}
	bool CG_RequestOwnGameTowerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameTowerListCancel", error); return true; }
	bool CG_RequestOwnGameTeamTowerInfoOK(HostID remote, RmiContext rmiContext, List<GameTeamSlotInfo> towerList)
	{
		TowerData[] slots = App.Instance.m_equipedTowerList;
		for (int i = 0; i < slots.Length; ++i) slots[i] = null;
		for (int i = 0; i < towerList.Count; ++i)
		{
			GameTeamSlotInfo slot = towerList[i];
			if (slot.isDeploy && slot.slotPosition >= 0 && slot.slotPosition < slots.Length)
				slots[slot.slotPosition] = FindTower(slot.unitUUID);
		}
		if (PagePvp.Instance != null) PagePvp.Instance.UpdatePvpTower();
		return true;
	}
	bool CG_RequestOwnGameTeamTowerInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnGameTeamTowerInfoCancel", error); return true; }
	bool CG_RequestDeployTowerUnitOK(HostID remote, RmiContext rmiContext, System.Guid unitUUID, short slotPosition)
	{
		App.Instance.m_equipedTowerList[slotPosition] = FindTower(unitUUID);
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.OnDeployTower(unitUUID.ToString(), slotPosition);
		return true;
	}
	bool CG_RequestDeployTowerUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDeployTowerUnitCancel", error); return true; }
	bool CG_RequestRetireTowerUnitOK(HostID remote, RmiContext rmiContext, short slotPosition)
	{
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
		App.Instance.m_equipedTowerList[prevSlotPosition] = FindTower(swappedUnitUUID);
		App.Instance.m_equipedTowerList[newSlotPosition] = FindTower(movedUnitUUID);
		return true;
	}
	bool CG_RequestChangeTowerUnitDeploymentCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestChangeTowerUnitDeploymentCancel", error); return true; }
	bool CG_RequestTowerEnhanceOK(HostID remote, RmiContext rmiContext, System.Guid enhancedUUID, short enhance)
	{
		TowerData tower = FindTower(enhancedUUID);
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
		TowerData tower = new TowerData(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, evolutionTowerInfo), prev != null ? prev.m_enhance : 0);
		App.Instance.m_towerList.Remove(prevTowerUUID.ToString());
		App.Instance.m_towerList[tower.Inst] = tower;
		TowerData[] slots = App.Instance.m_equipedTowerList;
		for (int i = 0; i < slots.Length; ++i)
			if (slots[i] != null && slots[i] == prev) slots[i] = tower;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.SuccessEvolutionTower(tower);
		return true;
	}
	bool CG_RequestTowerEvolveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTowerEvolveCancel", error); return true; }
	bool CG_RequestOwnGameItemListOK(HostID remote, RmiContext rmiContext, List<GameItemInfo> gameitemList)
	{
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
		App.Instance.m_towerList.Remove(towerUUID.ToString());
		App.Instance.m_userData.Gold = ownGold;
		PagePvpTowerEdit page = Object.FindObjectOfType<PagePvpTowerEdit>();
		if (page != null) page.SuccessSellTower(soldGold);
		return true;
	}
	bool CG_RequestGameTowerSellCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGameTowerSellCancel", error); return true; }
	bool CG_RequestPvpOpponentVisitOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo) { return ShowOpponent(oppInfo); }
	bool CG_RequestPvpOpponentVisitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPvpOpponentVisitCancel", error); return true; }
	bool CG_RequestPvpRevengeMatchStartOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
	{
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
	bool CG_RequestDailyAttendanceInfoOK(HostID remote, RmiContext rmiContext, bool firstAttendToday, bool givenVipReward, short month, short attendanceDays, short continueDays) { Debug.Log("CG_RequestDailyAttendanceInfoOK"); return true; }
	bool CG_RequestDailyAttendanceInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyAttendanceInfoCancel", error); return true; }
	bool CG_RequestDailyAttendanceRewardOK(HostID remote, RmiContext rmiContext, short attendanceDay, bool firstAttendToday, bool givenVipReward) { Debug.Log("CG_RequestDailyAttendanceRewardOK"); return true; }
	bool CG_RequestDailyAttendanceRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyAttendanceRewardCancel", error); return true; }
	bool CG_RequestDailyMissionInfoOK(HostID remote, RmiContext rmiContext, MissionStatus status, List<MissionData> missionDataList) { Debug.Log("CG_RequestDailyMissionInfoOK"); return true; }
	bool CG_RequestDailyMissionInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyMissionInfoCancel", error); return true; }
	bool CG_RequestDailyMissionRewardOK(HostID remote, RmiContext rmiContext, MissionReward reward, bool bDailyMission, bool bWeeklyMission, bool bMonthlyMission, bool changeAllClearMissionStatus) { Debug.Log("CG_RequestDailyMissionRewardOK"); return true; }
	bool CG_RequestDailyMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestDailyMissionRewardCancel", error); return true; }
	bool CG_RequestAchievementInfoOK(HostID remote, RmiContext rmiContext, List<AchievementData> infos) { Debug.Log("CG_RequestAchievementInfoOK"); return true; }
	bool CG_RequestAchievementInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAchievementInfoCancel", error); return true; }
	bool CG_RequestAchievementRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, AchievementData data, bool bAchievement, int perfectClearAchievement) { Debug.Log("CG_RequestAchievementRewardOK"); return true; }
	bool CG_RequestAchievementRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestAchievementRewardCancel", error); return true; }
	bool GC_NotifyAchievementComplete(HostID remote, RmiContext rmiContext, List<AchievementData> completeAchievementList, List<MissionData> completeMissionList, List<EtcMissionData> completeEtcMissionList) { Debug.Log("GC_NotifyAchievementComplete"); return true; }
	bool CG_RequestEquipmentMissionInfoOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, int equipmentCollection) { Debug.Log("CG_RequestEquipmentMissionInfoOK"); return true; }
	bool CG_RequestEquipmentMissionInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionInfoCancel", error); return true; }
	bool CG_RequestEquipmentMissionRewardOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo, ItemResultInfo itemResultInfo) { Debug.Log("CG_RequestEquipmentMissionRewardOK"); return true; }
	bool CG_RequestEquipmentMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionRewardCancel", error); return true; }
	bool CG_RequestEquipmentMissionNotifiyOK(HostID remote, RmiContext rmiContext, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo) { Debug.Log("CG_RequestEquipmentMissionNotifiyOK"); return true; }
	bool CG_RequestEquipmentMissionNotifiyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestEquipmentMissionNotifiyCancel", error); return true; }
	bool CG_RequestNewbieInfoOK(HostID remote, RmiContext rmiContext, short newbieDayCount, short newbieClearCount, List<EtcMissionData> missionDatas, int newbieProgressDay) { Debug.Log("CG_RequestNewbieInfoOK"); return true; }
	bool CG_RequestNewbieInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNewbieInfoCancel", error); return true; }
	bool CG_RequestNewbieRewardOK(HostID remote, RmiContext rmiContext, int missionID, short newbieDayCount, short newbieClearCount, List<EtcMissionData> missionDatas) { Debug.Log("CG_RequestNewbieRewardOK"); return true; }
	bool CG_RequestNewbieRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestNewbieRewardCancel", error); return true; }
	bool CG_RequestComebackInfoOK(HostID remote, RmiContext rmiContext, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas, int comebackProgressDay) { Debug.Log("CG_RequestComebackInfoOK"); return true; }
	bool CG_RequestComebackInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestComebackInfoCancel", error); return true; }
	bool CG_RequestComebackRewardOK(HostID remote, RmiContext rmiContext, int missionID, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas) { Debug.Log("CG_RequestComebackRewardOK"); return true; }
	bool CG_RequestComebackRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestComebackRewardCancel", error); return true; }
	bool CG_RequestFacebookPostingInfoOK(HostID remote, RmiContext rmiContext, List<EtcMissionData> missionDatas) { Debug.Log("CG_RequestFacebookPostingInfoOK"); return true; }
	bool CG_RequestFacebookPostingInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFacebookPostingInfoCancel", error); return true; }
	bool CG_RequestFacebookPostingRewardOK(HostID remote, RmiContext rmiContext, int missionID, ItemResultInfo itemResultInfo) { Debug.Log("CG_RequestFacebookPostingRewardOK"); return true; }
	bool CG_RequestFacebookPostingRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFacebookPostingRewardCancel", error); return true; }
	bool CG_RequestArenaInfoOK(HostID remote, RmiContext rmiContext, ArenaUserSimpleInfo ownArenaUserInfo, int lastWeekRank, StaminaInfo staminaInfo, int remainSecToLeague)
	{
		SetStamina(staminaInfo);
		App.Instance.m_prevColosseumRank = ownArenaUserInfo.rank;
		App.Instance.m_colosseumHonorPoint = ownArenaUserInfo.arenaExp;
		if (PageArena.Instance != null) PageArena.Instance.SetOwnInfo(ownArenaUserInfo, lastWeekRank, remainSecToLeague);
		return true;
	}
	bool CG_RequestArenaInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaInfoCancel", error); return true; }
	bool CG_RequestArenaRandomOpponentListOK(HostID remote, RmiContext rmiContext, int ownRank, List<ArenaUserSimpleInfo> oppUserInfoList)
	{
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
		App.Instance.GameMode = GAME_MODE.ARENA;
		App.Instance.m_currentTeamType = GameTeamType.Arena_Offensive;
		if (PageArena.Instance != null) PageArena.Instance.SuccessGetEnemyDetailInfo();
		return true;
	}
	bool CG_RequestArenaOpponentInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaOpponentInfoCancel", error); return true; }
	bool CG_RequestArenaMatchStartOK(HostID remote, RmiContext rmiContext, int ingameMoney, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true, ingameMoney);
		return true;
	}
	bool CG_RequestArenaMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestArenaMatchStartCancel", error); }
	bool CG_RequestArenaMatchClearOK(HostID remote, RmiContext rmiContext, int rank, bool youWin, int ingameMoney, int arenaExp) { IngameResult.i.AckClearOKArena(rank, youWin, ingameMoney, arenaExp); return true; }
	bool CG_RequestArenaMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestArenaMatchClearCancel", error); }
	bool CG_RequestArenaTopRankerListOK(HostID remote, RmiContext rmiContext, List<ArenaUserSimpleInfo> topRankerList)
	{
		PageArenaRanking page = Object.FindObjectOfType<PageArenaRanking>();
		if (page != null) page.UpdateRankList(topRankerList);
		return true;
	}
	bool CG_RequestArenaTopRankerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaTopRankerListCancel", error); return true; }
	bool CG_RequestArenaMatchRecordListOK(HostID remote, RmiContext rmiContext, List<ArenaMatchRecord> recordList)
	{
		PageArenaLog page = Object.FindObjectOfType<PageArenaLog>();
		if (page != null) page.UpdateRankList(recordList);
		return true;
	}
	bool CG_RequestArenaMatchRecordListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaMatchRecordListCancel", error); return true; }
	bool CG_RequestArenaResetPlayableTimeOK(HostID remote, RmiContext rmiContext, int remainSecToPlay, int ownJewel)
	{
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
		if (PageArena.Instance != null) PageArena.Instance.SuccessEnemyDetailInfo(oppInfo);
		return true;
	}
	bool CG_RequestArenaOpponentDetailInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestArenaOpponentDetailInfoCancel", error); return true; }
	bool CG_RequestInsertTestGameUnitOK(HostID remote, RmiContext rmiContext, GameUnitInfo newGameUnit, ItemResultInfo itemResultInfo) { Debug.Log("CG_RequestInsertTestGameUnitOK"); return true; }
	bool CG_RequestInsertTestGameUnitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestInsertTestGameUnitCancel", error); return true; }
	bool CG_RequestCurrentHeroQuestCheatClearOK(HostID remote, RmiContext rmiContext, int nextQuestIndex, bool isAwaken, List<sbyte> awakenSlotList) { Debug.Log("CG_RequestCurrentHeroQuestCheatClearOK"); return true; }
	bool CG_RequestCurrentHeroQuestCheatClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCurrentHeroQuestCheatClearCancel", error); return true; }
	bool CG_RequestFenretoAuthOK(HostID remote, RmiContext rmiContext, AuthUserInfo user) { Debug.Log("CG_RequestFenretoAuthOK"); return true; }
	bool CG_RequestFenretoAuthCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFenretoAuthCancel", error);
		if (LoginScene.Instance != null) LoginScene.Instance.OnFenretoAuthCancel();
		return true;
	}
	bool CG_RequestBillingInitializeOK(HostID remote, RmiContext rmiContext, BillingInitializeResult result) { Debug.Log("CG_RequestBillingInitializeOK"); return true; }
	bool CG_RequestBillingInitializeCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestBillingInitializeCancel", error);
		Billing.Instance.OnBillingInitializeCancel();
		return true;
	}
	bool CG_RequestBillingVerifyOK(HostID remote, RmiContext rmiContext, BillingVerifyResult result) { Debug.Log("CG_RequestBillingVerifyOK"); return true; }
	bool CG_RequestBillingVerifyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestBillingVerifyCancel", error); return true; }
	bool CG_RequestCouponVerifyOK(HostID remote, RmiContext rmiContext, CouponVerifyResult result) { Debug.Log("CG_RequestCouponVerifyOK"); return true; }
	bool CG_RequestCouponVerifyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCouponVerifyCancel", error); return true; }
	bool CG_ReuqestChannelUserListOK(HostID remote, RmiContext rmiContext, string fenretoPlayerID, bool findUser, string UserName, int userExp) { Debug.Log("CG_ReuqestChannelUserListOK"); return true; }
	bool CG_ReuqestChannelUserListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_ReuqestChannelUserListCancel", error); return true; }
	bool CG_RequestLeftTopMenuStatusOK(HostID remote, RmiContext rmiContext, bool bEvent, bool bAttendance, bool bMission, bool bNewbiOrComeback, int equipementOptionAchievementID, int perfectClearAchievement) { Debug.Log("CG_RequestLeftTopMenuStatusOK"); return true; }
	bool CG_RequestLeftTopMenuStatusCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLeftTopMenuStatusCancel", error); return true; }
	bool CG_RequestGatherInfoOK(HostID remote, RmiContext rmiContext, List<UserGatherData> gatherList) { Debug.Log("CG_RequestGatherInfoOK"); return true; }
	bool CG_RequestGatherInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherInfoCancel", error); return true; }
	bool CG_RequestGatherStartOK(HostID remote, RmiContext rmiContext, ItemType type, int nAddValue) { Debug.Log("CG_RequestGatherStartOK"); return true; }
	bool CG_RequestGatherStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherStartCancel", error); return true; }
	bool CG_RequestGatherLevelUpOK(HostID remote, RmiContext rmiContext, ItemType type, bool bRecovery, short level, long gold, int jewel) { Debug.Log("CG_RequestGatherLevelUpOK"); return true; }
	bool CG_RequestGatherLevelUpCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGatherLevelUpCancel", error); return true; }
	bool CG_BuyPackageOK(HostID remote, RmiContext rmiContext, List<ItemResultInfo> itemResultInfoList) { Debug.Log("CG_BuyPackageOK"); return true; }
	bool CG_BuyPackageCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuyPackageCancel", error); return true; }
	bool CG_RequestSpecialSummonSoulInfoOK(HostID remote, RmiContext rmiContext, SpecialSummonInfo info) { Debug.Log("CG_RequestSpecialSummonSoulInfoOK"); return true; }
	bool CG_RequestSpecialSummonSoulInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSpecialSummonSoulInfoCancel", error); return true; }
	bool CG_BuySpecialSummonSoulOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, SpecialSummonInfo info, int ownArcaneStone, short pickIndex) { Debug.Log("CG_BuySpecialSummonSoulOK"); return true; }
	bool CG_BuySpecialSummonSoulCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_BuySpecialSummonSoulCancel", error); return true; }
	bool CG_RequestSpecialSummonSoulResetOK(HostID remote, RmiContext rmiContext, SpecialSummonInfo info, int ownArcaneStone) { Debug.Log("CG_RequestSpecialSummonSoulResetOK"); return true; }
	bool CG_RequestSpecialSummonSoulResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestSpecialSummonSoulResetCancel", error); return true; }
	bool CG_RequestGuildOwnUserInfoOK(HostID remote, RmiContext rmiContext, GuildMemberInfo ownGuildMemberInfo) { Debug.Log("CG_RequestGuildOwnUserInfoOK"); return true; }
	bool CG_RequestGuildOwnUserInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildOwnUserInfoCancel", error); return true; }
	bool CG_RequestGuildInfoOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo) { Debug.Log("CG_RequestGuildInfoOK"); return true; }
	bool CG_RequestGuildInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildInfoCancel", error); return true; }
	bool CG_RequestGuildPreviewOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo) { Debug.Log("CG_RequestGuildPreviewOK"); return true; }
	bool CG_RequestGuildPreviewCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildPreviewCancel", error); return true; }
	bool CG_RequestGuildRecommendedListOK(HostID remote, RmiContext rmiContext, List<GuildInfo> guildInfoList) { Debug.Log("CG_RequestGuildRecommendedListOK"); return true; }
	bool CG_RequestGuildRecommendedListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildRecommendedListCancel", error); return true; }
	bool CG_RequestGuildMemberListOK(HostID remote, RmiContext rmiContext, List<GuildMemberInfo> guildMemberList) { Debug.Log("CG_RequestGuildMemberListOK"); return true; }
	bool CG_RequestGuildMemberListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildMemberListCancel", error); return true; }
	bool CG_RequestGuildApplicantListOK(HostID remote, RmiContext rmiContext, List<GuildMemberInfo> guildMemberList) { Debug.Log("CG_RequestGuildApplicantListOK"); return true; }
	bool CG_RequestGuildApplicantListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildApplicantListCancel", error); return true; }
	bool CG_RequestGuildSearchByNameOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo) { Debug.Log("CG_RequestGuildSearchByNameOK"); return true; }
	bool CG_RequestGuildSearchByNameCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildSearchByNameCancel", error); return true; }
	bool CG_RequestGuildCreateOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo, GuildMemberInfo memberInfo, long ownGold) { Debug.Log("CG_RequestGuildCreateOK"); return true; }
	bool CG_RequestGuildCreateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCreateCancel", error); return true; }
	bool CG_RequestGuildDisbandOK(HostID remote, RmiContext rmiContext, GuildMemberInfo memberInfo) { Debug.Log("CG_RequestGuildDisbandOK"); return true; }
	bool CG_RequestGuildDisbandCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildDisbandCancel", error); return true; }
	bool CG_RequestGuildJoinOK(HostID remote, RmiContext rmiContext, GuildMemberInfo memberInfo) { Debug.Log("CG_RequestGuildJoinOK"); return true; }
	bool CG_RequestGuildJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildJoinCancel", error); return true; }
	bool CG_RequestGuildMemberManageOK(HostID remote, RmiContext rmiContext, GuildMemberManageAction action, GuildMemberInfo ownMemberInfo, GuildMemberInfo destMemberInfo) { Debug.Log("CG_RequestGuildMemberManageOK"); return true; }
	bool CG_RequestGuildMemberManageCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildMemberManageCancel", error); return true; }
	bool CG_RequestGuildChangeSetupInfoOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo) { Debug.Log("CG_RequestGuildChangeSetupInfoOK"); return true; }
	bool CG_RequestGuildChangeSetupInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChangeSetupInfoCancel", error); return true; }
	bool CG_RequestGuildContributeOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel, GuildInfo guildInfo, GuildMemberInfo memberInfo) { Debug.Log("CG_RequestGuildContributeOK"); return true; }
	bool CG_RequestGuildContributeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildContributeCancel", error); return true; }
	bool CG_RequestGuildAttendanceOK(HostID remote, RmiContext rmiContext, int lastAttendanceMinAgo, int guildExp) { Debug.Log("CG_RequestGuildAttendanceOK"); return true; }
	bool CG_RequestGuildAttendanceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildAttendanceCancel", error); return true; }
	bool CG_RequestGuildCheerUpOK(HostID remote, RmiContext rmiContext, int cheerUpRemainSec, int remainGuildMoney) { Debug.Log("CG_RequestGuildCheerUpOK"); return true; }
	bool CG_RequestGuildCheerUpCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCheerUpCancel", error); return true; }
	bool CG_RequestGuildCheerUpResetOK(HostID remote, RmiContext rmiContext, int remainGuildMoney, int cheerUpRemainSec) { Debug.Log("CG_RequestGuildCheerUpResetOK"); return true; }
	bool CG_RequestGuildCheerUpResetCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildCheerUpResetCancel", error); return true; }
	bool CG_RequestGuildChatEnterOK(HostID remote, RmiContext rmiContext, GuildChat chat) { Debug.Log("CG_RequestGuildChatEnterOK"); return true; }
	bool CG_RequestGuildChatEnterCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChatEnterCancel", error); return true; }
	bool CG_RequestGuildChatListOK(HostID remote, RmiContext rmiContext, List<GuildChat> chatList) { Debug.Log("CG_RequestGuildChatListOK"); return true; }
	bool CG_RequestGuildChatListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildChatListCancel", error); return true; }
	bool CG_RequestGuideBoardListOK(HostID remote, RmiContext rmiContext, int referenceIndex, List<GuideBoardData> boardDatas, short goodCount) { Debug.Log("CG_RequestGuideBoardListOK"); return true; }
	bool CG_RequestGuideBoardListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardListCancel", error); return true; }
	bool CG_RequestGuideBoardWriteOK(HostID remote, RmiContext rmiContext, GuideBoardData boardData) { Debug.Log("CG_RequestGuideBoardWriteOK"); return true; }
	bool CG_RequestGuideBoardWriteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardWriteCancel", error); return true; }
	bool CG_RequestGuideBoardGoodOK(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex, short goodCount) { Debug.Log("CG_RequestGuideBoardGoodOK"); return true; }
	bool CG_RequestGuideBoardGoodCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardGoodCancel", error); return true; }
	bool CG_RequestGuideBoardDeleteOK(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex) { Debug.Log("CG_RequestGuideBoardDeleteOK"); return true; }
	bool CG_RequestGuideBoardDeleteCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuideBoardDeleteCancel", error); return true; }
	bool CG_RequestLobbyRedDotOK(HostID remote, RmiContext rmiContext, LobbyRedDotData lobbyRedDotData) { Debug.Log("CG_RequestLobbyRedDotOK"); return true; }
	bool CG_RequestLobbyRedDotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestLobbyRedDotCancel", error); return true; }
	bool CG_RequestOwnSpecialStageInfosOK(HostID remote, RmiContext rmiContext, List<StageInfo> weekStageList, BattleStageLevel weekStageLevel, short weektotalPlayCount, List<StageInfo> unityStageList, BattleStageLevel unityStageLevel, short unitytotalPlayCount, List<ExplorerStageInfo> explorerStageList, BattleStageLevel explorerStageLevel, short explorertotalPlayCount) { Debug.Log("CG_RequestOwnSpecialStageInfosOK"); return true; }
	bool CG_RequestOwnSpecialStageInfosCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnSpecialStageInfosCancel", error); return true; }
	bool CG_RequestGuildBattleLobbyInfoOK(HostID remote, RmiContext rmiContext, GuildBattleLobbyInfo lobbyInfo) { Debug.Log("CG_RequestGuildBattleLobbyInfoOK"); return true; }
	bool CG_RequestGuildBattleLobbyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleLobbyInfoCancel", error); return true; }
	bool CG_RequestGuildBattleHistoryOK(HostID remote, RmiContext rmiContext, List<GuildBattleHistoryInfo> historyList) { Debug.Log("CG_RequestGuildBattleHistoryOK"); return true; }
	bool CG_RequestGuildBattleHistoryCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleHistoryCancel", error); return true; }
	bool CG_RequestGuildBattleTopRankerListOK(HostID remote, RmiContext rmiContext, bool isTop, List<GuildBattleRankInfo> rankerList) { Debug.Log("CG_RequestGuildBattleTopRankerListOK"); return true; }
	bool CG_RequestGuildBattleTopRankerListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleTopRankerListCancel", error); return true; }
	bool CG_RequestGuildBattleReadyInfoOK(HostID remote, RmiContext rmiContext, GuildBattleReadyInfo readyInfo) { Debug.Log("CG_RequestGuildBattleReadyInfoOK"); return true; }
	bool CG_RequestGuildBattleReadyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleReadyInfoCancel", error); return true; }
	bool CG_RequestGuildBattleBuyBuffOK(HostID remote, RmiContext rmiContext, int guildBattleBuffIndex, int useGuildMoney, int ownerGuildMoney) { Debug.Log("CG_RequestGuildBattleBuyBuffOK"); return true; }
	bool CG_RequestGuildBattleBuyBuffCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleBuyBuffCancel", error); return true; }
	bool CG_RequestGuildBattleOpenSlotOK(HostID remote, RmiContext rmiContext, short stageIndex, int useGuildJewel, int ownerGuildJewel) { Debug.Log("CG_RequestGuildBattleOpenSlotOK"); return true; }
	bool CG_RequestGuildBattleOpenSlotCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleOpenSlotCancel", error); return true; }
	bool CG_RequestGuildBattleMemberUnitInfoOK(HostID remote, RmiContext rmiContext, System.Guid memberUUID, GuildBattleMemberDefenceTeamInfo teamInfo) { Debug.Log("CG_RequestGuildBattleMemberUnitInfoOK"); return true; }
	bool CG_RequestGuildBattleMemberUnitInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMemberUnitInfoCancel", error); return true; }
	bool CG_RequestGuildBattleJoinOK(HostID remote, RmiContext rmiContext, GuildBattleMatchStatus joinStatus, GuildBattleLobbyInfo lobbyInfo) { Debug.Log("CG_RequestGuildBattleJoinOK"); return true; }
	bool CG_RequestGuildBattleJoinCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleJoinCancel", error); return true; }
	bool CG_RequestGuildBattleDefenseInfoOK(HostID remote, RmiContext rmiContext, GuildBattleDefenseInfo defenseInfo) { Debug.Log("CG_RequestGuildBattleDefenseInfoOK"); return true; }
	bool CG_RequestGuildBattleDefenseInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleDefenseInfoCancel", error); return true; }
	bool CG_RequestGuildBattleDefenseRoughInfoOK(HostID remote, RmiContext rmiContext, GuildBattleRoughStatusInfo defenseInfo) { Debug.Log("CG_RequestGuildBattleDefenseRoughInfoOK"); return true; }
	bool CG_RequestGuildBattleDefenseRoughInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleDefenseRoughInfoCancel", error); return true; }
	bool CG_RequestGuildBattleMatchStartOK(HostID remote, RmiContext rmiContext, List<GuildBattleOpponentInfo> guildBattleOpponentInfoList) { Debug.Log("CG_RequestGuildBattleMatchStartOK"); return true; }
	bool CG_RequestGuildBattleMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchStartCancel", error); return true; }
	bool CG_RequestGuildBattleMatchClearOK(HostID remote, RmiContext rmiContext, short point) { Debug.Log("CG_RequestGuildBattleMatchClearOK"); return true; }
	bool CG_RequestGuildBattleMatchClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchClearCancel", error); return true; }
	bool CG_RequestGuildBattleContributeOK(HostID remote, RmiContext rmiContext, System.Guid guildUUID, List<GuildBattleMemberContributeData> memberList) { Debug.Log("CG_RequestGuildBattleContributeOK"); return true; }
	bool CG_RequestGuildBattleContributeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleContributeCancel", error); return true; }
	bool CG_RequestGuildBattleMatchStartDumyOK(HostID remote, RmiContext rmiContext, List<GuildBattleOpponentInfo> guildBattleOpponentInfoList) { Debug.Log("CG_RequestGuildBattleMatchStartDumyOK"); return true; }
	bool CG_RequestGuildBattleMatchStartDumyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestGuildBattleMatchStartDumyCancel", error); return true; }
	bool CG_RequestOwnInfiniteTowerInfoOK(HostID remote, RmiContext rmiContext, InfiniteTowerStageInfo info, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		if (PageInfiniteTower.Instance != null) PageInfiniteTower.Instance.SetInfiniteTowerInfo(info);
		return true;
	}
	bool CG_RequestOwnInfiniteTowerInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOwnInfiniteTowerInfoCancel", error); return true; }
	bool CG_RequestInfiniteTowerStartOK(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, StaminaInfo staminaInfo)
	{
		SetStamina(staminaInfo);
		App.Instance.OnServerGameStartReply(true);
		return true;
	}
	bool CG_RequestInfiniteTowerStartCancel(HostID remote, RmiContext rmiContext, PacketError error) { return StartCancel("CG_RequestInfiniteTowerStartCancel", error); }
	bool CG_RequestInfiniteTowerClearOK(HostID remote, RmiContext rmiContext, InfiniteTowerStageClearInfo clearInfo) { IngameResult.i.AckClearOKInfiniteTower(clearInfo); return true; }
	bool CG_RequestInfiniteTowerClearCancel(HostID remote, RmiContext rmiContext, PacketError error) { return ClearCancel("CG_RequestInfiniteTowerClearCancel", error); }
	bool CG_RequestRouletteInfoOK(HostID remote, RmiContext rmiContext, RouletteInfo rouletteInfo) { Debug.Log("CG_RequestRouletteInfoOK"); return true; }
	bool CG_RequestRouletteInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRouletteInfoCancel", error); return true; }
	bool CG_RequestRoulettePlayOK(HostID remote, RmiContext rmiContext, short rouletteSeq, RouletteInfo rouletteInfo, long ownGold) { Debug.Log("CG_RequestRoulettePlayOK"); return true; }
	bool CG_RequestRoulettePlayCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRoulettePlayCancel", error); return true; }
	bool CG_RequestCrossPromotionOK(HostID remote, RmiContext rmiContext, string targetPID, string achievementCode) { Debug.Log("CG_RequestCrossPromotionOK"); return true; }
	bool CG_RequestCrossPromotionCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestCrossPromotionCancel", error); return true; }
	bool CG_RequestOpenContentSaveOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RequestOpenContentSaveOK"); return true; }
	bool CG_RequestOpenContentSaveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestOpenContentSaveCancel", error); return true; }
	bool CG_RequestFoodEatingOK(HostID remote, RmiContext rmiContext, GameUnitLevelUpInfo unitLevelUpInfo, List<GameItemInfo> useItemList) { Debug.Log("CG_RequestFoodEatingOK"); return true; }
	bool CG_RequestFoodEatingCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFoodEatingCancel", error); return true; }
	bool CG_RequestRestaurantInfoOK(HostID remote, RmiContext rmiContext, List<RestaurantInfo> restaurantInfoList) { Debug.Log("CG_RequestRestaurantInfoOK"); return true; }
	bool CG_RequestRestaurantInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantInfoCancel", error); return true; }
	bool CG_RequestRestaurantMakeOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RequestRestaurantMakeOK"); return true; }
	bool CG_RequestRestaurantMakeCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantMakeCancel", error); return true; }
	bool CG_RequestRestaurantRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo) { Debug.Log("CG_RequestRestaurantRewardOK"); return true; }
	bool CG_RequestRestaurantRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantRewardCancel", error); return true; }
	bool CG_RequestRestaurantImmediatelyRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int ownJewel) { Debug.Log("CG_RequestRestaurantImmediatelyRewardOK"); return true; }
	bool CG_RequestRestaurantImmediatelyRewardCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestRestaurantImmediatelyRewardCancel", error); return true; }
	bool CG_RequestVisitLobbyInfoOK(HostID remote, RmiContext rmiContext, VisitLobbyInfo lobbyInfo) { Debug.Log("CG_RequestVisitLobbyInfoOK"); return true; }
	bool CG_RequestVisitLobbyInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestVisitLobbyInfoCancel", error); return true; }
	bool CG_RequestMercenarySubmitOK(HostID remote, RmiContext rmiContext, System.Guid MercenaryUUID, int rewardGold) { Debug.Log("CG_RequestMercenarySubmitOK"); return true; }
	bool CG_RequestMercenarySubmitCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenarySubmitCancel", error); return true; }
	bool CG_RequestMercenaryUseOK(HostID remote, RmiContext rmiContext, int ownFriendPoint) { Debug.Log("CG_RequestMercenaryUseOK"); return true; }
	bool CG_RequestMercenaryUseCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryUseCancel", error);
		App.Instance.m_friendSystem.OnResFailedUseFriendMercenary(true);
		return true;
	}
	bool CG_RequestMercenaryInfoOK(HostID remote, RmiContext rmiContext, MercenaryInfo info) { Debug.Log("CG_RequestMercenaryInfoOK"); return true; }
	bool CG_RequestMercenaryInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryInfoCancel", error); return true; }
	bool CG_RequestMercenaryReleaseOK(HostID remote, RmiContext rmiContext, int rewardGold) { Debug.Log("CG_RequestMercenaryReleaseOK"); return true; }
	bool CG_RequestMercenaryReleaseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMercenaryReleaseCancel", error); return true; }
	bool CG_RequestChannelChatEnterOK(HostID remote, RmiContext rmiContext, List<ChannelChatInfo> chatList) { Debug.Log("CG_RequestChannelChatEnterOK"); return true; }
	bool CG_RequestChannelChatEnterCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestChannelChatEnterCancel", error); return true; }
	bool CG_RequestFriendListOK(HostID remote, RmiContext rmiContext, List<FriendInfo> friendInfoList) { Debug.Log("CG_RequestFriendListOK"); return true; }
	bool CG_RequestFriendListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendListCancel", error); return true; }
	bool CG_RequestFriendRecommendListOK(HostID remote, RmiContext rmiContext, List<FriendInfo> requestFriendList, List<FriendInfo> recommendFriendList) { Debug.Log("CG_RequestFriendRecommendListOK"); return true; }
	bool CG_RequestFriendRecommendListCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRecommendListCancel", error); return true; }
	bool CG_RequestFriendSearchNameOK(HostID remote, RmiContext rmiContext, List<FriendInfo> searchUserList) { Debug.Log("CG_RequestFriendSearchNameOK"); return true; }
	bool CG_RequestFriendSearchNameCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendSearchNameCancel", error); return true; }
	bool CG_RequestFriendApplyOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID) { Debug.Log("CG_RequestFriendApplyOK"); return true; }
	bool CG_RequestFriendApplyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendApplyCancel", error); return true; }
	bool CG_RequestFriendFacebookApplyOK(HostID remote, RmiContext rmiContext, string fenretoPID) { Debug.Log("CG_RequestFriendFacebookApplyOK"); return true; }
	bool CG_RequestFriendFacebookApplyCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendFacebookApplyCancel", error); return true; }
	bool CG_RequestFriendApproveOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID) { Debug.Log("CG_RequestFriendApproveOK"); return true; }
	bool CG_RequestFriendApproveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendApproveCancel", error); return true; }
	bool CG_RequestFriendRefuseOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID) { Debug.Log("CG_RequestFriendRefuseOK"); return true; }
	bool CG_RequestFriendRefuseCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRefuseCancel", error); return true; }
	bool CG_RequestFriendRemoveOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID) { Debug.Log("CG_RequestFriendRemoveOK"); return true; }
	bool CG_RequestFriendRemoveCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestFriendRemoveCancel", error); return true; }
	bool CG_RequestFriendPointSendOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) { Debug.Log("CG_RequestFriendPointSendOK"); return true; }
	bool CG_RequestFriendPointSendCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFriendPointSendCancel", error);
		App.Instance.m_friendSystem.OnResFailedSendFriendshipPoint();
		return true;
	}
	bool CG_RequestFriendPointRewardOK(HostID remote, RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) { Debug.Log("CG_RequestFriendPointRewardOK"); return true; }
	bool CG_RequestFriendPointRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage("CG_RequestFriendPointRewardCancel", error);
		App.Instance.m_friendSystem.OnResFailedRewardFriendshipPoint();
		return true;
	}
	bool CG_RequestTutorialSoulListSequcenceOK(HostID remote, RmiContext rmiContext, sbyte sequenceIndex) { Debug.Log("CG_RequestTutorialSoulListSequcenceOK"); return true; }
	bool CG_RequestTutorialSoulListSequcenceCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSoulListSequcenceCancel", error); return true; }
	bool CG_RequestTutorialSoulListSequcenceUpdateOK(HostID remote, RmiContext rmiContext) { Debug.Log("CG_RequestTutorialSoulListSequcenceUpdateOK"); return true; }
	bool CG_RequestTutorialSoulListSequcenceUpdateCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestTutorialSoulListSequcenceUpdateCancel", error); return true; }
	bool CG_RequestMaterialCombineOK(HostID remote, RmiContext rmiContext, int combineItem, int combineItem_Count, int rewardItem, int rewardItem_Count, ItemType type, int ownMoney) { Debug.Log("CG_RequestMaterialCombineOK"); return true; }
	bool CG_RequestMaterialCombineCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestMaterialCombineCancel", error); return true; }
	bool CG_RequestPerfectClearInfoOK(HostID remote, RmiContext rmiContext, List<PerfectClearInfo> perfectClearInfoList)
	{
		App.Instance.m_userData.m_perfectClearInfoList = perfectClearInfoList;
		if (PageMapStory.Instance != null) PageMapStory.Instance.UpdatePerfectClearState();
		return true;
	}
	bool CG_RequestPerfectClearInfoCancel(HostID remote, RmiContext rmiContext, PacketError error) { ClientErrorMessage.ServerErrorMessage("CG_RequestPerfectClearInfoCancel", error); return true; }

	#region - Stage, PvP and tower replies: shared steps
	static void SetStamina(StaminaInfo staminaInfo)
	{
		if (staminaInfo == null) return;
		App.Instance.m_userData.StaminaInfo = staminaInfo;
		if (Lobby.Instance != null) Lobby.Instance.UpdateTopInfos();
	}

	// A refused start lets the page that asked take its cancel path.
	static bool StartCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		App.Instance.OnServerGameStartReply(false);
		return true;
	}

	// A refused clear ends the battle as lost.
	static bool ClearCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		IngameResult.i.AckClearCancel();
		return true;
	}

	static bool ClearTicketCancel(string name, PacketError error)
	{
		ClientErrorMessage.ServerErrorMessage(name, error);
		PageStoryStage stagePage = Object.FindObjectOfType<PageStoryStage>();
		if (stagePage != null) stagePage.UpdateClearTicketCount();
		return true;
	}

	static void AddItems(ItemResultInfo[] items)
	{
		if (items == null) return;
		for (int i = 0; i < items.Length; ++i) App.Instance.ProcessItemResultInfo(items[i]);
	}

	static void SetExplorerStageInfo(ExplorerStageInfo info)
	{
		if (info.area_index == 0) return;
		List<ExplorerStageInfo> stages = App.Instance.m_explorerStageInfoList;
		int index = stages.FindIndex(s => s.area_index == info.area_index && s.stage_index == info.stage_index);
		if (index >= 0) stages[index] = info;
		else stages.Add(info);
	}

	static void ResetPlayCounts(List<StageInfo> stages)
	{
		for (int i = 0; i < stages.Count; ++i) { StageInfo s = stages[i]; s.play_count = 0; stages[i] = s; }
	}

	// The screen is shown through the lobby's panel manager when there is one.
	static T ShowPage<T>(string screenName) where T : Component
	{
		if (sgs_PanelManager.Instance != null) sgs_PanelManager.ShowScreen(screenName, screenName, true, false, false, false, false);
		return Object.FindObjectOfType<T>();
	}

	static TowerData MakeTower(GameTowerInfo info)
	{
		GameUnitInfo unit = new GameUnitInfo();
		unit.uuid = info.uuid;
		unit.referenceIndex = info.referenceIndex;
		unit.unitExp = info.unitExp;
		unit.unitRating = info.unitRating;
		unit.unitPromotion = info.unitPromotion;
		unit.lockFlag = info.isSafeLocked ? 1 : 0;
		unit.activeSkillLevel = info.activeSkillLevel;
		unit.equipmentList = new EquipmentInfo[0];
		return new TowerData(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unit), 0);
	}

	static TowerData FindTower(System.Guid uuid)
	{
		TowerData tower;
		return App.Instance.m_towerList.TryGetValue(uuid.ToString(), out tower) ? tower : null;
	}

	// A visited opponent (league rank or PvP log) shows on the PvP player page.
	static bool ShowOpponent(OpponentInfo oppInfo)
	{
		App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);
		if (PagePvp.Instance != null) PagePvp.Instance.SetPvpOpponentInfo(oppInfo, false);
		return true;
	}
	#endregion
}
