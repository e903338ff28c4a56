using UnityEngine;
using Nettention.Proud;
using PrireNia;
using System;
using System.Collections.Generic;
using HelperExtensions;
using DF;

public class GameClient : ClientBase
{
    /// <summary>
    /// Every request in this class is sent with this one context, so changing it changes
    /// reliability and encryption for all of them at once.
    /// </summary>
    RmiContext RELIABLESEND = RmiContext.FastEncryptedReliableSend;

    GameProxy m_sendProxy = new GameProxy();
    GamePacketHandler m_packetHandler = new GamePacketHandler();

    public GameProxy sendProxy
    {
        get { return m_sendProxy; }
    }
    public PrireNia.Stub S2CStub
    {
        get { return m_packetHandler.S2CStub; }
    }

    /// <summary>
    /// Call this once before connecting. It returns false on the first failing step, and nothing
    /// after that step runs.
    /// </summary>
    public bool Initialize()
    {
        // The packet handler is set up first because its S2CStub is attached below. The net client
        // is not created if the handler fails.
        if (!m_packetHandler.Initialize())
        {
            Debug.Log("Failed to initialize packetHandler.");
            return false;
        }

        Debug.Log("Start to initialize net clinet.");
        //net 클라이언트 초기화
        if (!InitializeNetClient())
        {
            Debug.Log("Failed to initialize NetClient.");
            return false;
        }

        // 자신을 NetClient 에 연결
        // AttachStub and AttachProxy connect Remote Method Invokation using Proxy and Stub
        // Proxy and Stub are separated since sever and client could be in other machine
        AttachProxy(m_sendProxy);
        // Attaching happens only after InitializeNetClient succeeds. Any CG_ call made before
        // Initialize returns true goes through a proxy with no client attached.
        AttachStub(m_packetHandler.S2CStub);

        return true;
    }

    // Called when server connection ( GameServer )
    public override void OnJoinServerComplete(ErrorInfo errorInfo, ByteArray replyFromServer)
    {
        Debug.Log("(GameServer) OnJoinServerComplete. Info : " + errorInfo.ToString());
        // The scene name is compared as an exact string, so renaming the Login scene sends every
        // join result down the non-login branch.
        if (Application.loadedLevelName == "Login")
        {
            // JoinServerComplete을 PacketManager와 LoginScene에 각각 한번씩 보낸다.
            // 그냥 합쳐도 되는데, PacketManager와 LoginScene를 명확하게 분리하기 위해 2번 일을 시킨다.
            PacketManager.Instance.OnJoinServerComplete(errorInfo,false);
            if (errorInfo.errorType == ErrorType.ErrorType_Ok)
            {
                LoginScene.Instance.Notice(LocalizationManager.Instance.GetString("SYS_connect_sever_01"));
                // uuid를 GameServer에 요청하기 전에 닉네임으로 uuid를 받아오는 로직이 필요하다.
                if (LoginScene.Instance.IsReserveUUIDByNickname)
                {
                    LoginScene.Instance.RequestUserUUIDByNickname();
                }
                else
                {
                    LoginScene.Instance.OnConnectGameServer();
                }
            }
            else
            {
                // On failure the login flow stops at the notice. No retry is started from here.
                Debug.LogError("(GameServer) OnJoinServerComplete. Failed to connect to server. ErrorType : " + errorInfo.errorType.ToString() + ", Detailed type : " + errorInfo.detailType.ToString());
                LoginScene.Instance.Notice(LocalizationManager.Instance.GetString("SYS_connect_sever_02"));
            }
        }
        else
        {// 로그인 씬이 아닐때는 Packetmanager에서 에러를 처리
            PacketManager.Instance.OnJoinServerComplete(errorInfo,true);
        }
    }
    public override void OnLeaveServer(ErrorInfo errorInfo)
    {
        Debug.Log("OnLeaveServer. Info : " + errorInfo.ToString() );
        // Disconnects are passed straight to PacketManager whatever the current scene is.
        PacketManager.Instance.OnLeaveServer(errorInfo);
    }
    public override void OnError(ErrorInfo errorInfo)
    {
        Debug.LogError("GameClient.OnError() : errorInfo : " + errorInfo.ToString());
    }
    public override void OnWarning(ErrorInfo errorInfo)
    {
        Debug.Log("GameClient.OnWarning() : errorInfo : " + errorInfo.ToString());
    }
    public override void OnInformation(ErrorInfo errorInfo)
    {
        Debug.Log("GameClient.OnInformation() : errorInfo : " + errorInfo.ToString());
    }
    /// <summary>
    /// Exceptions raised while handling a remote call are only logged. The connection is left as it
    /// is.
    /// </summary>
    public override void OnException(HostID remote, Exception e)
    {
        Debug.LogException(e);
    }

    /// <summary>
    /// 게임서버에 재전송 요청을 요청한다.
    /// </summary>
    public void RequestLastSentPacketRetry()
    {
        // This asks the server to resend its last packet, so it takes no payload.
        sendProxy.CG_RequestLastSentPacketRetry(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 게임서버에 로그인을 요청한다.
    /// </summary>
    /// <param name="uuid"></param>
    public void RequestLogin(System.Guid uuid)
    {
        // The Language enum is sent as its integer value, so reordering that enum changes what the
        // server receives.
        int languageIndex = (int)LocalizationManager.Instance.Language;
        // The fifth argument is a fixed 1. Application.platform and PatchVersion are also sent as
        // plain integers.
        sendProxy.CG_Login(HostID.HostID_Server, RELIABLESEND, uuid, Version.CurrentVersionNumber, 1, languageIndex, (int)Application.platform, (int)PatchVersionManager.PatchVersion);
    }
    /// <summary>
    /// 게임서버에 로그인을 요청한다.
    /// 인증절차를 거치지않은 유저가 떨어지는 예외경우의 처리를 위함
    /// </summary>
    /// <param name="uuid"></param>
    public void RequestLoginInstantly(System.Guid uuid)
    {
        int languageIndex = (int)LocalizationManager.Instance.Language;
        // This sends the same fields as RequestLogin but calls the CG_LoginInstantly RPC.
        sendProxy.CG_LoginInstantly(HostID.HostID_Server, RELIABLESEND, uuid, Version.CurrentVersionNumber, 1, languageIndex, (int)Application.platform, (int)PatchVersionManager.PatchVersion);
    }
    /// <summary>
    /// 게임서버에 유저 UUID를 닉네임을 통해서 요청한다.
    /// </summary>
    /// <param name="nickname"></param>
    public void RequestUserUUIDByNickname(string nickname)
    {
        sendProxy.CG_RequestUserUUIDByNickname(HostID.HostID_Server, RELIABLESEND, nickname);
    }
    /// <summary>
    /// 게임서버에 새로운 유저 생성을 요청한다.
    /// </summary>
    public void RequestGenerateUser()
    {
        // StandardName is the local zone's non-daylight-saving name, even while daylight saving is
        // in effect.
        string currentTimeZone = TimeZone.CurrentTimeZone.StandardName;
        // The offset is in whole minutes and includes daylight saving for the current moment. For
        // example, UTC+9 gives 540 and UTC-3:30 gives -210.
        int currentUTCTimeZoneOffsetByMinutes = (int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes;
        // The country code stays an empty string unless this is a mobile platform with an
        // NMSession instance.
        string countryCode = string.Empty;
        if (Application.isMobilePlatform && NMSession.GetInstance() != null)
        {
            countryCode = NMSession.GetInstance().GetCountryCode();
        }
        // The time zone name, minute offset and country code are sent once, when the user is
        // created.
        sendProxy.CG_RegisterUser(HostID.HostID_Server, RELIABLESEND, currentTimeZone, currentUTCTimeZoneOffsetByMinutes, countryCode);
    }
    public void RequestHeartBeat()
    {
        sendProxy.CG_Heartbeat(HostID.HostID_Server, RELIABLESEND);
    }
    // 날아다니는 소울 정보 요청
    public void RequestOwnGameUnitList()
    {
        sendProxy.CG_RequestOwnGameUnitList(HostID.HostID_Server, RELIABLESEND);
    }
    // 보유 재화 정보 요청
    public void RequestOwnMoney()
    {
        sendProxy.CG_RequestOwnMoneyInfo(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestRegisterEmail(string uuid, string email, string pass, string nick)
    {
    }

    public void RequestRegisterNickname(string nick)
    {
        // The nickname is written to local user data before the server replies, so a rejected
        // nickname still stays here locally.
        App.Instance.m_userData.m_nickName = nick;
        sendProxy.CG_RegisterNickname(HostID.HostID_Server, RELIABLESEND, nick);
    }

    /// <summary>
    /// 튜토리얼 진행자를 얻음
    /// </summary>
    public void RequestTutorialSequence()
    {
        sendProxy.CG_RequestTutorialSequence(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 튜토리얼 진행 상태 저장 및 공개 컨텐츠 세이브 요청
    /// </summary>
    public void RequestOpenContentSave(long openContentValue)
    {
        // The long value is passed through unchanged. How it is interpreted is up to the server.
        sendProxy.CG_RequestOpenContentSave(HostID.HostID_Server, RELIABLESEND, openContentValue);
    }

    /// <summary>
    /// 이벤트 리스트를 요청한다
    /// </summary>
    /// <param name="country_code">
    /// Country Code.
    /// </param>
    /// <param name="language_code">
    /// Language Code.
    /// </param>
    public void RequestEventList(int country_code, int language_code)
    {
        sendProxy.CG_RequestEventList(HostID.HostID_Server, RELIABLESEND, country_code, language_code);
    }

    /// <summary>
    /// 전투 튜토리얼을 건너 뛴다.
    /// </summary>
    public void RequestBattleTutorialSkip(PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_RequestBattleTutorialSkip(HostID.HostID_Server, RELIABLESEND, specialtyType, specialtyValue);
    }

    /// <summary>
    /// 전투 튜토리얼 완료를 요청한다.
    /// </summary>
    public void RequestBattleTutorialComplete( PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_RequestBattleTutorialComplete(HostID.HostID_Server, RELIABLESEND, specialtyType, specialtyValue);
    }

	public void RequestBattleTutorialRewind()
	{
		sendProxy.CG_RequestBattleTutorialRewind(HostID.HostID_Server, RELIABLESEND);
	}

    /// <summary>
    /// 튜토리얼 진행을 저장
    /// </summary>
    /// <param name="prologueSeq"></param>
    public void RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY prologueSeq)
    {
        // The local tutorial step is updated before sending, without waiting for the server to
        // confirm it.
        App.Instance.m_userData.m_tutorialSeqPlay = prologueSeq;

        // The step is narrowed to short on the wire, so enum values must fit in -32768 to 32767.
        sendProxy.CG_RequestTutorialSequenceUpdate(HostID.HostID_Server, RELIABLESEND, (short)prologueSeq);
    }

    /// <summary>
    /// 튜토리얼 전투 종료시간 micro단위,
    /// 결과는 언락된 컨텐츠 리스트
    /// </summary>
    public void RequestTutorialBattleStageComplete(int stageIndex, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_RequestTutorialBattleStageComplete(HostID.HostID_Server, RELIABLESEND, stageIndex, specialtyType, specialtyValue);
    }

	/// <summary>
	/// 튜토리얼 전투 완료 정보를 요청한다.
	/// </summary>
	public void RequestTutorialBattleStageCompleteStatus()
	{
		sendProxy.CG_RequestTutorialBattleStageCompleteStatus(HostID.HostID_Server, RELIABLESEND);
	}

    /// <summary>
    /// 튜토리얼 소울 리스트 시퀀스 요청
    /// </summary>
    public void RequestTutorialSoulListSequcence()
    {
        sendProxy.CG_RequestTutorialSoulListSequcence(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 측정값을 request
    /// </summary>
    /// <param name="sequenceIndex"></param>
    public void RequestTutorialSoulListSequcenceUpdate(long sequenceIndex)
    {
        // The long index is cast to sbyte, which keeps only the low 8 bits. For example, 200
        // arrives as -56 and 256 arrives as 0.
        sendProxy.CG_RequestTutorialSoulListSequcenceUpdate(HostID.HostID_Server, RELIABLESEND, (sbyte)sequenceIndex);
    }


    // 프리미엄 보상 받기
    public void RequestPremiumServiceReward()
    {
        sendProxy.CG_RequestPremiumServiceReward(HostID.HostID_Server, RELIABLESEND);
    }
    // 공급하고 있는 유저 프리미엄 구입
    public void BuyMonthVipDay(int buyID)
    {
        sendProxy.CG_BuyPremiumService(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    // 보석 구입
    public void BuyJewel(int buyID)
    {
        sendProxy.CG_BuyJewel(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    // 아이템 구입
    public void BuyShopItem(int buyID, int bouCount)
    {
        // The count is cast to short. For example, 40000 wraps to -25536.
        sendProxy.CG_BuyShopItem(HostID.HostID_Server, RELIABLESEND, buyID, (short)bouCount);
    }

    // 골드 구입
    public void BuyGold(int buyID)
    {
        sendProxy.CG_BuyGold(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    // 스테미너로 구매
    public void BuyStamina(int buyID)
    {
        sendProxy.CG_BuyStamina(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    // 무작위 소울 구입
    public void BuyRandomUnit(int buyID, bool useFree = false, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_BuyRandomUnit(HostID.HostID_Server, RELIABLESEND, buyID, useFree, specialtyType, specialtyValue);
    }

    public void BuyEquipment(int buyID)
    {
        sendProxy.CG_BuyRandomEquipment(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    // 보물 구입 (현재는 1개만 판매)
    public void BuyNormalProduct(int buyID)
    {
        sendProxy.CG_BuyNormalProduct(HostID.HostID_Server, RELIABLESEND, buyID);
    }

    /// <summary>
    /// 소울스킬 포인트 구입을 요청한다. 
    /// </summary>
    public void BuyUnitSkillPoint()
    {
        sendProxy.CG_BuyUnitSkillPoint(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 정령의 선물 정보를 요청한다.
    /// </summary>
    public void RequestRandomSoulFreeCouponInfo()
    {
        sendProxy.CG_RequestRandomSoulFreeCouponInfo(HostID.HostID_Server, RELIABLESEND);
    }

    /////////////////////////////// _ 아레나 요청 _ /////////////////////////////////
    public void RequestArenaInfo()
    {
        sendProxy.CG_RequestArenaInfo(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaMatchRecordList()
    {
        sendProxy.CG_RequestArenaMatchRecordList(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaTopRankerList()
    {
        sendProxy.CG_RequestArenaTopRankerList(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaRandomOpponentList()
    {
        sendProxy.CG_RequestArenaRandomOpponentList(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaOpponentInfo(System.Guid oppUserUUID)
    {
        sendProxy.CG_RequestArenaOpponentInfo(HostID.HostID_Server, RELIABLESEND, oppUserUUID);
    }
    public void RequestArenaMatchStart(System.Guid oppUserUUID)
    {
        sendProxy.CG_RequestArenaMatchStart(HostID.HostID_Server, RELIABLESEND, oppUserUUID);
    }
    public void RequestArenaMatchClear(bool youWin)
    {
        // The lobby's last-battle result is set here, before the result is sent, so it reflects
        // what the client reported.
        App.Instance.m_last_battle_result_at_lobby = youWin ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        sendProxy.CG_RequestArenaMatchClear(HostID.HostID_Server, RELIABLESEND, youWin);
    }
    public void RequestArenaResetPlayableTime()
    {
        sendProxy.CG_RequestArenaResetPlayableTime(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaPlayCountRefill()
    {
        sendProxy.CG_RequestArenaPlayCountRefill(HostID.HostID_Server, RELIABLESEND);
    }
    public void RequestArenaOpponentDetailInfo(System.Guid oppUserUUID)
    {
        sendProxy.CG_RequestArenaOpponentDetailInfo(HostID.HostID_Server, RELIABLESEND, oppUserUUID);
    }

    /// <summary>
    /// 게임유닛 판매 (UUID)
    /// </summary>
    /// <param name="unitUUID"></param>
    public void SellGameUnit(string unitUUID)
    {
        // new Guid(string) throws on a null or badly formatted string, and the request is then not
        // sent. The same applies to every string UUID parameter below.
        sendProxy.CG_SellUnit(HostID.HostID_Server, RELIABLESEND, new System.Guid(unitUUID));
    }

    /// <summary>
    /// 게임유닛 잠금을 요청한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    public void RequestGameUnitSafeLockToggle(string targetUUID)
    {
        sendProxy.CG_RequestGameUnitSafeLockToggle(HostID.HostID_Server, RELIABLESEND, new System.Guid(targetUUID));
    }

    /// <summary>
    /// 게임 유닛 강화를 요청한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    /// <param name="materialGuidList"></param>
	public void RequestGameUnitEnhance(string targetUUID, List<System.Guid> materialGuidList, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
		// The material list is passed to the proxy as given.
		sendProxy.CG_RequestGameUnitEnhance(HostID.HostID_Server, RELIABLESEND, new System.Guid(targetUUID), materialGuidList, specialtyType, specialtyValue);
    }

    /// <summary>
    /// 게임 유닛 진화를 요청한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    /// <param name="materialGuidList"></param>
    public void RequestGameUnitEvolve(string targetUUID, List<System.Guid> materialGuidList)
    {
        sendProxy.CG_RequestGameUnitEvolve(HostID.HostID_Server, RELIABLESEND, new System.Guid(targetUUID), materialGuidList);
    }

    /// <summary>
    /// 게임 유닛 승급을 요청한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    public void RequestGameUnitPromote(string targetUUID, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_RequestGameUnitPromote(HostID.HostID_Server, RELIABLESEND, new System.Guid(targetUUID), specialtyType, specialtyValue);
    }


    /// <summary>
    /// 게임 유닛 조합을 요청한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    /// <param name="materialUUID"></param>
    public void RequestGameUnitCombineOK(string targetUUID, string materialUUID)
    {
        sendProxy.CG_RequestGameUnitCombine(HostID.HostID_Server, RELIABLESEND, new System.Guid(targetUUID), new System.Guid(materialUUID));
    }

    /// <summary>
    /// 게임 유닛 패시브 스킬 머지을 요청한다.
    /// </summary>
    /// <param name="baseUnitUUID"></param>
    /// <param name="materialUnitUUID"></param>
    public void RequestGameUnitPassiveSkillMerge(string baseUnitUUID, string materialUnitUUID)
    {
        sendProxy.CG_RequestGameUnitPassiveSkillMerge(HostID.HostID_Server, RELIABLESEND, new System.Guid(baseUnitUUID), new System.Guid(materialUnitUUID));
    }

    /// <summary>
    /// 게임 유닛 패시브 스킬 리셋을 요청한다.
    /// </summary>
    /// <param name="baseUnitUUID"></param>
    /// <param name="skillPos"></param>
    public void RequestGameUnitPassiveSkillReset(string baseUnitUUID, Soul_PassiveSkill_Pos skillPos)
    {
        sendProxy.CG_RequestGameUnitPassiveSkillReset(HostID.HostID_Server, RELIABLESEND, new System.Guid(baseUnitUUID), skillPos);
    }

    /// <summary>
    /// 게임 유닛 액티브 스킬 강화을 요청한다.
    /// </summary>
    /// <param name="baseUnitUUID"></param>
    /// <param name="skillPos"></param>
    public void RequestGameUnitActiveSkillEnhance(string baseUnitUUID, Soul_ActiveSkill_Pos skillPos, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        sendProxy.CG_RequestGameUnitActiveSkillEnhance(HostID.HostID_Server, RELIABLESEND, new System.Guid(baseUnitUUID), skillPos, specialtyType, specialtyValue);
    }

    /// <summary>
    /// 게임 유닛 액티브 스킬 최대 강화을 요청한다.
    /// </summary>
    /// <param name="baseUnitUUID"></param>
    /// <param name="skillPos"></param>
    public void RequestGameUnitActiveSkillEnhanceMax(string baseUnitUUID, Soul_ActiveSkill_Pos skillPos)
    {
        sendProxy.CG_RequestGameUnitActiveSkillEnhanceMax(HostID.HostID_Server, RELIABLESEND, new System.Guid(baseUnitUUID), skillPos);
    }

   
    //스토리 스테이지 정보리스트 요청
    public void RequestOwnStoryStageList()
    {
        sendProxy.CG_RequestOwnStoryStageList(HostID.HostID_Server, RELIABLESEND);
    }
    //스토리 스테이지 시작 요청
    public void RequestStoryStageStart(sbyte area, sbyte stage, BattleStageLevel difficulty, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestStoryStageStart(HostID.HostID_Server, RELIABLESEND, area, stage, difficulty, teamUnitList);  
    }
    /// <summary>
    /// 스토리 스테이지 클리어 요청 (파라미터는 스테이지의 '실제 인덱스'이다)
    /// </summary>
    public bool RequestStoryStageClear(sbyte areaIndex, sbyte stageIndex, BattleStageLevel difficulty, bool isCleared, int unit_survivor=0, short killMonsterCount = 0)
    {
        // The lobby result is recorded whether or not the send succeeds.
        App.Instance.m_last_battle_result_at_lobby = isCleared ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

		// This starts as true and becomes false only if the following stage already has a record
		// at this difficulty or higher.
		App.Instance.m_isFirstClearStoryStage = true;
		int areaNextIndex = areaIndex;
		// Each area is treated as having 10 stages. The next stage after area 3 stage 10 is area 4
		// stage 1, and after area 3 stage 4 it is area 3 stage 5.
		int stageNextIndex = stageIndex + 1;
		if(10 < stageNextIndex)
		{
			areaNextIndex = areaIndex + 1;
			stageNextIndex = 1; 
		}
		// The whole list is scanned without stopping early. Only an entry that matches both the
		// area and the stage can clear the flag.
		for(int i=0; i<App.Instance.m_storyStageInfoList.Count; i++)
		{
			if(App.Instance.m_storyStageInfoList[i].area_index == areaNextIndex
				&& App.Instance.m_storyStageInfoList[i].stage_index == stageNextIndex)
			{
                // For example, if the next stage's stageLevel is 2 and difficulty is 1, this is
                // not a first clear. If stageLevel is 0, the flag stays true.
                if (App.Instance.m_storyStageInfoList[i].stageLevel >= (int)difficulty) // 다음 난이도 확인
                {
                    App.Instance.m_isFirstClearStoryStage = false;
                }
			}
		}

        PacketSpecialtyType specialtyType = PacketSpecialtyType.None;
        int specialtyValue = 0;
        // Only the InStage tutorial step adds tutorial data. In every other step the request
        // carries None and 0.
        if(App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)	// 스테이지 튜토리얼 중 상태라면
        {
            if (isCleared)
            {
                specialtyType = PacketSpecialtyType.Tutorial;
                // The Success or Fail step value is sent so the server can move the tutorial
                // forward according to the outcome.
                specialtyValue = (int)TUTORIAL_SEQ_PLAY.InStage_Success;
            }
            else
            {
                specialtyType = PacketSpecialtyType.Tutorial;
                specialtyValue = (int)TUTORIAL_SEQ_PLAY.InStage_Fail;
            }
        }
		// The area and stage go out as the sbyte values received, not as the computed next
		// indices. The proxy's bool result is returned to the caller.
		return sendProxy.CG_RequestStoryStageClear(HostID.HostID_Server, RELIABLESEND, areaIndex, stageIndex, difficulty, isCleared, (short)unit_survivor, killMonsterCount, specialtyType, specialtyValue);
    }
    /// <summary>
    /// 스토리 스테이지 클리어 요청 (티켓 사용)
    /// </summary>
    public void RequestStoryStageClearByClearTicket(int area, int stage, BattleStageLevel stageLevel, int ticketCount)
    {
        // Area, stage and ticket count are each narrowed to short, so values outside the short
        // range wrap around.
        sendProxy.CG_RequestStoryStageClearByClearTicket(HostID.HostID_Server, RELIABLESEND, (short)area, (short)stage, stageLevel, (short)ticketCount);
    }
    /// <summary>
    /// 이벤트 스테이지 클리어 요청 (티켓 사용)
    /// </summary>
    public void RequestExplorerStageClearByClearTicke(int area, int stage, BattleStageLevel stageLevel, int ticketCount)
    {
        sendProxy.CG_RequestExplorerStageClearByClearTicket(HostID.HostID_Server, RELIABLESEND, (short)area, (short)stage, stageLevel, (short)ticketCount);
    }
    //이벤트 스테이지 시작 요청 (파라미터는 스테이지의 인덱스이다)
    public void RequestExplorerStageStart(short area, short stage, BattleStageLevel stageLevel, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestExplorerStageStart(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, teamUnitList);
    }
    // 이벤트 스테이지 클리어 요청
    public void RequestExplorerStageClear(short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCount = 0, short killMonsterCount = 0)
    {
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        sendProxy.CG_RequestExplorerStageClear(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, isClear, dieUnitCount, killMonsterCount);
    }

    // 특별 스테이지 정보 요청
    public void RequestOwnSpecialStageInfos()
    {
        // Going through m_sendProxy or through sendProxy reaches the same proxy object.
        m_sendProxy.CG_RequestOwnSpecialStageInfos(HostID.HostID_Server, RELIABLESEND);
    }


    // 주간(시공의틈) 스테이지 시작 요청
    public void RequestWeekStageStart(short area, short stage, BattleStageLevel stageLevel, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestWeekStageStart(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, teamUnitList);
    }
    // 주간(시공의틈) 스테이지 종료 요청
    public void RequestWeekStageClear(short area, short stage, BattleStageLevel stageLevel, bool isClear, short unitDieCount = 0, short killMonsterCount = 0)
    {
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        sendProxy.CG_RequestWeekStageClear(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, isClear, unitDieCount, killMonsterCount);
    }
    // 통합(도전의틈) 스테이지 시작 요청
    public void RequestUnityStageStart(short area, short stage, BattleStageLevel stageLevel, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestUnityStageStart(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, teamUnitList);
    }
    // 통합(도전의틈) 스테이지 종료 요청
    public void RequestUnityStageClear(short area, short stage, BattleStageLevel stageLevel, bool isClear, short unitDieCount = 0, int killMonsterCount = 0)
    {
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        sendProxy.CG_RequestUnityStageClear(HostID.HostID_Server, RELIABLESEND, area, stage, stageLevel, isClear, unitDieCount, killMonsterCount);
    }
    // 주간일퀘 보석 구입
    public void RequestWeekStagePlayCountRefillByJewel()
    {
        sendProxy.CG_RequestWeekStagePlayCountRefillByJewel(HostID.HostID_Server, RELIABLESEND);
    }
    // 통합일퀘 보석 구입
    public void RequestUnityStagePlayCountRefillByJewel()
    {
        sendProxy.CG_RequestUnityStagePlayCountRefillByJewel(HostID.HostID_Server, RELIABLESEND);
    }
    // 이벤트일퀘 보석 구입
    public void RequestExplorerStagePlayCountRefillByJewel()
    {
        sendProxy.CG_RequestExplorerStagePlayCountRefillByJewel(HostID.HostID_Server, RELIABLESEND);
    }

    // 소유하고 있는 장비 리스트
    public void RequestOwnEquipmentList()
    {
        sendProxy.CG_RequestOwnEquipmentList(HostID.HostID_Server, RELIABLESEND);
    }
	// 장비 장착
    public void RequestInstallEquipment(string equipmentUUID, string targetUUID, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
		sendProxy.CG_RequestInstallEquipment(HostID.HostID_Server, RELIABLESEND, new System.Guid(equipmentUUID), new System.Guid(targetUUID), specialtyType, specialtyValue);
    }
    // 장비 장착 해제
    public void RequestUnistallEquipment(string equipmentUUID, string targetUUID)
    {
        sendProxy.CG_RequestUninstallEquipment(HostID.HostID_Server, RELIABLESEND, new System.Guid(equipmentUUID), new System.Guid(targetUUID));
    }
    // 장비 강화
    public void RequestEnhanceEquipment(string equipmentUUID, string targetUUID, bool isEquiped, int itemIdx)
    {
        sendProxy.CG_RequestEnhanceEquipment(HostID.HostID_Server, RELIABLESEND, new System.Guid(equipmentUUID), new System.Guid(targetUUID), isEquiped, itemIdx);
    }
    // 장비 일괄 강화
    public void RequestAutoEnhanceEquipment(string equipmentUUID, string targetUUID, bool isEquiped, int enhanceCount, int itemIdx)
    {
        sendProxy.CG_RequestAutoEnhancEquipment(HostID.HostID_Server, RELIABLESEND, new System.Guid(equipmentUUID), new System.Guid(targetUUID), isEquiped, enhanceCount, itemIdx);
    }
    
    // 장비 제련 요청
    public void RequestSmeltingEquipment(Guid equipmentUUID, List<Guid> matrialUnitList, Guid ownerUnitUUID, bool isEquiped)
    {
        sendProxy.CG_RequestSmeltingEquipment(HostID.HostID_Server, RELIABLESEND, equipmentUUID, matrialUnitList, ownerUnitUUID, isEquiped);
    }
    // 장비 승급 요청
    public void RequestPromotionEquipment(Guid equipmentUUID, Guid ownerUnitUUID, bool isEquiped)
    {
        // The second argument is always false from this method.
        sendProxy.CG_RequestPromotionEquipment(HostID.HostID_Server, RELIABLESEND, equipmentUUID, false, ownerUnitUUID, isEquiped);
    }

    /// <summary>
    /// 장비 판매 (UUID)
    /// </summary>
    public void SellEquipment(string equipmentUUID)
    {
        // The proxy takes a list, so a single equipment UUID is wrapped in a one-item list.
        List<System.Guid> saleEquipmentItems = new List<Guid>();
        saleEquipmentItems.Add(new System.Guid(equipmentUUID));
        sendProxy.CG_SellEquipment(HostID.HostID_Server, RELIABLESEND, saleEquipmentItems);
    }

    /// <summary>
    /// 장비 슬롯 구매를 요청한다.
    /// </summary>
    public void BuyEquipmentSlot()
    {
        sendProxy.CG_BuyEquipmentSlot(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 재화 아이템 판매 요청 함수
    /// </summary>
    /// <param name="itemList"></param>
    public void SellMoneyItem(List<SellItemInfo> itemList)
    {
        sendProxy.CG_SellItem(HostID.HostID_Server, RELIABLESEND, itemList);
    }

    /// <summary>
    /// 게임 내 아이템 판매 요청 함수
    /// </summary>
    /// <param name="referenceIndex"></param>
    public void SellGameItem(int referenceIndex, int count)
    {
        sendProxy.CG_SellGameItem(HostID.HostID_Server, RELIABLESEND, referenceIndex, count);
    }

    /// <summary>
    /// 보유하고 있는 게임 아이템 리스트를 요청
    /// </summary>
    public void RequestOwnGameItemList()
    {
        sendProxy.CG_RequestOwnGameItemList(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestSetMainTeam(sbyte teamIndex)
    {
    }

    public void RequestTeamFormationSwitch(sbyte teamIndex, GameTeamFormationType formationType)
    {
    }

    /// <summary>
    /// 현재 팀 정보를 서버에서 요청한다.
    /// </summary>
    /// <param name="gameTeamDBType"></param>
    public void RequestCurrentGameTeamInfo(GameTeamDBType gameTeamDBType)
    {
        sendProxy.CG_RequestCurrentGameTeamInfo(HostID.HostID_Server, RELIABLESEND, gameTeamDBType);
    }
    /// <summary>
    /// 현재 팀 정보를 서버에 업데이트 해달라고 요청한다.
    /// </summary>
    /// <param name="gameTeamDBType"></param>
	public void RequestCurrentGameTeamUpdate(GameTeamDBType gameTeamDBType, Guid learderUUID, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestCurrentGameTeamUpdate(HostID.HostID_Server, RELIABLESEND, gameTeamDBType, learderUUID, teamUnitList);
    }
    /// <summary>
    /// 팀 정보들을 요청한다.
    /// </summary>
    public void RequestAllGameTeamInfo()
    {
        sendProxy.CG_RequestAllGameTeamInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 기공술 슬롯 구입
    public void BuyGameUnitSlot()
    {
        sendProxy.CG_BuyGameUnitSlot(HostID.HostID_Server, RELIABLESEND);
    }

    // 메인 퀘스트 정보
    public void RequestMainQuestInfo()
    {
        sendProxy.CG_RequestMainQuestInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 메인 퀘스트 수락
    public void RequestMainQuestAccept(int questIndex, bool isAccept)
    {
        sendProxy.CG_RequestMainQuestAccept(HostID.HostID_Server, RELIABLESEND, questIndex, isAccept);
    }
    // 메인 퀘스트 상태 요청
    public void RequestMainQuestStatusUpdate(int questIndex, int conditionValue1, int conditionValue2 )
    {
        sendProxy.CG_RequestMainQuestStatusUpdate(HostID.HostID_Server, RELIABLESEND, questIndex, conditionValue1, conditionValue2);
    }
    
    // 메인 퀘스트 보상
    public void RequestMainQuestReward(int questIndex)
    {
        // Tutorial data is attached only when the quest table gives a tutorial type for this
        // quest.
        PacketSpecialtyType specialtyType = PacketSpecialtyType.None;
        int specialtyValue = 0;
        // With DevelopmentFullSkip, local tutorial state is never changed by a quest reward.
        if(App.Instance.m_userData.m_tutorialSeqPlay != TUTORIAL_SEQ_PLAY.DevelopmentFullSkip)
        {
            string tutorial_seq = string.Empty;
            // Quest index 0 skips the table lookup entirely, so no tutorial data is attached.
            if (questIndex != 0)
            {
                tutorial_seq = DF.TABLE.DB_quest.GetString(DF.DB_quest.tutorial_type, questIndex);

                // Both null and empty mean the quest has no tutorial step.
                if (tutorial_seq != null && tutorial_seq != string.Empty)
                {
                    // The table string is turned into the enum and stored locally before sending.
                    // The same value is then sent as specialtyValue.
                    App.Instance.m_userData.m_tutorialSeqPlay = Util.GetEnumType<TUTORIAL_SEQ_PLAY>(tutorial_seq, false);
                    specialtyType = PacketSpecialtyType.Tutorial;
					specialtyValue = (int)App.Instance.m_userData.m_tutorialSeqPlay;
                }
            }
        }
        sendProxy.CG_RequestMainQuestReward(HostID.HostID_Server, RELIABLESEND, questIndex, specialtyType, specialtyValue);
    }
    
    // 메인 퀘스트 RESET
    // (테스트 전용) 메인 퀘스트를 초기하하여 생성 조건에 맞는 메인퀘스트를 생성시켜줌
    public void ForceMainQuestResetForTestUse(int questIndex)
    {
        sendProxy.CG_ForceMainQuestResetForTestUse(HostID.HostID_Server, RELIABLESEND, questIndex);
    }

    // 최근에 완료된 메인 퀘스트 리플레이
    public void RequestMainQuestReplay()
    {
        sendProxy.CG_RequestMainQuestReplay(HostID.HostID_Server, RELIABLESEND);
    }

    // 도감 정보 요청
    public void RequestUnitGuideBookInfo(SoulProperty unitProperty)
    {
        sendProxy.CG_RequestUnitGuideBookInfo(HostID.HostID_Server, RELIABLESEND, unitProperty);
    }

    /// <summary>
    /// [메일] 메일 목록을 요청
    /// </summary>
    public void RequestMailList()
    {
        sendProxy.CG_RequestMailList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 새로운 메일이 있는지 확인 요청
    /// </summary>
    public void RequestMailCheck()
    {
        sendProxy.CG_RequestMailCheck(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// [메일] 메일 하나의 상세 내용 보기를 요청
    /// </summary>
    /// <param name="mailUUID">메일의 UUID</param>
    public void RequestMailConfirm(System.Guid mailUUID)
    {
        sendProxy.CG_RequestMailConfirm(HostID.HostID_Server, RELIABLESEND, mailUUID);
    }
    /// <summary>
    /// [메일] 해당된 카테고리의 메일 모두 읽기를 요청
    /// </summary>
    public void RequestMailConfirmAll(MailCategoryType type)
    {
        sendProxy.CG_RequestMailConfirmAll(HostID.HostID_Server, RELIABLESEND, type);
    }

    /// <summary>
    /// 영웅 정보 요청
    /// </summary>
    public void RequestOwnHeroList()
    {
        sendProxy.CG_RequestOwnHeroList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 영웅 장착 요청
    /// </summary>
    public void RequestHeroEquip(int heroRepIndex)
    {
        sendProxy.CG_RequestHeroEquip(HostID.HostID_Server, RELIABLESEND, heroRepIndex);
    }
    /// <summary>
    /// 장착중인 영웅
    /// </summary>
    public void RequestCurrentEquippedHero()
    {
        sendProxy.CG_RequestCurrentEquippedHero(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 영웅 퀘스트 정보 요청
    /// </summary>
    public void RequestCurrentHeroQuestInfo()
    {
        sendProxy.CG_RequestCurrentHeroQuestInfo(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 영웅 퀘스트 수락 요청
    /// </summary>
    /// <param name="questIndex"></param>
    public void RequestCurrentHeroQuestAccept(int questIndex)
    {
        sendProxy.CG_RequestCurrentHeroQuestAccept(HostID.HostID_Server, RELIABLESEND, questIndex);
    }
    /// <summary>
    /// 영웅 퀘스트 상태 업데이트 요청
    /// </summary>
    /// <param name="questIndex"></param>
    /// <param name="conditionValue1"></param>
    /// <param name="conditionValue2"></param>
    public void RequestCurrentHeroQuestStatusUpdate(int questIndex, int conditionValue1, int conditionValue2)
    {
        sendProxy.CG_RequestCurrentHeroQuestStatusUpdate(HostID.HostID_Server, RELIABLESEND, questIndex, conditionValue1, conditionValue2);
    }
    /// <summary>
    /// 영웅 보상 요청
    /// </summary>
    /// <param name="questIndex"></param>
    public void RequestCurrentHeroQuestReward(int questIndex)
    {
        sendProxy.CG_RequestCurrentHeroQuestReward(HostID.HostID_Server, RELIABLESEND, questIndex);
    }
    // 영웅 스테이지 시작 요청
    public void RequestHeroStageStart(sbyte area, sbyte stage, List<System.Guid> teamUnitList)
    {
        sendProxy.CG_RequestHeroStageStart(HostID.HostID_Server, RELIABLESEND, area, stage, teamUnitList);
    }

    // 영웅 스테이지 클리어 요청
    public void RequestHeroStageClear(sbyte area, sbyte stage, bool isClear, short killMonsterCount = 0)
    {
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        sendProxy.CG_RequestHeroStageClear(HostID.HostID_Server, RELIABLESEND, area, stage, isClear, killMonsterCount);
    }

    // 영웅 리플레이
    public void RequestHeroQuestReplay(int heroRepIndex)
    {
        sendProxy.CG_RequestHeroQuestReplay(HostID.HostID_Server, RELIABLESEND, heroRepIndex);
    }

    // 보스 정보 요청
    public void RequestOwnBossStageInfo()
    {
        // Only a local waiting flag is set here. No packet is sent.
        App.Instance.m_is_wait_request_boss_info = true;
    }
    // 보스 스테이지 시작
    public void RequestBossStageStart(sbyte area, sbyte stage, GameTeamType teamType, List<System.Guid> teamUnitList)
    {
    }
    // 보스 스테이지 종료
    public void RequestBossStageClear(sbyte area, sbyte stage, bool isClear, short killMonsterCount = 0, short killBossMonsterCount = 0)
    {
        // Only the lobby result is recorded. No packet is sent.
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;
    }

    // 소울 조각 정보 요청
    public void RequestOwnSoulPieceInfo()
    {
        sendProxy.CG_RequestOwnSoulPieceInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 소울 조각으로 소울 만들기
    public void RequestBuildSoulWithPiece(int pieceIndex)
    {
        sendProxy.CG_RequestBuildSoulWithPiece(HostID.HostID_Server, RELIABLESEND, pieceIndex);
    }
    // 소울 조각 등급 상승
    public void RequestBuildSoulCondition(int pieceIndex)
    {
        sendProxy.CG_RequestBuildSoulCondition(HostID.HostID_Server, RELIABLESEND, pieceIndex);
    }
    /// <summary>
    /// 소울 조각을 완성한다.
    /// </summary>
    /// <param name="pieceIndex"></param>
    public void RequestBuildSoulCompleteWithArcaneStone(int pieceIndex)
    {
        sendProxy.CG_RequestBuildSoulCompleteWithArcaneStone(HostID.HostID_Server, RELIABLESEND, pieceIndex);
    }
    /// <summary>
    /// 본인 랭크를 요청
    /// </summary>
    public void RequestOwnRank()
    {
        sendProxy.CG_RequestOwnRank(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 본인 리그 랭크를 요청
    /// </summary>
    public void RequestOwnLeagueRank()
    {
        sendProxy.CG_RequestOwnLeagueRank(HostID.HostID_Server, RELIABLESEND);
    }

    // PVP 최근 전투 이력 리스트
    public void RequestPvpHistory()
    {
        sendProxy.CG_RequestPvpHistory(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 랜덤매칭 상대의 목록을 요청한다.
    /// </summary>
    public void RequestRandomOpponent()
    {
        sendProxy.CG_RequestRandomOpponent(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 리그에 참가한다.
    /// </summary>
    public void RequestLeagueJoin()
    {
        sendProxy.CG_RequestLeagueJoin(HostID.HostID_Server, RELIABLESEND);
    }

    // PVP 대전 시작 요청
    public void RequestCurrentRandomMatchStart(Guid currentOpponent)
    {
        sendProxy.CG_RequestCurrentRandomMatchStart(HostID.HostID_Server, RELIABLESEND, currentOpponent);
    }
    // PVP 대전 종료 요청
    public void RequestCurrentRandomMatchClear(bool youWin, int deathCount)
    {
        App.Instance.m_last_battle_result_at_lobby = youWin ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        // The death count is narrowed to short before sending.
        sendProxy.CG_RequestCurrentRandomMatchClear(HostID.HostID_Server, RELIABLESEND, youWin, (short)deathCount);
    }

    // 기물 데이터 리스트 요청
    public void RequestOwnGameTowerList()
    {
        sendProxy.CG_RequestOwnGameTowerList(HostID.HostID_Server, RELIABLESEND);
    }
    // 기물 팀 데이터 요청
    public void RequestOwnGameTeamTowerInfo()
    {
        sendProxy.CG_RequestOwnGameTeamTowerInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 기물 벌이기 요청
    public void RequestDeployTowerUnit(string towerUUID, short slotPosition)
    {
        sendProxy.CG_RequestDeployTowerUnit(HostID.HostID_Server, RELIABLESEND, new Guid(towerUUID), slotPosition);
    }
    // 기물 퇴진 요청
    public void RequestRetireTowerUnit(short slotPosition)
    {
        sendProxy.CG_RequestRetireTowerUnit(HostID.HostID_Server, RELIABLESEND, slotPosition);
    }
    // 기물 슬롯 위치를 서로 바꾼다.
    public void RequestChangeTowerUnitDeployment(short prevSlotPosition, short newSlotPosition)
    {
        sendProxy.CG_RequestChangeTowerUnitDeployment(HostID.HostID_Server, RELIABLESEND, prevSlotPosition, newSlotPosition);
    }
    // 기물 강화 요청
    public void RequestTowerEnhance(string towerUUID)
    {
        sendProxy.CG_RequestTowerEnhance(HostID.HostID_Server, RELIABLESEND, new Guid(towerUUID));
    }
    // 기물 진화 요청
    public void RequestTowerEvolve(string towerUUID)
    {
        sendProxy.CG_RequestTowerEvolve(HostID.HostID_Server, RELIABLESEND, new Guid(towerUUID));
    }
    // 기물 판매 요청
    public void RequestGameTowerSell(string towerUUID)
    {
        sendProxy.CG_RequestGameTowerSell(HostID.HostID_Server, RELIABLESEND, new Guid(towerUUID));
    }

    /// <summary>
    /// PVP 최근 전투 상대 방문 요청 ( 해당 유저의 로그인 UUID )
    /// </summary>
    /// <param name="logUUID"></param>
    public void RequestPvpOpponentVisit(Guid logUUID)
    {
        sendProxy.CG_RequestPvpOpponentVisit(HostID.HostID_Server, RELIABLESEND, logUUID);
    }
    public void RequestPvpHistoryReward(Guid logUUID)
    {
        sendProxy.CG_RequestPvpHistoryReward(HostID.HostID_Server, RELIABLESEND, logUUID);
    }
    public void RequestPvpRevengeMatchStart(Guid logUUID)
    {
        sendProxy.CG_RequestPvpRevengeMatchStart(HostID.HostID_Server, RELIABLESEND, logUUID);
    }
    public void RequestPvpRevengeMatchClear(bool youWin, int deathCount = 0)
    {
        App.Instance.m_last_battle_result_at_lobby = youWin ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        // The death count is narrowed to short before sending. It defaults to 0.
        sendProxy.CG_RequestPvpRevengeMatchClear(HostID.HostID_Server, RELIABLESEND, youWin, (short)deathCount);
    }

    // 타 유저 유닛 리스트 요청
    public void RequestOtherUserGameUnitList(System.Guid otherUserUUID)
    {
        sendProxy.CG_RequestOtherUserGameUnitList(HostID.HostID_Server, RELIABLESEND, otherUserUUID); 
    }

    /// <summary>
    /// 타 유저 방문
    /// </summary>
    /// <param name="opponentLoginID"></param>
    public void RequestOpponentVisit(System.Guid opponentLoginID)
    {
        sendProxy.CG_RequestOpponentVisit(HostID.HostID_Server, RELIABLESEND, opponentLoginID);
    }

    public void RequestSoulCombineStart(int baseID, List<Guid> materialGuidList)
    {
        sendProxy.CG_RequestSoulCombineStart(HostID.HostID_Server, RELIABLESEND, baseID, materialGuidList);
    }

    //////////////////////////////////////////////////////////////////
    /// 일일출석부
    //////////////////////////////////////////////////////////////////           

    // 일일 출석부 요청
    public void RequestDailyAttendanceInfo()
    {
        sendProxy.CG_RequestDailyAttendanceInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 일일 출석부 보상
    public void RequestDailyAttendanceReward(short attendanceDay)
    {
        // Attendance rewards always go out with PacketSpecialtyType.None and 0.
        sendProxy.CG_RequestDailyAttendanceReward(HostID.HostID_Server, RELIABLESEND, attendanceDay, PacketSpecialtyType.None, 0);
    }

    //////////////////////////////////////////////////////////////////
    /// 일일임무
    //////////////////////////////////////////////////////////////////           

    // 일일임무 요청
    /// <summary>
    /// 일일임무
    /// </summary>
    public void RequestDailyMissionInfo(MissionStatus status = MissionStatus.Daily)
    {
        // Without an argument, this asks for the daily missions.
        sendProxy.CG_RequestDailyMissionInfo(HostID.HostID_Server, RELIABLESEND, status);
    }

    // 일일임무 보상
    public void RequestDailyMissionReward(MissionType missType, MissionStatus missionStatus)
    {
        sendProxy.CG_RequestDailyMissionReward(HostID.HostID_Server, RELIABLESEND, missType, missionStatus);
    }

    //////////////////////////////////////////////////////////////////
    /// 업적
    //////////////////////////////////////////////////////////////////
    // 업적 요청
    public void RequestAchievementInfo()
    {
        sendProxy.CG_RequestAchievementInfo(HostID.HostID_Server, RELIABLESEND);
    }

    // 업적 보상
    public void RequestAchievementReward(AchievementType type)
    {
        sendProxy.CG_RequestAchievementReward(HostID.HostID_Server, RELIABLESEND, type);
    }

    // 장비 미션 정보
    public void RequestEquipmentMissionInfo(int equipmentMissionID)
    {
        sendProxy.CG_RequestEquipmentMissionInfo(HostID.HostID_Server, RELIABLESEND, equipmentMissionID);
    }
    // 장비 미션 보상
    public void RequestEquipmentMissionReward(int equipmentMissionID)
    {
        sendProxy.CG_RequestEquipmentMissionReward(HostID.HostID_Server, RELIABLESEND, equipmentMissionID);
    }

    //////////////////////////////////////////////////////////////////
    /// 이벤트
    //////////////////////////////////////////////////////////////////
    // 신규유저이벤트 요청
    public void RequestNewbieInfo()
    {
        sendProxy.CG_RequestNewbieInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 복귀유저이벤트 요청
    public void RequestComebackInfo()
    {
        sendProxy.CG_RequestComebackInfo(HostID.HostID_Server, RELIABLESEND);
    }
    // 페이스북광고이벤트 요청
    public void RequestFacebookPostingInfo()
    {
        sendProxy.CG_RequestFacebookPostingInfo(HostID.HostID_Server, RELIABLESEND);
    }

    // 신규유저이벤트 보상
    public void RequestNewbieReward(int missionID)
    {
        sendProxy.CG_RequestNewbieReward(HostID.HostID_Server, RELIABLESEND, missionID);
    }
    // 복귀유저이벤트 보상
    public void RequestComebackReward(int missionID)
    {
        sendProxy.CG_RequestComebackReward(HostID.HostID_Server, RELIABLESEND, missionID);
    }
    // 페이스북광고이벤트 보상
    public void RequestFacebookPostingReward(int missionID)
    {
        sendProxy.CG_RequestFacebookPostingReward(HostID.HostID_Server, RELIABLESEND, missionID);
    }

    /// <summary>
    /// 소울 강화 리스트 임시 GM-Patch
    /// </summary>
    public void RequestInsertTestGameUnit(int type, int seq, int rating, int promotion, int unitLevel = 0)
    {
        sendProxy.CG_RequestInsertTestGameUnit(HostID.HostID_Server, RELIABLESEND, type, seq, rating, promotion, unitLevel);
    }
    /// <summary>
    /// 더미 유저 랭킹점수 조작 임시 GM-Patch
    /// </summary>
    public void RequestLeagueJoinDummy(int rankingPoint)
    {
        sendProxy.CG_RequestLeagueJoinDummy(HostID.HostID_Server, RELIABLESEND, rankingPoint);
    }

    /// <summary>
    /// 영웅스테이지 치트를 할 수 있도록 한다.
    /// 
    /// 영웅스테이지 치트는 1회만 할수 있다.
    /// </summary>
    public void RequestCurrentHeroQuestCheatClear()
    {
        sendProxy.CG_RequestCurrentHeroQuestCheatClear(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 일일상점 리스트를 요청
    /// </summary>
    public void RequestNormalShopList()
    {
        sendProxy.CG_RequestNormalShopList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 일일상점 제품을 구매한다
    /// </summary>
    /// <param name="productIndex"></param>
    public void BuyNormalShopProduct(int productIndex)
    {
        sendProxy.CG_BuyNormalShopProduct(HostID.HostID_Server, RELIABLESEND, productIndex);
    }

    /// <summary>
    /// 일일상점 리프레쉬 ( 보석 )
    /// </summary>
    public void RequestNormalShopRefreshByJewel()
    {
        sendProxy.CG_RequestNormalShopRefreshByJewel(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 일일상점 구입 가능한 슬롯 수 확장 ( 보석 )
    /// </summary>
    public void RequestNormalShopSlotUnlock()
    {
        sendProxy.CG_RequestNormalShopSlotUnlock(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 비밀상점 리스트를 요청
    /// </summary>
    public void RequestSecretShopList()
    {
        sendProxy.CG_RequestSecretShopList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 비밀상점 제품을 구매한다.
    /// </summary>
    /// <param name="productIndex"></param>
    public void BuySecretShopProduct(int productIndex)
    {
        sendProxy.CG_BuySecretShopProduct(HostID.HostID_Server, RELIABLESEND, productIndex);
    }

    /// <summary>
    /// 캐쉬 상점 리프레쉬 ( 보석 )
    /// </summary>
    public void RequestSecretShopRefreshByJewel()
    {
        sendProxy.CG_RequestSecretShopRefreshByJewel(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 캐쉬 상점 구입 가능한 슬롯 수 확장 ( 보석 )
    /// </summary>
    public void RequestSecretShopSlotUnlock()
    {
        sendProxy.CG_RequestSecretShopSlotUnlock(HostID.HostID_Server, RELIABLESEND);
    }
    
    /// <summary>
    /// 아레나상점 리스트를 요청
    /// </summary>
    public void RequestArenaShopList()
    {
        sendProxy.CG_RequestArenaShopList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 아레나상점 제품을 구매한다.
    /// </summary>
    /// <param name="productIndex"></param>
    public void BuyArenaShopProduct(int productIndex)
    {
        sendProxy.CG_BuyArenaShopProduct(HostID.HostID_Server, RELIABLESEND, productIndex);
    }

    /// <summary>
    /// 아레나상점 리프레쉬 ( 토파즈 )
    /// </summary>
    public void RequestArenaShopRefreshByTopaz()
    {
        sendProxy.CG_RequestArenaShopRefreshByTopaz(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 아레나상점 구입 가능한 슬롯 수 확장 ( 토파즈 )
    /// </summary>
    public void RequestArenaShopSlotUnlock()
    {
        sendProxy.CG_RequestArenaShopSlotUnlock(HostID.HostID_Server, RELIABLESEND);
    }
    
    /// <summary>
    /// 루비상점 리스트를 요청
    /// </summary>
    public void RequestRubyShopList()
    {
        sendProxy.CG_RequestRubyShopList(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 루비상점 제품을 구매한다.
    /// </summary>
    /// <param name="productIndex"></param>
    public void BuyRubyShopProduct(int productIndex)
    {
        sendProxy.CG_BuyRubyShopProduct(HostID.HostID_Server, RELIABLESEND, productIndex);
    }

    /// <summary>
    /// 루비 상점 리프레쉬 ( 루비 )
    /// </summary>
    public void RequestRubyShopRefreshByRuby()
    {
        sendProxy.CG_RequestRubyShopRefreshByRuby(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 루비 상점 구입 가능한 슬롯 수 확장 ( 루비 )
    /// </summary>
    public void RequestRubyShopSlotUnlock()
    {
        sendProxy.CG_RequestRubyShopSlotUnlock(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestGuildShopList()
    {
    }
    /// <summary>
    /// 길드상점 제품을 구매한다.
    /// </summary>
    /// <param name="productID"></param>
    public void BuyGuildShopProduct(int productID)
    {
        sendProxy.CG_RequestGuildShopBuy(HostID.HostID_Server, RELIABLESEND, productID);
    }

    public void RequestGuildShopRefreshByJewel()
    {
    }

    /// <summary>
    /// 플랫폼 인증
    /// </summary>
    public void RequestFenretoAuth(string fenretoPlayerID, string gametoken)
    {
        sendProxy.CG_RequestFenretoAuth(HostID.HostID_Server, RELIABLESEND, fenretoPlayerID, gametoken);
    }

    /// <summary>
    /// 모바일 결제 Init
    /// </summary>
    /// <param name="initData"></param>
    public void RequestBillingInitialize(BillingInitializeData initData)
    {
        Debug.Log("Send CG_RequestBillingInitialize");
        sendProxy.CG_RequestBillingInitialize(HostID.HostID_Server, RELIABLESEND, initData);
    }

    /// <summary>
    /// 모바일 결제 결과 보내기
    /// </summary>
    public void RequestBillingVerify(BillingVerifyData verifyData)
    {
        sendProxy.CG_RequestBillingVerify(HostID.HostID_Server, RELIABLESEND, verifyData);
    }

    /// <summary>
    /// 설문조사 쿠폰 수령요청
    /// </summary>
    public void RequestCouponVerify(CouponVerifyData couponData)
    {
        sendProxy.CG_RequestCouponVerify(HostID.HostID_Server, RELIABLESEND, couponData);
    }

    /// <summary>
    /// 채널유저 리스트 요청
    /// </summary>
    public void RequestChanneluserList(string fenretoPID)
    {
        sendProxy.CG_ReuqestChannelUserList(HostID.HostID_Server, RELIABLESEND, fenretoPID);
    }

    public void RequestLeftTopMenuStatus()
    {
        m_sendProxy.CG_RequestLeftTopMenuStatus(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestGatherInfo()
    {
        sendProxy.CG_RequestGatherInfo(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestGatherStart(ItemType type)
    {
        sendProxy.CG_RequestGatherStart(HostID.HostID_Server, RELIABLESEND, type);
    }

    public void CG_RequestGatherLevelUp(ItemType type)
    {
        sendProxy.CG_RequestGatherLevelUp(HostID.HostID_Server, RELIABLESEND, type);
    }

    // 특별 소환 소울 정보 요청
    public void RequestSpecialSummonSoulInfo()
    {
        sendProxy.CG_RequestSpecialSummonSoulInfo(HostID.HostID_Server, RELIABLESEND);
    }

    // 특별 소환 소울 구입
    public void BuySpecialSummonSoul(short pickIndex)
    {
        sendProxy.CG_BuySpecialSummonSoul(HostID.HostID_Server, RELIABLESEND, pickIndex);
    }

    // 특별 소환 리셋
    public void RequestSpecialSummonSoulReset()
    {
        sendProxy.CG_RequestSpecialSummonSoulReset(HostID.HostID_Server, RELIABLESEND);
    }



    //--------------------------길드 프로토콜-------------------------//
    /// <summary>
    /// 자신의 길드정보를 요청
    /// </summary>
    public void RequestGuildOwnUserInfo()
    {
        sendProxy.CG_RequestGuildOwnUserInfo(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 길드 프로필을 요청
    /// </summary>
    /// <param name="guildUUID">길드 UUID</param>
    public void RequestGuildInfo(Guid guildUUID)
    {
        sendProxy.CG_RequestGuildInfo(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// 길드 미리보기를 요청
    /// </summary>
    /// <param name="guildUUID">길드 UUID</param>
    public void RequestGuildPreview(Guid guildUUID)
    {
        sendProxy.CG_RequestGuildPreview(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// 추천 길드 리스트를 요청
    /// </summary>
    public void RequestGuildRecommendedList()
    {
        sendProxy.CG_RequestGuildRecommendedList(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 길드 멤버 리스트를 요청
    /// </summary>
    /// <param name="guildUUID">길드 UUID</param>
    public void RequestGuildMemberList(Guid guildUUID)
    {
        sendProxy.CG_RequestGuildMemberList(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// 지원자 리스트를 요청(길드관리)
    /// </summary>
    /// <param name="guildUUID">길드 UUID</param>
    public void RequestGuildApplicantList(Guid guildUUID)
    {
        sendProxy.CG_RequestGuildApplicantList(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// 길드 검색을 요청
    /// </summary>
    /// <param name="guildName">길드명칭 (정확한 단어만 검색)</param>
    public void RequestGuildSearchByName(string guildName)
    {
        sendProxy.CG_RequestGuildSearchByName(HostID.HostID_Server, RELIABLESEND, guildName);
    }

    /// <summary>
    /// 길드 생성을 요청
    /// </summary>
    /// <param name="setupInfo">길드 셋팅 정보</param>
    public void RequestGuildCreate(GuildSetupInfo setupInfo)
    {
        sendProxy.CG_RequestGuildCreate(HostID.HostID_Server, RELIABLESEND, setupInfo);
    }

    /// <summary>
    /// [길드관리] 길드 해체를 요청
    /// </summary>
    public void RequestGuildDisband()
    {
        sendProxy.CG_RequestGuildDisband(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 길드 가입을 요청
    /// </summary>
    /// <param name="guildUUID">길드 UUID</param>
    public void RequestGuildJoin(Guid guildUUID)
    {
        sendProxy.CG_RequestGuildJoin(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// [길드관리] 길드인원의 상태 변경요청
    /// </summary>
    /// <param name="action">상태 변경 행동</param>
    public void RequestGuildMemberManage(GuildMemberManageAction action, Guid destMemberUUID)
    {
        sendProxy.CG_RequestGuildMemberManage(HostID.HostID_Server, RELIABLESEND, action, destMemberUUID);
    }

    /// <summary>
    /// [길드관리] 길드 정보를 변경을 요청
    /// </summary>
    /// <param name="setupInfo">길드 셋팅 정보</param>
    public void RequestGuildChangeSetupInfo(GuildSetupInfo setupInfo)
    {
        sendProxy.CG_RequestGuildChangeSetupInfo(HostID.HostID_Server, RELIABLESEND, setupInfo);
    }

    /// <summary>
    /// 길드에 기여를 요청(기여도 포인트로 환산하기 전의 기여금)
    /// </summary>
    public void RequestGuildContribute(int goldValue, int jewelValue)
    {
        sendProxy.CG_RequestGuildContribute(HostID.HostID_Server, RELIABLESEND, goldValue, jewelValue);
    }

    /// <summary>
    /// [길드] 길드 출석 체크 요청
    /// </summary>
    public void RequestGuildAttendance()
    {
        sendProxy.CG_RequestGuildAttendance(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// [길드] 길드 응원 요청
    /// </summary>
    /// <param name="useFree">무료횟수 사용 여부</param>
    public void RequestGuildCheerUp(bool useFree)
    {
        sendProxy.CG_RequestGuildCheerUp(HostID.HostID_Server, RELIABLESEND, useFree);
    }

    /// <summary>
    /// [길드관리] 길드 응원횟수 리셋 요청
    /// </summary>
    public void RequestGuildCheerUpReset()
    {
        sendProxy.CG_RequestGuildCheerUpReset(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 길드 채팅 입장을 요청(메세지가 존재하면 자동 입력)
    /// </summary>
    /// <param name="message">메세지(한글은 42자/영문은 128자)</param>
    public void RequestGuildChatEnter(string message)
    {
        sendProxy.CG_RequestGuildChatEnter(HostID.HostID_Server, RELIABLESEND, message);
    }

    /// <summary>
    /// 길드 채팅 리스트 요청(lastSeq 이 가진 값부터 21개를 가져옴 (20개는 이미 가지고 있다는 가정하에))
    /// </summary>
    /// <param name="lastSeq">이 값부터 21개를 가져옴 (20개는 이미 가지고 있다는 가정하에)</param>
    public void RequestGuildChatList(long lastSeq)
    {
        sendProxy.CG_RequestGuildChatList(HostID.HostID_Server, RELIABLESEND, lastSeq);
    }

    //================================================================================================
    // 게시판
    //================================================================================================

    public void RequestGuideBoardList(int referenceIndex, long boardIndex)
    {
        sendProxy.CG_RequestGuideBoardList(HostID.HostID_Server, RELIABLESEND, referenceIndex, boardIndex);
    }

    public void RequestGuideBoardWrite(int referenceIndex, string boardText)
    {
        m_sendProxy.CG_RequestGuideBoardWrite(HostID.HostID_Server, RELIABLESEND, referenceIndex, boardText);
    }

    public void RequestGuideBoardGood(long boardIndex, int referenceIndex)
    {
        m_sendProxy.CG_RequestGuideBoardGood(HostID.HostID_Server, RELIABLESEND, boardIndex, referenceIndex);
    }

    public void RequestGuideBoardDelete(long boardIndex, int referenceIndex)
    {
        m_sendProxy.CG_RequestGuideBoardDelete(HostID.HostID_Server, RELIABLESEND, boardIndex, referenceIndex);
    }

    /// <summary>
    /// 해당 사용자 빨간점들을 요청
    /// </summary>
    public void RequestLobbyRedDot()
    {
        m_sendProxy.CG_RequestLobbyRedDot(HostID.HostID_Server, RELIABLESEND);
    }

    // 길드 전투 메인 화면을 요청한다.
    public void RequestGuildBattleLobbyInfo(Guid guildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleLobbyInfo(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    // 길드 전투 히스토리 리스트를 요청한다.
    public void RequestGuildBattleHistory(Guid guildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleHistory(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    // 길드 전투 탑랭커, 나의 공략 현좌 정보 가져오기
    public void RequestGuildBattleTopRankerList(bool isTop)
    {
        m_sendProxy.CG_RequestGuildBattleTopRankerList(HostID.HostID_Server, RELIABLESEND, isTop);
    }

    // 길드 전투 참전 준비 화면을 요청한다.
    public void RequestGuildBattleReadyInfo(Guid guildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleReadyInfo(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    // 길드 전투에서 버프를 구매한다.
    public void RequestGuildBattleBuyBuff(Guid guildUUID, int guildBattleBuffIndex)
    {
        m_sendProxy.CG_RequestGuildBattleBuyBuff(HostID.HostID_Server, RELIABLESEND, guildUUID, guildBattleBuffIndex);
    }

    // 길드 전투에서 추가 참전을 구매한다.
    public void RequestGuildBattleOpenSlot(Guid guildUUID, short stageIndex)
    {
        m_sendProxy.CG_RequestGuildBattleOpenSlot(HostID.HostID_Server, RELIABLESEND, guildUUID, stageIndex);
    }

    // 한명의 유저가 Normal 소울 모두를 요청 할 때
    public void RequestGuildBattleMemberUnitInfo(Guid guildUUID, Guid memberUUID)
    {
       
        m_sendProxy.CG_RequestGuildBattleMemberUnitInfo(HostID.HostID_Server, RELIABLESEND, guildUUID, memberUUID);
    }

    // 참전상태에서 지원하기 실행
    public void RequestGuildBattleJoin(Guid guildUUID, List<GuildBattleDefenseUserData> defenseUsers)
    {
        m_sendProxy.CG_RequestGuildBattleJoin(HostID.HostID_Server, RELIABLESEND, guildUUID, defenseUsers);
    }

    /// <summary>
    /// 3사이드 방어 상세 정보 요청
    /// </summary>
    public void RequestGuildBattleDefenseInfo(Guid myGuildUUID, Guid viewGuildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleDefenseInfo(HostID.HostID_Server, RELIABLESEND, myGuildUUID, viewGuildUUID);
    }

    /// <summary>
    /// 3사이드 방어 개략 정보 요청
    /// </summary>
    /// <param name="GuildUUID"></param>
    public void RequestGuildBattleDefenseRoughInfo(Guid GuildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleDefenseRoughInfo(HostID.HostID_Server, RELIABLESEND, GuildUUID);
    }

    /// <summary>
    /// 리그 전투 - 전투 시작 요청
    /// </summary>
    public void RequestGuildBattleMatchStart(Guid guildUUID, Guid oppGuildUUID, short oppStageSlot, int attackTeamPower)
    {
        m_sendProxy.CG_RequestGuildBattleMatchStart(HostID.HostID_Server, RELIABLESEND, guildUUID, oppGuildUUID, oppStageSlot, attackTeamPower);
    }

    /// <summary>
    /// 리그 전투 - 전투 종료 요청
    /// </summary>
    public void RequestGuildBattleMatchClear(bool youWin, Guid guildUUID, short stageIndex, short unitHPPercent1, short unitHPPercent2, short unitHPPercent3, short unitHPPercent4)
    {
        // The four HP values are sent as separate shorts in slot order 1 to 4.
        m_sendProxy.CG_RequestGuildBattleMatchClear(HostID.HostID_Server, RELIABLESEND, youWin, guildUUID, stageIndex, unitHPPercent1, unitHPPercent2, unitHPPercent3, unitHPPercent4);
    }


    // GetUserListInStageSlot에서 더미유저 슬롯을 클릭 시 치트 전투 요청
    public void RequestGuildBattleMatchStartDumy(Guid guildUUID, Guid oppGuildUUID, short oppStageSlot)
    {
        m_sendProxy.CG_RequestGuildBattleMatchStartDumy(HostID.HostID_Server, RELIABLESEND, guildUUID, oppGuildUUID, oppStageSlot);
    }

    
    public void RequestGuildBattleContribute(Guid guildUUID)
    {
        m_sendProxy.CG_RequestGuildBattleContribute(HostID.HostID_Server, RELIABLESEND, guildUUID);
    }

    /// <summary>
    /// 이벤트 리스트를 요청한다
    /// </summary>
    /// <param name="country_code">
    /// Country Code.
    /// </param>
    /// <param name="language_code">
    /// Language Code.
    /// </param>
    public void RequestExpansionEventList(int country_code, int language_code)
    {
        m_sendProxy.CG_RequestExpansionEventList(HostID.HostID_Server, RELIABLESEND, country_code, language_code);
    }

    /// <summary>
    /// 이벤트 보상을 요청한다.
    /// </summary>
    /// <param name="country_code"></param>
    /// <param name="language_code"></param>
    /// <param name="eventtype"></param>
    public void RequestExpansionEventReward(int country_code, int language_code, ExpansionEventType eventtype, short rewardIndex)
    {
        m_sendProxy.CG_RequestExpansionEventReward(HostID.HostID_Server, RELIABLESEND, country_code, language_code, eventtype, rewardIndex);
    }

    public void RequestNoticeList(int country_code, int language_code)
    {
        m_sendProxy.CG_RequestNoticeList(HostID.HostID_Server, RELIABLESEND, country_code, language_code);
    }

    //========================================================================
    // 식당
    //========================================================================

    /// <summary>
    /// 식당 정보를 요청한다.
    /// </summary>
    public void RequestRestaurantInfo()
    {
        m_sendProxy.CG_RequestRestaurantInfo(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 식당 제작 요청을 한다.
    /// </summary>
    /// <param name="id"></param>
    public void RequestRestaurantMake(int id)
    {
        m_sendProxy.CG_RequestRestaurantMake(HostID.HostID_Server, RELIABLESEND, id);
    }

    /// <summary>
    /// 식당제작 상품 즉시 완료
    /// </summary>
    /// <param name="id"></param>
    public void RequestRestaurantImmediatelyReward(int id)
    {
        m_sendProxy.CG_RequestRestaurantImmediatelyReward(HostID.HostID_Server, RELIABLESEND, id);
    }

    /// <summary>
    /// 식당 보상을 요청한다.
    /// </summary>
    /// <param name="id"></param>
    public void RequestRestaurantReward(int id)
    {
        m_sendProxy.CG_RequestRestaurantReward(HostID.HostID_Server, RELIABLESEND, id);
    }

    //========================================================================
    // 방문하기
    //========================================================================
    public void RequestVisitLobbyInfo(Guid target)
    {
        m_sendProxy.CG_RequestVisitLobbyInfo(HostID.HostID_Server, RELIABLESEND, target);
    }

    // 용병 기능

    /// <summary>
    /// 용병을 제출한다.
    /// </summary>
    /// <param name="targetUUID"></param>
    public void RequestMercenarySubmit(Guid targetUUID)
    {
        m_sendProxy.CG_RequestMercenarySubmit(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    /// <summary>
    /// 용병을 고용한다.
    /// </summary>
    /// <param name="friendUUID"></param>
    /// <param name="targetUUID"></param>
    public void RequestMercenaryUse(Guid friendUUID, Guid targetUUID)
    {
        m_sendProxy.CG_RequestMercenaryUse(HostID.HostID_Server, RELIABLESEND, friendUUID, targetUUID);
    }

    /// <summary>
    /// 용병 목록을 가져온다.
    /// </summary>
    public void RequestMercenaryInfo()
    {
        m_sendProxy.CG_RequestMercenaryInfo(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 고용된 용병을 해고한다.
    /// </summary>
    public void RequestMercenaryRelease()
    {
        m_sendProxy.CG_RequestMercenaryRelease(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 채널 채팅 로그를 요청한다
    /// </summary>
    /// <param name="message"></param>
    public void RequestChannelChatEnter(string message)
    {
        m_sendProxy.CG_RequestChannelChatEnter(HostID.HostID_Server, RELIABLESEND, message);
    }

    /// <summary>
    /// 채널에 입장한다
    /// </summary>
    /// <param name="channel"></param>
    public void RequestChannelJoin(short channel)
    {
        m_sendProxy.CG_RequestChannelJoin(HostID.HostID_Server, RELIABLESEND, channel);
    }

    /// <summary>
    /// 무한의 탑 정보를 요청한다.
    /// </summary>
    public void RequestOwnInfiniteTowerInfo()
    {
        m_sendProxy.CG_RequestOwnInfiniteTowerInfo(HostID.HostID_Server, RELIABLESEND);
    }
    /// <summary>
    /// 무한의 탑 스테이지 시작을 요청한다.
    /// </summary>
    /// <param name="prop"></param>
    /// <param name="stage"></param>
    /// <param name="teamUnitList"></param>
    public void RequestInfiniteTowerStart(InfiniteTowerProperty prop, sbyte stage, List<Guid> teamUnitList)
    {
        m_sendProxy.CG_RequestInfiniteTowerStart(HostID.HostID_Server, RELIABLESEND, prop, stage, teamUnitList);
    }
    /// <summary>
    /// 무한의 탑 스테이지 클리어 요청 (파라미터는 스테이지의 '실제 인덱스'이다)
    /// </summary>
    public bool RequestInfiniteTowerClear(InfiniteTowerProperty prop, sbyte stage, bool isClear, int unit_survivor = 0, short killMonsterCount = 0)
    {
        // The lobby result is set before the clear request is sent.
        App.Instance.m_last_battle_result_at_lobby = isClear ? LAST_BATTLE_RESULT_AT_LOBBY.WIN : LAST_BATTLE_RESULT_AT_LOBBY.LOSE;

        // This flag is reset to true on every call and can only be cleared by a match in the scan
        // below.
        App.Instance.m_isFirstClearStoryStage = true;
        // The area index here is always 0. If stage is 10, the next index becomes area 1 stage 1.
        // Otherwise it stays area 0 with stage + 1.
        int areaNextIndex = 0;
        int areaIndex = areaNextIndex;
        int stageNextIndex = stage + 1;
        if (10 < stageNextIndex)
        {
            areaNextIndex = areaIndex + 1;
            stageNextIndex = 1;
        }
        for (int i = 0; i < App.Instance.m_storyStageInfoList.Count; i++)
        {
            if (App.Instance.m_storyStageInfoList[i].area_index == areaNextIndex
                && App.Instance.m_storyStageInfoList[i].stage_index == stageNextIndex)
            {
                App.Instance.m_isFirstClearStoryStage = false;
            }
        }
        // The proxy's bool result is returned. The survivor count is narrowed to short.
        return sendProxy.CG_RequestInfiniteTowerClear(HostID.HostID_Server, RELIABLESEND, prop, stage, isClear, (short)unit_survivor, killMonsterCount);
    }

    /// <summary>
    /// 룰렛정보를 요청한다.
    /// </summary>
    public bool RequestRouletteInfo()
    {
        // The proxy's bool result is returned so the caller can tell whether the send was
        // accepted.
        return sendProxy.CG_RequestRouletteInfo(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 룰렛을 플레이한다.
    /// </summary>    
    public bool RequestRoulettePlay()
    {
        return sendProxy.CG_RequestRoulettePlay(HostID.HostID_Server, RELIABLESEND);
    }

    /// <summary>
    /// 크로스프로모션
    /// </summary>
    public void RequestCrossPromotion(string pID, string achievementCode)
    {
        m_sendProxy.CG_RequestCrossPromotion(HostID.HostID_Server, RELIABLESEND, pID, achievementCode);
    }

    /// <summary>
    /// 식사 요청
    /// </summary>
    public void RequestFoodEating(string unitUUID, List<FoodEatingInfo> eatingList, PacketSpecialtyType specialtyType = PacketSpecialtyType.None, int specialtyValue = 0)
    {
        // The unit UUID string is parsed here, so a malformed value throws before anything is
        // sent.
        m_sendProxy.CG_RequestFoodEating(HostID.HostID_Server, RELIABLESEND, new Guid(unitUUID), eatingList, specialtyType, specialtyValue);
    }

    #region 친구
    public void RequestFriendList()
    {
        m_sendProxy.CG_RequestFriendList(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestFriendRecommendList(bool requestFriend)
    {
        m_sendProxy.CG_RequestFriendRecommendList(HostID.HostID_Server, RELIABLESEND, requestFriend);
    }

    public void RequestFriendSearchName(string searchName)
    {
        m_sendProxy.CG_RequestFriendSearchName(HostID.HostID_Server, RELIABLESEND, searchName);
    }

    public void RequestFriendApply(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendApply(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    public void RequestFriendFacebookApply(string fenretoPID)
    {
        m_sendProxy.CG_RequestFriendFacebookApply(HostID.HostID_Server, RELIABLESEND, fenretoPID);
    }

    public void RequestFriendApprove(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendApprove(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    public void RequestFriendRefuse(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendRefuse(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    public void RequestFriendRemove(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendRemove(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    public void RequestFriendPointSend(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendPointSend(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    public void RequestFriendPointReward(Guid targetUUID)
    {
        m_sendProxy.CG_RequestFriendPointReward(HostID.HostID_Server, RELIABLESEND, targetUUID);
    }

    #endregion

    #region 조합하기
    public void RequestMaterialCombine(int itemID)
    {
        m_sendProxy.CG_RequestMaterialCombine(HostID.HostID_Server, RELIABLESEND, itemID);
    }
    #endregion

    /// <summary>
    /// 70판클리어
    /// </summary>
    public void RequestPerfectClear()
    {
        m_sendProxy.CG_RequestPerfectClearInfo(HostID.HostID_Server, RELIABLESEND);
    }

    public void RequestFenretoAchievementComplete(string achievementCode, string fenretoPID, string marketCode)
    {
    }
}
