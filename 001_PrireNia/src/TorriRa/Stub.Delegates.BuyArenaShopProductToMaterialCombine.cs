using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace TorriRa
{
    #region 프로토콜
    public partial class Stub : RmiStub
    {
        // 프로토콜 RMI ID 리스트
        public override RmiID[] GetRmiIDList => Common.RmiIDList;

        /// <summary>
        /// Arena shop purchases take a slot index, not a buy ID, so the value refers to a position
        /// in the shop list the client was last shown. Because the sender is identified by remote,
        /// the slot must be resolved against that player's own list.
        /// </summary>
        public delegate bool CG_BuyArenaShopProductDelegate(HostID remote, RmiContext rmiContext, int slotIndex);
        /// <summary>
        /// Carries no parameters beyond sender and context. Whatever is bought, and how much it
        /// costs, is decided from the sender's current state rather than from anything in the
        /// request.
        /// </summary>
        public delegate bool CG_BuyEquipmentSlotDelegate(HostID remote, RmiContext rmiContext);
        // 유닛슬롯 추가 구매
        public delegate bool CG_BuyGameUnitSlotDelegate(HostID remote, RmiContext rmiContext);
        // 골드 구매
        public delegate bool CG_BuyGoldDelegate(HostID remote, RmiContext rmiContext, int buyID);
        // 보석 구매 (충전)
        public delegate bool CG_BuyJewelDelegate(HostID remote, RmiContext rmiContext, int buyID);
        // 유료 상품 구매
        public delegate bool CG_BuyNormalProductDelegate(HostID remote, RmiContext rmiContext, int buyID);
        /// <summary>
        /// Like the arena and secret shops, this shop is addressed by slot index. A request with a
        /// stale index can point at a different product than the client displayed.
        /// </summary>
        public delegate bool CG_BuyNormalShopProductDelegate(HostID remote, RmiContext rmiContext, int slotIndex);
        /// <summary>
        /// Takes no package identifier, so the package being bought cannot be chosen by the
        /// request. Only the sender and context reach the handler.
        /// </summary>
        public delegate bool CG_BuyPackageDelegate(HostID remote, RmiContext rmiContext);
        // 프리미엄 서비스 (월정액) 구매
        public delegate bool CG_BuyPremiumServiceDelegate(HostID remote, RmiContext rmiContext, int buyID);
        // 장비뽑기 1회
        public delegate bool CG_BuyRandomEquipmentDelegate(HostID remote, RmiContext rmiContext, int buyID);
        // 소환상자 구매
        public delegate bool CG_BuyRandomUnitDelegate(HostID remote, RmiContext rmiContext, int buyID, bool useFree, PacketSpecialtyType specialtyType, int specialtyValue);
        // 루비상자 구매
        public delegate bool CG_BuyRubyShopProductDelegate(HostID remote, RmiContext rmiContext, int slotIndex);
        /// <summary>
        /// Addressed by slot index, as in the other slot-based shops. Any range check on slotIndex
        /// belongs in the handler, since int admits negative values.
        /// </summary>
        public delegate bool CG_BuySecretShopProductDelegate(HostID remote, RmiContext rmiContext, int slotIndex);
        // 상점 아이템 구매
        public delegate bool CG_BuyShopItemDelegate(HostID remote, RmiContext rmiContext, int buyID, Int16 buyCount);
        // 특정 영웅 유닛 뽑기
        public delegate bool CG_BuySpecialSummonSoulDelegate(HostID remote, RmiContext rmiContext, Int16 pickIndex);
        // 스태미너 구매
        public delegate bool CG_BuyStaminaDelegate(HostID remote, RmiContext rmiContext, int buyID);
        // 스킬 포인트 구매
        public delegate bool CG_BuyUnitSkillPointDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Takes a main quest index to reset, using the same int questIndex type as the other main
        /// quest handlers. The name marks it as a test-only request.
        /// </summary>
        public delegate bool CG_ForceMainQuestResetForTestUseDelegate(HostID remote, RmiContext rmiContext, int questIndex);
        // 하트비트 패킷
        public delegate bool CG_HeartbeatDelegate(HostID remote, RmiContext rmiContext);
        // 로그인
        public delegate bool CG_LoginDelegate(HostID remote, RmiContext rmiContext, System.Guid loginID, Int32 versionNumber, int country_code, int language_code, int deviceType, int cdnVersion);
        // 인게임 재접속시 로그인
        public delegate bool CG_LoginInstantlyDelegate(HostID remote, RmiContext rmiContext, System.Guid loginID, Int32 versionNumber, int country_code, int language_code, int deviceType, int cdnVersion);
        /// <summary>
        /// Carries no parameters, so the handler can identify the session to end only through
        /// remote.
        /// </summary>
        public delegate bool CG_LogoutDelegate(HostID remote, RmiContext rmiContext);
        // 게임 내 사용 사용자 닉네임 등록
        public delegate bool CG_RegisterNicknameDelegate(HostID remote, RmiContext rmiContext, string Nickname);
        /// <summary>
        /// Sends the timezone name, the UTC offset and the country separately. The offset travels
        /// as an Int32, so its unit is not fixed by this signature. Both strings arrive exactly as
        /// the client sends them.
        /// </summary>
        public delegate bool CG_RegisterUserDelegate(HostID remote, RmiContext rmiContext, string timezoneName, Int32 utcOffset, string country);
        // 업적정보 요청
        public delegate bool CG_RequestAchievementInfoDelegate(HostID remote, RmiContext rmiContext);
        // 업적 보상 요청
        public delegate bool CG_RequestAchievementRewardDelegate(HostID remote, RmiContext rmiContext, AchievementType type);
        /// <summary>
        /// Unlike the current-team request, this one takes no GameTeamDBType, so the reply is not
        /// narrowed to a single team type.
        /// </summary>
        public delegate bool CG_RequestAllGameTeamInfoDelegate(HostID remote, RmiContext rmiContext);
        // 아레나 정보 요청 패킷
        public delegate bool CG_RequestArenaInfoDelegate(HostID remote, RmiContext rmiContext);
        // 아레나 매치 결과 패킷
        public delegate bool CG_RequestArenaMatchClearDelegate(HostID remote, RmiContext rmiContext, bool youWin);
        // 매치 히스토리 요청
        public delegate bool CG_RequestArenaMatchRecordListDelegate(HostID remote, RmiContext rmiContext);
        // 아레나 매치 패킷
        public delegate bool CG_RequestArenaMatchStartDelegate(HostID remote, RmiContext rmiContext, System.Guid oppUserUUID);
        /// <summary>
        /// Shares its parameter list with the opponent-info request, and both name the opponent
        /// only by GUID. Guid.Empty is a value the handler may receive.
        /// </summary>
        public delegate bool CG_RequestArenaOpponentDetailInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid oppUserUUID);
        /// <summary>
        /// Identical in signature to the detail-info request. Only the RMI ID tells the two apart
        /// when a message is dispatched.
        /// </summary>
        public delegate bool CG_RequestArenaOpponentInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid oppUserUUID);
        // 횟수 충전 요청
        public delegate bool CG_RequestArenaPlayCountRefillDelegate(HostID remote, RmiContext rmiContext);
        // 명성포인트 랜덤 유저 리스트
        public delegate bool CG_RequestArenaRandomOpponentListDelegate(HostID remote, RmiContext rmiContext);
        // 리셋
        public delegate bool CG_RequestArenaResetPlayableTimeDelegate(HostID remote, RmiContext rmiContext);
        // 명성포인트 상점 갱신 요청
        public delegate bool CG_RequestArenaShopListDelegate(HostID remote, RmiContext rmiContext);
        // 명성포인트 상점 갱신 요청
        public delegate bool CG_RequestArenaShopRefreshByTopazDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Carries no slot number, so which slot gets unlocked is determined from the sender's
        /// state.
        /// </summary>
        public delegate bool CG_RequestArenaShopSlotUnlockDelegate(HostID remote, RmiContext rmiContext);
        // 명성포인트 상위 랭킹 리스트
        public delegate bool CG_RequestArenaTopRankerListDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Extends the single enhance request with enhanceCount. It is a signed Int32, so zero and
        /// negative counts can reach the handler unless the handler rejects them. isEquiped tells
        /// the handler whether equipmentUUID is expected on targetUnitUUID.
        /// </summary>
        public delegate bool CG_RequestAutoEnhancEquipmentDelegate(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, Int32 enhanceCount, Int32 itemIdx);
        /// <summary>
        /// Completion and skip share the specialty type/value pair. Skip therefore reports the same
        /// extra data that completion does.
        /// </summary>
        public delegate bool CG_RequestBattleTutorialCompleteDelegate(HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        /// <summary>
        /// Carries no parameters. Rewinding applies to the sender's own tutorial state only.
        /// </summary>
        public delegate bool CG_RequestBattleTutorialRewindDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Same parameters as tutorial completion, so a skip and a completion cannot be told apart
        /// by their payload, only by their RMI ID.
        /// </summary>
        public delegate bool CG_RequestBattleTutorialSkipDelegate(HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        /// <summary>
        /// Billing initialization and verification each pass a single data object. A null reference
        /// is possible at the type level, and the handler must cope with it.
        /// </summary>
        public delegate bool CG_RequestBillingInitializeDelegate(HostID remote, RmiContext rmiContext, BillingInitializeData initData);
        /// <summary>
        /// Verification receives only client-supplied BillingVerifyData. Any check against a store
        /// happens inside the handler.
        /// </summary>
        public delegate bool CG_RequestBillingVerifyDelegate(HostID remote, RmiContext rmiContext, BillingVerifyData verifyData);
        /// <summary>
        /// The three soul-building requests share one Int32 pieceIndex. They differ only in RMI ID:
        /// this one completes the build with arcane stone, one checks the conditions, and one
        /// builds with pieces.
        /// </summary>
        public delegate bool CG_RequestBuildSoulCompleteWithArcaneStoneDelegate(HostID remote, RmiContext rmiContext, Int32 pieceIndex);
        /// <summary>
        /// Shares pieceIndex with the other two build requests. The name suggests a query with no
        /// change of state.
        /// </summary>
        public delegate bool CG_RequestBuildSoulConditionDelegate(HostID remote, RmiContext rmiContext, Int32 pieceIndex);
        /// <summary>
        /// Builds from pieces. The cost is not in the request, so it is taken from the sender's
        /// inventory for pieceIndex.
        /// </summary>
        public delegate bool CG_RequestBuildSoulWithPieceDelegate(HostID remote, RmiContext rmiContext, Int32 pieceIndex);
        // 타워 배치 변경
        public delegate bool CG_RequestChangeTowerUnitDeploymentDelegate(HostID remote, RmiContext rmiContext, Int16 prevSlotPosition, Int16 newSlotPosition);
        // 월드
        public delegate bool CG_RequestChannelChatEnterDelegate(HostID remote, RmiContext rmiContext, string message);
        // 월드
        public delegate bool CG_RequestChannelChatListDelegate(HostID remote, RmiContext rmiContext, Int64 lastSeq);
        // 월드
        public delegate bool CG_RequestChannelJoinDelegate(HostID remote, RmiContext rmiContext, Int16 channel);
        /// <summary>
        /// Carries no parameters. The comeback info is looked up for the sender.
        /// </summary>
        public delegate bool CG_RequestComebackInfoDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// The reward is chosen by missionID. Claiming the same ID twice has to be refused by the
        /// handler, because the signature carries nothing that prevents it.
        /// </summary>
        public delegate bool CG_RequestComebackRewardDelegate(HostID remote, RmiContext rmiContext, Int32 missionID);
        // 쿠폰 입력
        public delegate bool CG_RequestCouponVerifyDelegate(HostID remote, RmiContext rmiContext, CouponVerifyData couponData);
        // 크로스 프로모션 요청
        public delegate bool CG_RequestCrossPromotionDelegate(HostID remote, RmiContext rmiContext, string targetPID, string achievementCode);
        // 현재 장착 영웅 정보
        public delegate bool CG_RequestCurrentEquippedHeroDelegate(HostID remote, RmiContext rmiContext);
        // 현재 팀 정보
        public delegate bool CG_RequestCurrentGameTeamInfoDelegate(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType);
        // 현재 팀 정보 수정
        public delegate bool CG_RequestCurrentGameTeamUpdateDelegate(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, System.Guid leaderUnit, List<System.Guid> teamUnitList);
        // 영웅 퀘스트 수령 반응
        public delegate bool CG_RequestCurrentHeroQuestAcceptDelegate(HostID remote, RmiContext rmiContext, int questIndex);
        // 영웅 퀘스트 치트 완료
        public delegate bool CG_RequestCurrentHeroQuestCheatClearDelegate(HostID remote, RmiContext rmiContext);
        // 현재 영웅 퀘스트 정보
        public delegate bool CG_RequestCurrentHeroQuestInfoDelegate(HostID remote, RmiContext rmiContext);
        // 영웅 퀘스트 보상 해제
        public delegate bool CG_RequestCurrentHeroQuestRewardDelegate(HostID remote, RmiContext rmiContext, int questIndex);
        // 퀘스트 측정형 조건 값 갱신
        public delegate bool CG_RequestCurrentHeroQuestStatusUpdateDelegate(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2);
        // 실시간 매치 결과 패킷
        public delegate bool CG_RequestCurrentRandomMatchClearDelegate(HostID remote, RmiContext rmiContext, bool youWin, Int16 dieUnitCnt);
        // 실시간 매치 패킷
        public delegate bool CG_RequestCurrentRandomMatchStartDelegate(HostID remote, RmiContext rmiContext, System.Guid currentOpponent);
        // 출석 정보 요청 패킷
        public delegate bool CG_RequestDailyAttendanceInfoDelegate(HostID remote, RmiContext rmiContext);
        // 출석을 완료했을때 서버로 보내는 패킷
        public delegate bool CG_RequestDailyAttendanceRewardDelegate(HostID remote, RmiContext rmiContext, Int16 attendanceDay, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        // 일일 미션 정보 요청 패킷
        public delegate bool CG_RequestDailyMissionInfoDelegate(HostID remote, RmiContext rmiContext, MissionStatus status);
        // 일일 미션 보상 요청 패킷
        public delegate bool CG_RequestDailyMissionRewardDelegate(HostID remote, RmiContext rmiContext, MissionType type, MissionStatus status);
        // 다른 유저 데코레이션 정보 요청
        public delegate bool CG_RequestDecorationInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid TargetUUID);
        // 유닛 배치 변경 패킷
        public delegate bool CG_RequestDeployTowerUnitDelegate(HostID remote, RmiContext rmiContext, System.Guid towerUUID, Int16 slotPosition);
        // 탈퇴 요청
        public delegate bool CG_RequestDropOutDelegate(HostID remote, RmiContext rmiContext, string fenretoPlayerID);
        // 슬롯 유닛에 장비 강화 요청
        public delegate bool CG_RequestEnhanceEquipmentDelegate(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, Int32 itemIdx);
        // 장비 미션 정보 요청 패킷
        public delegate bool CG_RequestEquipmentMissionInfoDelegate(HostID remote, RmiContext rmiContext, Int32 equipmentMissionID);
        // 장비 미션 해금 알림 패킷
        public delegate bool CG_RequestEquipmentMissionNotifiyDelegate(HostID remote, RmiContext rmiContext);
        // 장비 미션 보상 요청 패킷
        public delegate bool CG_RequestEquipmentMissionRewardDelegate(HostID remote, RmiContext rmiContext, Int32 equipmentMissionID);
        // 이벤트 게시물 리스트 요청
        public delegate bool CG_RequestEventListDelegate(HostID remote, RmiContext rmiContext, int country_code, int language_code);
        /// <summary>
        /// Takes the same country and language codes as the event list request, so the reply can be
        /// localized per request rather than per session.
        /// </summary>
        public delegate bool CG_RequestExpansionEventListDelegate(HostID remote, RmiContext rmiContext, int country_code, int language_code);
        /// <summary>
        /// Selects the reward by event type plus an Int16 index, which spans -32768 to 32767.
        /// Country and language are sent again, separately from login.
        /// </summary>
        public delegate bool CG_RequestExpansionEventRewardDelegate(HostID remote, RmiContext rmiContext, int country_code, int language_code, ExpansionEventType eventType, Int16 rewardIndex);
        // 일반 던전 스테이지 티켓으로 클리어
        public delegate bool CG_RequestExplorerStageClearByClearTicketDelegate(HostID remote, RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Int16 ticketCount);
        // 일반 던전 스테이지 클리어
        public delegate bool CG_RequestExplorerStageClearDelegate(HostID remote, RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, bool isClear, Int16 dieUnitCnt, int killMonsterCount);
        /// <summary>
        /// Carries no parameters. Which play count gets refilled, and its jewel cost, come from the
        /// sender's state.
        /// </summary>
        public delegate bool CG_RequestExplorerStagePlayCountRefillByJewelDelegate(HostID remote, RmiContext rmiContext);
        // 일반 던전 스테이지 선택
        public delegate bool CG_RequestExplorerStageStartDelegate(HostID remote, RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, List<System.Guid> teamUnitList);
        // 페이스북 포스팅 정보 요청
        public delegate bool CG_RequestFacebookPostingInfoDelegate(HostID remote, RmiContext rmiContext);
        /// <summary>
        /// Keyed by missionID like the comeback reward. The info request carries no ID, so the
        /// client learns valid IDs from its reply.
        /// </summary>
        public delegate bool CG_RequestFacebookPostingRewardDelegate(HostID remote, RmiContext rmiContext, int missionID);
        // 유닛 먹이주기 패킷
        public delegate bool CG_RequestFoodEatingDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUnitUUID, List<FoodEatingInfo> eatingList, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        // 친구 신청 요청
        public delegate bool CG_RequestFriendApplyDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 친구 수락 요청
        public delegate bool CG_RequestFriendApproveDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 페이스북 팬 친구 신청 요청
        public delegate bool CG_RequestFriendFacebookApplyDelegate(HostID remote, RmiContext rmiContext, string fenretoPID);
        // 친구목록 요청
        public delegate bool CG_RequestFriendListDelegate(HostID remote, RmiContext rmiContext);
        // 우정포인트 수령 패킷
        public delegate bool CG_RequestFriendPointRewardDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 우정포인트 선물 요청
        public delegate bool CG_RequestFriendPointSendDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 추천 리스트 요청 패킷
        public delegate bool CG_RequestFriendRecommendListDelegate(HostID remote, RmiContext rmiContext, bool requestFriend);
        /// <summary>
        /// Refusing takes the same targetUUID as approving. The two calls differ only in RMI ID.
        /// </summary>
        public delegate bool CG_RequestFriendRefuseDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 친구 삭제 요청
        public delegate bool CG_RequestFriendRemoveDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID);
        // 닉네임으로 친구 검색
        public delegate bool CG_RequestFriendSearchNameDelegate(HostID remote, RmiContext rmiContext, string targetNickName);
        // 타워 판매 요청
        public delegate bool CG_RequestGameTowerSellDelegate(HostID remote, RmiContext rmiContext, System.Guid towerUUID);
        /// <summary>
        /// The single-step and max enhance calls both name the skill by unit GUID plus
        /// Soul_ActiveSkill_Pos. Only the single step carries the specialty pair.
        /// </summary>
        public delegate bool CG_RequestGameUnitActiveSkillEnhanceDelegate(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        /// <summary>
        /// Has no count or cost parameter, so the number of levels gained is worked out by the
        /// handler.
        /// </summary>
        public delegate bool CG_RequestGameUnitActiveSkillEnhanceMaxDelegate(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition);
        // 유닛 합성 요청
        public delegate bool CG_RequestGameUnitCombineDelegate(HostID remote, RmiContext rmiContext, System.Guid materialUUID1, System.Guid materialUUID2);
        /// <summary>
        /// materialList may be empty or null, or may contain targetUUID itself or repeated GUIDs.
        /// Nothing in the signature excludes these cases.
        /// </summary>
        public delegate bool CG_RequestGameUnitEnhanceDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID, List<System.Guid> materialList, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        // 진화 요청
        public delegate bool CG_RequestGameUnitEvolveDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID, List<System.Guid> materialList);
        // 유닛 고유 스킬 결합 요청
        public delegate bool CG_RequestGameUnitPassiveSkillMergeDelegate(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID);
        // 유닛 고유 스킬 초기화 요청
        public delegate bool CG_RequestGameUnitPassiveSkillResetDelegate(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_PassiveSkill_Pos unitSkillPosition);
        // 승급 요청
        public delegate bool CG_RequestGameUnitPromoteDelegate(HostID remote, RmiContext rmiContext, System.Guid targetUUID, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        // 유닛 잠금 변경 요청
        public delegate bool CG_RequestGameUnitSafeLockToggleDelegate(HostID remote, RmiContext rmiContext, System.Guid unitUUID);
        // 수집 정보 요청
        public delegate bool CG_RequestGatherInfoDelegate(HostID remote, RmiContext rmiContext);
        // 수집 레벨업 요청
        public delegate bool CG_RequestGatherLevelUpDelegate(HostID remote, RmiContext rmiContext, ItemType type);
        // 수집 요청
        public delegate bool CG_RequestGatherStartDelegate(HostID remote, RmiContext rmiContext, ItemType type);
        // 길드 게시판 삭제 요청
        public delegate bool CG_RequestGuideBoardDeleteDelegate(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex);
        // 길드 게시판 공감 요청
        public delegate bool CG_RequestGuideBoardGoodDelegate(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex);
        // 길드 게시판 리스트 정보 요청
        public delegate bool CG_RequestGuideBoardListDelegate(HostID remote, RmiContext rmiContext, int referenceIndex, long boardIndex);
        // 길드 게시판 글 작성 요청
        public delegate bool CG_RequestGuideBoardWriteDelegate(HostID remote, RmiContext rmiContext, int referenceIndex, string boardText);
        // 길드 가입 예정자 리스트 요청
        public delegate bool CG_RequestGuildApplicantListDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 출석 정보
        public delegate bool CG_RequestGuildAttendanceDelegate(HostID remote, RmiContext rmiContext);
        // 길드 배틀 버프 구입 요청
        public delegate bool CG_RequestGuildBattleBuyBuffDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, int guildBattleBuffIndex);
        // 길드 배틀 기여
        public delegate bool CG_RequestGuildBattleContributeDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 배틀 방어 덱 정보
        public delegate bool CG_RequestGuildBattleDefenseInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid myGuildUUID, System.Guid viewGuilddUUID);
        /// <summary>
        /// Takes only the guild to view. The full defense-info request also passes the viewer's own
        /// guild.
        /// </summary>
        public delegate bool CG_RequestGuildBattleDefenseRoughInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid viewGuilddUUID);
        // 길드 배틀 기여도 정보
        public delegate bool CG_RequestGuildBattleHistoryDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 배틀 가입 수락/거절
        public delegate bool CG_RequestGuildBattleJoinAcceptDelegate(HostID remote, RmiContext rmiContext, bool isAccept);
        // 길드 배틀 방어 조합 요청
        public delegate bool CG_RequestGuildBattleJoinDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, List<GuildBattleDefenseUserData> defenseUsers);
        // 길드 배틀 로비 정보
        public delegate bool CG_RequestGuildBattleLobbyInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 배틀 매치 결과
        public delegate bool CG_RequestGuildBattleMatchClearDelegate(HostID remote, RmiContext rmiContext, bool youWin, System.Guid guildUUID, Int16 stageIndex, Int16 unit1_alive, Int16 unit2_alive, Int16 unit3_alive, Int16 unit4_alive);
        /// <summary>
        /// attackTeamPower is reported by the client as an Int32. The start-dummy variant below
        /// uses the same parameters minus this value.
        /// </summary>
        public delegate bool CG_RequestGuildBattleMatchStartDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, Int16 oppStageSlot, Int32 attackTeamPower);
        // 길드 배틀 매치 정보 요청
        public delegate bool CG_RequestGuildBattleMatchStartDumyDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, Int16 oppStageSlot);
        // 멤버 유닛 정보
        public delegate bool CG_RequestGuildBattleMemberUnitInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid memberUUID);
        // 길드 배틀 슬롯 열기 (생성, 갱신)
        public delegate bool CG_RequestGuildBattleOpenSlotDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID, Int16 stageIndex);
        // 길드 배틀 입장 준비 정보
        public delegate bool CG_RequestGuildBattleReadyInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 TOP 순위
        public delegate bool CG_RequestGuildBattleTopRankerListDelegate(HostID remote, RmiContext rmiContext, bool isTop);
        // 길드 설정 변경 요청
        public delegate bool CG_RequestGuildChangeSetupInfoDelegate(HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo);
        // 길드
        public delegate bool CG_RequestGuildChatEnterDelegate(HostID remote, RmiContext rmiContext, string message);
        // 길드
        public delegate bool CG_RequestGuildChatListDelegate(HostID remote, RmiContext rmiContext, Int64 lastSeq);
        // 길드응원
        public delegate bool CG_RequestGuildCheerUpDelegate(HostID remote, RmiContext rmiContext, bool useFree);
        // 길드응원 횟수 초기화 (치트)
        public delegate bool CG_RequestGuildCheerUpResetDelegate(HostID remote, RmiContext rmiContext);
        // 길드 기여 요청
        public delegate bool CG_RequestGuildContributeDelegate(HostID remote, RmiContext rmiContext, int contribGold, int contribJewel);
        // 길드 개설 요청
        public delegate bool CG_RequestGuildCreateDelegate(HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo);
        // 길드 해산
        public delegate bool CG_RequestGuildDisbandDelegate(HostID remote, RmiContext rmiContext);
        // 길드 정보 요청
        public delegate bool CG_RequestGuildInfoDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 가입요청
        public delegate bool CG_RequestGuildJoinDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 멤버 리스트 요청
        public delegate bool CG_RequestGuildMemberListDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 멤버 관리 요청
        public delegate bool CG_RequestGuildMemberManageDelegate(HostID remote, RmiContext rmiContext, GuildMemberManageAction action, System.Guid destMemberUUID);
        // 유저 (본인) 길드 정보 요청
        public delegate bool CG_RequestGuildOwnUserInfoDelegate(HostID remote, RmiContext rmiContext);
        // 길드 미리보기 요청
        public delegate bool CG_RequestGuildPreviewDelegate(HostID remote, RmiContext rmiContext, System.Guid guildUUID);
        // 길드 추천 리스트 요청
        public delegate bool CG_RequestGuildRecommendedListDelegate(HostID remote, RmiContext rmiContext);
        // 길드 이름으로 검색 요청
        public delegate bool CG_RequestGuildSearchByNameDelegate(HostID remote, RmiContext rmiContext, string guildName);
        // 길드 상점 구매
        public delegate bool CG_RequestGuildShopBuyDelegate(HostID remote, RmiContext rmiContext, int productId);
        // 영웅 유닛 장착 요청
        public delegate bool CG_RequestHeroEquipDelegate(HostID remote, RmiContext rmiContext, int heroRepIndex);
        // 영웅 퀘스트 다시 보기 요청
        public delegate bool CG_RequestHeroQuestReplayDelegate(HostID remote, RmiContext rmiContext, int heroRefIndex);
        // 영웅 스테이지 클리어
        public delegate bool CG_RequestHeroStageClearDelegate(HostID remote, RmiContext rmiContext, Int16 area, Int16 stage, bool isClear, Int32 killMonsterCount);
        // 영웅 스테이지 선택
        public delegate bool CG_RequestHeroStageStartDelegate(HostID remote, RmiContext rmiContext, Int16 area, Int16 stage, List<System.Guid> teamUnitList);
        /// <summary>
        /// Clear and start are both keyed by InfiniteTowerProperty plus an Int16 stage. A clear is
        /// matched to a start only through these fields and the sender.
        /// </summary>
        public delegate bool CG_RequestInfiniteTowerClearDelegate(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, Int16 stage, bool isClear, Int16 dieUnitCnt, int killMonsterCount);
        /// <summary>
        /// teamUnitList carries the unit GUIDs for the run. Its length and duplicates are left for
        /// the handler to check.
        /// </summary>
        public delegate bool CG_RequestInfiniteTowerStartDelegate(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, Int16 stage, List<System.Guid> teamUnitList);
        // 유닛 치트 요청
        public delegate bool CG_RequestInsertTestGameUnitDelegate(HostID remote, RmiContext rmiContext, int cheatType, int unitReferenceIndex, int rating, int promotion, int unitLevel);
        // 슬롯 유닛에 장비 장착 요청
        public delegate bool CG_RequestInstallEquipmentDelegate(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, PacketSpecialtyType specialtyType, Int32 specialtyValue);
        // 마지막으로 보낸 패킷 재시도 요청
        public delegate bool CG_RequestLastSentPacketRetryDelegate(HostID remote, RmiContext rmiContext);
        // 리그 조인 요청
        public delegate bool CG_RequestLeagueJoinDelegate(HostID remote, RmiContext rmiContext);
        // 더미용 리그 조인 요청
        public delegate bool CG_RequestLeagueJoinDummyDelegate(HostID remote, RmiContext rmiContext, Int32 rankingPoint);
        // 좌 상단 메뉴 상태 요청
        public delegate bool CG_RequestLeftTopMenuStatusDelegate(HostID remote, RmiContext rmiContext);
        // 홈 상단 Red Dot 정보 요청
        public delegate bool CG_RequestLobbyRedDotDelegate(HostID remote, RmiContext rmiContext);
        // 우편 수신 대기 확인 요청
        public delegate bool CG_RequestMailCheckDelegate(HostID remote, RmiContext rmiContext);
        // 우편 전체 수령 요청
        public delegate bool CG_RequestMailConfirmAllDelegate(HostID remote, RmiContext rmiContext, MailCategoryType type);
        // 우편 수령 요청
        public delegate bool CG_RequestMailConfirmDelegate(HostID remote, RmiContext rmiContext, System.Guid mailUUID);
        // 우편 리스트 정보 요청
        public delegate bool CG_RequestMailListDelegate(HostID remote, RmiContext rmiContext);
        // 메인 퀘스트 수령 반응
        public delegate bool CG_RequestMainQuestAcceptDelegate(HostID remote, RmiContext rmiContext, int questIndex, bool isAccept);
        /// <summary>
        /// Carries no quest index, unlike the accept, reward and status calls. The reply covers the
        /// sender's main quest state as a whole.
        /// </summary>
        public delegate bool CG_RequestMainQuestInfoDelegate(HostID remote, RmiContext rmiContext);
        // 메인 퀘스트 다시 보기 요청
        public delegate bool CG_RequestMainQuestReplayDelegate(HostID remote, RmiContext rmiContext);
        // 메인 퀘스트 보상 요청
        public delegate bool CG_RequestMainQuestRewardDelegate(HostID remote, RmiContext rmiContext, int questIndex, PacketSpecialtyType specialtyType, int specialtyValue);
        // 퀘스트 측정형 조건 값 갱신
        public delegate bool CG_RequestMainQuestStatusUpdateDelegate(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2);
        // 재료 휘장 조합
        public delegate bool CG_RequestMaterialCombineDelegate(HostID remote, RmiContext rmiContext, int itemID);
    }
    #endregion
}
