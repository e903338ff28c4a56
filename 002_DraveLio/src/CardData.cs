/*
 * Models one soul unit card: its identity, experience and level, evolution and promotion ratings,
 * two inherited passive slots, equipment slots and two active skill levels, with most numbers kept
 * in TorraLorInt, TorraLorFloat and TorraLorShort fields read through get and set. A card is built
 * from a GameUnitInfo record, from explicit values, or by the static CreateIngame and
 * CreateIngameEnemy factories. Each path assigns IDs and ratings first, then CalculateDefaultStat
 * caches base stats in m_status and UpdateActiveSetPassive works out which equipment sets are
 * active. Stat queries add equipment and passive bonuses through CalculatePassiveStat on top of
 * the cached base, and GetUnitPower weights those totals, non-stat passives and skill levels into
 * one power score. Because m_status is a cache, changing level, ratings or IDs needs another
 * CalculateDefaultStat call before stat queries reflect the change.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using DF;
using TORRALOR;
using System.Runtime.InteropServices;

public class CardData : ICloneable
{
	/// <summary>
	/// None is matched by no case in GetDefaultStat or CalculatePassiveStat, so it yields 0 there,
	/// and GetStatusTitle looks up the bare key prefix for it.
	/// </summary>
	public enum Status { None, Attack, PhysicalDefence, MagicalDefence, MaxHealth, ChargePowerPerSec, ChargeManaPerSec, Heal, Recover, IgnoreDefence, GuardChance, BloodSucking,
							CriticalAttack, CriticalRate, AttackSpeed, AttackRange, MoveSpeed};

	/// <summary>
	/// Weights that GetUnitPower applies to total attack, to the sum of both defences, and to max
	/// health.
	/// </summary>
	private static float STAT_ATTACK_POINT 				= 1f;
	private static float STAT_DEFENCE_POINT 			= 0.5f;
	private static float STAT_HEALTH_POINT 				= 0.08f;

	/// <summary>
	/// GetUnitPower defence weights: the first multiplies guard chance plus bloodsucking, the
	/// second multiplies recover.
	/// </summary>
	private static float JOB_DEFENCE_POINT_1 			= 5f;
	private static float JOB_DEFENCE_POINT_2 			= 0.5f;
	/// <summary>
	/// Offence weights: the first multiplies ignore-defence plus critical rate, the second
	/// multiplies critical attack; JOB_SUPPORT_POINT multiplies heal.
	/// </summary>
	private static float JOB_OFFENCE_POINT_1 			= 7f;
	private static float JOB_OFFENCE_POINT_2 			= 1.0f;
	private static float JOB_SUPPORT_POINT 				= 1.2f;

	/// <summary>
	/// Power added per active skill level, so two slots at level 1 add 60.
	/// </summary>
	private static float ACTIVE_SKILL_POINT 			= 30.0f;

	//ingame 전용 추가 패시브 (세트탭 > 세트보기에서 표시)
	public Dictionary<int, float> IngameExtraPassiveSkillDic { get { return m_ingame_ExtraPassiveSkillDic; } }

    public bool m_isDisableAutoSkill { get; set; }
    public bool m_isEventTypeUnit { get; set; }

    /// <summary>
    /// Accumulates rather than replaces: adding passive 5 with 2.0 and then with 3.0 leaves 5.0
    /// stored under that ID.
    /// </summary>
    public void AddIngameExtraPassive(int passive_id, float passive_value)
	{
		if (m_ingame_ExtraPassiveSkillDic == null)
			return;

		if (m_ingame_ExtraPassiveSkillDic.ContainsKey(passive_id))
			m_ingame_ExtraPassiveSkillDic[passive_id] += passive_value;
		else
			m_ingame_ExtraPassiveSkillDic.Add(passive_id, passive_value);
	}

	public enum PLAYER_TYPE 		//소울 카드의 주인
	{ 
		TEMP = 0,					//임시제작
		CURRENT_PLAYER,				//카드의 원본
		ENEMY_PLAYER, 				//싱글 게임 (내부적으로 『유저』, 외부적으로 AI)
		ENEMY_AI,					//싱글 게임 (순수 AI)
		FRIEND_MERCENARY, 	        //용병
	}

	public string UUID { get { return m_uuid; } private set { m_uuid = value; } }
	private string m_uuid;

	/// <summary>
	/// Initialize rejects IDs whose last digit is not 0 and CreateIngameEnemy strips the last
	/// digit, so a single-digit rating can be added to form a row ID.
	/// </summary>
	public int BaseID { get { return m_baseID.get (); } private set { m_baseID.set (value); } }
	private TorraLorInt m_baseID = new TorraLorInt();

	/// <summary>
	/// Example: BaseID 1230 with EvolutionRating 3 gives 1233, the row used for DB_soul_evolution
	/// lookups; PromotionID is formed the same way for DB_soul_promotion.
	/// </summary>
	public int EvolutionID { get { return (BaseID + EvolutionRating); } }
	public int PromotionID { get { return (BaseID + PromotionRating); } }

	public int Exp { 
		get { 
			return m_exp.get (); 
		} 
		set { 
			// m_exp_old starts at -1, so the first assignment records the new value itself and
			// later assignments record the value being replaced.
			m_exp_old = (m_exp_old == -1 ? value : m_exp.get ());
			m_exp.set (value);
		}
	}
	
	private TorraLorInt m_exp = new TorraLorInt();

	public int Level { 
		get { 
			return m_level.get (); 
		} 
		set { 
			// 0 serves as the unset marker, so the first assignment records the new level and
			// later ones keep the level being replaced, including each single step taken in
			// AddExp.
			m_level_old = (m_level_old == 0 ? value : m_level.get ());
			m_level.set (value);
		}
	}
	public int m_level_old;

	private TorraLorInt m_level = new TorraLorInt();

	public int LimitLevel { get { return m_limitLevel; } set { m_limitLevel = value; } }
	/// <summary>
	/// Stays 1 until EvolutionRating is assigned.
	/// </summary>
	private int m_limitLevel = 1;

	public int EvolutionRating 
	{ 
		get { 
			return m_evolutionRating.get (); 
		} 
		set { 
			m_evolutionRating.set (value);
			// Setting the rating also refreshes LimitLevel from the soul_maxlevel column for that
			// rating, so code that compares a level with LimitLevel must assign EvolutionRating
			// first.
			LimitLevel = DB.GetInt (TABLE.DB_soul_rating_info, DB_soul_rating_info.soul_maxlevel, m_evolutionRating.get ());
		} 
	}

	private TorraLorInt m_evolutionRating = new TorraLorInt();

	public int PromotionRating { get { return m_promotionRating.get (); } set { m_promotionRating.set (value); } }

	private TorraLorInt m_promotionRating = new TorraLorInt();

	/// <summary>
	/// Slots 2 and 3 hold inherited passives written by ResetInheritedPassiveSkill; the card's own
	/// passive is read from its evolution row instead.
	/// </summary>
	public int PassiveSkillID2 { get { return m_passiveSkillID2.get (); } set { m_passiveSkillID2.set (value); } }
	private TorraLorInt m_passiveSkillID2 = new TorraLorInt();

	public float PassiveSkillVal2 { get { return m_passiveSkillVal2.get (); } set { m_passiveSkillVal2.set (value); } }
	private TorraLorFloat m_passiveSkillVal2 = new TorraLorFloat();

	public float PassiveSkillTime2 { get { return m_passiveSkillTime2.get (); } set { m_passiveSkillTime2.set (value); } }
	private TorraLorFloat m_passiveSkillTime2 = new TorraLorFloat();
	
	public int PassiveSkillLevel2 { get { return m_passiveSkillLevel2.get (); } set { m_passiveSkillLevel2.set (value); } }
	private TorraLorInt m_passiveSkillLevel2 = new TorraLorInt();

	public int PassiveSkillID3 { get { return m_passiveSkillID3.get (); } set { m_passiveSkillID3.set (value); } }
	private TorraLorInt m_passiveSkillID3 = new TorraLorInt();
	
	public float PassiveSkillVal3 { get { return m_passiveSkillVal3.get (); } set { m_passiveSkillVal3.set (value); } }
	private TorraLorFloat m_passiveSkillVal3 = new TorraLorFloat();
	
	public float PassiveSkillTime3 { get { return m_passiveSkillTime3.get (); } set { m_passiveSkillTime3.set (value); } }
	private TorraLorFloat m_passiveSkillTime3 = new TorraLorFloat();
	
	public int PassiveSkillLevel3 { get { return m_passiveSkillLevel3.get (); } set { m_passiveSkillLevel3.set (value); } }
	private TorraLorInt m_passiveSkillLevel3 = new TorraLorInt();

	/// <summary>
	/// m_expLimit is the ceiling AddExp clamps stored experience to.
	/// </summary>
	public int m_exp_old = -1;
	public int m_expLimit = 1;

	/// <summary>
	/// Cached base stats only; equipment and passive bonuses are not stored here but added again on
	/// each GetTotalStat call.
	/// </summary>
	public StatusInfo m_status = new StatusInfo ();

	public PLAYER_TYPE m_player_type = PLAYER_TYPE.CURRENT_PLAYER; //카드의 출처 (원본/적의AI/적의 유저 데이터)
	public bool m_isNewArrival = false;		//신규 지급 카드여부
	public bool m_validate = false;			//유효하지 않을 경우 (상대성이 블록의 char_uid가 잘못되어 카드 정보를 읽지 못할 경우/ 신카드 데이터 지급)
	
	/// <summary>
	/// When present it has six slots, as built by Initialize, UpdateData, CreateIngame and Clone;
	/// CreateIngameEnemy leaves it null, which the equipment queries treat as no equipment.
	/// </summary>
	public EquipmentData[] m_equipments; 	//NULL: 미장착, Not NULL: 착용 장비

	/// <summary>
	/// Holds one entry per activation of a set bonus, so a set reached twice appears twice and both
	/// entries are summed in stat and power totals.
	/// </summary>
	public List<int> m_activedSetIDList = new List<int>(); 	//세트 효과 리스트 EquipmentSet 데이터

    /// <summary>
    /// Two active skill slots; the accessors ignore indexes outside 0 and 1.
    /// </summary>
    private TorraLorShort[] m_activeSkillLevel = new TorraLorShort[2];

	public MONSTER_TYPE m_ingame_monster_type = 0;
	public float m_death_time;

	public bool m_reserveLevelUpAtGame = false;				//인게임에서 레벨업 예약되어있는지 여부

	private Dictionary<int, float>	m_ingame_ExtraPassiveSkillDic = new Dictionary<int, float>();	//세트패시브+장비패시브+자체패시브 합계중 고유 패시브 (중몹팜시 결과처리면 복사용)

    public int m_GuildEnemyHealthPercent;

	/// <summary>
	/// When set, GetTotalStat cuts total attack to about a fifth of its value.
	/// </summary>
	public bool m_isCursed 		= false;			// 원본 유저의 길드전 수성기간 버프 적용

	/// <summary>
	/// Every other constructor and factory chains through here, so both active skill slots exist
	/// before SetActiveSkillLevel or Clone writes into them.
	/// </summary>
	public CardData()
	{
		for (int i = 0; i < m_activeSkillLevel.Length; ++i)
		{
			m_activeSkillLevel[i] = new TorraLorShort();
		}
	}
	
	public CardData(PLAYER_TYPE player_type, GameUnitInfo unitInfo, bool isNewArrival = false)
		: this()
	{
		UpdateData (player_type, unitInfo, isNewArrival);
	}
	
	public CardData(PLAYER_TYPE player_type, string inst, int baseID, int exp, int evolutionRating, int promotionRating, 
                    bool isNewArrival = false, EquipmentData[] equipments = null, int locked = 0, int inheritedSoulEvoIutionID1 = 0, int inheritedSoulEvoIutionID2 = 0,
		            short[] activeSkillLevel = null)
		: this()
	{
		Initialize (player_type, inst, baseID, exp, evolutionRating, promotionRating, isNewArrival, equipments, locked, inheritedSoulEvoIutionID1, inheritedSoulEvoIutionID2, activeSkillLevel);
	}

	/// <summary>
	/// Copies identity, experience, level, ratings, inherited passive IDs, values and levels, lock
	/// flags and skill levels, then recomputes base stats and active sets from the copied values
	/// rather than copying m_status and m_activedSetIDList.
	/// </summary>
	public object Clone()
	{
		CardData data = new CardData();
		data.m_baseID.set(m_baseID.get());
		data.m_exp.set(m_exp.get());
		data.m_expLimit = m_expLimit;
		data.m_level.set(m_level.get());
		data.m_evolutionRating.set(m_evolutionRating.get());
		data.m_promotionRating.set(m_promotionRating.get());
		data.m_passiveSkillID2.set(m_passiveSkillID2.get());
		data.m_passiveSkillVal2.set(m_passiveSkillVal2.get());
		data.m_passiveSkillLevel2.set(m_passiveSkillLevel2.get());
		data.m_passiveSkillID3.set(m_passiveSkillID3.get());
		data.m_passiveSkillVal3.set(m_passiveSkillVal3.get());
		data.m_passiveSkillLevel3.set(m_passiveSkillLevel3.get());
		data.m_player_type = m_player_type;
		data.m_uuid = m_uuid;
		data.m_limitLevel = m_limitLevel;

		// Each occupied slot gets its own EquipmentData clone, so editing the copy's equipment
		// leaves this card's items untouched; the loop reads six slots from the source.
		data.m_equipments = new EquipmentData[ 6 ];
		for (int i = 0; i < data.m_equipments.Length; ++i)
		{
			if (m_equipments[i] != null)
			{
				data.m_equipments[i] = (EquipmentData)m_equipments[i].Clone();
			}
		}

		data.m_lockFlag = m_lockFlag;
		data.m_isNewArrival = m_isNewArrival;

		for (int i = 0; i < data.m_activeSkillLevel.Length; ++i)
		{
			data.m_activeSkillLevel[i].set(m_activeSkillLevel[i].get());
		}

		// Recomputing here depends on the IDs, level and equipment already copied above.
		data.CalculateDefaultStat();
		data.UpdateActiveSetPassive();
		return data;
	}

    /// <summary>
    /// Shared setup for the value constructor and UpdateData; on a failed check it logs and returns
    /// early, leaving the card with default fields and no stats computed.
    /// </summary>
    private void Initialize(PLAYER_TYPE player_type, string inst, int baseID, int exp, int evolutionRating, int promotionRating, 
                            bool isNewArrival = false, EquipmentData[] equipments = null, int lockFlag = 0, int inheritedSoulEvoIutionID1 = 0, int inheritedSoulEvoIutionID2 = 0,
                            short[] activeSkillLevel = null)
	{
		m_player_type = player_type;

		//본인 사용자에게는 exp의 값에 따라서 level을 세팅하여 사용자의 실수를 최대한 보정한다.
		

		int level_max = DB.GetInt (DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_maxlevel, evolutionRating);
        // One past the experience threshold of the level below the maximum; CalculateLevel maps
        // any experience above that threshold to the maximum level, so capping at this value keeps
        // the card at its rating's top level.
        int expLimit = Util.GetUnitLevelExp(level_max - 1) + 1;

		//카드 생성 시 최대경험치에 도달한 것 보정하지 않음.
		int level = CalculateLevel (exp, evolutionRating);

		// ENEMY_AI cards skip the level ceiling check.
		if (m_player_type != CardData.PLAYER_TYPE.ENEMY_AI)
		{
			if (level > level_max) {
				Debug.LogError ("현재 레벨이 최대 레벨을 넘어가버렸습니다 - expLimit : " + expLimit + ", exp : " + exp);
				return;
			}
		}

		// Example: 1235 fails this check because 1235 % 10 is 5, while 1230 passes.
		if (baseID % 10 > 0) 
		{
			Debug.Log ("유닛의 ID는 끝자리가 0이어야합니다 : baseID : " + baseID);
			return;		
		}

		UUID = inst;
		BaseID = baseID;
		// Chained assignment: the setters run first, then the old-value fields are forced to the
		// same value, so a fresh card reports no change since the previous state.
		m_exp_old = Exp = exp;
		m_expLimit = expLimit;
		m_level_old = Level = level;
		// EvolutionRating and PromotionRating must be set before CalculateDefaultStat, which reads
		// EvolutionID and PromotionID.
		EvolutionRating = evolutionRating;
		PromotionRating = promotionRating;
		CalculateDefaultStat ();
		// Equipment has to be in place before UpdateActiveSetPassive, which scans the slots for
		// matching sets.
		if (equipments == null) {
			equipments = new EquipmentData[ 6 ];
		}
		m_equipments = equipments;
		UpdateActiveSetPassive ();
		ResetInheritedPassiveSkill (inheritedSoulEvoIutionID1, inheritedSoulEvoIutionID2);

		m_lockFlag = lockFlag;
		m_isNewArrival = isNewArrival;

		// Only the first two entries are stored; SetActiveSkillLevel ignores higher indexes.
		// Without an array both skills start at level 1.
		if (activeSkillLevel != null)
		{
			for (int i = 0; i < activeSkillLevel.Length; ++i)
			{
				SetActiveSkillLevel(i, activeSkillLevel[i]);
			}
		}
		else
		{
			for (int i = 0; i < m_activeSkillLevel.Length; ++i)
			{
				SetActiveSkillLevel(i, 1);
			}
		}
	}

	/// <summary>
	/// Scans upward from level 1 and stops at the first level whose experience threshold is at
	/// least currentExp. With thresholds of 100 at level 1 and 300 at level 2, exp 150 passes level
	/// 1 and stops at level 2.
	/// </summary>
	public static int CalculateLevel(int currentExp, int rating)
	{
		//소울레이팅에 따른 최대 레벨
		int level_max = DB.GetInt (DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_maxlevel, rating);
		int level = 0;
		int currExp = 0;

		level = 1;
		for(; level <= level_max; ++level) 
		{
			currExp = Util.GetUnitLevelExp(level);
			
			if(currentExp <= currExp) 
			{
				break;
			}
		}

		// The loop exits one past level_max when experience exceeds every threshold, so the result
		// is clamped back to the rating's maximum.
		if(level > level_max) 
		{
			level = level_max;
		}

		return level;
	}

	
	/// <summary>
	/// Converts a server record into a card by building the equipment array and passing every field
	/// through Initialize.
	/// </summary>
	public void UpdateData(PLAYER_TYPE player_type, GameUnitInfo unitInfo, bool isNewArrival = false)
	{
		EquipmentData[] equipments = new EquipmentData[ 6 ];
		
		int _c = unitInfo.equipmentList.Length;
		for (int i = 0; i < _c; ++i) 
		{
			EquipmentInfo equipmentInfo = unitInfo.equipmentList[i];
			// Entries with referenceIndex 0 or less stay null, so a slot index in equipmentList
			// keeps the same position in the card's array.
			if (equipmentInfo.referenceIndex > 0)
			{
				EquipmentData equipmentData = new EquipmentData(unitInfo.equipmentList[i]);
				equipments[i] = equipmentData;
			}
		}

        // Only the first two entries of activeSkillLevel are passed on.
        Initialize (player_type, unitInfo.uuid.ToString(), unitInfo.referenceIndex, unitInfo.unitExp, (int)unitInfo.unitRating, (int)unitInfo.unitPromotion,
            isNewArrival, equipments, unitInfo.lockFlag, unitInfo.inheritedSoulEvoIutionID_1, unitInfo.inheritedSoulEvoIutionID_2, new short[] { unitInfo.activeSkillLevel[0], unitInfo.activeSkillLevel[1] });
	}

	/// <summary>
	/// The last digit of promotionID becomes the promotion rating and the rest the base ID: 1235
	/// gives PromotionRating 5 and BaseID 1230.
	/// </summary>
	public static CardData CreateIngameEnemy(PLAYER_TYPE player_type, int promotionID, int level, short[] activeSkillLevel = null, int evolution = 1)
	{
		CardData data = new CardData();
		data.PromotionRating = promotionID % 10;
		data.BaseID = promotionID - data.PromotionRating;

		// An evolution of 0 or less falls back to rating 1.
		if(evolution > 0)
		{
			data.EvolutionRating = evolution;
		}
		else
		{
			data.EvolutionRating = 1;
		}
		
		data.m_player_type = player_type;
		data.UUID = Guid.NewGuid().ToString();
		data.Exp = 0;
		data.m_expLimit = 217300;
		// The level is taken as given rather than derived from experience, and no equipment array
		// is created, so equipment queries report nothing for these cards.
		data.Level = level;
		data.CalculateDefaultStat();
		
		if(activeSkillLevel != null)
		{
			for(int i = 0 ; i < activeSkillLevel.Length ; ++i)
			{
				data.SetActiveSkillLevel(i, activeSkillLevel[i]);
			}
		}
		else
		{
			for(int i = 0 ; i < data.m_activeSkillLevel.Length ; ++i)
			{
				data.SetActiveSkillLevel(i, 1);
			}
		}
		
		data.m_validate = true;
		return data;
	}
	
	/// <summary>
	/// Builds a card from explicit values with the level taken as given; activeSkillLevel must not
	/// be null because its Length is read directly.
	/// </summary>
	public static CardData CreateIngame(PLAYER_TYPE playerType, string uuId, int baseId, int exp, int evolutionRating, int promotionRating, int level, short[] activeSkillLevel,
                                        int inheritedSoulEvolutionID1 = 0, int inheritedSoulEvolutionID2 = 0)
    {
        CardData data = new CardData();
        data.m_player_type = playerType;
        data.UUID = uuId;
        data.BaseID = baseId;
        data.Exp = exp;
        data.Level = level;
        data.EvolutionRating = evolutionRating;
        data.PromotionRating = promotionRating;
        // Used only in the error message below; the card's m_expLimit keeps its default.
        int expLimit = Util.GetUnitLevelExp(data.LimitLevel - 1) + 1;

        //본인 사용자에게는 exp의 값에 따라서 level을 세팅하여 사용자의 실수를 최대한 보정한다.
        if (playerType != CardData.PLAYER_TYPE.ENEMY_AI)
        {
            // LimitLevel is valid here only because EvolutionRating was assigned above. On failure
            // the card returns with m_validate false and no stats computed.
            if (level > data.LimitLevel)
            {
                Debug.LogError("현재 레벨이 최대 레벨을 넘어가버렸습니다 - expLimit : " + expLimit + ", exp : " + exp);
                data.m_validate = false;
                return data;
            }
        }

		data.CalculateDefaultStat();
		data.m_equipments = new EquipmentData[ 6 ];
		data.UpdateActiveSetPassive();
        data.ResetInheritedPassiveSkill(inheritedSoulEvolutionID1, inheritedSoulEvolutionID2); // 계승패시브계산
			
		// Entries past the second are ignored by SetActiveSkillLevel.
		for(int i = 0; i < activeSkillLevel.Length; ++i) 
		{
			data.SetActiveSkillLevel(i, activeSkillLevel[i]);
		}

        data.m_validate = true;

		return data;
	}
	
	/// <summary>
	/// Clamps total experience to m_expLimit, then raises Level one step at a time while Exp
	/// exceeds the current level's threshold. With thresholds of 100 at level 1 and 300 at level 2,
	/// adding 350 to a level 1 card with 0 exp climbs to level 3 if m_expLimit allows it. Each step
	/// goes through the Level setter, so m_level_old ends at the level before the last step.
	/// m_status is not recalculated here.
	/// </summary>
	public void AddExp(int addExp)
	{
		int exp = Exp + addExp;
		if (m_expLimit < exp)
		{
			exp = m_expLimit;
		}
		
		Exp = exp;
		
		//무한레벨업
		while (Exp > GetCurrentLevelMaxExp())
		{
			++Level;
		}
	}

	private bool IsHero()
	{
		return (6000 <= BaseID && BaseID < 7000);
	}

	/// <summary>
	/// Experience threshold of the current level; experience above it means the card belongs to a
	/// higher level.
	/// </summary>
	public int GetCurrentLevelMaxExp()
	{
		return Util.GetUnitLevelExp(Level);
	}

	/// <summary>
	/// Each argument is an evolution row ID; a positive value copies that row's passive skill ID
	/// and value into the slot, and 0 or less clears the slot.
	/// </summary>
	public void ResetInheritedPassiveSkill(int inheritedSoulEvoIutionID1, int inheritedSoulEvoIutionID2)
	{
        if (inheritedSoulEvoIutionID1 > 0)
        {
            PassiveSkillID2 = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, inheritedSoulEvoIutionID1);
            PassiveSkillVal2 = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, inheritedSoulEvoIutionID1);
            // The passive level is the last digit of the evolution ID, the rating part: 1233 gives
            // level 3.
            PassiveSkillLevel2 = inheritedSoulEvoIutionID1 % 10;
        }
        else
        {
            PassiveSkillID2 = 0;
            PassiveSkillVal2 = 0;
            PassiveSkillLevel2 = 0;
        }
        if (inheritedSoulEvoIutionID2 > 0)
        {
            PassiveSkillID3 = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, inheritedSoulEvoIutionID2);
            PassiveSkillVal3 = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, inheritedSoulEvoIutionID2);
            PassiveSkillLevel3 = inheritedSoulEvoIutionID2 % 10;
        }
        else
        {
            PassiveSkillID3 = 0;
            PassiveSkillVal3 = 0;
            PassiveSkillLevel3 = 0;
        }
	}

    private SOUL_DAMAGE_TYPE m_attackType;
    public SOUL_DAMAGE_TYPE AttackType { get { return m_attackType; } }

    public bool IsPhysicalAttackType()
    {
        return (m_attackType == SOUL_DAMAGE_TYPE.PHYSICAL);
    }

	/// <summary>
	/// Each base stat is the evolution row's value plus the promotion row's per-level gain times
	/// the levels above 1; other stats come straight from the DB_soul_base row for BaseID.
	/// </summary>
	public void CalculateDefaultStat()
	{
        // Level 1 and below give 0, so a level 1 card has exactly the evolution row's base values.
        int level = (Level > 1) ? Level - 1 : 0;

        m_attackType = (SOUL_DAMAGE_TYPE)DB.GetInt(TABLE.DB_soul_base, DB_soul_base.attack_type, BaseID);

        float baseAtk = DB.GetSoulEvolution<int>(DB_soul_evolution.attack, EvolutionID);
        float baseDef = DB.GetSoulEvolution<int>(DB_soul_evolution.physical_defence, EvolutionID);
		float baseMDef = DB.GetSoulEvolution<int>(DB_soul_evolution.magical_defence, EvolutionID);
		float baseHp =  DB.GetSoulEvolution<int>(DB_soul_evolution.life, EvolutionID);

        float atkAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.attack_add, PromotionID);
        float defAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.physical_defence_add, PromotionID);
		float mDefAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.magical_defence_add, PromotionID);
		float hpAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.life_add, PromotionID);

        // Example: baseAtk 100, atkAdd 5 and Level 10 give 5 * 9 + 100 = 145.
        m_status.Attack = atkAdd * level + baseAtk;
        m_status.PhysicalDefence = defAdd * level + baseDef;
		m_status.MagicalDefence = mDefAdd * level + baseMDef;
		m_status.Health = hpAdd * level + baseHp;

		// Attack speed is read from the passive_cooltime column.
		m_status.AttackSpeed = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.passive_cooltime, BaseID);
		m_status.AttackRange = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.attack_range, BaseID);
		m_status.MoveSpeed = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.f_speed_per_move_unit, BaseID);

		m_status.ChargePowerPerSec = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.f_power_charge_second, BaseID);
		m_status.ChargeManaPerSec = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.f_mana_charge_second, BaseID);

		m_status.CriticalAttack = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.critical_value_percent, BaseID); ;
		m_status.CriticalRate = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.f_critical_hit_percent, BaseID); ;

		m_status.Heal = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.heal, BaseID); ;
		m_status.Recover = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.recover, BaseID); ;
		m_status.IgnoreDefence = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.ignore_defence, BaseID); ;
		m_status.GuardChance = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.guard_chance, BaseID); ;
		m_status.BloodSucking = DB.GetFloat(TABLE.DB_soul_base, DB_soul_base.bloodsucking, BaseID); ;
	}

	/// <summary>
	/// Returns the cached m_status value, so it reflects the last CalculateDefaultStat call.
	/// </summary>
	public float GetDefaultStat(Status type)
	{
		float value = 0.0f;
		switch (type)
		{
		case Status.Attack: 		value = m_status.Attack; break;
		case Status.PhysicalDefence: 	value = m_status.PhysicalDefence; break;
		case Status.MagicalDefence: 	value = m_status.MagicalDefence; break;
		case Status.MaxHealth: 		value = m_status.Health; break;
		case Status.AttackSpeed: 		value = m_status.AttackSpeed; break;
		case Status.AttackRange: 		value = m_status.AttackRange; break;
		case Status.MoveSpeed: 		value = m_status.MoveSpeed; break;

		case Status.ChargePowerPerSec: 		value = m_status.ChargePowerPerSec; break;
		case Status.ChargeManaPerSec: 		value = m_status.ChargeManaPerSec; break;
		case Status.CriticalAttack: 		value = m_status.CriticalAttack; break;
		case Status.CriticalRate: 		value = m_status.CriticalRate; break;
		
		case Status.Heal: 		value = m_status.Heal; break;
		case Status.Recover: 		value = m_status.Recover; break;
		case Status.IgnoreDefence: 		value = m_status.IgnoreDefence; break;
		case Status.GuardChance: 		value = m_status.GuardChance; break;
		case Status.BloodSucking: 		value = m_status.BloodSucking; break;
		}
		
		return value;
	}

	/// <summary>
	/// Sums, for the requested stat, each equipped item's main option and random options, then the
	/// passive of every active set entry; returns 0 without equipment.
	/// </summary>
	public float GetEquipmentIncreaseStat(Status type)
	{
		if ( m_equipments == null )
		{
			return 0.0f;
		}
		
		float equipValue = 0.0f;
		int length = m_equipments.Length;
		for (int i = 0; i < length; ++i )
		{
			if( m_equipments[i] != null )
			{
				EquipmentData cData = m_equipments[i];
				
				// The main option's passive ID comes from the item's option1 column and its amount
				// from DefaultOptionValue.
				equipValue += CalculatePassiveStat(type, DB.GetInt(TABLE.DB_equipment, DB_equipment.option1, cData.ReferenceIndex), cData.DefaultOptionValue);

				Dictionary<int, float> randomOptionList = cData.GetRandomOptionList();
				foreach(KeyValuePair<int, float> kv in randomOptionList)
				{
					equipValue += CalculatePassiveStat(type, kv.Key, kv.Value);
				}
			}
		}
		
		// Entries of 0 or less are skipped; a set listed twice adds its passive twice.
		length = m_activedSetIDList.Count;
		for (int i = 0; i < length; ++i )
		{
			if(m_activedSetIDList[i] > 0)
			{
				equipValue += CalculatePassiveStat(type, DB.GetInt(TABLE.DB_equipment_set, DB_equipment_set.passive_id, m_activedSetIDList[i]), DB.GetFloat(TABLE.DB_equipment_set, DB_equipment_set.passive_val, m_activedSetIDList[i]));
			}
		}
		
		return equipValue;
	}
	
	/// <summary>
	/// Adds the card's own evolution passive and the two inherited slots; an empty slot has ID 0
	/// and adds nothing.
	/// </summary>
	public float GetPassiveIncreaseStat(Status type)
	{
		float passiveValue = 0.0f;
		passiveValue += CalculatePassiveStat(type, DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, EvolutionID), DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, EvolutionID));
		passiveValue += CalculatePassiveStat(type, PassiveSkillID2, PassiveSkillVal2);
		passiveValue += CalculatePassiveStat(type, PassiveSkillID3, PassiveSkillVal3);
		
		return passiveValue;
	}
	
	/// <summary>
	/// Base plus equipment plus passive bonuses, followed by per-stat adjustments.
	/// </summary>
	public float GetTotalStat(Status type)
	{
		float defaultValue = GetDefaultStat(type);
		float moonstoneValue = GetEquipmentIncreaseStat(type);
		float passiveValue = GetPassiveIncreaseStat(type);
		
		float totalValue = defaultValue + moonstoneValue + passiveValue;
		switch (type) 
		{
		case Status.Attack:
			if(m_isCursed) {
				// Removes about 80 percent: a total of 1000 becomes about 200.
				totalValue -= totalValue * 0.79999995f;			// 길드전 수성기간 버프 적용
			}
			break;
		case Status.GuardChance:
			// Guard chance is capped at 40 whatever the bonuses add up to.
			totalValue = Mathf.Min(40, totalValue);
			break;
		}
		
		return totalValue;
	}

    /// <summary>
    /// Maps one passive to its contribution to one stat: a flat type adds its value, a rate type
    /// adds that percent of the base stat, and any type not matching the stat adds 0.
    /// </summary>
    public float CalculatePassiveStat(Status statusType, int passiveID, float value)
	{
		if (passiveID == 0)
			return 0.0f;

        // The passive's keyword string from DB_skill_passive is converted to the enum used by the
        // cases below.
        PASSIVE_EFFECT_TYPE passiveType = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.keyword, passiveID));
		
		float returnValue = 0.0f;
		
		switch (statusType)
		{
		case Status.Attack:
            // Attack accepts only the attack passive pair matching the unit's damage type, so a
            // physical unit gains nothing from magical attack passives.
            if (IsPhysicalAttackType())
            {
                if (passiveType == PASSIVE_EFFECT_TYPE.PHYSICAL_ATTACK_ADD)
                {
                    returnValue = value;
                }
                else if (passiveType == PASSIVE_EFFECT_TYPE.PHYSICAL_ATTACK_ADD_RATE)
                {
                    // Rates apply to the base stat, not the running total, so percent bonuses
                    // never compound: base attack 200 with a 15 rate adds 30.
                    returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
                }
            }
            else
            {
                if (passiveType == PASSIVE_EFFECT_TYPE.MAGICAL_ATTACK_ADD)
                {
                    returnValue = value;
                }
                else if (passiveType == PASSIVE_EFFECT_TYPE.MAGICAL_ATTACK_ADD_RATE)
                {
                    returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
                }
            }
            break;
        case Status.PhysicalDefence:
            if (passiveType == PASSIVE_EFFECT_TYPE.PHYSICAL_DEFENSE_ADD)
			{
				returnValue = value;
			}
            else if (passiveType == PASSIVE_EFFECT_TYPE.PHYSICAL_DEFENSE_ADD_RATE)
			{
				returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
			}
            break;
        case Status.MagicalDefence:
            if (passiveType == PASSIVE_EFFECT_TYPE.MAGICAL_DEFENCE_ADD)
            {
                returnValue = value;
            }
            else if (passiveType == PASSIVE_EFFECT_TYPE.MAGICAL_DEFENCE_ADD_RATE)
            {
                returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
            }
            break;
		case Status.MaxHealth:
            if (passiveType == PASSIVE_EFFECT_TYPE.HEALTH_ADD)
			{
				returnValue = value;
			}
            else if (passiveType == PASSIVE_EFFECT_TYPE.HEALTH_ADD_RATE)
			{
				returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
			}
			break;
		case Status.AttackSpeed:
            if (passiveType == PASSIVE_EFFECT_TYPE.ATTACK_SPEED_ADD)
			{
				returnValue = value;
			}
            else if (passiveType == PASSIVE_EFFECT_TYPE.ATTACK_SPEED_ADD_RATE)
			{
				returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
			}
			break;
		// Attack range, charge rates, critical values, heal, recover, ignore-defence, guard chance
		// and bloodsucking accept only flat bonuses.
		case Status.AttackRange:
            if (passiveType == PASSIVE_EFFECT_TYPE.ATTACK_RANGE_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.MoveSpeed:
            if (passiveType == PASSIVE_EFFECT_TYPE.MOVE_SPEED_ADD)
			{
				returnValue = value;
			}
            else if (passiveType == PASSIVE_EFFECT_TYPE.MOVE_SPEED_ADD_RATE)
			{
				returnValue = GetDefaultStat(statusType) * ((float)value * 0.01f);
			}
			break;
		case Status.ChargePowerPerSec:
            if (passiveType == PASSIVE_EFFECT_TYPE.CHARGE_POWER_SEC_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.ChargeManaPerSec:
            if (passiveType == PASSIVE_EFFECT_TYPE.CHARGE_MANA_SEC_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.CriticalAttack:
            if (passiveType == PASSIVE_EFFECT_TYPE.CRITICAL_ATTACK_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.CriticalRate:
            if (passiveType == PASSIVE_EFFECT_TYPE.CRITICAL_CHANCE_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.Heal:
            if (passiveType == PASSIVE_EFFECT_TYPE.HEAL_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.Recover:
            if (passiveType == PASSIVE_EFFECT_TYPE.RECOVER_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.IgnoreDefence:
            if (passiveType == PASSIVE_EFFECT_TYPE.IGNORE_DEFENCE_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.GuardChance:
            if (passiveType == PASSIVE_EFFECT_TYPE.GUARD_CHANCE_ADD)
			{
				returnValue = value;
			}
			break;
		case Status.BloodSucking:
            if (passiveType == PASSIVE_EFFECT_TYPE.BLOODSUCKING_ADD)
            {
				returnValue = value;
			}
			break;
		}
		
		return returnValue;
	}

	/// <summary>
	/// Out-of-range indexes read as level 1.
	/// </summary>
	public short GetActiveSkillLevel(int index)
	{
		if (index < 0 || index >= m_activeSkillLevel.Length)
		{
			return 1;
		}
		
		return m_activeSkillLevel[index].get();
	}

	/// <summary>
	/// Out-of-range indexes are silently ignored.
	/// </summary>
	public void SetActiveSkillLevel(int index, short value)
	{
		if (index < 0 || index >= m_activeSkillLevel.Length)
		{
			return;
		}

		m_activeSkillLevel[index].set( value );
	}
	
	/// <summary>
	/// Builds a localization key from a two-digit code per stat; attack uses 01 for physical and 02
	/// for magical units.
	/// </summary>
	public string GetStatusTitle(Status type)
	{
		string text = "SYS_hero_stats_";
		switch (type)
		{
		case Status.Attack: 				text += (IsPhysicalAttackType() ? "01" : "02"); break;
		case Status.PhysicalDefence: 		text += "03"; break;
		case Status.MagicalDefence: 		text += "04"; break;
		case Status.MaxHealth: 				text += "05"; break;
		case Status.AttackSpeed: 			text += "06"; break;
		case Status.AttackRange: 			text += "07"; break;
		case Status.MoveSpeed: 				text += "08"; break;
		case Status.ChargePowerPerSec: 		text += "09"; break;
		case Status.ChargeManaPerSec: 		text += "10"; break;
		case Status.CriticalAttack: 		text += "11"; break;
		case Status.CriticalRate: 			text += "12"; break;
		case Status.Heal: 					text += "13"; break;
		case Status.Recover: 				text += "14"; break;
		case Status.IgnoreDefence: 			text += "15"; break;
		case Status.GuardChance: 			text += "16"; break;
		case Status.BloodSucking: 			text += "17"; break;
		}
		
		return LocalizationManager.Instance.GetString(text);
	}

	/// <summary>
	/// Collects the card's own and inherited passives that are not plain stat modifiers, summing
	/// values when the same ID appears more than once.
	/// </summary>
	public Dictionary<int, float> GetPassiveAdditionalPassive()
	{
		Dictionary<int, float> returnDic = new Dictionary<int, float>();

		int passiveID = 0;
		
		passiveID = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, EvolutionID);
		if(passiveID > 0 && IsAdditionalPassive(passiveID))
		{
			float passiveValue = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, EvolutionID);
			returnDic.Add(passiveID, passiveValue);
		}
			
		if(PassiveSkillID2 > 0 && IsAdditionalPassive(PassiveSkillID2))
		{
			if(returnDic.ContainsKey(PassiveSkillID2))
				returnDic[PassiveSkillID2] += PassiveSkillVal2;
			else
				returnDic.Add(PassiveSkillID2, PassiveSkillVal2);
		}

		if(PassiveSkillID3 > 0 && IsAdditionalPassive(PassiveSkillID3))
		{
			if(returnDic.ContainsKey(PassiveSkillID3))
				returnDic[PassiveSkillID3] += PassiveSkillVal3;
			else
				returnDic.Add(PassiveSkillID3, PassiveSkillVal3);
		}
		
		return returnDic;
	}

	/// <summary>
	/// Like GetPassiveAdditionalPassive but over equipment random options and active set passives;
	/// each item's main option is not scanned here. Returns null when there is no equipment array.
	/// </summary>
	public Dictionary<int, float> GetEquipmentAdditionalPassive()
	{
		if ( m_equipments == null )
		{
			return null;
		}
		
		Dictionary<int, float> returnDic = new Dictionary<int, float>();
		
		int length = m_equipments.Length;
		int passiveID = 0;
		float passiveValue = 0.0f;
		
		for (int i = 0; i < length; ++i )
		{
			if( m_equipments[i] != null )
			{
				EquipmentData cData = m_equipments[i];
				
				Dictionary<int, float> randomOptionList = cData.GetRandomOptionList();
				foreach(KeyValuePair<int, float> kv in randomOptionList)
				{
					passiveID = kv.Key;
					if(passiveID > 0 && IsAdditionalPassive(passiveID))
					{
						if(returnDic.ContainsKey(passiveID))
							returnDic[passiveID] += kv.Value;
						else
							returnDic.Add(passiveID, kv.Value);
					}
				}
				
			}
		}
		
		length = m_activedSetIDList.Count;
		for (int i = 0; i < length; ++i )
		{
			if(m_activedSetIDList[i] > 0)
			{
				passiveID = DB.GetInt(TABLE.DB_equipment_set, DB_equipment_set.passive_id, m_activedSetIDList[i]);
				if(passiveID > 0 && IsAdditionalPassive(passiveID))
				{
					passiveValue = DB.GetFloat(TABLE.DB_equipment_set, DB_equipment_set.passive_val, m_activedSetIDList[i]);

					if(returnDic.ContainsKey(passiveID))
						returnDic[passiveID] += passiveValue;
					else
						returnDic.Add(passiveID, passiveValue);
				}
			}
		}
		
		return returnDic;
	}

	/// <summary>
	/// Merges the equipment and card passives into the equipment dictionary, or returns the card
	/// dictionary alone when the equipment one is null; both are built fresh on each call, so
	/// modifying the result touches no card state.
	/// </summary>
	public Dictionary<int, float> GetTotalAdditionalPassive()
	{
		Dictionary<int, float> returnDic = GetEquipmentAdditionalPassive();
		
		Dictionary<int, float> passiveDicEx = GetPassiveAdditionalPassive();
		if(returnDic == null)
		{
			returnDic = passiveDicEx;
		}
		else
		{
			foreach(KeyValuePair<int, float> kv in passiveDicEx)
			{
				if(returnDic.ContainsKey(kv.Key))
					returnDic[kv.Key] += kv.Value;
				else
					returnDic.Add(kv.Key, kv.Value);
			}
		}
		
		return returnDic;
	}

	/// <summary>
	/// Rebuilds m_activedSetIDList from scratch: for each set present, the item count divided by
	/// the set's enable_count gives how many times its bonus applies.
	/// </summary>
	public void UpdateActiveSetPassive()
	{
		if (m_equipments == null)
			return;

		m_activedSetIDList.Clear();
		List<int> checked_index = new List<int>();

		//남은 아이템 
		int length = m_equipments.Length;
		for (int i = 0; i < length; ++i)
		{
			// Slots already counted as part of an earlier set are skipped, so each set is
			// processed once.
			if (m_equipments[i] == null || checked_index.Contains(i))
			{
				continue;
			}

			int currSetID = DB.GetInt(TABLE.DB_equipment, DB_equipment.set_id, m_equipments[i].ReferenceIndex);

			int equipCount = 0;
			for (int j = 0; j < length; ++j)
			{
				if (m_equipments[j] == null)
				{
					continue;
				}

                int setID = DB.GetInt(TABLE.DB_equipment, DB_equipment.set_id, m_equipments[j].ReferenceIndex);
				if (currSetID == setID)
				{
					checked_index.Add(j);
					equipCount += 1;
				}
			}

			// Integer division: five items of a set whose enable_count is 2 give 2 entries, and
			// one item gives none.
			int activeCount = equipCount / DB.GetInt(TABLE.DB_equipment_set, DB_equipment_set.enable_count, currSetID);
			for(int j = 0 ; j < activeCount ; ++j)
				m_activedSetIDList.Add(currSetID);
		}
	}

	/// <summary>
	/// Sums weighted base stats, weighted job stats, extra passives and active skill levels, then
	/// rounds up. Example: attack 200, defences 100 and 60, health 1000 give 200 + 80 + 80 = 360
	/// before the other parts.
	/// </summary>
	public int GetUnitPower()
	{
		float prevPower = 0.0f;

		float attack = GetTotalStat(Status.Attack)*STAT_ATTACK_POINT;
		float defence = (GetTotalStat(Status.PhysicalDefence) + GetTotalStat(Status.MagicalDefence)) * STAT_DEFENCE_POINT;
		float health = GetTotalStat(Status.MaxHealth)*STAT_HEALTH_POINT;

		prevPower = attack + defence + health;

		float jobPower = 0.0f;
		float guardChance = GetTotalStat(Status.GuardChance);
		float bloodsucking = GetTotalStat(Status.BloodSucking);
		float recover = GetTotalStat(Status.Recover);
		float defencePower = (guardChance + bloodsucking)*JOB_DEFENCE_POINT_1 + recover*JOB_DEFENCE_POINT_2;

		float ignoreDeffence = GetTotalStat(Status.IgnoreDefence);
		float criticalProbability = GetTotalStat(Status.CriticalRate);
		float criticalAttack = GetTotalStat(Status.CriticalAttack);
		float offencePower = (ignoreDeffence+criticalProbability)*JOB_OFFENCE_POINT_1 + criticalAttack*JOB_OFFENCE_POINT_2;

		float healingPower = GetTotalStat(Status.Heal)*JOB_SUPPORT_POINT;
		jobPower = defencePower + offencePower + healingPower;

		float passivePower = 0.0f;
		// Each extra passive contributes its summed value times the passive_default_val column of
		// its DB_skill_passive row.
		Dictionary<int, float> passiveDic = GetTotalAdditionalPassive();
		foreach(KeyValuePair<int, float> kv in passiveDic)
		{
			int passiveID = kv.Key;
			float passiveLevel = kv.Value;

            passivePower += passiveLevel * DB.GetFloat(TABLE.DB_skill_passive, DB_skill_passive.passive_default_val, passiveID);
		}

		float skillPower = 0.0f;
		for(int i = 0 ; i < m_activeSkillLevel.Length ; ++i)
		{
			int skillLevel = this.GetActiveSkillLevel(i);
			skillPower += skillLevel*ACTIVE_SKILL_POINT;
		}

		// Rounded up, so any fractional power counts as a full point.
		int totalPower = Mathf.CeilToInt(prevPower + jobPower + passivePower + skillPower);

		return totalPower;
	}

    /// <summary>
    /// Passive ID 0 never counts as additional; otherwise the keyword is looked up and classified.
    /// </summary>
    public static bool IsAdditionalPassive(int passiveID)
    {
        if (passiveID == 0) return false;

        PASSIVE_EFFECT_TYPE type = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.keyword, passiveID));

        return IsAdditionalPassive(type);
    }

    /// <summary>
    /// The listed types are exactly the ones CalculatePassiveStat turns into stat bonuses, so
    /// within GetUnitPower a passive is counted either through stat totals or as an extra, never
    /// both.
    /// </summary>
    public static bool IsAdditionalPassive(PASSIVE_EFFECT_TYPE passive_type)
    {
        switch (passive_type)
        {
            case PASSIVE_EFFECT_TYPE.PHYSICAL_ATTACK_ADD:
            case PASSIVE_EFFECT_TYPE.MAGICAL_ATTACK_ADD:
            case PASSIVE_EFFECT_TYPE.PHYSICAL_DEFENSE_ADD:
            case PASSIVE_EFFECT_TYPE.MAGICAL_DEFENCE_ADD:

            case PASSIVE_EFFECT_TYPE.HEALTH_ADD:
            case PASSIVE_EFFECT_TYPE.ATTACK_SPEED_ADD:
            case PASSIVE_EFFECT_TYPE.ATTACK_RANGE_ADD:
            case PASSIVE_EFFECT_TYPE.MOVE_SPEED_ADD:
            case PASSIVE_EFFECT_TYPE.CHARGE_POWER_SEC_ADD:
            case PASSIVE_EFFECT_TYPE.CHARGE_MANA_SEC_ADD:
            case PASSIVE_EFFECT_TYPE.CRITICAL_ATTACK_ADD:
            case PASSIVE_EFFECT_TYPE.CRITICAL_CHANCE_ADD:
            case PASSIVE_EFFECT_TYPE.HEAL_ADD:
            case PASSIVE_EFFECT_TYPE.RECOVER_ADD:
            case PASSIVE_EFFECT_TYPE.IGNORE_DEFENCE_ADD:
            case PASSIVE_EFFECT_TYPE.GUARD_CHANCE_ADD:
            case PASSIVE_EFFECT_TYPE.BLOODSUCKING_ADD:
            case PASSIVE_EFFECT_TYPE.PHYSICAL_ATTACK_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.MAGICAL_ATTACK_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.PHYSICAL_DEFENSE_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.MAGICAL_DEFENCE_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.HEALTH_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.ATTACK_SPEED_ADD_RATE:
            case PASSIVE_EFFECT_TYPE.MOVE_SPEED_ADD_RATE:
                return false;
            default:
                return true;
        }
    }

    private int m_lockFlag;
    /// <summary>
    /// Bit 1 marks a safe-locked unit, bit 2 a mercenary lock, bit 4 a main-unit lock; the card
    /// counts as locked if any bit is set.
    /// </summary>
    public bool IsLocked { get { return IsUnitSafeLocked || IsMercenaryLocked || IsMainUnitLocked; } }
    public bool IsUnitSafeLocked { get { return ((m_lockFlag & 1) == 1); } set { if (value) { m_lockFlag |= 1; } else { m_lockFlag &= ~1; } } }
    public bool IsMercenaryLocked { get { return ((m_lockFlag & 2) == 2); } set { if (value) { m_lockFlag |= 2; } else { m_lockFlag &= ~2; } } }
    public bool IsMainUnitLocked { get { return ((m_lockFlag & 4) == 4); } set { if (value) { m_lockFlag |= 4; } else { m_lockFlag &= ~4; } } }

    public bool IsFriendMercenary { get { return m_player_type.Equals(PLAYER_TYPE.FRIEND_MERCENARY); } }

    /// <summary>
    /// Tests bit 16 of the value CalculateAvail builds from the soul's avail column; avail 10000
    /// gives 16 and passes.
    /// </summary>
    public static bool IsSoullist(int baseID)
    {
        return ((CalculateAvail(HelperExtensions.TableExtensions.GetInt(TABLE.DB_soul_base, DB_soul_base.avail, baseID)) & 16) > 0);
    }

    /// <summary>
    /// Drops the rating digit: 1235 gives 1230, and 0 or less gives 0.
    /// </summary>
    public static int GetBaseIndex(int evolutionOrPromotionID)
    {
        if (evolutionOrPromotionID > 0)
        {
            return (evolutionOrPromotionID / 10) * 10;
        }

        return 0;
    }

    /// <summary>
    /// Reads the decimal digits from the last one back, shifting each left by its position and
    /// OR-ing it in: 101 gives 1 | (0 &lt;&lt; 1) | (1 &lt;&lt; 2) = 5.
    /// </summary>
    public static int CalculateAvail(int avail)
    {
        int calc = 0;
        string str = avail.ToString();
        int length = str.Length;
        for (int i = 0; i < length; ++i)
        {
            //끝자리부터 순서대로 잘라내면서 사용
            string current = str.Substring(length - (i + 1), 1);
            int digit = Convert.ToInt32(current);
            calc |= (digit << (i % 32));
            str = str.Substring(0, length - (i + 1));
        }
        return calc;
    }

	/// <summary>
	/// Holds the sixteen base stats CalculateDefaultStat writes, each in a TorraLorFloat read and
	/// written only through the float properties below.
	/// </summary>
	public class StatusInfo
	{
		private TorraLorFloat m_attack = new TorraLorFloat();
		private TorraLorFloat m_physicalDefence = new TorraLorFloat();
		private TorraLorFloat m_magicalDefence = new TorraLorFloat();
		private TorraLorFloat m_health = new TorraLorFloat();
		private TorraLorFloat m_attackSpeed = new TorraLorFloat();
		private TorraLorFloat m_attackRange = new TorraLorFloat();
		private TorraLorFloat m_moveSpeed = new TorraLorFloat();
		private TorraLorFloat m_chargePowerPerSec = new TorraLorFloat();
		private TorraLorFloat m_chargeManaPerSec = new TorraLorFloat();
		private TorraLorFloat m_criticalAttack = new TorraLorFloat();
		private TorraLorFloat m_criticalRate = new TorraLorFloat();
		private TorraLorFloat m_heal = new TorraLorFloat();
		private TorraLorFloat m_recover = new TorraLorFloat();
		private TorraLorFloat m_ignoreDefence = new TorraLorFloat();
		private TorraLorFloat m_guardChance = new TorraLorFloat();
		private TorraLorFloat m_bloodSucking = new TorraLorFloat();

		public float Attack { get { return m_attack.get (); } set { m_attack.set (value); } }
		public float PhysicalDefence { get { return m_physicalDefence.get (); } set { m_physicalDefence.set (value); } }
		public float MagicalDefence { get { return m_magicalDefence.get (); } set { m_magicalDefence.set (value); } }
		public float Health { get { return m_health.get (); } set { m_health.set (value); } }
		public float AttackSpeed { get { return m_attackSpeed.get (); } set { m_attackSpeed.set (value); } }
		public float AttackRange { get { return m_attackRange.get (); } set { m_attackRange.set (value); } }
		public float MoveSpeed { get { return m_moveSpeed.get (); } set { m_moveSpeed.set (value); } }
		public float ChargePowerPerSec { get { return m_chargePowerPerSec.get (); } set { m_chargePowerPerSec.set (value); } }
		public float ChargeManaPerSec { get { return m_chargeManaPerSec.get (); } set { m_chargeManaPerSec.set (value); } }
		public float CriticalAttack { get { return m_criticalAttack.get (); } set { m_criticalAttack.set (value); } }
		public float CriticalRate { get { return m_criticalRate.get (); } set { m_criticalRate.set (value); } }
		public float Heal { get { return m_heal.get (); } set { m_heal.set (value); } }
		public float Recover { get { return m_recover.get (); } set { m_recover.set (value); } }
		public float IgnoreDefence { get { return m_ignoreDefence.get (); } set { m_ignoreDefence.set (value); } }
		public float GuardChance { get { return m_guardChance.get (); } set { m_guardChance.set (value); } }
		public float BloodSucking { get { return m_bloodSucking.get (); } set { m_bloodSucking.set (value); } }
	}
}
