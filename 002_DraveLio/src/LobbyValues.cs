/// <summary>
/// Every member except the two frame-rate arrays is const, so its value is copied into each use at
/// compile time. Code built separately against this class keeps the old value until it is rebuilt.
/// </summary>
public static class LobbyValues
{
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LIMIT_ITEM_COUNT				= 999;	

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LIMIT_STAMINA_COUNT				= 9999;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LIMIT_MONEY_COUNT				= 999999999;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LIMIT_FRIEND_REQUEST_COUNT		= 30;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LIMIT_FRIEND_COUNT				= 50;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			UNIT_SLOT_INIT					= 50;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			UNIT_SLOT_ADD_VALUE				= 5;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			UNIT_EVOLUTION_RATING_MAX		= 6;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			UNIT_PROMOTION_RATING_MAX		= 3;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			UNIT_TRANSCENDED_EXP_MAX		= 217300;
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const float			UNIT_CONTE_SCALE				= 100f;
	/// <summary>
	/// 단위 The unit:레벨
	/// </summary>
	public const int			UNIT_ENHANCE_LEVEL_ADD			= 100;
	/// <summary>
	/// 단위 The unit:배수비용
	/// </summary>
	public const int			UNIT_ENHANCE_MULTIPLE			= 5;
	/// <summary>
	/// 단위 The unit:골드
	/// </summary>
	public const int			UNIT_ENHANCE_PRICE				= 1000;
	
	/// <summary>
	/// 메인 영웅 ID
	/// </summary>
	public const int			UNIT_MAIN_HERO_ID				= 6210;
	/// <summary>
	/// 엔젤쿠 The ID:
	/// </summary>
	public const int			UNIT_ANGELQOO_ID				= 6160;
	
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const float			UNIT_CURSED_ATTACK_SUB_RATE		= 80f;

	/// <summary>
	/// 스킬:요구레벨
	/// </summary>
	public const int			UNIT_SKILL_2_LEVEL				= 10;
	/// <summary>
	/// 진화:요구레벨
	/// </summary>
	public const int			UNIT_EVOLUTION_LEVEL			= 20;
	/// <summary>
	/// 1차승급 1st-tier grading: 요구레벨
	/// </summary>
	public const int			UNIT_PROMOTION_1_LEVEL			= 60;
	/// <summary>
	/// 2차승급 2nd-tier grading: 요구레벨
	/// </summary>
	public const int			UNIT_PROMOTION_2_LEVEL			= 120;
	/// <summary>
	/// 영웅의무예
	/// </summary>
	public const int			UNIT_BASIC_ATTACK_2_LEVEL		= 90;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			TOWER_SLOT_MAX					= 30;
	/// <summary>
	/// 단위 The unit: 타워의 비용
	/// </summary>
	public const int			TOWER_COST_MAX					= 50;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			TOWER_SLOT_COUNT				= 9;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			TOWER_ENHANCE_MAX				= 5;
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const float			TOWER_ENHANCE_ADD_PER			= 0.04f;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			EQUIPMENT_SLOT_INIT				= 50;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			EQUIPMENT_SLOT_ADD_VALUE		= 5;

	/// <summary>
	/// 단위 The unit:레벨
	/// </summary>
	public const int			EQUIPMENT_ENHANCE_MAX			= 20;
	public const int			EQUIPMENT_RATING_MAX			= 5;

	public const int			EQUIPMENT_ANIONE_TYPE			= 6;

	/// <summary>
	/// 장비강화 횟수 최대 The maximum number of equipment reinforcement times
	/// </summary>
	public const int			EQUIPMENT_AUTO_ENHANCE_COUNT_LIMIT = 10;

	/// <summary>
	/// 강화 레벨 제한 Reinforced level limit
	/// </summary>
	public const int			EQUIPMENT_ENHANCE_LIMIT_1 = 5;

	/// <summary>
	/// 강화 레벨 제한 Reinforced level limit
	/// </summary>
	public const int			EQUIPMENT_ENHANCE_LIMIT_2 = 10;

	/// <summary>
	/// 강화 레벨 제한 Reinforced level limit
	/// </summary>
	public const int			EQUIPMENT_ENHANCE_LIMIT_3 = 15;

	/// <summary>
	/// 강화 레벨 제한 Reinforced level limit
	/// </summary>
	public const int			EQUIPMENT_ENHANCE_LIMIT_4 = 20;

	/// <summary>
	/// 단위 The unit: 망치
	/// </summary>
	public const int			LIMIT_HAMMER_COUNT					= 99;

	public const int			PVP_FIND_GOLD					= 200;

	/// <summary>
	/// 혼석을 일반 전리품으로 취급할 수 있는지 확인하는 방법
	/// </summary>
	public const int			SOUL_AVAIL_SOUL_EXIST			= 0x00000001;

	/// <summary>
	/// 혼석의 경험치를 추가적으로 획득 할 수 있는지 확인하는 방법
	/// </summary>
	public const int			SOUL_AVAIL_MULTIPLE_EXP			= 0x00000002;

	/// <summary>
	/// 도감이 체크되는 여부
	/// </summary>
	public const int			SOUL_AVAIL_GUIDE_BOOK_UNIT		= 0x00000004;

	/// <summary>
	/// 보스의 혼석을 드랍했는지 확인하는 방법
	/// </summary>
	public const int			SOUL_AVAIL_BOSS					= 0x00000008;

	/// <summary>
	/// 혼석 목록에 나오는지 확인하여 걸러내는 방법
	/// </summary>
	public const int			SOUL_AVAIL_SOULLIST				= 0x00000010;

	/// <summary>
	/// 여성인지 확인하는 방법
	/// </summary>
	public const int			SOUL_AVAIL_FEMALE				= 0x00000020;

	/// <summary>
	/// 단위 지역 The unit area
	/// </summary>
	public const int			STORY_AREA_FIRST				= 1;
	/// <summary>
	/// 단위 지역 The unit area
	/// </summary>
	public const int			STORY_AREA_LAST					= 10;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			STORY_STAGE_MAX					= 10;
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const int			STORY_PERFECT_CLEAR_STAR1		= 15;
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const int			STORY_PERFECT_CLEAR_STAR2		= 21;
	/// <summary>
	/// 단위 The unit:%
	/// </summary>
	public const int			STORY_PERFECT_CLEAR_STAR3		= 30;

	/// <summary>
	/// 스킬 카드 연결을 확인하는 데 쓰이는 문자 The letter used to identify skill card connections
	/// </summary>
	public const string			ACTIVE_SKILL_AP_PER				= "ap_p";

	/// <summary>
	/// 스킬 카드 연결을 확인하는 데 쓰이는 문자  The letter used to identify skill card connections
	/// </summary>
	public const string			ACTIVE_SKILL_BUFF_RUNTIME		= "buff_r";

	/// <summary>
	/// 스킬 카드 연결을 확인하는 데 쓰이는 문자  The letter used to identify skill card connections
	/// </summary>
	public const string			ACTIVE_SKILL_BUFF_PER			= "buff_p";

	/// <summary>
	/// 스킬 연결을 확인하는 데 쓰이는 문자
	/// </summary>
	public const string			ACTIVE_SKILL_LEVEL				= "skill_lv";

	/// <summary>
	/// 단위: 초
	/// </summary>
	public const int			SKILL_POINT_REGEN_SEC			= 300;	// 스킬 포인트 The skill points:

	/// <summary>
	/// 소탕권을 구매하거나 초기화할 때, 단계를 마지막으로 완료한 시간에서 최대 몇 개까지만 계산할지를 의미합니다.
	/// </summary>
	public const int			CLEAR_TICKET_JEWEL				= 10;

	/// <summary>
	/// 단위 The unit:레벨
	/// </summary>
	public const int			USER_LEVEL_MAX					= 100;
	/// <summary>
	/// 단위 The unit:레벨
	/// </summary>
	public const int			GUILD_LEVEL_MAX					= 100;
	/// <summary>
	/// 단위 The unit:레벨
	/// </summary>
	public const int			VIP_LEVEL_MAX					= 16;
	/// <summary>
	/// 단위 The unit:번
	/// </summary>
	public const int			STAGE_REWARD_MAX				= 7;

	/// <summary>
	/// 투기장 요청 제한 횟수 [개]
	/// </summary>
	public const int			ARENA_LIMIT_COUNT				= 5;

	/// <summary>
	/// 특정 횟수 초과 시, 원금 복금에 배수 If the specified number of times is exceeded, the multiplied value of the principal
	/// </summary>
	public const int			ARENA_PLAYTIME_LIMIT_RESETCOUNT = 31;

	/// <summary>
	/// 단위: 초
	/// </summary>
	public const float			ARENA_BLOCK_REMAIN_SEC			= 300f;

	/// <summary>
	/// 단위: 일
	/// </summary>
	public const int			VIP_LIMITEDDAY					= 3;

	/// <summary>
	/// 월 VIP Item
	/// </summary>
	public const int			MONTHVIPDAY_ITEM_INDEX			= 101;

	/// <summary>
	/// 월 VIP Money
	/// </summary>
	public const int			VIP_SERVICE_JEWEL				= 100;

	/// <summary>
	/// VIP 단위 The VIP service unit: 레벨
	/// </summary>
	public const int			VIP_SERVICE_EQUIPMENTSLOT_LEVEL = 14;

	/// <summary>
	/// VIP 단위 The VIP service unit: 레벨
	/// </summary>
	public const int			VIP_SERVICE_UNITSLOT_LEVEL		= 16;

	/// <summary>
	/// 대결 횟수 설정
	/// </summary>
	public const int			COST_LIMIT_COUNT				= 30;

	/// <summary>
	/// This has the same value as COST_LIMIT_COUNT, but the two are separate constants, so changing
	/// one leaves the other at 30.
	/// </summary>
	public const int			GOODS_LIMIT_RESETCOUNT			= 30;

	/// <summary>
	/// 스페셜 소환 [보석]
	/// </summary>
	public const int			SPECIAL_SUMMON_ARCANE_STONE		= 500;	

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			CHAT_LETTER_LIMIT_COUNT			= 100;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			CHAT_LIST_LIMIT_COUNT			= 100;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			CHAT_BLOCK_CONDITION_COUNT		= 5;
	/// <summary>
	/// 단위 The unit:초
	/// </summary>
	public const int			CHAT_BLOCK_CONDITION_SEC		= 10;
	/// <summary>
	/// 단위 The unit:초
	/// </summary>
	public const int			CHAT_BLOCK_SEC					= 30;

	/// <summary>
	/// 단위 The unit:명
	/// </summary>
	public const int			GUILD_MAX_MEMBER_COUNT			= 30;
	/// <summary>
	/// 단위 The unit:Gold
	/// </summary>
	public const int			GUILD_CREATE_PRICE_GOLD			= 300000;
	/// <summary>
	/// 단위 The unit:Jewel
	/// </summary>
	public const int			GUILD_DONATION_DEFAULT_JEWEL	= 10;
	/// <summary>
	/// 단위 The unit:Gold
	/// </summary>
	public const int			GUILD_DONATION_DEFAULT_GOLD		= 1000;
	public const int			GUILD_CHEERUP_RESET_GUILDCOIN	= 100;

	/// <summary>
	/// 단위 The unit:글자
	/// </summary>
	public const int			GUILD_NAME_LIMIT_COUNT_KOR		= 12;
	/// <summary>
	/// 단위 The unit:글자
	/// </summary>
	public const int			GUILD_NAME_LIMIT_COUNT_ENG		= 20;
	/// <summary>
	/// 단위 The unit:글자
	/// </summary>
	public const int			GUILD_NOTICE_LIMIT_COUNT		= 100;
	/// <summary>
	/// 단위 The unit:글자
	/// </summary>
	public const int			GUILD_DESCRIPTION_LIMIT_COUNT	= 20;
	/// <summary>
	/// 길드 응원 제한 옵션
	/// </summary>
	public const int			GUILD_CHEERUP_CHANGE_LEVEL		= 31;

	/// <summary>
	/// 길드전 맵
	/// </summary>
	public const int			GUILDWAR_FIFTEEN_MAP			= 15;

	/// <summary>
	/// 단위 The unit:번
	/// </summary>
	public const int			GUILDWAR_LIMIT_BUFF_COUNT		= 3;
	/// <summary>
	/// 단위 The unit:번
	/// </summary>
	public const int			GUILDWAR_LIMIT_ATTACK_COUNT		= 2;
	public const int			GUILDWAR_DEFAULT_CLEAR_POINT	= 2;

	/// <summary>
	/// 길드전 최소 출전 인원
	/// </summary>
	public const int			GUILDWAR_MINIMUM_MEMBER_COUNT	= 11;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			NOTICEBOARD_LETTER_LIMIT_COUNT  = 200;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			NOTICEBOARD_LIST_LIMIT_COUNT	= 100;
	/// <summary>
	/// 단위 The unit:초
	/// </summary>
	public const int			NOTICEBOARD_RECOMMEND_LIMIT_COUNT = 20;
	/// <summary>
	/// 단위 The unit:초
	/// </summary>
	public const int			NOTICEBOARD_WRITE_LIMIT_COUNT	= 20;

	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LOADING_TOOLTIP_IMAGE_MAX_COUNT = 1;
	/// <summary>
	/// 단위 The unit:개
	/// </summary>
	public const int			LOADING_TOOLTIP_TEXT_MAX_COUNT	= 8;
	/// <summary>
	/// 닉네임 생성 단계 Generate the nickname
	/// </summary>
	public const int			NICKNAME_INPUT_LIMIT_ENG=12;
	/// <summary>
	/// 닉네임 생성 단계 Generate the nickname
	/// </summary>
	public const int			NICKNAME_INPUT_LIMIT_KOR=8;

	//엔딩 단계
	public const int			ENDING_QUEST_ID				= 1109006;	//단계 번호

	//전생
	public const int			HERO_MAX_AWAKEN_SLOT			= 5;		//최대전생횟수

	//룰렛
	public const int			ROULETTE_FREE_COUNT_MAX			= 1;		//무료 횟수 최대
	public const int			ROULETTE_DRAW_BLANK_COUNT_MAX		= 3;		//꽝 최대 횟수
	public const int			ROULETTE_CONTENT_COUNT_MAX		= 10;		//보상 인테이너 최대

	//스킬초기화
	public const int			SKILL_RESET_JEWEL			= 50;

	//웅의 소환 초기화
	public const int			SOULSTONE_SPECIAL_SUMMON_MAX		= 56;		// 확장소환 마지막 횟수
	public const int			SOULSTONE_SPECIAL_SUMMON_SEASON_MAX		= 5;		// 확장소환 시즌 끝
	public const int			SOULSTONE_SPECIAL_SUMMON_SEASON_RESET_PRICE		= 500;		// 확장소환 시즌 초기화 가격

	//피버스 소환
	public const int PREMIUM_SOUL_GAMBLE_COUNT = 6;     //프리미엄 도박 횟수

	/// <summary>
	/// The three IDs ascend in steps of 12: 18, 30, 42.
	/// </summary>
	public const int DailyMAXID = 18;
	public const int WeeklyMAXID = 30;
	public const int MonthlyMAXID = 42;

	#region 소모성 아이템 재생시간
	/// <summary>
	/// This is the base regeneration interval. The sword and key intervals below are multiples of
	/// it, so changing it rescales all three.
	/// </summary>
	public const int STAMINA_REGEN_SEC	= 300;	// 단위: 초
	/// <summary>
	/// 300 × 12 = 3600 seconds per sword. This follows STAMINA_REGEN_SEC rather than standing
	/// alone.
	/// </summary>
	public const int STAMINA_SWORD_REGEN_SEC = STAMINA_REGEN_SEC * 12;	// 단위: 초
	/// <summary>
	/// 300 × 6 = 1800 seconds per key. Like the sword interval, it is tied to STAMINA_REGEN_SEC.
	/// </summary>
	public const int STAMINA_KEY_REGEN_SEC = STAMINA_REGEN_SEC * 6;		// 단위: 초

	public const int REQUIRE_INFINITE_TOWER_STAMINA_KEY	= 3;
	public const int REQUIRE_WEEK_STAMINA_KEY			= 3;
	public const int REQUIRE_UNITY_STONE_STAMINA_KEY	= 3;
	public const int REQUIRE_BOSS_STAMINA_KEY			= 5;
	/// <summary>
	/// Explorer key costs rise by 5 across three tiers: 5, 10, 15.
	/// </summary>
	public const int REQUIRE_EXPLORER_STAMINA_KEY_1		= 5;
	public const int REQUIRE_EXPLORER_STAMINA_KEY_2		= 10;
	public const int REQUIRE_EXPLORER_STAMINA_KEY_3		= 15;
	/// <summary>
	/// Clear ticket costs per tier are 1, 2 and 3, one more per tier.
	/// </summary>
	public const int REQUIRE_CLEAR_TICKET_1				= 1;
	public const int REQUIRE_CLEAR_TICKET_2				= 2;
	public const int REQUIRE_CLEAR_TICKET_3				= 3;

	public const int REQUIRE_ARENA_STAMINA_SWORD	= 1;			// 아레나 검
	public const int REQUIRE_PVP_STAMINA_SWORD		= 1;			// PVP 검
	#endregion

	#region 우편물 보상품
	public const int GATHER_GOLD_INDEX = 100;
	/// <summary>
	/// This is offset from the gold index by 100, giving 200. Moving GATHER_GOLD_INDEX moves this
	/// index with it.
	/// </summary>
	public const int GATHER_JEWEL_INDEX = GATHER_GOLD_INDEX + 100;
	#endregion

	#region 친구
	/// <summary>
	/// 86400 seconds is 24 hours.
	/// </summary>
	public const int FRIEND_SEND_FRIENDSHIP_POINT_SEC	= 86400;		//단위: 초
	/// <summary>
	/// 43200 seconds is 12 hours, half the friendship-point interval above.
	/// </summary>
	public const int FRIEND_REUSE_MERCENARY_SEC			= 43200;		//단위: 초
	/// <summary>
	/// Using a friend's mercenary costs 10 points. That is five times the 2 earned per reward and
	/// ten times the 1 sent.
	/// </summary>
	public const int FRIEND_USE_MERCENARY_FRIENDSHIP_POINT	= 10;		//단위: 포인트
	public const int FRIEND_SEND_FRIENDSHIP_POINT		= 1;			//단위: 포인트
	public const int FRIEND_REWARD_FRIENDSHIP_POINT		= 2;			//단위: 포인트
	#endregion

	#region 부동산
	public const int MIN_AREA_INDEX_FOR_PROPERY = 3;
	#endregion


	/// <summary>
	/// 단위 The unit:Day
	/// </summary>
	public const int			NEWCOMBACK_REWARD_DAY			= 14;

	/// <summary>
	/// readonly fixes only the array reference, so the entries can still be assigned at runtime.
	/// Every entry is 30, so the lobby rate is the same at any index.
	/// </summary>
	public static readonly int[]	APPLICATION_FRAMERATE_LOBBY		= { 30, 30, 30 };	// 로비에서 프레임 Frame
	/// <summary>
	/// This array has three entries like the lobby array, so one index is valid for both. Here the
	/// rate rises 30, 45, 60 as the index grows.
	/// </summary>
	public static readonly int[]	APPLICATION_FRAMERATE_INGAME		= { 30, 45, 60 };	// 인게임에서 프레임 Frame
}
