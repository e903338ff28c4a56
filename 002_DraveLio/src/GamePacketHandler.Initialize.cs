/*
 * Binds each incoming stub message to its handler. Every assignment stores a GamePacketHandler
 * method in the member of m_s2cStub with the same name, after stub profiling is switched on and
 * two stub-wide hooks are set. The stub then calls the bound method for each matching message it
 * dispatches. The only state touched is m_s2cStub, so this has to run before messages arrive; a
 * member that has not been assigned gets no handler from this class. Numbered Debug.Log
 * checkpoints split the bindings into groups so a failure can be placed. The #define applies to
 * conditional compilation in this file only, and C# requires it ahead of the using directives.
 */
#define ENABLE_DEBUG_LOG

using PrireNia;
using Nettention.Proud;
using UnityEngine;

public partial class GamePacketHandler
{
	/// <summary>
	/// Returns true once every assignment below has run. No branch yields false, so a caller
	/// checking the result learns only that no exception escaped. The one precondition visible here
	/// is that m_s2cStub is non-null; otherwise the first access throws NullReferenceException
	/// before any handler is bound. Each binding uses = rather than +=, so calling Initialize again
	/// re-binds the same methods instead of adding a second copy, and a repeat call does not make
	/// handlers run twice per message.
	/// </summary>
	public bool Initialize()
	{
		// This is the opening checkpoint. With the numbered messages that follow, the last message
		// printed before an exception shows which group of assignments was running when it was
		// thrown.
		Debug.Log("Initialize GamePacketHandler.");

		// This assignment sits outside any #if block, so profiling is requested whether or not
		// ENABLE_DEBUG_LOG is defined. It is set before any handler is bound, so the setting is
		// already in place for the first binding.
		m_s2cStub.enableStubProfiling = true;
		// BeforeRmiInvocation and AfterRmiInvocation are attached once for the whole stub, unlike
		// the bindings below, which are each tied to one message name. Their signatures must match
		// the stub's delegate types or this line will not compile.
		m_s2cStub.BeforeRmiInvocation = BeforeRmiInvocation;
		m_s2cStub.AfterRmiInvocation = AfterRmiInvocation;

		// Checkpoint 1 marks that profiling and both hooks are set. If an exception follows this
		// message, the failure lies in the twelve bindings before checkpoint 2.
		Debug.Log("Initialize GamePacketHandler.1");

		// Each line stores a method group, so the compiler checks every handler's parameter list
		// against the stub member's delegate type. Renaming a handler or changing its parameters
		// breaks the build on its line here rather than at run time.
		// CG_RequestLastSentPacketRetryCancel is bound on its own; no
		// CG_RequestLastSentPacketRetryOK is assigned anywhere in this method.
		m_s2cStub.CG_RequestLastSentPacketRetryCancel = CG_RequestLastSentPacketRetryCancel;
		m_s2cStub.CG_LoginOK = CG_LoginOK;
		m_s2cStub.CG_LoginCancel = CG_LoginCancel;
		m_s2cStub.CG_RegisterUserOK = CG_RegisterUserOK;
		m_s2cStub.CG_RegisterUserCancel = CG_RegisterUserCancel;
		m_s2cStub.CG_HeartbeatOK = CG_HeartbeatOK;
		m_s2cStub.CG_HeartbeatCancel = CG_HeartbeatCancel;
		// GC_ForceLogout is a single binding with no OK or Cancel partner, unlike the CG_ members
		// around it. It counts as one of the twelve lines in this group.
		m_s2cStub.GC_ForceLogout = GC_ForceLogout;
		m_s2cStub.CG_LoginInstantlyOK = CG_LoginInstantlyOK;
		m_s2cStub.CG_LoginInstantlyCancel = CG_LoginInstantlyCancel;
		m_s2cStub.CG_RequestUserUUIDByNicknameOK = CG_RequestUserUUIDByNicknameOK;
		m_s2cStub.CG_RequestUserUUIDByNicknameCancel = CG_RequestUserUUIDByNicknameCancel;

		// Checkpoint 2 begins a block of four request pairs (event list, expansion event list,
		// expansion event reward and notice list), eight lines in all.
		Debug.Log("Initialize GamePacketHandler.2");

		// Requests are bound as pairs that share a stem and end in OK and Cancel. Assigning only
		// one of the two leaves the other stub member untouched by this method, so when adding a
		// request both lines belong together.
		m_s2cStub.CG_RequestEventListOK = CG_RequestEventListOK;
		m_s2cStub.CG_RequestEventListCancel = CG_RequestEventListCancel;
		m_s2cStub.CG_RequestExpansionEventListOK = CG_RequestExpansionEventListOK;
		m_s2cStub.CG_RequestExpansionEventListCancel = CG_RequestExpansionEventListCancel;
		m_s2cStub.CG_RequestExpansionEventRewardOK = CG_RequestExpansionEventRewardOK;
		m_s2cStub.CG_RequestExpansionEventRewardCancel = CG_RequestExpansionEventRewardCancel;
		m_s2cStub.CG_RequestNoticeListOK = CG_RequestNoticeListOK;
		m_s2cStub.CG_RequestNoticeListCancel = CG_RequestNoticeListCancel;

		Debug.Log("Initialize GamePacketHandler.3");

		// Seven tutorial pairs, fourteen lines, sit between checkpoints 3 and 4. The two
		// TutorialBattleStageComplete stems differ only by the Status suffix, so each must be
		// matched to its own handler name.
		m_s2cStub.CG_RequestTutorialSequenceOK = CG_RequestTutorialSequenceOK;
		m_s2cStub.CG_RequestTutorialSequenceCancel = CG_RequestTutorialSequenceCancel;
		m_s2cStub.CG_RequestTutorialSequenceUpdateOK = CG_RequestTutorialSequenceUpdateOK;
		m_s2cStub.CG_RequestTutorialSequenceUpdateCancel = CG_RequestTutorialSequenceUpdateCancel;
		m_s2cStub.CG_RequestBattleTutorialSkipOK = CG_RequestBattleTutorialSkipOK;
		m_s2cStub.CG_RequestBattleTutorialSkipCancel = CG_RequestBattleTutorialSkipCancel;
		m_s2cStub.CG_RequestBattleTutorialCompleteOK = CG_RequestBattleTutorialCompleteOK;
		m_s2cStub.CG_RequestBattleTutorialCompleteCancel = CG_RequestBattleTutorialCompleteCancel;
		m_s2cStub.CG_RequestBattleTutorialRewindOK = CG_RequestBattleTutorialRewindOK;
		m_s2cStub.CG_RequestBattleTutorialRewindCancel = CG_RequestBattleTutorialRewindCancel;
		m_s2cStub.CG_RequestTutorialBattleStageCompleteOK = CG_RequestTutorialBattleStageCompleteOK;
		m_s2cStub.CG_RequestTutorialBattleStageCompleteCancel = CG_RequestTutorialBattleStageCompleteCancel;
		m_s2cStub.CG_RequestTutorialBattleStageCompleteStatusOK = CG_RequestTutorialBattleStageCompleteStatusOK;
		m_s2cStub.CG_RequestTutorialBattleStageCompleteStatusCancel = CG_RequestTutorialBattleStageCompleteStatusCancel;

		Debug.Log("Initialize GamePacketHandler.4");

		// Two request pairs come first, then three single bindings. GC_NotifyUserExpUpdate,
		// GC_NotifyUserVIPExpUpdate and GC_NotifyUserLevelUp are each assigned once with no reply
		// counterpart, bringing this group to seven lines.
		m_s2cStub.CG_RequestOwnMoneyInfoOK = CG_RequestOwnMoneyInfoOK;
		m_s2cStub.CG_RequestOwnMoneyInfoCancel = CG_RequestOwnMoneyInfoCancel;
		m_s2cStub.CG_RegisterNicknameOK = CG_RegisterNicknameOK;
		m_s2cStub.CG_RegisterNicknameCancel = CG_RegisterNicknameCancel;
		m_s2cStub.GC_NotifyUserExpUpdate = GC_NotifyUserExpUpdate;
		m_s2cStub.GC_NotifyUserVIPExpUpdate = GC_NotifyUserVIPExpUpdate;
		m_s2cStub.GC_NotifyUserLevelUp = GC_NotifyUserLevelUp;

		Debug.Log("Initialize GamePacketHandler.5");

		// Checkpoint 5 covers ten purchase pairs, twenty lines, from premium service to unit skill
		// point. A failure logged after "5" and before "6" narrows to these twenty assignments.
		m_s2cStub.CG_BuyPremiumServiceOK = CG_BuyPremiumServiceOK;
		m_s2cStub.CG_BuyPremiumServiceCancel = CG_BuyPremiumServiceCancel;
		m_s2cStub.CG_RequestPremiumServiceRewardOK = CG_RequestPremiumServiceRewardOK;
		m_s2cStub.CG_RequestPremiumServiceRewardCancel = CG_RequestPremiumServiceRewardCancel;
		m_s2cStub.CG_BuyJewelOK = CG_BuyJewelOK;
		m_s2cStub.CG_BuyJewelCancel = CG_BuyJewelCancel;
		m_s2cStub.CG_BuyShopItemOK = CG_BuyShopItemOK;
		m_s2cStub.CG_BuyShopItemCancel = CG_BuyShopItemCancel;
		m_s2cStub.CG_BuyGoldOK = CG_BuyGoldOK;
		m_s2cStub.CG_BuyGoldCancel = CG_BuyGoldCancel;
		m_s2cStub.CG_BuyRandomUnitOK = CG_BuyRandomUnitOK;
		m_s2cStub.CG_BuyRandomUnitCancel = CG_BuyRandomUnitCancel;
		m_s2cStub.CG_BuyStaminaOK = CG_BuyStaminaOK;
		m_s2cStub.CG_BuyStaminaCancel = CG_BuyStaminaCancel;
		m_s2cStub.CG_BuyRandomEquipmentOK = CG_BuyRandomEquipmentOK;
		m_s2cStub.CG_BuyRandomEquipmentCancel = CG_BuyRandomEquipmentCancel;
		m_s2cStub.CG_BuyNormalProductOK = CG_BuyNormalProductOK;
		m_s2cStub.CG_BuyNormalProductCancel = CG_BuyNormalProductCancel;
		m_s2cStub.CG_BuyUnitSkillPointOK = CG_BuyUnitSkillPointOK;
		m_s2cStub.CG_BuyUnitSkillPointCancel = CG_BuyUnitSkillPointCancel;

		Debug.Log("Initialize GamePacketHandler.6");

		// Normal, Secret, Arena and Ruby shops each get four pairs in the same order: list, buy,
		// refresh and slot unlock. A further shop kind would follow that eight-line pattern. The
		// refresh suffix differs per shop (ByJewel, ByJewel, ByTopaz, ByRuby) and must match the
		// stub member exactly.
		m_s2cStub.CG_RequestNormalShopListOK = CG_RequestNormalShopListOK;
		m_s2cStub.CG_RequestNormalShopListCancel = CG_RequestNormalShopListCancel;
		m_s2cStub.CG_BuyNormalShopProductOK = CG_BuyNormalShopProductOK;
		m_s2cStub.CG_BuyNormalShopProductCancel = CG_BuyNormalShopProductCancel;
		m_s2cStub.CG_RequestNormalShopRefreshByJewelOK = CG_RequestNormalShopRefreshByJewelOK;
		m_s2cStub.CG_RequestNormalShopRefreshByJewelCancel = CG_RequestNormalShopRefreshByJewelCancel;
		m_s2cStub.CG_RequestNormalShopSlotUnlockOK = CG_RequestNormalShopSlotUnlockOK;
		m_s2cStub.CG_RequestNormalShopSlotUnlockCancel = CG_RequestNormalShopSlotUnlockCancel;
		// The secret shop block repeats the normal shop's four stems and adds one extra line. The
		// extra line breaks the otherwise even eight-line rhythm of the shop section.
		m_s2cStub.CG_RequestSecretShopListOK = CG_RequestSecretShopListOK;
		m_s2cStub.CG_RequestSecretShopListCancel = CG_RequestSecretShopListCancel;
		m_s2cStub.CG_BuySecretShopProductOK = CG_BuySecretShopProductOK;
		m_s2cStub.CG_BuySecretShopProductCancel = CG_BuySecretShopProductCancel;
		m_s2cStub.CG_RequestSecretShopRefreshByJewelOK = CG_RequestSecretShopRefreshByJewelOK;
		m_s2cStub.CG_RequestSecretShopRefreshByJewelCancel = CG_RequestSecretShopRefreshByJewelCancel;
		m_s2cStub.CG_RequestSecretShopSlotUnlockOK = CG_RequestSecretShopSlotUnlockOK;
		m_s2cStub.CG_RequestSecretShopSlotUnlockCancel = CG_RequestSecretShopSlotUnlockCancel;
		// GC_NotifySecretShopAppear sits inside the secret shop block but is a single notification
		// binding, not one of its four pairs. Anyone moving shop lines around should keep it
		// bound.
		m_s2cStub.GC_NotifySecretShopAppear = GC_NotifySecretShopAppear;
		// The arena shop differs from the others only in refreshing ByTopaz. Its stub members take
		// the Arena prefix rather than matching the general arena pairs bound at checkpoint 29.
		m_s2cStub.CG_RequestArenaShopListOK = CG_RequestArenaShopListOK;
		m_s2cStub.CG_RequestArenaShopListCancel = CG_RequestArenaShopListCancel;
		m_s2cStub.CG_BuyArenaShopProductOK = CG_BuyArenaShopProductOK;
		m_s2cStub.CG_BuyArenaShopProductCancel = CG_BuyArenaShopProductCancel;
		m_s2cStub.CG_RequestArenaShopRefreshByTopazOK = CG_RequestArenaShopRefreshByTopazOK;
		m_s2cStub.CG_RequestArenaShopRefreshByTopazCancel = CG_RequestArenaShopRefreshByTopazCancel;
		m_s2cStub.CG_RequestArenaShopSlotUnlockOK = CG_RequestArenaShopSlotUnlockOK;
		m_s2cStub.CG_RequestArenaShopSlotUnlockCancel = CG_RequestArenaShopSlotUnlockCancel;
		// The ruby shop pairs complete the fourth shop, again list, buy, refresh and slot unlock.
		// Here the refresh is ByRuby, matching the shop's own name.
		m_s2cStub.CG_RequestRubyShopListOK = CG_RequestRubyShopListOK;
		m_s2cStub.CG_RequestRubyShopListCancel = CG_RequestRubyShopListCancel;
		m_s2cStub.CG_BuyRubyShopProductOK = CG_BuyRubyShopProductOK;
		m_s2cStub.CG_BuyRubyShopProductCancel = CG_BuyRubyShopProductCancel;
		m_s2cStub.CG_RequestRubyShopRefreshByRubyOK = CG_RequestRubyShopRefreshByRubyOK;
		m_s2cStub.CG_RequestRubyShopRefreshByRubyCancel = CG_RequestRubyShopRefreshByRubyCancel;
		m_s2cStub.CG_RequestRubyShopSlotUnlockOK = CG_RequestRubyShopSlotUnlockOK;
		m_s2cStub.CG_RequestRubyShopSlotUnlockCancel = CG_RequestRubyShopSlotUnlockCancel;
		// The coupon pair closes checkpoint 6. The block holds seventeen pairs and one
		// notification, 35 lines in total, the largest span between two checkpoints before the
		// guild section.
		m_s2cStub.CG_RequestRandomSoulFreeCouponInfoOK = CG_RequestRandomSoulFreeCouponInfoOK;
		m_s2cStub.CG_RequestRandomSoulFreeCouponInfoCancel = CG_RequestRandomSoulFreeCouponInfoCancel;

		Debug.Log("Initialize GamePacketHandler.7");

		// Three team pairs: current team info, current team update and all teams info. Six lines,
		// so a failure after "7" points to one of these.
		m_s2cStub.CG_RequestCurrentGameTeamInfoOK = CG_RequestCurrentGameTeamInfoOK;
		m_s2cStub.CG_RequestCurrentGameTeamInfoCancel = CG_RequestCurrentGameTeamInfoCancel;
		m_s2cStub.CG_RequestCurrentGameTeamUpdateOK = CG_RequestCurrentGameTeamUpdateOK;
		m_s2cStub.CG_RequestCurrentGameTeamUpdateCancel = CG_RequestCurrentGameTeamUpdateCancel;
		m_s2cStub.CG_RequestAllGameTeamInfoOK = CG_RequestAllGameTeamInfoOK;
		m_s2cStub.CG_RequestAllGameTeamInfoCancel = CG_RequestAllGameTeamInfoCancel;

		Debug.Log("Initialize GamePacketHandler.8");

		// The unit block binds thirteen pairs plus GC_NotifyGameUnitLevelUp, 27 lines. Skill
		// enhance and its Max variant are separate stems with separate handlers, as are unit sale
		// and unit slot purchase.
		m_s2cStub.CG_RequestGameUnitSafeLockToggleOK = CG_RequestGameUnitSafeLockToggleOK;
		m_s2cStub.CG_RequestGameUnitSafeLockToggleCancel = CG_RequestGameUnitSafeLockToggleCancel;
		m_s2cStub.CG_RequestOwnGameUnitListOK = CG_RequestOwnGameUnitListOK;
		m_s2cStub.CG_RequestOwnGameUnitListCancel = CG_RequestOwnGameUnitListCancel;
		m_s2cStub.CG_RequestGameUnitEnhanceOK = CG_RequestGameUnitEnhanceOK;
		m_s2cStub.CG_RequestGameUnitEnhanceCancel = CG_RequestGameUnitEnhanceCancel;
		m_s2cStub.CG_RequestGameUnitEvolveOK = CG_RequestGameUnitEvolveOK;
		m_s2cStub.CG_RequestGameUnitEvolveCancel = CG_RequestGameUnitEvolveCancel;
		m_s2cStub.CG_RequestGameUnitPromoteOK = CG_RequestGameUnitPromoteOK;
		m_s2cStub.CG_RequestGameUnitPromoteCancel = CG_RequestGameUnitPromoteCancel;
		m_s2cStub.CG_RequestGameUnitCombineOK = CG_RequestGameUnitCombineOK;
		m_s2cStub.CG_RequestGameUnitCombineCancel = CG_RequestGameUnitCombineCancel;
		m_s2cStub.CG_RequestGameUnitPassiveSkillMergeOK = CG_RequestGameUnitPassiveSkillMergeOK;
		m_s2cStub.CG_RequestGameUnitPassiveSkillMergeCancel = CG_RequestGameUnitPassiveSkillMergeCancel;
		m_s2cStub.CG_RequestGameUnitPassiveSkillResetOK = CG_RequestGameUnitPassiveSkillResetOK;
		m_s2cStub.CG_RequestGameUnitPassiveSkillResetCancel = CG_RequestGameUnitPassiveSkillResetCancel;
		m_s2cStub.CG_RequestGameUnitActiveSkillEnhanceOK = CG_RequestGameUnitActiveSkillEnhanceOK;
		m_s2cStub.CG_RequestGameUnitActiveSkillEnhanceCancel = CG_RequestGameUnitActiveSkillEnhanceCancel;
		m_s2cStub.CG_RequestGameUnitActiveSkillEnhanceMaxOK = CG_RequestGameUnitActiveSkillEnhanceMaxOK;
		m_s2cStub.CG_RequestGameUnitActiveSkillEnhanceMaxCancel = CG_RequestGameUnitActiveSkillEnhanceMaxCancel;
		m_s2cStub.CG_SellUnitOK = CG_SellUnitOK;
		m_s2cStub.CG_SellUnitCancel = CG_SellUnitCancel;
		m_s2cStub.CG_BuyGameUnitSlotOK = CG_BuyGameUnitSlotOK;
		m_s2cStub.CG_BuyGameUnitSlotCancel = CG_BuyGameUnitSlotCancel;
		// This single notification sits between the slot purchase pair and the soul combine pair.
		// It belongs to the same checkpoint as the unit pairs.
		m_s2cStub.GC_NotifyGameUnitLevelUp = GC_NotifyGameUnitLevelUp;
		m_s2cStub.CG_RequestSoulCombineStartOK = CG_RequestSoulCombineStartOK;
		m_s2cStub.CG_RequestSoulCombineStartCancel = CG_RequestSoulCombineStartCancel;

		// The stage blocks from checkpoint 9 to 13 share a list, start and clear pattern but not a
		// fixed set. Story and explorer add a clear-by-ticket pair. Explorer, week and unity add a
		// play-count refill by jewel. The hero block binds only start and clear, with no own-list
		// pair.
		Debug.Log("Initialize GamePacketHandler.9");
		// Story stages take four pairs, eight lines: own list, start, clear, and clear by clear
		// ticket. There is no refill pair.
		m_s2cStub.CG_RequestOwnStoryStageListOK = CG_RequestOwnStoryStageListOK;
		m_s2cStub.CG_RequestOwnStoryStageListCancel = CG_RequestOwnStoryStageListCancel;
		m_s2cStub.CG_RequestStoryStageStartOK = CG_RequestStoryStageStartOK;
		m_s2cStub.CG_RequestStoryStageStartCancel = CG_RequestStoryStageStartCancel;
		m_s2cStub.CG_RequestStoryStageClearOK = CG_RequestStoryStageClearOK;
		m_s2cStub.CG_RequestStoryStageClearCancel = CG_RequestStoryStageClearCancel;
		m_s2cStub.CG_RequestStoryStageClearByClearTicketOK = CG_RequestStoryStageClearByClearTicketOK;
		m_s2cStub.CG_RequestStoryStageClearByClearTicketCancel = CG_RequestStoryStageClearByClearTicketCancel;

		Debug.Log("Initialize GamePacketHandler.10");
		// Explorer stages are the fullest stage block, with five pairs and ten lines. They have
		// both the clear-ticket pair and the jewel refill pair.
		m_s2cStub.CG_RequestOwnExplorerStageListOK = CG_RequestOwnExplorerStageListOK;
		m_s2cStub.CG_RequestOwnExplorerStageListCancel = CG_RequestOwnExplorerStageListCancel;
		m_s2cStub.CG_RequestExplorerStageStartOK = CG_RequestExplorerStageStartOK;
		m_s2cStub.CG_RequestExplorerStageStartCancel = CG_RequestExplorerStageStartCancel;
		m_s2cStub.CG_RequestExplorerStageClearOK = CG_RequestExplorerStageClearOK;
		m_s2cStub.CG_RequestExplorerStageClearCancel = CG_RequestExplorerStageClearCancel;
		m_s2cStub.CG_RequestExplorerStageClearByClearTicketOK = CG_RequestExplorerStageClearByClearTicketOK;
		m_s2cStub.CG_RequestExplorerStageClearByClearTicketCancel = CG_RequestExplorerStageClearByClearTicketCancel;
		m_s2cStub.CG_RequestExplorerStagePlayCountRefillByJewelOK = CG_RequestExplorerStagePlayCountRefillByJewelOK;
		m_s2cStub.CG_RequestExplorerStagePlayCountRefillByJewelCancel = CG_RequestExplorerStagePlayCountRefillByJewelCancel;

		Debug.Log("Initialize GamePacketHandler.11");
		// Week stages bind four pairs: list, start, clear and jewel refill. There is no
		// clear-ticket variant, unlike story and explorer.
		m_s2cStub.CG_RequestOwnWeekStageListOK = CG_RequestOwnWeekStageListOK;
		m_s2cStub.CG_RequestOwnWeekStageListCancel = CG_RequestOwnWeekStageListCancel;
		m_s2cStub.CG_RequestWeekStageStartOK = CG_RequestWeekStageStartOK;
		m_s2cStub.CG_RequestWeekStageStartCancel = CG_RequestWeekStageStartCancel;
		m_s2cStub.CG_RequestWeekStageClearOK = CG_RequestWeekStageClearOK;
		m_s2cStub.CG_RequestWeekStageClearCancel = CG_RequestWeekStageClearCancel;
		m_s2cStub.CG_RequestWeekStagePlayCountRefillByJewelOK = CG_RequestWeekStagePlayCountRefillByJewelOK;
		m_s2cStub.CG_RequestWeekStagePlayCountRefillByJewelCancel = CG_RequestWeekStagePlayCountRefillByJewelCancel;

		Debug.Log("Initialize GamePacketHandler.12");
		// Unity stages use exactly the same four-stem shape as week stages, so the two blocks can
		// be compared line by line when one is changed.
		m_s2cStub.CG_RequestOwnUnityStageListOK = CG_RequestOwnUnityStageListOK;
		m_s2cStub.CG_RequestOwnUnityStageListCancel = CG_RequestOwnUnityStageListCancel;
		m_s2cStub.CG_RequestUnityStageStartOK = CG_RequestUnityStageStartOK;
		m_s2cStub.CG_RequestUnityStageStartCancel = CG_RequestUnityStageStartCancel;
		m_s2cStub.CG_RequestUnityStageClearOK = CG_RequestUnityStageClearOK;
		m_s2cStub.CG_RequestUnityStageClearCancel = CG_RequestUnityStageClearCancel;
		m_s2cStub.CG_RequestUnityStagePlayCountRefillByJewelOK = CG_RequestUnityStagePlayCountRefillByJewelOK;
		m_s2cStub.CG_RequestUnityStagePlayCountRefillByJewelCancel = CG_RequestUnityStagePlayCountRefillByJewelCancel;

		Debug.Log("Initialize GamePacketHandler.13");
		// Hero stages bind only start and clear, two pairs. This makes checkpoint 13 one of the
		// shorter spans at four lines.
		m_s2cStub.CG_RequestHeroStageStartOK = CG_RequestHeroStageStartOK;
		m_s2cStub.CG_RequestHeroStageStartCancel = CG_RequestHeroStageStartCancel;
		m_s2cStub.CG_RequestHeroStageClearOK = CG_RequestHeroStageClearOK;
		m_s2cStub.CG_RequestHeroStageClearCancel = CG_RequestHeroStageClearCancel;

		Debug.Log("Initialize GamePacketHandler.14");

		// The equipment block holds eleven pairs, 22 lines. Stub member names such as
		// CG_RequestAutoEnhancEquipmentOK must be written exactly as the stub declares them, since
		// each assignment resolves both sides by name.
		m_s2cStub.CG_RequestOwnEquipmentListOK = CG_RequestOwnEquipmentListOK;
		m_s2cStub.CG_RequestOwnEquipmentListCancel = CG_RequestOwnEquipmentListCancel;
		m_s2cStub.CG_RequestInstallEquipmentOK = CG_RequestInstallEquipmentOK;
		m_s2cStub.CG_RequestInstallEquipmentCancel = CG_RequestInstallEquipmentCancel;
		m_s2cStub.CG_RequestUninstallEquipmentOK = CG_RequestUninstallEquipmentOK;
		m_s2cStub.CG_RequestUninstallEquipmentCancel = CG_RequestUninstallEquipmentCancel;
		m_s2cStub.CG_RequestEnhanceEquipmentOK = CG_RequestEnhanceEquipmentOK;
		m_s2cStub.CG_RequestEnhanceEquipmentCancel = CG_RequestEnhanceEquipmentCancel;
		m_s2cStub.CG_RequestAutoEnhancEquipmentOK = CG_RequestAutoEnhancEquipmentOK;
		m_s2cStub.CG_RequestAutoEnhancEquipmentCancel = CG_RequestAutoEnhancEquipmentCancel;
		m_s2cStub.CG_SellEquipmentOK = CG_SellEquipmentOK;
		m_s2cStub.CG_SellEquipmentCancel = CG_SellEquipmentCancel;
		m_s2cStub.CG_RequestSmeltingEquipmentOK = CG_RequestSmeltingEquipmentOK;
		m_s2cStub.CG_RequestSmeltingEquipmentCancel = CG_RequestSmeltingEquipmentCancel;
		m_s2cStub.CG_RequestPromotionEquipmentOK = CG_RequestPromotionEquipmentOK;
		m_s2cStub.CG_RequestPromotionEquipmentCancel = CG_RequestPromotionEquipmentCancel;
		// CG_SellItem and CG_SellGameItem are distinct stems. Each has its own pair here, so both
		// pairs are needed even though the names are close.
		m_s2cStub.CG_SellItemOK = CG_SellItemOK;
		m_s2cStub.CG_SellItemCancel = CG_SellItemCancel;
		m_s2cStub.CG_SellGameItemOK = CG_SellGameItemOK;
		m_s2cStub.CG_SellGameItemCancel = CG_SellGameItemCancel;
		m_s2cStub.CG_BuyEquipmentSlotOK = CG_BuyEquipmentSlotOK;
		m_s2cStub.CG_BuyEquipmentSlotCancel = CG_BuyEquipmentSlotCancel;

		Debug.Log("Initialize GamePacketHandler.15");

		// Six main quest pairs: info, accept, status update, reward, a forced reset and replay.
		// The CG_ForceMainQuestResetForTestUse pair sits outside any conditional block, so it is
		// bound whenever this file is compiled.
		m_s2cStub.CG_RequestMainQuestInfoOK = CG_RequestMainQuestInfoOK;
		m_s2cStub.CG_RequestMainQuestInfoCancel = CG_RequestMainQuestInfoCancel;
		m_s2cStub.CG_RequestMainQuestAcceptOK = CG_RequestMainQuestAcceptOK;
		m_s2cStub.CG_RequestMainQuestAcceptCancel = CG_RequestMainQuestAcceptCancel;
		m_s2cStub.CG_RequestMainQuestStatusUpdateOK = CG_RequestMainQuestStatusUpdateOK;
		m_s2cStub.CG_RequestMainQuestStatusUpdateCancel = CG_RequestMainQuestStatusUpdateCancel;
		m_s2cStub.CG_RequestMainQuestRewardOK = CG_RequestMainQuestRewardOK;
		m_s2cStub.CG_RequestMainQuestRewardCancel = CG_RequestMainQuestRewardCancel;
		m_s2cStub.CG_ForceMainQuestResetForTestUseOK = CG_ForceMainQuestResetForTestUseOK;
		m_s2cStub.CG_ForceMainQuestResetForTestUseCancel = CG_ForceMainQuestResetForTestUseCancel;
		m_s2cStub.CG_RequestMainQuestReplayOK = CG_RequestMainQuestReplayOK;
		m_s2cStub.CG_RequestMainQuestReplayCancel = CG_RequestMainQuestReplayCancel;

		Debug.Log("Initialize GamePacketHandler.16");

		// Hero quest pairs mirror main quest ones (info, accept, status update, reward, replay)
		// without a forced reset. Five pairs in all; the replay stem drops the word Current that
		// the other four carry.
		m_s2cStub.CG_RequestCurrentHeroQuestInfoOK = CG_RequestCurrentHeroQuestInfoOK;
		m_s2cStub.CG_RequestCurrentHeroQuestInfoCancel = CG_RequestCurrentHeroQuestInfoCancel;
		m_s2cStub.CG_RequestCurrentHeroQuestAcceptOK = CG_RequestCurrentHeroQuestAcceptOK;
		m_s2cStub.CG_RequestCurrentHeroQuestAcceptCancel = CG_RequestCurrentHeroQuestAcceptCancel;
		m_s2cStub.CG_RequestCurrentHeroQuestStatusUpdateOK = CG_RequestCurrentHeroQuestStatusUpdateOK;
		m_s2cStub.CG_RequestCurrentHeroQuestStatusUpdateCancel = CG_RequestCurrentHeroQuestStatusUpdateCancel;
		m_s2cStub.CG_RequestCurrentHeroQuestRewardOK = CG_RequestCurrentHeroQuestRewardOK;
		m_s2cStub.CG_RequestCurrentHeroQuestRewardCancel = CG_RequestCurrentHeroQuestRewardCancel;
		m_s2cStub.CG_RequestHeroQuestReplayOK = CG_RequestHeroQuestReplayOK;
		m_s2cStub.CG_RequestHeroQuestReplayCancel = CG_RequestHeroQuestReplayCancel;

		Debug.Log("Initialize GamePacketHandler.17");

		// A single pair makes up checkpoint 17. A failure logged between "17" and "18" narrows to
		// these two lines.
		m_s2cStub.CG_RequestUnitGuideBookInfoOK = CG_RequestUnitGuideBookInfoOK;
		m_s2cStub.CG_RequestUnitGuideBookInfoCancel = CG_RequestUnitGuideBookInfoCancel;

		Debug.Log("Initialize GamePacketHandler.18");

		// Four mail pairs: list, check, confirm and confirm all. Confirm and ConfirmAll are
		// separate stub members, each needing its own handler.
		m_s2cStub.CG_RequestMailListOK = CG_RequestMailListOK;
		m_s2cStub.CG_RequestMailListCancel = CG_RequestMailListCancel;
		m_s2cStub.CG_RequestMailCheckOK = CG_RequestMailCheckOK;
		m_s2cStub.CG_RequestMailCheckCancel = CG_RequestMailCheckCancel;
		m_s2cStub.CG_RequestMailConfirmOK = CG_RequestMailConfirmOK;
		m_s2cStub.CG_RequestMailConfirmCancel = CG_RequestMailConfirmCancel;
		m_s2cStub.CG_RequestMailConfirmAllOK = CG_RequestMailConfirmAllOK;
		m_s2cStub.CG_RequestMailConfirmAllCancel = CG_RequestMailConfirmAllCancel;

		Debug.Log("Initialize GamePacketHandler.19");

		// Three hero pairs: own list, equip and currently equipped hero. Six lines.
		m_s2cStub.CG_RequestOwnHeroListOK = CG_RequestOwnHeroListOK;
		m_s2cStub.CG_RequestOwnHeroListCancel = CG_RequestOwnHeroListCancel;
		m_s2cStub.CG_RequestHeroEquipOK = CG_RequestHeroEquipOK;
		m_s2cStub.CG_RequestHeroEquipCancel = CG_RequestHeroEquipCancel;
		m_s2cStub.CG_RequestCurrentEquippedHeroOK = CG_RequestCurrentEquippedHeroOK;
		m_s2cStub.CG_RequestCurrentEquippedHeroCancel = CG_RequestCurrentEquippedHeroCancel;

		Debug.Log("Initialize GamePacketHandler.20");

		// Four soul pairs run from piece info through building a soul to completing one with
		// arcane stone. Eight lines.
		m_s2cStub.CG_RequestOwnSoulPieceInfoOK = CG_RequestOwnSoulPieceInfoOK;
		m_s2cStub.CG_RequestOwnSoulPieceInfoCancel = CG_RequestOwnSoulPieceInfoCancel;
		m_s2cStub.CG_RequestBuildSoulWithPieceOK = CG_RequestBuildSoulWithPieceOK;
		m_s2cStub.CG_RequestBuildSoulWithPieceCancel = CG_RequestBuildSoulWithPieceCancel;
		m_s2cStub.CG_RequestBuildSoulConditionOK = CG_RequestBuildSoulConditionOK;
		m_s2cStub.CG_RequestBuildSoulConditionCancel = CG_RequestBuildSoulConditionCancel;
		m_s2cStub.CG_RequestBuildSoulCompleteWithArcaneStoneOK = CG_RequestBuildSoulCompleteWithArcaneStoneOK;
		m_s2cStub.CG_RequestBuildSoulCompleteWithArcaneStoneCancel = CG_RequestBuildSoulCompleteWithArcaneStoneCancel;

		Debug.Log("Initialize GamePacketHandler.21");

		// Eight rank, league and match pairs, then GC_NotifyLeagueReward as a lone notification at
		// the end. Seventeen lines up to checkpoint 22.
		m_s2cStub.CG_RequestOwnRankOK = CG_RequestOwnRankOK;
		m_s2cStub.CG_RequestOwnRankCancel = CG_RequestOwnRankCancel;
		m_s2cStub.CG_RequestOwnLeagueRankOK = CG_RequestOwnLeagueRankOK;
		m_s2cStub.CG_RequestOwnLeagueRankCancel = CG_RequestOwnLeagueRankCancel;
		m_s2cStub.CG_RequestPvpHistoryOK = CG_RequestPvpHistoryOK;
		m_s2cStub.CG_RequestPvpHistoryCancel = CG_RequestPvpHistoryCancel;
		m_s2cStub.CG_RequestRandomOpponentOK = CG_RequestRandomOpponentOK;
		m_s2cStub.CG_RequestRandomOpponentCancel = CG_RequestRandomOpponentCancel;
		m_s2cStub.CG_RequestLeagueJoinOK = CG_RequestLeagueJoinOK;
		m_s2cStub.CG_RequestLeagueJoinCancel = CG_RequestLeagueJoinCancel;
		m_s2cStub.CG_RequestLeagueJoinDummyOK = CG_RequestLeagueJoinDummyOK;
		m_s2cStub.CG_RequestLeagueJoinDummyCancel = CG_RequestLeagueJoinDummyCancel;
		m_s2cStub.CG_RequestCurrentRandomMatchStartOK = CG_RequestCurrentRandomMatchStartOK;
		m_s2cStub.CG_RequestCurrentRandomMatchStartCancel = CG_RequestCurrentRandomMatchStartCancel;
		m_s2cStub.CG_RequestCurrentRandomMatchClearOK = CG_RequestCurrentRandomMatchClearOK;
		m_s2cStub.CG_RequestCurrentRandomMatchClearCancel = CG_RequestCurrentRandomMatchClearCancel;
		m_s2cStub.GC_NotifyLeagueReward = GC_NotifyLeagueReward;

		Debug.Log("Initialize GamePacketHandler.22");

		// Fourteen pairs, 28 lines. Besides tower stems this group also binds game item list, PvP
		// visit and revenge match, other user unit list and opponent visit. Grouping follows the
		// checkpoints, not the name prefixes.
		m_s2cStub.CG_RequestOwnGameTowerListOK = CG_RequestOwnGameTowerListOK;
		m_s2cStub.CG_RequestOwnGameTowerListCancel = CG_RequestOwnGameTowerListCancel;
		m_s2cStub.CG_RequestOwnGameTeamTowerInfoOK = CG_RequestOwnGameTeamTowerInfoOK;
		m_s2cStub.CG_RequestOwnGameTeamTowerInfoCancel = CG_RequestOwnGameTeamTowerInfoCancel;
		m_s2cStub.CG_RequestDeployTowerUnitOK = CG_RequestDeployTowerUnitOK;
		m_s2cStub.CG_RequestDeployTowerUnitCancel = CG_RequestDeployTowerUnitCancel;
		m_s2cStub.CG_RequestRetireTowerUnitOK = CG_RequestRetireTowerUnitOK;
		m_s2cStub.CG_RequestRetireTowerUnitCancel = CG_RequestRetireTowerUnitCancel;
		m_s2cStub.CG_RequestChangeTowerUnitDeploymentOK = CG_RequestChangeTowerUnitDeploymentOK;
		m_s2cStub.CG_RequestChangeTowerUnitDeploymentCancel = CG_RequestChangeTowerUnitDeploymentCancel;
		m_s2cStub.CG_RequestTowerEnhanceOK = CG_RequestTowerEnhanceOK;
		m_s2cStub.CG_RequestTowerEnhanceCancel = CG_RequestTowerEnhanceCancel;
		m_s2cStub.CG_RequestTowerEvolveOK = CG_RequestTowerEvolveOK;
		m_s2cStub.CG_RequestTowerEvolveCancel = CG_RequestTowerEvolveCancel;
		m_s2cStub.CG_RequestOwnGameItemListOK = CG_RequestOwnGameItemListOK;
		m_s2cStub.CG_RequestOwnGameItemListCancel = CG_RequestOwnGameItemListCancel;
		m_s2cStub.CG_RequestGameTowerSellOK = CG_RequestGameTowerSellOK;
		m_s2cStub.CG_RequestGameTowerSellCancel = CG_RequestGameTowerSellCancel;
		m_s2cStub.CG_RequestPvpOpponentVisitOK = CG_RequestPvpOpponentVisitOK;
		m_s2cStub.CG_RequestPvpOpponentVisitCancel = CG_RequestPvpOpponentVisitCancel;
		m_s2cStub.CG_RequestPvpRevengeMatchStartOK = CG_RequestPvpRevengeMatchStartOK;
		m_s2cStub.CG_RequestPvpRevengeMatchStartCancel = CG_RequestPvpRevengeMatchStartCancel;
		m_s2cStub.CG_RequestPvpRevengeMatchClearOK = CG_RequestPvpRevengeMatchClearOK;
		m_s2cStub.CG_RequestPvpRevengeMatchClearCancel = CG_RequestPvpRevengeMatchClearCancel;
		m_s2cStub.CG_RequestOtherUserGameUnitListOK = CG_RequestOtherUserGameUnitListOK;
		m_s2cStub.CG_RequestOtherUserGameUnitListCancel = CG_RequestOtherUserGameUnitListCancel;
		m_s2cStub.CG_RequestOpponentVisitOK = CG_RequestOpponentVisitOK;
		m_s2cStub.CG_RequestOpponentVisitCancel = CG_RequestOpponentVisitCancel;

		Debug.Log("Initialize GamePacketHandler.23");

		// Two attendance pairs, info and reward, make up checkpoint 23.
		m_s2cStub.CG_RequestDailyAttendanceInfoOK = CG_RequestDailyAttendanceInfoOK;
		m_s2cStub.CG_RequestDailyAttendanceInfoCancel = CG_RequestDailyAttendanceInfoCancel;
		m_s2cStub.CG_RequestDailyAttendanceRewardOK = CG_RequestDailyAttendanceRewardOK;
		m_s2cStub.CG_RequestDailyAttendanceRewardCancel = CG_RequestDailyAttendanceRewardCancel;

		Debug.Log("Initialize GamePacketHandler.24");

		// Two daily mission pairs, info and reward, take the same two-pair shape as attendance.
		m_s2cStub.CG_RequestDailyMissionInfoOK = CG_RequestDailyMissionInfoOK;
		m_s2cStub.CG_RequestDailyMissionInfoCancel = CG_RequestDailyMissionInfoCancel;
		m_s2cStub.CG_RequestDailyMissionRewardOK = CG_RequestDailyMissionRewardOK;
		m_s2cStub.CG_RequestDailyMissionRewardCancel = CG_RequestDailyMissionRewardCancel;

		Debug.Log("Initialize GamePacketHandler.25");

		// Two achievement pairs, then GC_NotifyAchievementComplete, then three equipment mission
		// pairs. Eleven lines under one checkpoint. CG_RequestEquipmentMissionNotifiy must keep
		// the stub's exact spelling.
		m_s2cStub.CG_RequestAchievementInfoOK = CG_RequestAchievementInfoOK;
		m_s2cStub.CG_RequestAchievementInfoCancel = CG_RequestAchievementInfoCancel;
		m_s2cStub.CG_RequestAchievementRewardOK = CG_RequestAchievementRewardOK;
		m_s2cStub.CG_RequestAchievementRewardCancel = CG_RequestAchievementRewardCancel;
		m_s2cStub.GC_NotifyAchievementComplete = GC_NotifyAchievementComplete;
		m_s2cStub.CG_RequestEquipmentMissionInfoOK = CG_RequestEquipmentMissionInfoOK;
		m_s2cStub.CG_RequestEquipmentMissionInfoCancel = CG_RequestEquipmentMissionInfoCancel;
		m_s2cStub.CG_RequestEquipmentMissionRewardOK = CG_RequestEquipmentMissionRewardOK;
		m_s2cStub.CG_RequestEquipmentMissionRewardCancel = CG_RequestEquipmentMissionRewardCancel;
		m_s2cStub.CG_RequestEquipmentMissionNotifiyOK = CG_RequestEquipmentMissionNotifiyOK;
		m_s2cStub.CG_RequestEquipmentMissionNotifiyCancel = CG_RequestEquipmentMissionNotifiyCancel;

		Debug.Log("Initialize GamePacketHandler.26");

		// Newbie info and reward follow the same info-then-reward shape as attendance and daily
		// missions.
		m_s2cStub.CG_RequestNewbieInfoOK = CG_RequestNewbieInfoOK;
		m_s2cStub.CG_RequestNewbieInfoCancel = CG_RequestNewbieInfoCancel;
		m_s2cStub.CG_RequestNewbieRewardOK = CG_RequestNewbieRewardOK;
		m_s2cStub.CG_RequestNewbieRewardCancel = CG_RequestNewbieRewardCancel;

		Debug.Log("Initialize GamePacketHandler.27");

		// Comeback info and reward repeat that two-pair shape. Four lines.
		m_s2cStub.CG_RequestComebackInfoOK = CG_RequestComebackInfoOK;
		m_s2cStub.CG_RequestComebackInfoCancel = CG_RequestComebackInfoCancel;
		m_s2cStub.CG_RequestComebackRewardOK = CG_RequestComebackRewardOK;
		m_s2cStub.CG_RequestComebackRewardCancel = CG_RequestComebackRewardCancel;

		Debug.Log("Initialize GamePacketHandler.28");

		// Facebook posting info and reward are a third two-pair block in a row. Each of
		// checkpoints 26 to 28 covers four lines.
		m_s2cStub.CG_RequestFacebookPostingInfoOK = CG_RequestFacebookPostingInfoOK;
		m_s2cStub.CG_RequestFacebookPostingInfoCancel = CG_RequestFacebookPostingInfoCancel;
		m_s2cStub.CG_RequestFacebookPostingRewardOK = CG_RequestFacebookPostingRewardOK;
		m_s2cStub.CG_RequestFacebookPostingRewardCancel = CG_RequestFacebookPostingRewardCancel;

		Debug.Log("Initialize GamePacketHandler.29");

		// The arena block holds ten pairs, twenty lines. It covers info, opponents, match start
		// and clear, rankings, records, playable-time reset, play-count refill and opponent
		// detail.
		m_s2cStub.CG_RequestArenaInfoOK = CG_RequestArenaInfoOK;
		m_s2cStub.CG_RequestArenaInfoCancel = CG_RequestArenaInfoCancel;
		m_s2cStub.CG_RequestArenaRandomOpponentListOK = CG_RequestArenaRandomOpponentListOK;
		m_s2cStub.CG_RequestArenaRandomOpponentListCancel = CG_RequestArenaRandomOpponentListCancel;
		m_s2cStub.CG_RequestArenaOpponentInfoOK = CG_RequestArenaOpponentInfoOK;
		m_s2cStub.CG_RequestArenaOpponentInfoCancel = CG_RequestArenaOpponentInfoCancel;
		m_s2cStub.CG_RequestArenaMatchStartOK = CG_RequestArenaMatchStartOK;
		m_s2cStub.CG_RequestArenaMatchStartCancel = CG_RequestArenaMatchStartCancel;
		m_s2cStub.CG_RequestArenaMatchClearOK = CG_RequestArenaMatchClearOK;
		m_s2cStub.CG_RequestArenaMatchClearCancel = CG_RequestArenaMatchClearCancel;
		m_s2cStub.CG_RequestArenaTopRankerListOK = CG_RequestArenaTopRankerListOK;
		m_s2cStub.CG_RequestArenaTopRankerListCancel = CG_RequestArenaTopRankerListCancel;
		m_s2cStub.CG_RequestArenaMatchRecordListOK = CG_RequestArenaMatchRecordListOK;
		m_s2cStub.CG_RequestArenaMatchRecordListCancel = CG_RequestArenaMatchRecordListCancel;
		m_s2cStub.CG_RequestArenaResetPlayableTimeOK = CG_RequestArenaResetPlayableTimeOK;
		m_s2cStub.CG_RequestArenaResetPlayableTimeCancel = CG_RequestArenaResetPlayableTimeCancel;
		m_s2cStub.CG_RequestArenaPlayCountRefillOK = CG_RequestArenaPlayCountRefillOK;
		m_s2cStub.CG_RequestArenaPlayCountRefillCancel = CG_RequestArenaPlayCountRefillCancel;
		m_s2cStub.CG_RequestArenaOpponentDetailInfoOK = CG_RequestArenaOpponentDetailInfoOK;
		m_s2cStub.CG_RequestArenaOpponentDetailInfoCancel = CG_RequestArenaOpponentDetailInfoCancel;

		Debug.Log("Initialize GamePacketHandler.30");
		// Test unit insertion and the hero quest cheat clear are bound unconditionally, like the
		// forced main quest reset. The build cannot leave them out without editing this method.
		m_s2cStub.CG_RequestInsertTestGameUnitOK = CG_RequestInsertTestGameUnitOK;
		m_s2cStub.CG_RequestInsertTestGameUnitCancel = CG_RequestInsertTestGameUnitCancel;
		m_s2cStub.CG_RequestCurrentHeroQuestCheatClearOK = CG_RequestCurrentHeroQuestCheatClearOK;
		m_s2cStub.CG_RequestCurrentHeroQuestCheatClearCancel = CG_RequestCurrentHeroQuestCheatClearCancel;

		Debug.Log("Initialize GamePacketHandler.31");

		// Five pairs, ten lines: external auth, billing initialize and verify, coupon verify and
		// the channel user list. CG_ReuqestChannelUserList must match the stub's own spelling
		// exactly.
		m_s2cStub.CG_RequestFenretoAuthOK = CG_RequestFenretoAuthOK;
		m_s2cStub.CG_RequestFenretoAuthCancel = CG_RequestFenretoAuthCancel;
		m_s2cStub.CG_RequestBillingInitializeOK = CG_RequestBillingInitializeOK;
		m_s2cStub.CG_RequestBillingInitializeCancel = CG_RequestBillingInitializeCancel;
		m_s2cStub.CG_RequestBillingVerifyOK = CG_RequestBillingVerifyOK;
		m_s2cStub.CG_RequestBillingVerifyCancel = CG_RequestBillingVerifyCancel;
		m_s2cStub.CG_RequestCouponVerifyOK = CG_RequestCouponVerifyOK;
		m_s2cStub.CG_RequestCouponVerifyCancel = CG_RequestCouponVerifyCancel;
		m_s2cStub.CG_ReuqestChannelUserListOK = CG_ReuqestChannelUserListOK;
		m_s2cStub.CG_ReuqestChannelUserListCancel = CG_ReuqestChannelUserListCancel;

		Debug.Log("Initialize GamePacketHandler.32");
		// One pair alone makes up checkpoint 32.
		m_s2cStub.CG_RequestLeftTopMenuStatusOK = CG_RequestLeftTopMenuStatusOK;
		m_s2cStub.CG_RequestLeftTopMenuStatusCancel = CG_RequestLeftTopMenuStatusCancel;

		Debug.Log("Initialize GamePacketHandler.33");
		// Three gather pairs: info, start and level up.
		m_s2cStub.CG_RequestGatherInfoOK = CG_RequestGatherInfoOK;
		m_s2cStub.CG_RequestGatherInfoCancel = CG_RequestGatherInfoCancel;
		m_s2cStub.CG_RequestGatherStartOK = CG_RequestGatherStartOK;
		m_s2cStub.CG_RequestGatherStartCancel = CG_RequestGatherStartCancel;
		m_s2cStub.CG_RequestGatherLevelUpOK = CG_RequestGatherLevelUpOK;
		m_s2cStub.CG_RequestGatherLevelUpCancel = CG_RequestGatherLevelUpCancel;

		Debug.Log("Initialize GamePacketHandler.34");
		// A single package purchase pair. The blank lines after it carry no bindings before
		// checkpoint 35.
		m_s2cStub.CG_BuyPackageOK = CG_BuyPackageOK;
		m_s2cStub.CG_BuyPackageCancel = CG_BuyPackageCancel;


		Debug.Log("Initialize GamePacketHandler.35");
		// Three special summon pairs: info, buy and reset. Six lines.
		m_s2cStub.CG_RequestSpecialSummonSoulInfoOK = CG_RequestSpecialSummonSoulInfoOK;
		m_s2cStub.CG_RequestSpecialSummonSoulInfoCancel = CG_RequestSpecialSummonSoulInfoCancel;
		m_s2cStub.CG_BuySpecialSummonSoulOK = CG_BuySpecialSummonSoulOK;
		m_s2cStub.CG_BuySpecialSummonSoulCancel = CG_BuySpecialSummonSoulCancel;
		m_s2cStub.CG_RequestSpecialSummonSoulResetOK = CG_RequestSpecialSummonSoulResetOK;
		m_s2cStub.CG_RequestSpecialSummonSoulResetCancel = CG_RequestSpecialSummonSoulResetCancel;

		Debug.Log("Initialize GamePacketHandler.36");

		// The guild block is the longest between two checkpoints: 23 guild and guide board pairs,
		// 46 lines, ending with the lobby red dot pair. A failure logged after "36" could lie
		// anywhere in here.
		m_s2cStub.CG_RequestGuildOwnUserInfoOK = CG_RequestGuildOwnUserInfoOK;
		m_s2cStub.CG_RequestGuildOwnUserInfoCancel = CG_RequestGuildOwnUserInfoCancel;
		m_s2cStub.CG_RequestGuildInfoOK = CG_RequestGuildInfoOK;
		m_s2cStub.CG_RequestGuildInfoCancel = CG_RequestGuildInfoCancel;
		m_s2cStub.CG_RequestGuildPreviewOK = CG_RequestGuildPreviewOK;
		m_s2cStub.CG_RequestGuildPreviewCancel = CG_RequestGuildPreviewCancel;
		m_s2cStub.CG_RequestGuildRecommendedListOK = CG_RequestGuildRecommendedListOK;
		m_s2cStub.CG_RequestGuildRecommendedListCancel = CG_RequestGuildRecommendedListCancel;
		m_s2cStub.CG_RequestGuildMemberListOK = CG_RequestGuildMemberListOK;
		m_s2cStub.CG_RequestGuildMemberListCancel = CG_RequestGuildMemberListCancel;
		m_s2cStub.CG_RequestGuildApplicantListOK = CG_RequestGuildApplicantListOK;
		m_s2cStub.CG_RequestGuildApplicantListCancel = CG_RequestGuildApplicantListCancel;
		m_s2cStub.CG_RequestGuildSearchByNameOK = CG_RequestGuildSearchByNameOK;
		m_s2cStub.CG_RequestGuildSearchByNameCancel = CG_RequestGuildSearchByNameCancel;
		m_s2cStub.CG_RequestGuildCreateOK = CG_RequestGuildCreateOK;
		m_s2cStub.CG_RequestGuildCreateCancel = CG_RequestGuildCreateCancel;
		m_s2cStub.CG_RequestGuildDisbandOK = CG_RequestGuildDisbandOK;
		m_s2cStub.CG_RequestGuildDisbandCancel = CG_RequestGuildDisbandCancel;
		m_s2cStub.CG_RequestGuildJoinOK = CG_RequestGuildJoinOK;
		m_s2cStub.CG_RequestGuildJoinCancel = CG_RequestGuildJoinCancel;
		m_s2cStub.CG_RequestGuildMemberManageOK = CG_RequestGuildMemberManageOK;
		m_s2cStub.CG_RequestGuildMemberManageCancel = CG_RequestGuildMemberManageCancel;
		m_s2cStub.CG_RequestGuildChangeSetupInfoOK = CG_RequestGuildChangeSetupInfoOK;
		m_s2cStub.CG_RequestGuildChangeSetupInfoCancel = CG_RequestGuildChangeSetupInfoCancel;
		m_s2cStub.CG_RequestGuildContributeOK = CG_RequestGuildContributeOK;
		m_s2cStub.CG_RequestGuildContributeCancel = CG_RequestGuildContributeCancel;
		m_s2cStub.CG_RequestGuildAttendanceOK = CG_RequestGuildAttendanceOK;
		m_s2cStub.CG_RequestGuildAttendanceCancel = CG_RequestGuildAttendanceCancel;
		m_s2cStub.CG_RequestGuildCheerUpOK = CG_RequestGuildCheerUpOK;
		m_s2cStub.CG_RequestGuildCheerUpCancel = CG_RequestGuildCheerUpCancel;
		m_s2cStub.CG_RequestGuildCheerUpResetOK = CG_RequestGuildCheerUpResetOK;
		m_s2cStub.CG_RequestGuildCheerUpResetCancel = CG_RequestGuildCheerUpResetCancel;
		m_s2cStub.CG_RequestGuildChatEnterOK = CG_RequestGuildChatEnterOK;
		m_s2cStub.CG_RequestGuildChatEnterCancel = CG_RequestGuildChatEnterCancel;
		m_s2cStub.CG_RequestGuildChatListOK = CG_RequestGuildChatListOK;
		m_s2cStub.CG_RequestGuildChatListCancel = CG_RequestGuildChatListCancel;
		m_s2cStub.CG_RequestGuideBoardListOK = CG_RequestGuideBoardListOK;
		m_s2cStub.CG_RequestGuideBoardListCancel = CG_RequestGuideBoardListCancel;
		m_s2cStub.CG_RequestGuideBoardWriteOK = CG_RequestGuideBoardWriteOK;
		m_s2cStub.CG_RequestGuideBoardWriteCancel = CG_RequestGuideBoardWriteCancel;
		m_s2cStub.CG_RequestGuideBoardGoodOK = CG_RequestGuideBoardGoodOK;
		m_s2cStub.CG_RequestGuideBoardGoodCancel = CG_RequestGuideBoardGoodCancel;
		m_s2cStub.CG_RequestGuideBoardDeleteOK = CG_RequestGuideBoardDeleteOK;
		m_s2cStub.CG_RequestGuideBoardDeleteCancel = CG_RequestGuideBoardDeleteCancel;
		m_s2cStub.CG_RequestLobbyRedDotOK = CG_RequestLobbyRedDotOK;
		m_s2cStub.CG_RequestLobbyRedDotCancel = CG_RequestLobbyRedDotCancel;

		// The special stage info pair has no checkpoint of its own. If it throws, the last message
		// is still "36", the same as for any guild binding above.
		m_s2cStub.CG_RequestOwnSpecialStageInfosOK = CG_RequestOwnSpecialStageInfosOK;
		m_s2cStub.CG_RequestOwnSpecialStageInfosCancel = CG_RequestOwnSpecialStageInfosCancel;

		Debug.Log("Initialize GamePacketHandler.37");

		// Fourteen guild battle pairs, 28 lines, from lobby info to the
		// CG_RequestGuildBattleMatchStartDumy pair, whose name is bound exactly as declared.
		m_s2cStub.CG_RequestGuildBattleLobbyInfoOK = CG_RequestGuildBattleLobbyInfoOK;
		m_s2cStub.CG_RequestGuildBattleLobbyInfoCancel = CG_RequestGuildBattleLobbyInfoCancel;
		m_s2cStub.CG_RequestGuildBattleHistoryOK = CG_RequestGuildBattleHistoryOK;
		m_s2cStub.CG_RequestGuildBattleHistoryCancel = CG_RequestGuildBattleHistoryCancel;
		m_s2cStub.CG_RequestGuildBattleTopRankerListOK = CG_RequestGuildBattleTopRankerListOK;
		m_s2cStub.CG_RequestGuildBattleTopRankerListCancel = CG_RequestGuildBattleTopRankerListCancel;
		m_s2cStub.CG_RequestGuildBattleReadyInfoOK = CG_RequestGuildBattleReadyInfoOK;
		m_s2cStub.CG_RequestGuildBattleReadyInfoCancel = CG_RequestGuildBattleReadyInfoCancel;
		m_s2cStub.CG_RequestGuildBattleBuyBuffOK = CG_RequestGuildBattleBuyBuffOK;
		m_s2cStub.CG_RequestGuildBattleBuyBuffCancel = CG_RequestGuildBattleBuyBuffCancel;
		m_s2cStub.CG_RequestGuildBattleOpenSlotOK = CG_RequestGuildBattleOpenSlotOK;
		m_s2cStub.CG_RequestGuildBattleOpenSlotCancel = CG_RequestGuildBattleOpenSlotCancel;
		m_s2cStub.CG_RequestGuildBattleMemberUnitInfoOK = CG_RequestGuildBattleMemberUnitInfoOK;
		m_s2cStub.CG_RequestGuildBattleMemberUnitInfoCancel = CG_RequestGuildBattleMemberUnitInfoCancel;
		m_s2cStub.CG_RequestGuildBattleJoinOK = CG_RequestGuildBattleJoinOK;
		m_s2cStub.CG_RequestGuildBattleJoinCancel = CG_RequestGuildBattleJoinCancel;
		m_s2cStub.CG_RequestGuildBattleDefenseInfoOK = CG_RequestGuildBattleDefenseInfoOK;
		m_s2cStub.CG_RequestGuildBattleDefenseInfoCancel = CG_RequestGuildBattleDefenseInfoCancel;
		m_s2cStub.CG_RequestGuildBattleDefenseRoughInfoOK = CG_RequestGuildBattleDefenseRoughInfoOK;
		m_s2cStub.CG_RequestGuildBattleDefenseRoughInfoCancel = CG_RequestGuildBattleDefenseRoughInfoCancel;
		m_s2cStub.CG_RequestGuildBattleMatchStartOK = CG_RequestGuildBattleMatchStartOK;
		m_s2cStub.CG_RequestGuildBattleMatchStartCancel = CG_RequestGuildBattleMatchStartCancel;
		m_s2cStub.CG_RequestGuildBattleMatchClearOK = CG_RequestGuildBattleMatchClearOK;
		m_s2cStub.CG_RequestGuildBattleMatchClearCancel = CG_RequestGuildBattleMatchClearCancel;
		m_s2cStub.CG_RequestGuildBattleContributeOK = CG_RequestGuildBattleContributeOK;
		m_s2cStub.CG_RequestGuildBattleContributeCancel = CG_RequestGuildBattleContributeCancel;
		m_s2cStub.CG_RequestGuildBattleMatchStartDumyOK = CG_RequestGuildBattleMatchStartDumyOK;
		m_s2cStub.CG_RequestGuildBattleMatchStartDumyCancel = CG_RequestGuildBattleMatchStartDumyCancel;

		Debug.Log("Initialize GamePacketHandler.38");
		// Three infinite tower pairs: own info, start and clear.
		m_s2cStub.CG_RequestOwnInfiniteTowerInfoOK = CG_RequestOwnInfiniteTowerInfoOK;
		m_s2cStub.CG_RequestOwnInfiniteTowerInfoCancel = CG_RequestOwnInfiniteTowerInfoCancel;
		m_s2cStub.CG_RequestInfiniteTowerStartOK = CG_RequestInfiniteTowerStartOK;
		m_s2cStub.CG_RequestInfiniteTowerStartCancel = CG_RequestInfiniteTowerStartCancel;
		m_s2cStub.CG_RequestInfiniteTowerClearOK = CG_RequestInfiniteTowerClearOK;
		m_s2cStub.CG_RequestInfiniteTowerClearCancel = CG_RequestInfiniteTowerClearCancel;

		Debug.Log("Initialize GamePacketHandler.39");

		// Two roulette pairs, info and play. Checkpoint 39 spans four lines.
		m_s2cStub.CG_RequestRouletteInfoOK = CG_RequestRouletteInfoOK;
		m_s2cStub.CG_RequestRouletteInfoCancel = CG_RequestRouletteInfoCancel;
		m_s2cStub.CG_RequestRoulettePlayOK = CG_RequestRoulettePlayOK;
		m_s2cStub.CG_RequestRoulettePlayCancel = CG_RequestRoulettePlayCancel;

		Debug.Log("Initialize GamePacketHandler.40");
		// Checkpoint 40 covers thirteen pairs, 26 lines down to the channel chat enter pair. The
		// blank lines between them hold no logs, so an exception after "40" can come from anywhere
		// up to that point.
		m_s2cStub.CG_RequestCrossPromotionOK = CG_RequestCrossPromotionOK;
		m_s2cStub.CG_RequestCrossPromotionCancel = CG_RequestCrossPromotionCancel;
		m_s2cStub.CG_RequestOpenContentSaveOK = CG_RequestOpenContentSaveOK;
		m_s2cStub.CG_RequestOpenContentSaveCancel = CG_RequestOpenContentSaveCancel;


		// Food eating and the four restaurant pairs (info, make, reward, immediate reward)
		// continue under checkpoint 40.
		m_s2cStub.CG_RequestFoodEatingOK = CG_RequestFoodEatingOK;
		m_s2cStub.CG_RequestFoodEatingCancel = CG_RequestFoodEatingCancel;

		m_s2cStub.CG_RequestRestaurantInfoOK = CG_RequestRestaurantInfoOK;
		m_s2cStub.CG_RequestRestaurantInfoCancel = CG_RequestRestaurantInfoCancel;

		m_s2cStub.CG_RequestRestaurantMakeOK = CG_RequestRestaurantMakeOK;
		m_s2cStub.CG_RequestRestaurantMakeCancel = CG_RequestRestaurantMakeCancel;

		m_s2cStub.CG_RequestRestaurantRewardOK = CG_RequestRestaurantRewardOK;
		m_s2cStub.CG_RequestRestaurantRewardCancel = CG_RequestRestaurantRewardCancel;

		m_s2cStub.CG_RequestRestaurantImmediatelyRewardOK = CG_RequestRestaurantImmediatelyRewardOK;
		m_s2cStub.CG_RequestRestaurantImmediatelyRewardCancel = CG_RequestRestaurantImmediatelyRewardCancel;

		m_s2cStub.CG_RequestVisitLobbyInfoOK = CG_RequestVisitLobbyInfoOK;
		m_s2cStub.CG_RequestVisitLobbyInfoCancel = CG_RequestVisitLobbyInfoCancel;

		// The four mercenary pairs (submit, use, info, release) also fall under checkpoint 40.
		m_s2cStub.CG_RequestMercenarySubmitOK = CG_RequestMercenarySubmitOK;
		m_s2cStub.CG_RequestMercenarySubmitCancel = CG_RequestMercenarySubmitCancel;

		m_s2cStub.CG_RequestMercenaryUseOK = CG_RequestMercenaryUseOK;
		m_s2cStub.CG_RequestMercenaryUseCancel = CG_RequestMercenaryUseCancel;

		m_s2cStub.CG_RequestMercenaryInfoOK = CG_RequestMercenaryInfoOK;
		m_s2cStub.CG_RequestMercenaryInfoCancel = CG_RequestMercenaryInfoCancel;

		m_s2cStub.CG_RequestMercenaryReleaseOK = CG_RequestMercenaryReleaseOK;
		m_s2cStub.CG_RequestMercenaryReleaseCancel = CG_RequestMercenaryReleaseCancel;

		m_s2cStub.CG_RequestChannelChatEnterOK = CG_RequestChannelChatEnterOK;
		m_s2cStub.CG_RequestChannelChatEnterCancel = CG_RequestChannelChatEnterCancel;

		Debug.Log("Initialize GamePacketHandler.41");
		// Ten friend pairs cover list, recommend, name search, apply, Facebook apply, approve,
		// refuse, remove, point send and point reward.
		m_s2cStub.CG_RequestFriendListOK = CG_RequestFriendListOK;
		m_s2cStub.CG_RequestFriendListCancel = CG_RequestFriendListCancel;

		m_s2cStub.CG_RequestFriendRecommendListOK = CG_RequestFriendRecommendListOK;
		m_s2cStub.CG_RequestFriendRecommendListCancel = CG_RequestFriendRecommendListCancel;

		m_s2cStub.CG_RequestFriendSearchNameOK = CG_RequestFriendSearchNameOK;
		m_s2cStub.CG_RequestFriendSearchNameCancel = CG_RequestFriendSearchNameCancel;

		m_s2cStub.CG_RequestFriendApplyOK = CG_RequestFriendApplyOK;
		m_s2cStub.CG_RequestFriendApplyCancel = CG_RequestFriendApplyCancel;

		m_s2cStub.CG_RequestFriendFacebookApplyOK = CG_RequestFriendFacebookApplyOK;
		m_s2cStub.CG_RequestFriendFacebookApplyCancel = CG_RequestFriendFacebookApplyCancel;


		m_s2cStub.CG_RequestFriendApproveOK = CG_RequestFriendApproveOK;
		m_s2cStub.CG_RequestFriendApproveCancel = CG_RequestFriendApproveCancel;


		m_s2cStub.CG_RequestFriendRefuseOK = CG_RequestFriendRefuseOK;
		m_s2cStub.CG_RequestFriendRefuseCancel = CG_RequestFriendRefuseCancel;


		m_s2cStub.CG_RequestFriendRemoveOK = CG_RequestFriendRemoveOK;
		m_s2cStub.CG_RequestFriendRemoveCancel = CG_RequestFriendRemoveCancel;


		m_s2cStub.CG_RequestFriendPointSendOK = CG_RequestFriendPointSendOK;
		m_s2cStub.CG_RequestFriendPointSendCancel = CG_RequestFriendPointSendCancel;


		m_s2cStub.CG_RequestFriendPointRewardOK = CG_RequestFriendPointRewardOK;
		m_s2cStub.CG_RequestFriendPointRewardCancel = CG_RequestFriendPointRewardCancel;

		// Because = replaces, this line leaves the stub holding the same two methods it got under
		// checkpoint 40, and the later assignment is the one in effect. Pointing only the earlier
		// line at a different handler would therefore be undone here.
		m_s2cStub.CG_RequestVisitLobbyInfoOK = CG_RequestVisitLobbyInfoOK;
		m_s2cStub.CG_RequestVisitLobbyInfoCancel = CG_RequestVisitLobbyInfoCancel;

		// Two tutorial soul list pairs, written with the stub's own Sequcence spelling. They close
		// checkpoint 41.
		m_s2cStub.CG_RequestTutorialSoulListSequcenceOK = CG_RequestTutorialSoulListSequcenceOK;
		m_s2cStub.CG_RequestTutorialSoulListSequcenceCancel = CG_RequestTutorialSoulListSequcenceCancel;
		m_s2cStub.CG_RequestTutorialSoulListSequcenceUpdateOK = CG_RequestTutorialSoulListSequcenceUpdateOK;
		m_s2cStub.CG_RequestTutorialSoulListSequcenceUpdateCancel = CG_RequestTutorialSoulListSequcenceUpdateCancel;

		Debug.Log("Initialize GamePacketHandler.42");
		// A single material combine pair makes up checkpoint 42.
		m_s2cStub.CG_RequestMaterialCombineOK = CG_RequestMaterialCombineOK;
		m_s2cStub.CG_RequestMaterialCombineCancel = CG_RequestMaterialCombineCancel;

		Debug.Log("Initialize GamePacketHandler.43");

		// A single perfect clear pair is the last binding in the method.
		m_s2cStub.CG_RequestPerfectClearInfoOK = CG_RequestPerfectClearInfoOK;
		m_s2cStub.CG_RequestPerfectClearInfoCancel = CG_RequestPerfectClearInfoCancel;

		// Reaching these two messages means every assignment above completed. A full run prints 46
		// messages: the opening line, checkpoints 1 through 44 and this completion line.
		Debug.Log("Initialize GamePacketHandler.44");
		Debug.Log("Initialize GamePacketHandler. complete to register receive packets.");
		// This is the only return, so any call that finishes reports true. A null stub or a
		// throwing assignment ends the method with an exception instead.
		return true;
	}
}
