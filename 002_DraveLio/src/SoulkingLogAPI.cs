using System;
using UnityEngine;

/// <summary>
/// Persistent Unity component that turns game events into JSON records and hands them to NMLog.
/// Every logging method is static, so the instance only has to exist for Awake to run.
/// </summary>
public class SoulkingLogAPI : MonoBehaviour
{	
	/// <summary>
	/// The first instance whose Awake gets past the duplicate check is stored here. Later instances
	/// never replace it.
	/// </summary>
	private static SoulkingLogAPI m_soulKingLogAPI;
	/// <summary>
	/// Player sequence passed to NMLog.SendGameLog as its own argument. It must be set before
	/// logging, or records go out with an empty sequence.
	/// </summary>
	public static string _pcSeq = string.Empty;

	/// <summary>
	/// Value GetOS returns only when running as the iPhone player.
	/// </summary>
	private static readonly int IOSCode = 0;
	/// <summary>
	/// Value GetOS returns for every other platform, including the editor and desktop builds.
	/// </summary>
	private static readonly int AndroidCode = 1;

	public static bool isSendDecorationLog = false;
	public static bool isSendGatherLog = false;

	public static SoulkingLogAPI Instance
	{
		get { return m_soulKingLogAPI; }
	}

	void Awake()
	{
		// If the helper reports another instance, this one skips registration and
		// DontDestroyOnLoad.
		if(Util.CheckForOtherInstances<SoulkingLogAPI>(this))
			return;
		
		// Keeps the first registered instance. The null check means a later Awake never overwrites
		// it.
		if (m_soulKingLogAPI == null)
			m_soulKingLogAPI = this;

		// Keeps the logger alive across scene loads, so Instance stays valid for the whole
		// session.
		DontDestroyOnLoad(this);
	}

	/// <summary>
	/// Returns IOSCode (0) only for RuntimePlatform.IPhonePlayer and AndroidCode (1) for anything
	/// else. The comparison uses the enum names as text, so only an exact name match counts as iOS.
	/// </summary>
	public static int GetOS()
	{
		return ((Application.platform.ToString() == RuntimePlatform.IPhonePlayer.ToString()) ? IOSCode : AndroidCode);
	}

	/// <summary>
	/// Sums the currency amounts and collects the ids from a reward list. A null or empty array
	/// returns a default struct whose lists are null, so callers must use the null-safe getters.
	/// Example: GOLD 100, GOLD 50 and CHAR with content 12 give gold 150 and souls [12].
	/// </summary>
	public static RewardInfo GetRewardInfo(ItemResultInfo[] items)
	{
		RewardInfo result = new RewardInfo();
		// Lists are only allocated when there is at least one entry. This is the case the getters
		// and the log-string builders guard against.
		if (items != null && items.Length > 0)
		{
			// Each list gets capacity items.Length, the most entries any single category can
			// receive.
			result.souls = new System.Collections.Generic.List<int>(items.Length);
			result.equipments = new System.Collections.Generic.List<int>(items.Length);
			result.items = new System.Collections.Generic.List<int>(items.Length);
			result.soulpieces = new System.Collections.Generic.List<int>(items.Length);
			result.decorations = new System.Collections.Generic.List<int>(items.Length);

			foreach (ItemResultInfo item in items)
			{
				// Item types without a case are dropped without notice. A new ItemType needs a
				// case here to appear in the summary.
				switch (item.type)
				{
					case ItemType.Gold: result.gold += item.itemCount; break;
					// CASH is counted in the jewel field.
					case ItemType.Jewel: result.jewel += item.itemCount; break;
					case ItemType.PlayPoint: result.stamina += item.itemCount; break;
					case ItemType.Stamina_Key: result.staminaKey += item.itemCount; break;
					case ItemType.Stamina_Sword: result.staminaSword += item.itemCount; break;
					case ItemType.ClearTicket: result.clearTicket += item.itemCount; break;
					case ItemType.Topaz: result.topaz += item.itemCount; break;
					case ItemType.ArcaneStone: result.arcaneStone += item.itemCount; break;
					case ItemType.Ruby: result.ruby += item.itemCount; break;
					// GUILD_POINT is matched but not counted.
					case ItemType.guildmoney: break;
					// For CHAR, EQUIP and CHAR_SOULSTONE the id comes from item.content. GOODSBOX
					// and GOODS_FURNITURE use item.itemId.
					case ItemType.Soul: result.souls.Add(item.content); break;
					// Gamble results record gambleResContent, the rolled outcome, rather than
					// content.
					case ItemType.Gamble_Soul: result.souls.Add(item.gambleResContent); break;
					case ItemType.Equipment: result.equipments.Add(item.content); break;
					case ItemType.Gamble_Equipment: result.equipments.Add(item.gambleResContent); break;
					case ItemType.Item: result.items.Add(item.itemId); break;
					case ItemType.SoulPiece: result.soulpieces.Add(item.content); break;
					case ItemType.Decorate: result.decorations.Add(item.itemId); break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Single exit point for every log method. It parses the JSON text built by the caller, takes
	/// I_LogDes as the payload and I_LogId and I_LogDetailId as the numeric keys, and passes them
	/// to NMLog.
	/// </summary>
	public static void draveLioendGameLog( string logParam )
	{
		// On any non-mobile platform, including the editor, it returns before parsing, so nothing
		// is sent and malformed text is never detected there.
		if( !Application.isMobilePlatform )
			return;
		
		// The text must be a JSON object containing I_LogDes (an object), I_LogId and
		// I_LogDetailId. If any is missing or of another shape, the cast or the indexer throws.
		System.Collections.Generic.Dictionary<string,object> logDic = (System.Collections.Generic.Dictionary<string,object>)Facebook.MiniJSON.Json.Deserialize( logParam );
		// Every value in I_LogDes is written as a quoted string by the builders, so the dictionary
		// holds strings even for numeric fields.
		System.Collections.Generic.Dictionary<string,object> logDesDic = (System.Collections.Generic.Dictionary<string,object>)logDic[ "I_LogDes" ];
		// The ids are written quoted, e.g. "3". Convert.ToInt32 parses that string form into 3.
		int logId = Convert.ToInt32( logDic[ "I_LogId" ] );
		int logDetailId = Convert.ToInt32( logDic[ "I_LogDetailId" ] );
		
		// I_PCSeq and I_ConnectIP in the text are not read. The sequence sent is the current
		// _pcSeq field.
		NMLog.SendGameLog( logId, logDetailId, _pcSeq, logDesDic );
	}

	#region home
	/// <summary>
	/// Log 1/1. World is the only payload field.
	/// </summary>
	public static void Join( int World /*INT 접속 월드 */ )
	{
		// Builders splice arguments into the JSON text without escaping. A string argument
		// containing a double quote or a backslash changes the structure, and the text may then
		// fail to parse as the expected object.
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";

		draveLioendGameLog( strLog );
	}

	/// <summary>
	/// Log 1/2. Each method is identified by its (I_LogId, I_LogDetailId) pair, so a new method
	/// needs a pair not used elsewhere in this class.
	/// </summary>
	public static void Login( int World/* INT 접속 월드 */
	                         ,string Channel/* SUB 접속 채널 */
	                         ,int Level /* Sub 유저 레벨 */
	                         ,int VipLevel/* Sub VIP 레벨 */
	                         ,int MyCash/* Sub 보유 캐쉬 */
	                         ,int MyGold/* Sub 보유 골드 */
	                         ,int MyTicket/* Sub 보유 입장권 */
	                         ,int MyTicketKey/* Sub 보유 열쇠 */
	                         ,int MyTicketSword/* Sub 보유 검 */ 
	                         ,int MyTopaz/* Sub 보유 토파즈 */ 
	                         ,int MyRuby/* Sub 보유 루비 */ 
	                         ,int MyArcaneStone/* Sub 보유 신비석 */ 
	                         ,int MyClearTicket/* Sub 보유 참여기회 수 */ 
	                         ,int MyFriendPoint/* Sub 보유 우정 포인트 */ 
	                         ,int TopClear/* Sub 통합 최대 층 수 */ 
	                         ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                         ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                         ,int PowerRating/* Sub 전투력 */
	                         ,string RecentlyPlayMode/* Sub 최근 게임 모드 */
	                         ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */
	                         ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                         ,string RecentlyResult/* Sub 최근 게임 결과 */
	                         ,string Charging/* Sub 유료 결제 이력 */
	                         ,string JoinGuild/* Sub 길드 가입 여부 */
	                         ,string GuildIdx/* Sub 길드번호 */
	                         ,int GuildPoint/* Sub 보유 길드포인트 */
	                         ,string GuildJob/* Sub 나의 길드 직책 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Channel\":\"" + Channel + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"MyTicket\":\"" + MyTicket + "\", \"MyTicketKey\":\"" + MyTicketKey + "\", \"MyTicketSword\":\"" + MyTicketSword + "\", \"MyTopaz\":\"" + MyTopaz + "\""
			+", \"MyRuby\":\"" + MyRuby + "\", \"MyArcaneStone\":\"" + MyArcaneStone + "\", \"MyClearTicket\":\"" + MyClearTicket + "\", \"MyFriendPoint\":\"" + MyFriendPoint + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
			+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\", \"JoinGuild\":\"" + JoinGuild + "\", \"GuildIdx\":\"" + GuildIdx
			+ "\", \"GuildPoint\":\"" + GuildPoint + "\", \"GuildJob\":\"" + GuildJob + "\"}, ";
		// The tail appended here is the same in every builder except for the two id numbers. The
		// payload object closes with "}, " just before it.
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";

		draveLioendGameLog(strLog);
	}

	/// <summary>
	/// Log 1/3. It carries the same fields as Login plus ConnectTime and minus Channel, in a
	/// different key order. The order does not matter once parsed into a dictionary.
	/// </summary>
	public static void ConnFinish( int World/* INT 접속 월드 */
	                              ,int Level /* Sub 유저 레벨 */
	                              ,int VipLevel/* Sub VIP 레벨 */
	                              ,int ConnectTime/* Sub 접속시간 */
	                              ,int MyCash/* Sub 보유 캐쉬 */ 
	                              ,int MyGold/* Sub 보유 골드 */ 
	                              ,int MyTicketKey/* Sub 보유 열쇠 */ 
	                              ,int MyTicketSword/* Sub 보유 검 */ 
	                              ,int MyTicket/* Sub 보유 입장권 */ 
	                              ,int MyTopaz/* Sub 보유 토파즈 */ 
	                              ,int MyRuby/* Sub 보유 루비 */
	                              ,int MyArcaneStone/* Sub 보유 신비석 */ 
	                              ,int MyClearTicket/* Sub 보유 참여기회 수 */
	                              ,int MyFriendPoint/* Sub 보유 우정 포인트 */
	                              ,int TopClear/* Sub 통합 최대 층 수 */
	                              ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                              ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                              ,int PowerRating/* Sub 전투력 */
							  	  ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                              ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                              ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                              ,string RecentlyResult/* Sub 최근 게임 결과 */
	                              ,string Charging/* Sub 유료 결제 이력 */
	                              ,string JoinGuild/* Sub 길드 가입 여부 */
	                              ,string GuildIdx/* Sub 길드번호 */
	                              ,int GuildPoint/* Sub 보유 길드포인트 */
	                              ,string GuildJob/* Sub 나의 길드 직책 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ConnectTime\":\"" + ConnectTime + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"MyTicketKey\":\"" + MyTicketKey + "\", \"MyTicketSword\":\"" + MyTicketSword + "\", \"MyTicket\":\"" + MyTicket + "\", \"MyTopaz\":\"" + MyTopaz + "\""
			+", \"MyRuby\":\"" + MyRuby + "\", \"MyArcaneStone\":\"" + MyArcaneStone + "\", \"MyClearTicket\":\"" + MyClearTicket + "\", \"MyFriendPoint\":\"" + MyFriendPoint + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
			+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\", \"JoinGuild\":\"" + JoinGuild + "\", \"GuildIdx\":\"" + GuildIdx
			+ "\", \"GuildPoint\":\"" + GuildPoint + "\", \"GuildJob\":\"" + GuildJob + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";

		draveLioendGameLog(strLog);
	}

	/// <summary>
	/// Log 1/4.
	/// </summary>
	public static void PatchStart( int PatchCount/* 로딩UI의 로딩이 표시되는 횟수*/ )
	{
		string strLog = "{\"I_LogDes\":{\"PatchCount\":\"" + PatchCount + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	/// <summary>
	/// Log 1/5. PatchTime is in seconds according to its parameter note.
	/// </summary>
	public static void PatchEnd( int PatchTime/* Sub 로딩 초 */, int PatchCount/* 로딩UI의 로딩이 표시되는 횟수*/ )
	{
		string strLog = "{\"I_LogDes\":{\"PatchTime\":\"" + PatchTime + "\", \"PatchCount\":\"" + PatchCount + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 5 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion


	#region basic

	// 영웅 현황
	public static void HeroInfo( int World/* INT 유저가 접속해 있는 월드 */
	                            ,int Level/* Sub 유저 레벨 */
	                            ,int VipLevel/* Sub VIP 레벨 */
	                            ,int TotalCount /* Sub 전체 보유 수 */ 
	                            ,string GradeCount/* Sub 등급별 보유 수 */
	                            ,string StartGradeCount/* Sub 성급별 보유 수 */
	                            ,string PromotionCount/* Sub 각인별 보유 수 */
	                            ,int TopClear/* Sub 통합 최대 층 수 */
	                            ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                            ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                            ,int PowerRating/* Sub 전투력 */
	                            ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                            ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                            ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                            ,string RecentlyResult/* Sub 최근 게임 결과 */
	                            ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"TotalCount\":\"" + TotalCount + "\", \"GradeCount\":\"" + GradeCount + "\", \"StartGradeCount\":\"" + StartGradeCount + "\", \"PromotionCount\":\"" + PromotionCount + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 6 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 장착 현황
	public static void EquipmentInfo( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level/* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int TotalCount/* Sub 전체 보유 수 */ 
	                                 ,string GradeCount/* Sub 등급별 보유 수 */
	                                 ,string SetCount/* Sub 세트별 보유 수 */
	                                 ,string TypeCount/* Sub 타입별 보유 수 */
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"TotalCount\":\"" + TotalCount + "\", \"GradeCount\":\"" + GradeCount + "\", \"SetCount\":\"" + SetCount + "\", \"TypeCount\":\"" + TypeCount + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 7 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 가구 발전도
	public static void DecorationInfo( int World/* INT 유저가 접속해 있는 월드 */
	                                  ,int Level/* Sub 유저 레벨 */
	                                  ,int VipLevel/* Sub VIP 레벨 */
	                                  ,int TotalCount/* Sub 전체 보유 수 */
	                                  ,string Decorations/* Sub 각 가구별 레벨 */
	                                  ,int TopClear/* Sub 통합 최대 층 수 */
	                                  ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                  ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                  ,int PowerRating/* Sub 전투력 */
	                                  ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                  ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                  ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                  ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                  ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"TotalCount\":\"" + TotalCount + "\", \"Decorations\":\"" + Decorations + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 8 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 채집 육성 타입(획득 골드 보너스&획득 보석 보너스)
	public static void GatherInfo( int World/* INT 유저가 접속해 있는 월드 */
	                              ,int Level/* Sub 유저 레벨 */
	                              ,int VipLevel/* Sub VIP 레벨 */
	                              ,int GoldLevel/* Sub 골드 보너스 획득 레벨 */
	                              ,int JewelLevel/* Sub 보석 보너스 획득 레벨 */
	                              ,int TopClear/* Sub 통합 최대 층 수 */
	                              ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                              ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                              ,int PowerRating/* Sub 전투력 */
	                              ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                              ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                              ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                              ,string RecentlyResult/* Sub 최근 게임 결과 */
	                              ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GoldLevel\":\"" + GoldLevel + "\", \"JewelLevel\":\"" + JewelLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 1 + "\", \"I_LogDetailId\": \"" + 9 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion
	

	#region cash

	// 캐쉬 충전1
	// rid,productId,tid,popup_name
	public static void CashCharge( int World/* INT 유저가 접속해 있는 월드 */
		                          ,int Level/* Sub 유저 레벨 */
		                          ,int VipLevel/* Sub VIP 레벨 */
		                          ,string Market /* Sub 구매 채널 QOOK, FACE, APPLEPHONE, ANDROID */
		                          ,string PayAmount/* Sub 결제금액 */
		                          ,string productID/* Sub 상품 키 */
		                          ,string PackageID/* Sub 구매 패키지 */
		                          ,string ReceiveUserID/* Sub 선물대상자 라이언킹 고유번호 */
		                          ,string TID/* Sub 팝업 구분 키/UNITY, VIP, SHOP, PACKAGE, LEVELUP, BEGINNER, GIFT, STAMINA, ADVENT, PASS, PREMIUMPASS, COLLECTIONEVENT */
		                          ,string MarketTID/* Sub 진입 경로 H_XXX */ 
		                          ,string Popup/* Sub 구매창 스킨명 */
		                          ,int TopClear/* Sub 통합 최대 층 수 */
		                          ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
		                          ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
		                          ,int PowerRating/* Sub 전투력 */
		                          ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
		                          ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
		                          ,int RecentlyStage/* Sub 최근 게임 스테이지 */
		                          ,string RecentlyResult/* Sub 최근 게임 결과 */
		                          ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Market\":\"" + Market + "\", \"PayAmount\":\"" + PayAmount + "\", \"productID\":\"" + productID + "\", \"PackageID\":\"" + PackageID + "\", \"ReceiveUserID\":\"" + ReceiveUserID
							+ "\", \"TID\":\"" + TID + "\", \"MarketTID\":\"" + MarketTID + "\", \"Popup\":\"" + Popup + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 2 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	// 캐쉬 전환
	public static void CashExchange( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level/* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,string Kind/* Sub 전환종류 */
	                                ,int GetCash/* Sub 전환하여 획득한 캐쉬 */
	                                ,int GetGold/* Sub 전환하여 획득한 골드 */
	                                ,int GetTicket/* Sub 전환하여 획득한 입장권 */
	                                ,int GetTicketKey/* Sub 전환하여 획득한 열쇠 */
	                                ,int GetTicketSword/* Sub 전환하여 획득한 검 */
	                                ,int GetClearTicket/* Sub Arena */ 
	                                ,int UseCash/* Sub 전환하여 사용한 캐쉬 */
	                                ,int UseGold/* Sub 전환하여 사용한 골드 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Kind\":\"" + Kind + "\", \"GetCash\":\"" + GetCash + "\", \"GetGold\":\"" + GetGold + "\", \"GetTicket\":\"" + GetTicket + "\", \"GetTicketKey\":\"" + GetTicketKey
							+ "\", \"GetTicketSword\":\"" + GetTicketSword + "\", \"GetClearTicket\":\"" + GetClearTicket + "\", \"UseCash\":\"" + UseCash + "\", \"UseGold\":\"" + UseGold + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 2 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	// 재화 획득 소모 로그(기존 캐쉬 골드 획득 로그 와 B3 캐쉬 골드 소모 로그를 통합)
	public static void CurrencyFlow( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level/* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,string Lkind/* Main 재화 종류. L:Login: 처음 로그인, P:Pause: 중간 로그, F:Finish 최종 로그 */
	                                ,string SKind/* Main 재화 종류 S:Stamina T:Tutorial G:GamePlay/GameEnd Q:Quest M:Mission H:Hero C:SoulSummon P:Shop E:Equipment I:Item V:PVP A:Gather U:LevelUp B:Billing D:Guild N:Event
											각 종류에 맞는 게임시스템을 생각해서 정하면 됩니다. 로그인 레벨업 재접속 등은 SKind=U가 아닌 L,P 로 하는 등 정상적인 유저가 계속 플레이 중이라면 정해진 규칙의 로그를 남겨 주세요. */
	                                ,int GetCash/* Sub 획득한 캐쉬 */
	                                ,int GetGold/* Sub 획득한 골드 */
	                                ,int GetTicket/* Sub 획득한 입장권 */
	                                ,int GetTicketKey/* Sub 획득한 열쇠 */
	                                ,int GetTicketSword/* Sub 획득한 검 */
	                                ,int GetTopaz/* Sub 획득한 토파즈 */
	                                ,int GetRuby/* Sub 획득한 루비 */
	                                ,int GetArcaneStone/* Sub 획득한 신비석 */
	                                ,int GetClearTicket/* Sub Arena 획득한 참여 기회 수 */
	                                ,int GetFriendPoint/* Sub 획득한 우정 포인트 */
	                                ,int UseCash/* Sub 사용한 캐쉬 */
	                                ,int UseGold/* Sub 사용한 골드 */
	                                ,int UseTicket/* Sub 사용한 입장권 */
	                                ,int UseTicketKey/* Sub 사용한 열쇠 */
	                                ,int UseTicketSword/* Sub 사용한 검 */
	                                ,int UseTopaz/* Sub 사용한 토파즈 */
	                                ,int UseRuby/* Sub 사용한 루비 */
	                                ,int UseArcaneStone/* Sub 사용한 신비석 */
	                                ,int UseClearTicket/* Sub Arena 사용한 참여 기회 수 */
	                                ,int UseFriendPoint/* Sub 사용한 우정 포인트 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Lkind\":\"" + Lkind + "\", \"SKind\":\"" + SKind + "\", \"GetCash\":\"" + GetCash + "\", \"GetGold\":\"" + GetGold + "\", \"GetTicket\":\"" + GetTicket
							+ "\", \"GetTicketKey\":\"" + GetTicketKey + "\", \"GetTicketSword\":\"" + GetTicketSword + "\", \"GetTopaz\":\"" + GetTopaz + "\", \"GetRuby\":\"" + GetRuby + "\", \"GetArcaneStone\":\"" + GetArcaneStone + "\", \"GetClearTicket\":\"" + GetClearTicket + "\", \"GetFriendPoint\":\"" + GetFriendPoint
							+ "\", \"UseCash\":\"" + UseCash + "\", \"UseGold\":\"" + UseGold + "\", \"UseTicket\":\"" + UseTicket + "\", \"UseTicketKey\":\"" + UseTicketKey + "\", \"UseTicketSword\":\"" + UseTicketSword + "\", \"UseTopaz\":\"" + UseTopaz + "\", \"UseRuby\":\"" + UseRuby + "\", \"UseArcaneStone\":\"" + UseArcaneStone
							+ "\", \"UseClearTicket\":\"" + UseClearTicket + "\", \"UseFriendPoint\":\"" + UseFriendPoint + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\""
							+ ", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 2 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	// 게임에서 탈락하면 전환되는 팝업 팝업이 열리면 보냅니다.
	public static void CashLeadView( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level/* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,int LeadIndex/* Sub 유도 메뉴 종류코드 */
	                                ,string LeadKey/* Sub 유도 메뉴 진입 키 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"LeadIndex\":\"" + LeadIndex + "\", \"LeadKey\":\"" + LeadKey + "\"}, ";
		strLog += "\"I_LogId\": \"" + 2 + "\", \"I_LogDetailId\": \"" + 100 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	#endregion


	#region Play

	// 게임의 코스트, 입장권 등이 소모되며 제작된 인스턴스 게임 시작
	public enum GameMode
	{
		Story,					// 스토리, Story
		Explorer,				// 실버타임, Explorer
		Week,					// 겔드레이트, Week
		Hero,					// 영웅의 모험, Hero
		Unity,					// 소울충전, Unity
		PVP,					// 일반 PVP, PVP
		Arena,					// 아레나, Arena
		Training, // 훈련, Training
		InfiniteTower, // 무한의 탑, InfiniteTower
		Friend // 친구 던전, Friend
	}

	// 무슨 상점인가
	public enum GameShopType
	{
		Normal = 1,// 일반 상점
		Secret = 2,// 비밀 상점 Standard
		Topaz = 3,// 토파즈 상점 payment
		Ruby = 4,// 루비 상점
		Gamble = 5,// Summon
		Summon = 6,// Soul
		Decoration = 7,
	}

	/// <summary>
	/// Log 3/1. There are four character slots plus one mercenary slot. Unused slots still have to
	/// be passed a value, since every field is always written.
	/// </summary>
	public static void GameStart( int World/* INT 유저가 접속해 있는 월드 */
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel/* Sub VIP 레벨 */
	                             ,string PlayMode/* Sub 게임 모드 */
	                             ,string Difficulty/* Sub 게임 난이도 0(easy) 1(normal) 2(hard) 3(crazy) 4(practice) 5(tower) 6(stroyhrd) 7(storyCrz) 8(stryPrct) */
	                             ,int StageGroup/* Sub 에피소드 ex)story:1~10 */ 
	                             ,int Stage/* Sub 미션 ex)story:1~6 */ 
	                             ,int CharacterIndex1/* Sub 캐릭터 index */
	                             ,int CharacterIndex2
	                             ,int CharacterIndex3
	                             ,int CharacterIndex4
	                             ,int MercenaryIndex
	                             ,int CharacterGrade1/* Sub 캐릭터 성급 */
	                             ,int CharacterGrade2
	                             ,int CharacterGrade3
	                             ,int CharacterGrade4
	                             ,int MercenaryGrade
	                             ,int CharacterStartGrade1/* Sub 캐릭터 각인 */
	                             ,int CharacterStartGrade2
	                             ,int CharacterStartGrade3
	                             ,int CharacterStartGrade4
	                             ,int MercenaryStartGrade
	                             ,int CharacterLevel1/* Sub 캐릭터 레벨 */
	                             ,int CharacterLevel2
	                             ,int CharacterLevel3
	                             ,int CharacterLevel4
	                             ,int MercenaryLevel
	                             ,int PlayKey/* Sub 라운드 키 값 */ 
	                             ,int TopClear/* Sub 통합 최대 층 수 */
	                             ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                             ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                             ,int PowerRating/* Sub 전투력 */
	                             ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                             ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                             ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                             ,string RecentlyResult/* Sub 최근 게임 결과 */
	                             ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"PlayMode\":\"" + PlayMode + "\", \"Difficulty\":\"" + Difficulty + "\", \"StageGroup\":\"" + StageGroup + "\", \"Stage\":\"" + Stage + "\", \"CharacterIndex1\":\"" + CharacterIndex1
							+ "\", \"CharacterIndex2\":\"" + CharacterIndex2 + "\", \"CharacterIndex3\":\"" + CharacterIndex3 + "\", \"CharacterIndex4\":\"" + CharacterIndex4 + "\", \"MercenaryIndex\":\"" + MercenaryIndex + "\", \"CharacterGrade1\":\"" + CharacterGrade1 + "\", \"CharacterGrade2\":\"" + CharacterGrade2
							+ "\", \"CharacterGrade3\":\"" + CharacterGrade3 + "\", \"CharacterGrade4\":\"" + CharacterGrade4 + "\", \"MercenaryGrade\":\"" + MercenaryGrade + "\", \"CharacterStartGrade1\":\"" + CharacterStartGrade1 + "\", \"CharacterStartGrade2\":\"" + CharacterStartGrade2
							+ "\", \"CharacterStartGrade3\":\"" + CharacterStartGrade3 + "\", \"CharacterStartGrade4\":\"" + CharacterStartGrade4 + "\", \"MercenaryStartGrade\":\"" + MercenaryStartGrade + "\", \"CharacterLevel1\":\"" + CharacterLevel1 + "\", \"CharacterLevel2\":\"" + CharacterLevel2
							+ "\", \"CharacterLevel3\":\"" + CharacterLevel3 + "\", \"CharacterLevel4\":\"" + CharacterLevel4 + "\", \"MercenaryLevel\":\"" + MercenaryLevel + "\", \"PlayKey\":\"" + PlayKey + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 게임의 클리어나 실패 등 종료 로그
	public static void GameEnd( int World/* INT 유저가 접속해 있는 월드 */
	                           ,int Level/* Sub 유저 레벨 */
	                           ,int VipLevel/* Sub VIP 레벨 */
	                           ,string PlayMode/* Sub 게임 모드 */
	                           ,string Difficulty/* Sub 게임 난이도 0(easy) 1(normal) 2(hard) 3(crazy) 4(practice) 5(tower) 6(stroyhrd) 7(storyCrz) 8(stryPrct) */
	                           ,int StageGroup/* Sub 에피소드 ex)story:1~10 */ 
	                           ,int Stage/* Sub 미션 ex)story:1~6 */ 
	                           ,int CharacterIndex1/* Sub 캐릭터 index */
	                           ,int CharacterIndex2
	                           ,int CharacterIndex3
	                           ,int CharacterIndex4
	                           ,int MercenaryIndex
	                           ,int CharacterGrade1/* Sub 캐릭터 성급 */
	                           ,int CharacterGrade2
	                           ,int CharacterGrade3
	                           ,int CharacterGrade4
	                           ,int MercenaryGrade
	                           ,int CharacterStartGrade1/* Sub 캐릭터 각인 */
	                           ,int CharacterStartGrade2
	                           ,int CharacterStartGrade3
	                           ,int CharacterStartGrade4
	                           ,int MercenaryStartGrade
	                           ,int CharacterLevel1/* Sub 캐릭터 레벨 */
	                           ,int CharacterLevel2
	                           ,int CharacterLevel3
	                           ,int CharacterLevel4
	                           ,int MercenaryLevel
	                           ,string Result/* Sub 게임 결과 WIN, LOSE */
	                           ,int GetHeroExp/* Sub 획득한 유저의 EXP */
	                           ,int GameGetGold/* Sub 게임으로 획득한 골드 */
	                           ,int BonusGold/* Sub 보너스로 획득한 골드 */
	                           ,int GetGold/* Sub 획득한 총 골드 = GameGetGold + BonusGold */
	                           ,string GetItems/* Sub 획득한 아이템 ex)3,3,7 */
	                           ,string GetCharacters/* Sub 획득한 캐릭터 ex)12(소환가능 캐릭터),12(히어로 자원),12(히어로 각인) */
	                           ,int GetTopaz/* Sub 획득한 토파즈 */
	                           ,int GetRuby/* Sub 획득한 루비 */
	                           ,int GetArcaneStone/* Sub 획득한 신비석 */
	                           ,int GetClearTicket/* Sub PVP 획득한 참여 기회 수 */
	                           ,int UseTicket/* Sub 사용한 입장권 */ 
	                           ,int UseTicketKey/* Sub 사용한 열쇠 */
	                           ,int UseTicketSword/* Sub 사용한 검 */
	                           ,int UseFriendPoint/* Sub 사용한 우정 포인트 */
	                           ,int GetStar/* Sub 획득한 스타등급 */
	                           ,int GetScore/* Sub 획득한 점수 */
	                           ,int Playtime/* Sub 게임한 시간. 단위 초 */
	                           ,string FirstClear/* Sub 첫 클리어 여부 */ 
	                           ,int PlayKey/* Sub 라운드 키 값 */ 
	                           ,int TopClear/* Sub 통합 최대 층 수 */
	                           ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                           ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                           ,int PowerRating/* Sub 전투력 */
	                           ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                           ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                           ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                           ,string RecentlyResult/* Sub 최근 게임 결과 */
	                           ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"PlayMode\":\"" + PlayMode + "\", \"Difficulty\":\"" + Difficulty + "\", \"StageGroup\":\"" + StageGroup + "\", \"Stage\":\"" + Stage + "\", \"CharacterIndex1\":\"" + CharacterIndex1
						+ "\", \"CharacterIndex2\":\"" + CharacterIndex2 + "\", \"CharacterIndex3\":\"" + CharacterIndex3 + "\", \"CharacterIndex4\":\"" + CharacterIndex4 + "\", \"MercenaryIndex\":\"" + MercenaryIndex + "\", \"CharacterGrade1\":\"" + CharacterGrade1 + "\", \"CharacterGrade2\":\"" + CharacterGrade2
						+ "\", \"CharacterGrade3\":\"" + CharacterGrade3 + "\", \"CharacterGrade4\":\"" + CharacterGrade4 + "\", \"MercenaryGrade\":\"" + MercenaryGrade + "\", \"CharacterStartGrade1\":\"" + CharacterStartGrade1 + "\", \"CharacterStartGrade2\":\"" + CharacterStartGrade2
						+ "\", \"CharacterStartGrade3\":\"" + CharacterStartGrade3 + "\", \"CharacterStartGrade4\":\"" + CharacterStartGrade4 + "\", \"MercenaryStartGrade\":\"" + MercenaryStartGrade + "\", \"CharacterLevel1\":\"" + CharacterLevel1 + "\", \"CharacterLevel2\":\"" + CharacterLevel2
						+ "\", \"CharacterLevel3\":\"" + CharacterLevel3 + "\", \"CharacterLevel4\":\"" + CharacterLevel4 + "\", \"MercenaryLevel\":\"" + MercenaryLevel + "\", \"Result\":\"" + Result + "\", \"GetHeroExp\":\"" + GetHeroExp + "\", \"GameGetGold\":\"" + GameGetGold
						+ "\", \"BonusGold\":\"" + BonusGold + "\", \"GetGold\":\"" + GetGold + "\", \"GetItems\":\"" + GetItems + "\", \"GetCharacters\":\"" + GetCharacters + "\", \"GetTopaz\":\"" + GetTopaz + "\", \"GetRuby\":\"" + GetRuby + "\", \"GetArcaneStone\":\"" + GetArcaneStone + "\", \"GetClearTicket\":\"" + GetClearTicket
						+ "\", \"UseTicket\":\"" + UseTicket + "\", \"UseTicketKey\":\"" + UseTicketKey + "\", \"UseTicketSword\":\"" + UseTicketSword + "\", \"UseFriendPoint\":\"" + UseFriendPoint + "\", \"GetStar\":\"" + GetStar + "\", \"GetScore\":\"" + GetScore
						+ "\", \"Playtime\":\"" + Playtime + "\", \"FirstClear\":\"" + FirstClear + "\", \"PlayKey\":\"" + PlayKey + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 튜토리얼 시작
	/*
	Tutorial_// 기본 튜토리얼(일반)
	Tutorial_UnitySummon // 영혼부자
	Tutorial_Skill // 주인만 믿어
	Tutorial_Upgrade // 빨리 배우겠다
	Tutorial_Evolution // 탈바꿈
	Tutorial_Colosseum // 급하게 배우겠다
	Tutorial_Itemshop // 탕진잼
	Tutorial_Grade // 진화?
	Tutorial_Statue // 조각
	Tutorial_Mileage
	Textube_Shop
	Tutorial_AgentSetting
	Tutorial_AgentMaterial
	Tutorial_Trophy
	Tutorial_GuildJoin
	*/
	public static void TutorialStart( int World/* INT 유저가 접속해 있는 월드 */
	                                  ,int Step/* 현재 프로그램 상에서 입력된 튜토리얼 스텝 이름, 튜토리얼 스텝 이름이 바뀌면 ST 보냄 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Step\":\"" + Step + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 튜토리얼 완료
    public static void TutorialEnd( int World/* INT 유저가 접속해 있는 월드 */ )
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";

		draveLioendGameLog(strLog);
	}
	
	// 유저 경험치 변화
	public static void ExpChange( int World/* INT 유저가 접속해 있는 월드 */
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel/* Sub VIP 레벨 */
	                             ,int AddExp /* Sub 획득하게 된 EXP */
	                             ,int AddLevel /* Sub 레벨 */
	                             ,int TopClear/* Sub 통합 최대 층 수 */
	                             ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                             ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                             ,int PowerRating/* Sub 전투력 */
	                             ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                             ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                             ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                             ,string RecentlyResult/* Sub 최근 게임 결과 */
	                             ,string Charging/* Sub 유료 결제 이력 */ )
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"AddExp\":\"" + AddExp + "\", \"AddLevel\":\"" + AddLevel
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 5 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	// 최초 오픈
	/*
	1. Gather : 채집
	2. Cash : 캐쉬상점
	3. Trophy : 트로피 진입
	4. CharacterSell : 캐릭터 판매
	5. GuildJoin : 길드 추천 진입
	6. GatherBonus : 보너스 뽑기
	*/
	public static void FirstOpen( int World/* INT 유저가 접속해 있는 월드 */
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel/* Sub VIP 레벨 */
	                             ,int OpenType /* Sub 버튼명 */
	                             ,int TopClear/* Sub 통합 최대 층 수 */
	                             ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                             ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                             ,int PowerRating/* Sub 전투력 */
	                             ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                             ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                             ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                             ,string RecentlyResult/* Sub 최근 게임 결과 */
	                             ,string Charging/* Sub 유료 결제 이력 */ )
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"OpenType\":\"" + OpenType + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 3 + "\", \"I_LogDetailId\": \"" + 6 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	#endregion


	#region Shop

	// 아이템 구입
	public static void ItemBuy( int World/* INT 유저가 접속해 있는 월드 */
	                           ,int Level/* Sub 유저 레벨 */
	                           ,int VipLevel/* Sub VIP 레벨 */
	                           ,int SellType /* Sub 구입 종류 1: 일반 상점 2: 시크릿 상점 3: Topaz 4: 루비상점 5: 가챠 6: 소울샵*/
	                           ,int ItemIdx/* Sub 아이템 번호 */
	                           ,int UseCash/* Sub 사용한 캐쉬 */ 
	                           ,int UseGold/* Sub 사용한 골드 */ 
	                           ,int UseTopaz/* Sub 사용한 토파즈 */ 
	                           ,int UseRuby/* Sub 사용한 루비 */
	                           ,int UseFriendPoint/* Sub 사용한 우정포인트 */
	                           ,int MyCash/* Sub 보유 캐쉬 수량 */ 
	                           ,int MyGold/* Sub 보유 골드 수량 */ 
	                           ,int MyTopaz/* Sub 보유 토파즈 수량 */ 
	                           ,int MyRuby/* Sub 보유 루비 수량 */ 
	                           ,int MyFriendPoint/* Sub 보유 우정 포인트 수량 */
	                           ,int TopClear/* Sub 통합 최대 층 수 */
	                           ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                           ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                           ,int PowerRating/* Sub 전투력 */
	                           ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                           ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                           ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                           ,string RecentlyResult/* Sub 최근 게임 결과 */
	                           ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"SellType\":\"" + SellType + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"UseCash\":\"" + UseCash + "\", \"UseGold\":\"" + UseGold
						+ "\", \"UseTopaz\":\"" + UseTopaz + "\", \"UseRuby\":\"" + UseRuby + "\", \"UseFriendPoint\":\"" + UseFriendPoint + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"MyTopaz\":\"" + MyTopaz
						+ "\", \"MyRuby\":\"" + MyRuby + "\", \"MyFriendPoint\":\"" + MyFriendPoint + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";

		draveLioendGameLog(strLog);
	}

	// 아이템 판매
	public static void ItemSell( int World/* INT 유저가 접속해 있는 월드 */
	                            ,int Level/* Sub 유저 레벨 */
	                            ,int VipLevel/* Sub VIP 레벨 */
	                            ,int ItemIdx/* Sub 아이템 번호 */ 
	                            ,int GetGold/* Sub 획득한 골드 */ 
	                            ,int MyGold/* Sub 보유 골드 수량 */
	                            ,int TopClear/* Sub 통합 최대 층 수 */
	                            ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                            ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                            ,int PowerRating/* Sub 전투력 */
	                            ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                            ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                            ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                            ,string RecentlyResult/* Sub 최근 게임 결과 */
	                            ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"GetGold\":\"" + GetGold + "\", \"MyGold\":\"" + MyGold
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 아이템 진화
	public static void ItemEvolution( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level/* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int UseItemIdx/* Sub 사용한 아이템 번호 */
	                                 ,int UseItemCount/* Sub 사용한 아이템 수량 */
	                                 ,int GetItemIdx/* Sub 획득한 아이템 번호 */ 
	                                 ,int GetItemCount/* Sub 획득한 아이템 수량 */
	                                 ,int UseCash/* Sub 사용한 캐쉬 */ 
	                                 ,int UseGold/* Sub 사용한 골드 */ 
	                                 ,int MyCash/* Sub 보유 캐쉬 수량 */ 
	                                 ,int MyGold/* Sub 보유 골드 수량 */
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"UseItemIdx\":\"" + UseItemIdx + "\", \"UseItemCount\":\"" + UseItemCount + "\", \"GetItemIdx\":\"" + GetItemIdx + "\", \"GetItemCount\":\"" + GetItemCount
							+ "\", \"UseCash\":\"" + UseCash + "\", \"UseGold\":\"" + UseGold + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 장착 구입
	public static void EquipmentBuy( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level/* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,int SellType /* Sub 구입 종류 */
	                                ,int ItemIdx/* Sub 아이템 번호 */
	                                ,int ItemGrade/* Sub 아이템 등급 */
	                                ,int ItemLevel/* Sub 아이템 레벨 */
	                                ,int ItemAttribute/* Sub 아이템 속성 0:없음, 1:불, 2:물, 3:빛, 4:어둠, 5:자연 */
	                                ,int ItemType/* 아이템 타입 1:무기, 2:갑옷, 3:반지, 4:장식구 */
	                                ,int ItemSet/* 아이템 셋트 종류 */
	                                ,int UseCash/* Sub 사용한 캐쉬 */ 
	                                ,int UseGold/* Sub 사용한 골드 */ 
	                                ,int UseTopaz/* Sub 사용한 토파즈 */ 
	                                ,int UseRuby/* Sub 사용한 루비 */ 
	                                ,int UseFriendPoint/* Sub 사용한 우정포인트 */
	                                ,int MyCash/* Sub 보유 캐쉬 수량 */
	                                ,int MyGold/* Sub 보유 골드 수량 */
	                                ,int MyTopaz/* Sub 보유 토파즈 수량 */
	                                ,int MyRuby/* Sub 보유 루비 수량 */
	                                ,int MyFriendPoint/* Sub 보유 우정 포인트 수량 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"SellType\":\"" + SellType + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"ItemGrade\":\"" + ItemGrade + "\", \"ItemLevel\":\"" + ItemLevel
							+ "\", \"ItemAttribute\":\"" + ItemAttribute + "\", \"ItemType\":\"" + ItemType + "\", \"ItemSet\":\"" + ItemSet + "\", \"UseCash\":\"" + UseCash + "\", \"UseGold\":\"" + UseGold + "\", \"UseTopaz\":\"" + UseTopaz
							+ "\", \"UseRuby\":\"" + UseRuby + "\", \"UseFriendPoint\":\"" + UseFriendPoint + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"MyTopaz\":\"" + MyTopaz
							+ "\", \"MyRuby\":\"" + MyRuby + "\", \"MyFriendPoint\":\"" + MyFriendPoint + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 장착 판매
	public static void EquipmentSell( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level/* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int ItemIdx/* Sub 아이템 번호 */
	                                 ,int ItemGrade/* Sub 아이템 등급 */
	                                 ,int ItemLevel/* Sub 아이템 레벨 */
	                                 ,int ItemAttribute/* Sub 아이템 속성 0:없음, 1:불, 2:물, 3:빛, 4:어둠, 5:자연 */
	                                 ,int ItemType/* 아이템 타입 1:무기, 2:갑옷, 3:반지, 4:장식구 */
	                                 ,int ItemSet/* 아이템 셋트 종류 */
	                                 ,int GetGold/* Sub 획득한 골드 */
	                                 ,int MyGold/* Sub 보유 골드 수량 */ 
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"ItemGrade\":\"" + ItemGrade + "\", \"ItemLevel\":\"" + ItemLevel
							+ "\", \"ItemAttribute\":\"" + ItemAttribute + "\", \"ItemType\":\"" + ItemType + "\", \"ItemSet\":\"" + ItemSet + "\", \"GetGold\":\"" + GetGold + "\", \"MyGold\":\"" + MyGold
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 5 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 장착 강화
	public static void EquipmentEnhance( int World/* INT 유저가 접속해 있는 월드 */
	                                    ,int Level/* Sub 유저 레벨 */
	                                    ,int VipLevel/* Sub VIP 레벨 */
	                                    ,int ItemIdx/* Sub 아이템 번호 */
	                                    ,int ItemGrade/* Sub 아이템 등급 */
	                                    ,int BeforeItemLevel/* Sub 강화 전 아이템 레벨 */ 
	                                    ,int AfterItemLevel/* Sub 강화한 아이템 레벨 */
	                                    ,int ItemAttribute/* Sub 아이템 속성 0:없음, 1:불, 2:물, 3:빛, 4:어둠, 5:자연 */
	                                    ,int ItemType/* 아이템 타입 1:무기, 2:갑옷, 3:반지, 4:장식구 */
	                                    ,int ItemSet/* 아이템 셋트 종류 */ 
	                                    ,int UseGold/* Sub 사용한 골드 */
	                                    ,int MyGold/* Sub 보유 골드 수량 */
	                                    ,string UseHammer/* Sub 사용한 망치 */
	                                    ,string MyHammer/* Sub 보유량 */
	                                    ,string Result/* Sub 강화 성공 실패 */ //ok or fail
	                                    ,int TopClear/* Sub 통합 최대 층 수 */
	                                    ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                    ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                    ,int PowerRating/* Sub 전투력 */
	                                    ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                    ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                    ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                    ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                    ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"ItemGrade\":\"" + ItemGrade + "\", \"BeforeItemLevel\":\"" + BeforeItemLevel
						+ "\", \"AfterItemLevel\":\"" + AfterItemLevel + "\", \"ItemAttribute\":\"" + ItemAttribute + "\", \"ItemType\":\"" + ItemType + "\", \"ItemSet\":\"" + ItemSet + "\", \"UseGold\":\"" + UseGold + "\", \"MyGold\":\"" + MyGold
						+ "\", \"UseHammer\":\"" + UseHammer + "\", \"MyHammer\":\"" + MyHammer + "\", \"Result\":\"" + Result + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 6 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 장착 강화 <=(장착 제련)
	public static void EquipmentSmelting( int World/* INT 유저가 접속해 있는 월드 */
	                                     ,int Level/* Sub 유저 레벨 */
	                                     ,int VipLevel/* Sub VIP 레벨 */
	                                     ,int ItemIdx/* Sub 아이템 번호 */
	                                     ,int ItemGrade/* Sub 아이템 등급 */ 
	                                     ,int ItemAttribute/* Sub 아이템 속성 0:없음, 1:불, 2:물, 3:빛, 4:어둠, 5:자연 */
	                                     ,int ItemType/* Sub 아이템 타입 1:무기, 2:갑옷, 3:반지, 4:장식구 */
	                                     ,int ItemSet/* Sub 아이템 셋트 종류 */ 
	                                     ,int ItemExp/* Sub 아이템 경험치 */
	                                     ,string UseItems/* Sub 사용한 아이템 */
	                                     ,int UseGold/* Sub 사용한 골드 */ 
	                                     ,int MyGold/* Sub 보유 골드 수량 */ 
	                                     ,int TopClear/* Sub 통합 최대 층 수 */
	                                     ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                     ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                     ,int PowerRating/* Sub 전투력 */
	                                     ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                     ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                     ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                     ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                     ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"ItemGrade\":\"" + ItemGrade + "\", \"ItemAttribute\":\"" + ItemAttribute
						+ "\", \"ItemType\":\"" + ItemType + "\", \"ItemSet\":\"" + ItemSet + "\", \"ItemExp\":\"" + ItemExp + "\", \"UseItems\":\"" + UseItems + "\", \"UseGold\":\"" + UseGold + "\", \"MyGold\":\"" + MyGold
						+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 7 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}


	// 각인 소울
	public static void SuperItemFlow( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level /* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,string SKind/* Sub 획득 종류 A:Add: 획득. U:Use: 소모 */ 
	                                 ,int GetSoulPieceIdx/* Sub 획득한 슈퍼 인벤토리 아이템 인덱스 */ 
	                                 ,int GetSoulPieceCnt/* Sub 획득한 슈퍼 인벤토리 아이템 수 */ 
	                                 ,int UseSoulPieceIdx/* Sub 사용한 슈퍼 인벤토리 아이템 인덱스 */ 
	                                 ,int UseSoulPieceCnt/* Sub 사용한 슈퍼 인벤토리 아이템 수 */  
	                                 ,int CharacterIdx/* Sub 캐릭터 번호 */
	                                 ,int CharacterGrade/* Sub 캐릭터 성급*/
	                                 ,int CharacterStartGrade/* Sub 캐릭터 각인*/
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"SKind\":\"" + SKind + "\", \"GetSoulPieceIdx\":\"" + GetSoulPieceIdx + "\", \"GetSoulPieceCnt\":\"" + GetSoulPieceCnt
							+ "\", \"UseSoulPieceIdx\":\"" + UseSoulPieceIdx + "\", \"UseSoulPieceCnt\":\"" + UseSoulPieceCnt + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 8 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 아이템 조리
	public static void Restaurant( int World/* INT 유저가 접속해 있는 월드 */
	                               ,int Level/* Sub 유저 레벨 */
	                               ,int VipLevel/* Sub VIP 레벨 */
	                               ,int ItemIdx/* Sub 아이템 index */ 
	                               ,int ItemCount/* Sub 아이템 count */ 
	                               ,string InstantGet/* Sub 시간 없이 바로 획득했는지 여부 */ 
	                               ,int UseCash/* Sub 소모 캐쉬 */
	                               ,int TopClear/* Sub 통합 최대 층 수 */
	                               ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                               ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                               ,int PowerRating/* Sub 전투력 */
	                               ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                               ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                               ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                               ,string RecentlyResult/* Sub 최근 게임 결과 */
	                               ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"ItemCount\":\"" + ItemCount + "\", \"InstantGet\":\"" + InstantGet + "\", \"UseCash\":\"" + UseCash
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 9 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 가구 구입
	public static void DecorationBuy( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level /* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int ItemIdx/* Sub 아이템 index */ 
	                                 ,string Discount/* Sub 할인 받아서 구입했는지 여부 */ // ok or fail
	                                 ,int UseFriendPoint/* Sub 소모 우정포인트 */ 
	                                 ,int UseCash/* Sub 소모 캐쉬 */ 
	                                 ,int MyFriendPoint/* Sub 보유 우정포인트 */ 
	                                 ,int MyCash/* Sub 보유 캐쉬 */
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"ItemIdx\":\"" + ItemIdx + "\", \"Discount\":\"" + Discount + "\", \"UseFriendPoint\":\"" + UseFriendPoint + "\", \"UseCash\":\"" + UseCash
							+ "\", \"MyFriendPoint\":\"" + MyFriendPoint + "\", \"MyCash\":\"" + MyCash + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 4 + "\", \"I_LogDetailId\": \"" + 10 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion


	#region hero
	
	// 캐릭터 구입
	public static void CharacterBuy( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level /* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,int SellType /* Sub 구입 종류 S1: Shop N:Normal, Topaz 3:Premium, Ruby 4:Premium S2:Shop Premium */
	                                ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                ,int CharacterStartGrade/* Sub 캐릭터 각인 */ 
	                                ,int UseGold/* Sub 캐릭터 소모 골드 */ 
	                                ,int UseCash /* Sub 캐릭터 소모 캐쉬 */ 
	                                ,int UseTopaz /* Sub 캐릭터 소모 토파즈 */ 
	                                ,int UseRuby/* Sub 캐릭터 소모 루비 */ 
	                                ,int MyCash /* Sub 보유 캐쉬 수량 */ 
	                                ,int MyGold /* Sub 보유 골드 수량 */ 
	                                ,int MyTopaz/* Sub 보유 토파즈 수량 */ 
	                                ,int MyRuby/* Sub 보유 루비 수량 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"SellType\":\"" + SellType + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade + "\", \"UseGold\":\"" + UseGold
							+ "\", \"UseCash\":\"" + UseCash + "\", \"UseTopaz\":\"" + UseTopaz + "\", \"UseRuby\":\"" + UseRuby + "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"MyTopaz\":\"" + MyTopaz + "\", \"MyRuby\":\"" + MyRuby
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty
							+ "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 캐릭터 판매
	public static void CharacterSell( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level/* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                 ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                 ,int CharacterStartGrade/* Sub 캐릭터 각인 */ 
	                                 ,int CharacterLevel/* Sub 캐릭터 레벨 */ 
	                                 ,int GetItemIdx/* Sub 획득한 아이템 번호 */ 
	                                 ,int GetGold /* Sub 캐릭터 판매로 획득한 골드 */ 
	                                 ,int GetArcaneStone /* Sub 캐릭터 판매로 획득한 신비석 */ 
	                                 ,int MyGold/* Sub 보유 골드 수량 */ 
	                                 ,int MyArcaneStone/* Sub 보유 신비석 수량 */
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade + "\", \"CharacterLevel\":\"" + CharacterLevel
							+ "\", \"GetItemIdx\":\"" + GetItemIdx + "\", \"GetGold\":\"" + GetGold + "\", \"GetArcaneStone\":\"" + GetArcaneStone + "\", \"MyGold\":\"" + MyGold + "\", \"MyArcaneStone\":\"" + MyArcaneStone + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage
							+ "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 캐릭터 강화
	public static void CharacterUpgrade( int World/* INT 유저가 접속해 있는 월드 */
	                                    ,int Level /* Sub 유저 레벨 */
	                                    ,int VipLevel/* Sub VIP 레벨 */
	                                    ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                    ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                    ,int CharacterStartGrade/* Sub 캐릭터 각인 */
	                                    ,string UseCharacters/* Sub 캐릭터가 소비됐을 때 삭제되는 캐릭터 리스트 ex) 3,3,7 */ 
	                                    ,int BeforeLevel/* Sub 강화 전 레벨 */ 
	                                    ,int AfterLevel/* Sub 강화 후 레벨 */ 
	                                    ,int SkillIdx/* Sub 스킬 번호 */ 
	                                    ,int BeforeSkillLevel/* Sub 강화 전 스킬 레벨 */ 
	                                    ,int AfterLevelSkillLevel/* Sub 강화 후 스킬 레벨 */ 
	                                    ,int UseGold/* Sub 강화하면서 사용한 골드 */
	                                    ,int TopClear/* Sub 통합 최대 층 수 */
	                                    ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                    ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                    ,int PowerRating/* Sub 전투력 */
	                                    ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                    ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                    ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                    ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                    ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"UseCharacters\":\"" + UseCharacters + "\", \"BeforeLevel\":\"" + BeforeLevel + "\", \"AfterLevel\":\"" + AfterLevel + "\", \"SkillIdx\":\"" + SkillIdx + "\", \"BeforeSkillLevel\":\"" + BeforeSkillLevel
							+ "\", \"AfterLevelSkillLevel\":\"" + AfterLevelSkillLevel + "\", \"UseGold\":\"" + UseGold + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 캐릭터 먹이기
	public static void CharacterFood( int World/* INT 유저가 접속해 있는 월드 */
	                                 ,int Level /* Sub 유저 레벨 */
	                                 ,int VipLevel/* Sub VIP 레벨 */
	                                 ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                 ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                 ,int CharacterStartGrade/* Sub 캐릭터 각인 */ 
	                                 ,string UseItems/* Sub 사용한 아이템 ex) "12(index),100(갯수),13,1,14,1,123,5" */ 
	                                 ,int BeforeLevel/* Sub 강화 전 레벨 */ 
	                                 ,int AfterLevel/* Sub 강화 후 레벨 */
	                                 ,int TopClear/* Sub 통합 최대 층 수 */
	                                 ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                 ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                 ,int PowerRating/* Sub 전투력 */
	                                 ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                 ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                 ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                 ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                 ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"UseItems\":\"" + UseItems + "\", \"BeforeLevel\":\"" + BeforeLevel + "\", \"AfterLevel\":\"" + AfterLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 캐릭터 변신
	public static void CharacterChange( int World/* INT 유저가 접속해 있는 월드 */
	                                   ,int Level /* Sub 유저 레벨 */
	                                   ,int VipLevel/* Sub VIP 레벨 */
	                                   ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                   ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                   ,int CharacterStartGrade/* Sub 캐릭터 각인 */
	                                   ,string UseItems/* Sub 사용한 아이템 ex) "12(index),100(갯수),13,1,14,1,123,5" */ 
	                                   ,int UseGold/* Sub 사용한 골드 */ 
	                                   ,int MyGold/* Sub 보유 골드 수량 */ 
	                                   ,int UseArcaneStone/* Sub 사용한 신비석 */ 
	                                   ,int MyArcaneStone/* Sub 보유 신비석 수량 */
	                                   ,int TopClear/* Sub 통합 최대 층 수 */
	                                   ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                   ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                   ,int PowerRating/* Sub 전투력 */
	                                   ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                   ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                   ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                   ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                   ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"UseItems\":\"" + UseItems + "\", \"UseGold\":\"" + UseGold + "\", \"MyGold\":\"" + MyGold + "\", \"UseArcaneStone\":\"" + UseArcaneStone + "\", \"MyArcaneStone\":\"" + MyArcaneStone + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE
							+ "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage
							+ "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 5 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 캐릭터 진화
	public static void CharacterEvolution( int World/* INT 유저가 접속해 있는 월드 */
	                                      ,int Level /* Sub 유저 레벨 */
	                                      ,int VipLevel/* Sub VIP 레벨 */
	                                      ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                      ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                      ,int CharacterStartGrade/* Sub 캐릭터 각인 */
	                                      ,int UseCharacterIdx1/* Sub 사용된 캐릭터 번호 */ 
	                                      ,int UseCharacterIdx2/* Sub 사용된 캐릭터 번호 */ 
	                                      ,int UseCharacterIdx3/* Sub 사용된 캐릭터 번호 */ 
	                                      ,int UseGold/* Sub 사용한 골드 */
	                                      ,int MyGold/* Sub 보유 골드 수량 */ 
	                                      ,int UseArcaneStone/* Sub 사용한 신비석 */ 
	                                      ,int MyArcaneStone/* Sub 보유 신비석 수량 */
	                                      ,int TopClear/* Sub 통합 최대 층 수 */
	                                      ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                      ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                      ,int PowerRating/* Sub 전투력 */
	                                      ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                      ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                      ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                      ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                      ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"UseCharacterIdx1\":\"" + UseCharacterIdx1 + "\", \"UseCharacterIdx2\":\"" + UseCharacterIdx2 + "\", \"UseCharacterIdx3\":\"" + UseCharacterIdx3 + "\", \"UseGold\":\"" + UseGold + "\", \"MyGold\":\"" + MyGold
							+ "\", \"UseArcaneStone\":\"" + UseArcaneStone + "\", \"MyArcaneStone\":\"" + MyArcaneStone + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 6 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	// 스킬 습득
	public static void SkillSucceed( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level /* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,int CharacterIdx/* Sub 스킬습득 캐릭터 번호 */ 
	                                ,int CharacterGrade/* Sub 스킬습득 성급 */
	                                ,int CharacterStartGrade/* Sub 스킬습득 각인 */ 
	                                ,int SkillIdx /* Sub 습득된 액티브 스킬 번호 */ 
	                                ,int UseCharacterIdx/* Sub 사용된 캐릭터 번호 */ 
	                                ,int UseCharacterGrade/* Sub 사용된 캐릭터 성급 */ 
	                                ,int SkillCnt /* Sub 사용된 포션 스킬 개수 */ 
	                                ,int UseGold/* Sub 사용한 골드 */ 
	                                ,int MyCash/* Sub 보유 캐쉬 수량 */ 
	                                ,int MyGold/* Sub 보유 골드 수량 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade
							+ "\", \"SkillIdx\":\"" + SkillIdx + "\", \"UseCharacterIdx\":\"" + UseCharacterIdx + "\", \"UseCharacterGrade\":\"" + UseCharacterGrade + "\", \"SkillCnt\":\"" + SkillCnt + "\", \"UseGold\":\"" + UseGold
							+ "\", \"MyCash\":\"" + MyCash + "\", \"MyGold\":\"" + MyGold + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
							+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 5 + "\", \"I_LogDetailId\": \"" + 7 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion


	#region SNS

	// 글 올리기
	public static void Posting( int World/* INT 유저가 접속해 있는 월드 */
	                           ,int Level/* Sub 유저 레벨 */
	                           ,int VipLevel/* Sub VIP 레벨 */
	                           ,string Facebook /* Sub 페이스북 고유번호 */
	                           ,int PostingPopup/* Sub 포스팅 팝업 open 수 */ 
	                           ,int Posting/* Sub 포스팅 성공 횟수 */
	                           ,int TopClear/* Sub 통합 최대 층 수 */
	                           ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                           ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                           ,int PowerRating/* Sub 전투력 */
	                           ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                           ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                           ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                           ,string RecentlyResult/* Sub 최근 게임 결과 */
	                           ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Facebook\":\"" + Facebook + "\", \"PostingPopup\":\"" + PostingPopup + "\", \"Posting\":\"" + Posting
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty
							+ "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 6 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 친구 목록
	public static void FriendInfo( int World/* INT 유저가 접속해 있는 월드 */
	                              ,int Level/* Sub 유저 레벨 */
	                              ,int VipLevel/* Sub VIP 레벨 */
	                              ,string Facebook /* Sub 페이스북 고유번호 */
	                              ,int FacebookFriendCount/* Sub 페이스북에서 가져온 친구 수 */ 
	                              ,int FriendCount/* Sub 게임 친구 유저 수 */
	                              ,int TopClear/* Sub 통합 최대 층 수 */
	                              ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                              ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                              ,int PowerRating/* Sub 전투력 */
	                              ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                              ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                              ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                              ,string RecentlyResult/* Sub 최근 게임 결과 */
	                              ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Facebook\":\"" + Facebook + "\", \"FacebookFriendCount\":\"" + FacebookFriendCount + "\", \"FriendCount\":\"" + FriendCount
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 6 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 친구 행동
	public static void FriendAct( int World/* INT 유저가 접속해 있는 월드 */
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel/* Sub VIP 레벨 */
	                             ,string Facebook /* Sub 페이스북 고유번호 */
	                             ,string ActType /* Sub 행동 종류 */
	                             ,string FacebookFriendIdx/* Sub 페이스북 친구번호 */ 
	                             ,string FriendIdx/* Sub 게임 친구번호 */
	                             ,int GetFriendPoint/* Sub 고정값 * 횟수 */ 
	                             ,int TopClear/* Sub 통합 최대 층 수 */
	                             ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                             ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                             ,int PowerRating/* Sub 전투력 */
	                             ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                             ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                             ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                             ,string RecentlyResult/* Sub 최근 게임 결과 */
	                             ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"Facebook\":\"" + Facebook + "\", \"ActType\":\"" + ActType + "\", \"FacebookFriendIdx\":\"" + FacebookFriendIdx + "\", \"FriendIdx\":\"" + FriendIdx + "\", \"GetFriendPoint\":\"" + GetFriendPoint
							+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 6 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion


	#region Mercenary

	// 용병 지정
	public static void MercenarySet( int World/* INT 유저가 접속해 있는 월드 */
	                                ,int Level /* Sub 유저 레벨 */
	                                ,int VipLevel/* Sub VIP 레벨 */
	                                ,int CharacterIdx/* Sub 캐릭터 번호 */ 
	                                ,int CharacterGrade/* Sub 캐릭터 성급 */
	                                ,int CharacterStartGrade/* Sub 캐릭터 각인 */ 
	                                ,int CharacterLevel/* Sub 캐릭터 레벨 */ 
	                                ,int GetGold/* Sub 용병지정 팝업으로 획득한 골드 */
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"CharacterIdx\":\"" + CharacterIdx + "\", \"CharacterGrade\":\"" + CharacterGrade + "\", \"CharacterStartGrade\":\"" + CharacterStartGrade + "\", \"CharacterLevel\":\"" + CharacterLevel
							+ "\", \"GetGold\":\"" + GetGold + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty
							+ "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 6 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion


	#region mission

	/// <summary>
	/// The explicit values match the MissionType codes listed for Mission. The gap before
	/// Achievement = 10 is intentional in the numbering.
	/// </summary>
	public enum MissionType
	{
		Daily = 1,
		Weekly = 2,
		Monthly = 3,
		Achievement = 10
	}

	// 미션 시작
	public static void Mission( int World/* INT 유저가 접속해 있는 월드 */
	                           ,int Level/* Sub 유저 레벨 */
	                           ,int VipLevel/* Sub VIP 레벨 */
	                           ,int MissionType/* Sub 퀘스트 종류 1. MISSION : DAILY, 2. MISSION : WEEKLY 3. MISSION : MONTHLY 10. MISSION : ACHIEVEMENT */
	                           ,int MissionIdx/* Sub 미션 번호 ex) 1일 경우 1~4까지 완료 */ 
	                           ,int Itemidx/* Sub 획득한 아이템 index */ 
	                           ,int ItemCnt/* Sub 획득한 아이템 count */ 
	                           ,int GetCash/* Sub 획득한 캐쉬 */ 
	                           ,int GetGold/* Sub 획득한 골드 */ 
	                           ,int GetTicket/* Sub 획득한 입장권 */ 
	                           ,int GetTicketKey/* Sub 획득한 열쇠 */ 
	                           ,int GetTicketSword/* Sub 획득한 검 */ 
	                           ,int GetExp/* Sub 획득한 경험치 */ 
	                           ,int TopClear/* Sub 통합 최대 층 수 */
	                           ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                           ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                           ,int PowerRating/* Sub 전투력 */
	                           ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                           ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                           ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                           ,string RecentlyResult/* Sub 최근 게임 결과 */
	                           ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"MissionType\":\"" + MissionType + "\", \"MissionIdx\":\"" + MissionIdx + "\", \"Itemidx\":\"" + Itemidx + "\", \"ItemCnt\":\"" + ItemCnt
							+ "\", \"GetCash\":\"" + GetCash + "\", \"GetGold\":\"" + GetGold + "\", \"GetTicket\":\"" + GetTicket + "\", \"GetTicketKey\":\"" + GetTicketKey + "\", \"GetTicketSword\":\"" + GetTicketSword + "\", \"GetExp\":\"" + GetExp + "\", \"TopClear\":\"" + TopClear
							+ "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 7 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	#endregion

	#region Event

	// 이벤트 출석
	public static void EventAttendance( int World/* INT 유저가 접속해 있는 월드 */
	                                   ,int Level/* Sub 유저 레벨 */
	                                   ,int VipLevel/* Sub VIP 레벨 */
	                                   ,int EventType /* Sub 운영에서 세팅한 타입 1~9 */ 
	                                   ,int EventCount /* Sub 아이템 이름 */ 
	                                   ,int TopClear/* Sub 통합 최대 층 수 */
	                                   ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                   ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                   ,int PowerRating/* Sub 전투력 */
	                                   ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                   ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                   ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                   ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                   ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"EventType\":\"" + EventType + "\", \"EventCount\":\"" + EventCount + "\", \"TopClear\":\"" + TopClear
							+ "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 8 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}

	// 이벤트 보상
	public static void EventReward( int World/* INT 유저가 접속해 있는 월드 */
	                               ,int Level/* Sub 유저 레벨 */
	                               ,int VipLevel/* Sub VIP 레벨 */
	                               ,int EventType/* Sub Event Type */
	                               ,string GetItems/* Sub 보상받은 아이템 ex) "12(index),100(갯수),13,1,14,1,123,5" */
	                               ,string MailBox/* Sub 우편함을 통해서 받은 보상인지 */
	                               ,int TopClear/* Sub 통합 최대 층 수 */
	                               ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                               ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                               ,int PowerRating/* Sub 전투력 */
	                               ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                               ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                               ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                               ,string RecentlyResult/* Sub 최근 게임 결과 */
	                               ,string Charging/* Sub 유료 결제 이력 */)
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"EventType\":\"" + EventType + "\", \"GetItems\":\"" + GetItems + "\", \"MailBox\":\"" + MailBox + "\", \"TopClear\":\"" + TopClear
							+ "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 8 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	#endregion

	#region MailBox

	// MailBox 보상 인벤토리 획득
	public static void MailBox_Present( int World/* INT 유저가 접속해 있는 월드 */
	                                   ,int Level/* Sub 유저 레벨 */
	                                   ,int MailIdx /* Sub 이벤트 고유번호 */ 
	                                   ,int GetItemIdx/* Sub 획득한 아이템 번호 */ 
	                                   ,int GetCharacterIdx/* Sub 소환가능 캐릭 */ 
	                                   ,int GetCash/* Sub 획득한 캐쉬 */ 
	                                   ,int GetGold/* Sub 획득한 골드 */ 
	                                   ,int GetTopaz /* Sub 획득한 토파즈 */ 
	                                   ,int GetRuby/* Sub 획득한 루비 */ 
	                                   ,int GetClearTicket/* Sub Arena */ 
	                                   ,int GetArcaneStone/* Sub 획득한 신비석 */ 
	                                   ,int GetTicket/* Sub 획득한 입장권 */ 
	                                   ,int GetTicketKey/* Sub 획득한 열쇠 */ 
	                                   ,int GetTicketSword/* Sub 획득한 검 */
	                                   ,int TopClear/* Sub 통합 최대 층 수 */
	                                   ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                   ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                   ,int PowerRating/* Sub 전투력 */
	                                   ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                   ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                   ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                   ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                   ,string Charging/* Sub 유료 결제 이력 */)
	{
		// The id tail is appended on the same source line as the end of the payload.
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"MailIdx\":\"" + MailIdx + "\", \"GetItemIdx\":\"" + GetItemIdx + "\", \"GetCharacterIdx\":\"" + GetCharacterIdx + "\", \"GetCash\":\"" + GetCash + "\", \"GetGold\":\"" + GetGold
				+ "\", \"GetTopaz\":\"" + GetTopaz + "\", \"GetRuby\":\"" + GetRuby + "\", \"GetClearTicket\":\"" + GetClearTicket + "\", \"GetArcaneStone\":\"" + GetArcaneStone + "\", \"GetTicket\":\"" + GetTicket + "\", \"GetTicketKey\":\"" + GetTicketKey + "\", \"GetTicketSword\":\"" + GetTicketSword
				+ "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM + "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty
				+ "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";		strLog += "\"I_LogId\": \"" + 9 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	#endregion

	#region Guild
	
	//길드 정보
	public static void GuildInfo( int World
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel
	                             ,string GuildIdx
	                             ,int GuildLevel
	                             ,int GuildExp
	                             ,int GuilldMoney )

	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 1 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//길드 생성
	public static void GuildCreate( int World
	                               ,int Level/* Sub 유저 레벨 */
	                               ,int VipLevel
	                               ,string GuildIdx
	                               ,int GuildLevel
	                               ,int GuildExp
	                               ,int GuilldMoney
	                               ,int GuildMember
	                               ,int GuildApplicant
	                               ,int GuildJoinType
	                               ,int GuildJoinLevel
	                               ,int TopClear/* Sub 통합 최대 층 수 */
	                               ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                               ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                               ,int PowerRating/* Sub 전투력 */
	                               ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                               ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                               ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                               ,string RecentlyResult/* Sub 최근 게임 결과 */
	                               ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 2 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//길드 해산
	public static void GuildDisband( int World
	                                ,int Level/* Sub 유저 레벨 */
	                                ,int VipLevel
	                                ,string GuildIdx
	                                ,int GuildLevel
	                                ,int GuildExp
	                                ,int GuilldMoney
	                                ,int GuildMember
	                                ,int GuildApplicant
	                                ,int GuildJoinType
	                                ,int GuildJoinLevel
	                                ,int TopClear/* Sub 통합 최대 층 수 */
	                                ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                                ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                                ,int PowerRating/* Sub 전투력 */
	                                ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                                ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                                ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                                ,string RecentlyResult/* Sub 최근 게임 결과 */
	                                ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 3 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//길드 가입
	public static void GuildJoin( int World
	                             ,int Level/* Sub 유저 레벨 */
	                             ,int VipLevel
	                             ,string GuildIdx
	                             ,int GuildLevel
	                             ,int GuildExp
	                             ,int GuilldMoney
	                             ,int GuildMember
	                             ,int GuildApplicant
	                             ,int GuildJoinType
	                             ,int GuildJoinLevel
	                             ,int TopClear/* Sub 통합 최대 층 수 */
	                             ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                             ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                             ,int PowerRating/* Sub 전투력 */
	                             ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                             ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                             ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                             ,string RecentlyResult/* Sub 최근 게임 결과 */
	                             ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 4 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//길드 탈퇴
	public static void GuildLeave( int World
	                              ,int Level/* Sub 유저 레벨 */
	                              ,int VipLevel
	                              ,string GuildIdx
	                              ,int GuildLevel
	                              ,int GuildExp
	                              ,int GuilldMoney
	                              ,int GuildMember
	                              ,int GuildApplicant
	                              ,int GuildJoinType
	                              ,int GuildJoinLevel
	                              ,int TopClear/* Sub 통합 최대 층 수 */
	                              ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                              ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                              ,int PowerRating/* Sub 전투력 */
	                              ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                              ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                              ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                              ,string RecentlyResult/* Sub 최근 게임 결과 */
	                              ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 5 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//강제탈퇴 / 가입 허가 등 길드 관리
	public static void GuildManage( int World
	                               ,int Level/* Sub 유저 레벨 */
	                               ,int VipLevel
	                               ,string GuildIdx
	                               ,int GuildLevel
	                               ,int GuildExp
	                               ,int GuilldMoney
	                               ,int GuildMember
	                               ,int GuildApplicant
	                               ,int GuildJoinType
	                               ,int GuildJoinLevel
	                               ,int ManageType
	                               ,string TargetUserIdx
	                               ,int TopClear/* Sub 통합 최대 층 수 */
	                               ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                               ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                               ,int PowerRating/* Sub 전투력 */
	                               ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                               ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                               ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                               ,string RecentlyResult/* Sub 최근 게임 결과 */
	                               ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"ManageType\":\"" + ManageType + "\", \"TargetUserIdx\":\"" + TargetUserIdx + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 6 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	//길드 헌금 구입 등 길드 활동
	public static void GuildAct( int World
	                            ,int Level/* Sub 유저 레벨 */
	                            ,int VipLevel
	                            ,string GuildIdx
	                            ,int GuildLevel
	                            ,int GuildExp
	                            ,int GuilldMoney
	                            ,int GuildMember
	                            ,int GuildApplicant
	                            ,int GuildJoinType
	                            ,int GuildJoinLevel
	                            ,string ActType
	                            ,int GetGuildPoint
	                            ,int GetGuildExp
	                            ,int UseGuildMoney
	                            ,int UseGold
	                            ,int UseCash
	                            ,int TopClear/* Sub 통합 최대 층 수 */
	                            ,int TopClearE/* Sub 영웅의 모험 최대 층 수 */
	                            ,int TopClearM/* Sub 무한의 탑 최대 층 수 */
	                            ,int PowerRating/* Sub 전투력 */
	                            ,string RecentlyPlayMode/* Sub 최근 게임 모드 */ 
	                            ,string RecentlyDifficulty/* Sub 최근 게임 난이도 */ 
	                            ,int RecentlyStage/* Sub 최근 게임 스테이지 */
	                            ,string RecentlyResult/* Sub 최근 게임 결과 */
	                            ,string Charging/* Sub 유료 결제 이력 */)
		
	{
		string strLog = "{\"I_LogDes\":{\"World\":\"" + World + "\", \"Level\":\"" + Level + "\", \"VipLevel\":\"" + VipLevel + "\", \"GuildIdx\":\"" + GuildIdx + "\", \"GuildLevel\":\"" + GuildLevel + "\", \"GuildExp\":\"" + GuildExp + "\", \"GuilldMoney\":\"" + GuilldMoney 
						+ "\", \"GuildMember\":\"" + GuildMember + "\", \"GuildApplicant\":\"" + GuildApplicant + "\", \"GuildJoinType\":\"" + GuildJoinType + "\", \"GuildJoinLevel\":\"" + GuildJoinLevel + "\", \"ActType\":\"" + ActType + "\", \"GetGuildPoint\":\"" + GetGuildPoint 
						+ "\", \"GetGuildExp\":\"" + GetGuildExp + "\", \"UseGuildMoney\":\"" + UseGuildMoney + "\", \"UseGold\":\"" + UseGold + "\", \"UseCash\":\"" + UseCash + "\", \"TopClear\":\"" + TopClear + "\", \"TopClearE\":\"" + TopClearE + "\", \"TopClearM\":\"" + TopClearM
						+ "\", \"PowerRating\":\"" + PowerRating + "\", \"RecentlyPlayMode\":\"" + RecentlyPlayMode + "\", \"RecentlyDifficulty\":\"" + RecentlyDifficulty + "\", \"RecentlyStage\":\"" + RecentlyStage + "\", \"RecentlyResult\":\"" + RecentlyResult + "\", \"Charging\":\"" + Charging + "\"}, ";
		strLog += "\"I_LogId\": \"" + 10 + "\", \"I_LogDetailId\": \"" + 7 + "\", \"I_PCSeq\": \"" + _pcSeq + "\", \"I_ConnectIP\": \"0\"}";
		
		draveLioendGameLog(strLog);
	}
	
	#endregion

    /// <summary>
    /// Summary produced by GetRewardInfo. As a struct it is copied on assignment, but the copies
    /// share the same List instances.
    /// </summary>
    public struct RewardInfo
    {
		public int gold;
		public int jewel;
		public int stamina;
		public int staminaKey;
		public int staminaSword;
		public int clearTicket;
		public int topaz;
		public int ruby;
		public int arcaneStone;
		public System.Collections.Generic.List<int> souls;
		public System.Collections.Generic.List<int> equipments;
		public System.Collections.Generic.List<int> items;
		public System.Collections.Generic.List<int> soulpieces;
		public System.Collections.Generic.List<int> decorations;

        /// <summary>
        /// Returns true if any counted currency is positive. clearTicket is not checked, so a
        /// reward of only clear tickets returns false.
        /// </summary>
        public bool IsCurrency()
        {
            if (gold > 0
                    || jewel > 0
                    || stamina > 0
                    || staminaKey > 0
                    || staminaSword > 0
                    || topaz > 0
                    || ruby > 0
                    || arcaneStone > 0)
                return true;

            return false;
        }

		/// <summary>
		/// Returns 0 when the list is null or i is past its end, so 0 cannot be told apart from a
		/// stored id of 0. A negative i passes the check and makes the indexer throw.
		/// </summary>
		public int GetSoul( int i )
		{
			if (souls != null && souls.Count > i)
				return souls[ i ];

			return 0;
		}

		/// <summary>
		/// Same rules as GetSoul: 0 when absent, i must be non-negative.
		/// </summary>
		public int GetEquipment( int i )
		{
			if (equipments != null && equipments.Count > i)
				return equipments[ i ];

			return 0;
		}

		/// <summary>
		/// Same rules as GetSoul: 0 when absent, i must be non-negative.
		/// </summary>
		public int GetItem( int i )
		{
			if (items != null && items.Count > i)
				return items[ i ];

			return 0;
		}

		/// <summary>
		/// Same rules as GetSoul: 0 when absent, i must be non-negative.
		/// </summary>
		public int GetDecoration(int i)
		{
			if(decorations != null && decorations.Count > i)
				return decorations[i];

			return 0;
		}

		/// <summary>
		/// Joins soul ids with commas in list order, keeping duplicates. Example: [3, 3, 7] gives
		/// "3,3,7". A null or empty list gives an empty string.
		/// </summary>
		public string GetLogStringForSouls()
		{
			if (souls != null && souls.Count > 0)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for (int i = 0; i < souls.Count; i++)
				{
					// A comma is written before every entry except the first, so there is no
					// leading or trailing separator.
					if (sb.Length != 0)
						sb.Append(',');

					sb.Append(souls[ i ].ToString());
				}

				return sb.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Joins item ids first and then equipment ids into one comma list. Example: items [5] and
		/// equipments [9, 2] give "5,9,2".
		/// </summary>
		public string GetLogStringForItems()
		{
			// Both lists must be non-null. If either is null the result is empty, even when the
			// other has entries. GetRewardInfo always allocates both together.
			if (items != null && equipments != null && (items.Count > 0 || equipments.Count > 0))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for (int i = 0; i < items.Count; i++)
				{
					if (sb.Length != 0)
						sb.Append(',');

					sb.Append(items[ i ].ToString());
				}
				for (int e = 0; e < equipments.Count; e++)
				{
					if (sb.Length != 0)
						sb.Append(',');

					sb.Append(equipments[ e ].ToString());
				}
				return sb.ToString();
			}
			return string.Empty;
		}
    }

	/// <summary>
	/// The numbers are fixed explicitly, so inserting a member does not shift the existing values.
	/// </summary>
	public enum CurrencyFlowType
	{
		Tutorial = 0,
        GamePlay = 1,
        Quest = 2,
        Mission = 3,
        Hero = 4,
        SoulSummon = 5,
        Shop = 6,
        Equipment = 7,
        Item = 8,
        PVP = 9,
        Gather = 10,
        LevelUp = 11,
        Billing = 12,
		Guild = 13,
        Event = 14,
        Restaurant = 15,
        Friend = 16
	}
}
