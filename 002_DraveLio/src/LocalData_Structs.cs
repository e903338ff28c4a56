/*
 * Holds the logged-in user's client-side state. UserData keeps level and experience, currencies,
 * stamina, tutorial progress, mission lists and per-stage clear info, and UserVipData keeps VIP
 * level and daily usage counts. Most numbers sit in TORRALOR.TorraLorInt or TorraLorLong fields,
 * read and written through get and set, and many setters clamp to a range. Setting Exp recomputes
 * Level, and setting VipExp recomputes VipLevel, so neither level has a setter of its own. The
 * stamina properties read and write through the StaminaInfo object, which must be assigned first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#region server -> client

// NMS_LOC_GAME_USERDB -> 로그인 유저 정보
public class UserData
{
    /// <summary>
    /// This is written only by the Exp setter, which derives it from experience.
    /// </summary>
    TORRALOR.TorraLorInt m_level = new TORRALOR.TorraLorInt();
    public int Level { get { return m_level.get(); } }

    TORRALOR.TorraLorInt m_exp = new TORRALOR.TorraLorInt();
    public int Exp
    {
        get { return m_exp.get(); }
        set
        {
            // The old level is captured before the new experience is stored, so a level change can
            // be detected below.
            int levelBefore = m_level.get();

            m_exp.set(value);
            int level = CalculateLevel(m_exp.get());

            m_level.set(level);

            // m_levelBefore is filled only while it is 0, so later calls leave a stored value
            // alone. It stays 0 when the old level was 0 or less. Otherwise a level change stores
            // the old level plus one, e.g. going from 4 to 6 stores 5.
            if (m_levelBefore == 0)
            {
                if (levelBefore <= 0)
                    m_levelBefore = 0;
                else
                    if (m_level.get() != levelBefore)
                        m_levelBefore = levelBefore + 1;
            }
        }
    }

    TORRALOR.TorraLorLong m_gold = new TORRALOR.TorraLorLong();
    public long Gold
    {
        get { return m_gold.get(); }
        set
        {
            m_gold.set(Mathf.Clamp((int)value, 0, 999999999));
        }
    }

    TORRALOR.TorraLorInt m_jewel = new TORRALOR.TorraLorInt();
    public int Jewel
    {
        get { return m_jewel.get(); }
    }

    TORRALOR.TorraLorInt m_topaz = new TORRALOR.TorraLorInt();
    public int Topaz
    {
        get { return m_topaz.get(); }
        set
        {
            m_topaz.set(Mathf.Clamp(value, 0, 999999999));
        }
    }

    TORRALOR.TorraLorInt m_ruby = new TORRALOR.TorraLorInt();
    public int Ruby
    {
        get { return m_ruby.get(); }
        set
        {
            m_ruby.set(Mathf.Clamp(value, 0, 999999999));
        }
    }

    TORRALOR.TorraLorInt m_arcaneStone = new TORRALOR.TorraLorInt();
    public int ArcaneStone
    {
        get { return m_arcaneStone.get(); }
        set
        {
            m_arcaneStone.set(Mathf.Clamp(value, 0, 999999999));
        }
    }

    TORRALOR.TorraLorInt m_friendshipPoint = new TORRALOR.TorraLorInt();
    public int FriendshipPoint
    {
        get { return m_friendshipPoint.get(); }
        set
        {
            m_friendshipPoint.set(Mathf.Clamp(value, 0, 999999999));
        }
    }

    public UserVipData m_vipData = new UserVipData();

    StaminaInfo m_StaminaInfo;
    /// <summary>
    /// Assigning new stamina info stamps Time.time into all three client time fields, which marks
    /// when the info was assigned.
    /// </summary>
    public StaminaInfo StaminaInfo
    {
        get { return m_StaminaInfo; }
        set
        {
            m_StaminaInfo = value;
            m_staminaClientCurrentTime = Time.time;
            m_staminaKeyClientCurrentTime = Time.time;
            m_staminaSwordClientCurrentTime = Time.time;
        }
    }

    /// <summary>
    /// This property and the stamina properties below read and write m_StaminaInfo directly, so it
    /// must be set first. Each count setter clamps to 0..9999, which fits the short field.
    /// </summary>
    public int Stamina
    {
        get { return m_StaminaInfo.stamina; }
        set
        {
            m_StaminaInfo.stamina = (short)Mathf.Clamp(value, 0, 9999);
        }
    }
    public int StaminaleftTimeToNextStamina
    {
        get { return m_StaminaInfo.leftTimeToNextStamina; }
        set
        {
            m_StaminaInfo.leftTimeToNextStamina = value;
        }
    }

    public int StaminaSword
    {
        get { return m_StaminaInfo.stamina_sword; }
        set
        {
            m_StaminaInfo.stamina_sword = (short)Mathf.Clamp(value, 0, 9999);
        }
    }
    public int StaminaSwordleftTimeToNextStamina
    {
        get { return m_StaminaInfo.leftTimetoNextStaminaSword; }
        set
        {
            m_StaminaInfo.leftTimetoNextStaminaSword = value;
        }
    }

    public int StaminaKey
    {
        get { return m_StaminaInfo.stamina_key; }
        set
        {
            m_StaminaInfo.stamina_key = (short)Mathf.Clamp(value, 0, 9999);
        }
    }
    public int StaminaKeyleftTimeToNextStamina
    {
        get { return m_StaminaInfo.leftTimeToNextStaminaKey; }
        set
        {
            m_StaminaInfo.leftTimeToNextStaminaKey = value;
        }
    }
    public BattleTutorialStatus m_tutorialState = BattleTutorialStatus.None;
    public TUTORIAL_SEQ_PLAY m_tutorialSeqPlay;
    /// <summary>
    /// A bit mask of tutorial conditions with one bit per TUTORIAL_CONDITION_PLAY value.
    /// SetConditionTutorial writes it, and GetConditionTutorialChack reads it.
    /// </summary>
    public long m_tutorialConditionPlay = 0;
    public bool m_ingameStart = false;

    TORRALOR.TorraLorInt m_freeCouponCount = new TORRALOR.TorraLorInt();
    public int FreeCouponCount
    {
        get { return m_freeCouponCount.get(); }
        set {  m_freeCouponCount.set(value); }
    }

    TORRALOR.TorraLorInt m_freePremiumCouponCount = new TORRALOR.TorraLorInt();
    public int FreePremiumCountCouponCount
    {
        get { return m_freePremiumCouponCount.get(); }
        set { m_freePremiumCouponCount.set(value); }
    }
    public LoginUserType m_userType;

    public int m_levelBefore = 0;               // 레벨업 전 레벨
    public StaminaInfo m_staminaBefore = null;  // 갱신 전 스테미나 정보

    public string m_nickName = null;
    public System.Guid m_uuid = default(System.Guid);
    public int m_worldID;
    public DateTime m_lastloginTime;
    public DateTime m_secretStoreCloseTime = DateTime.Now;

    TORRALOR.TorraLorInt m_arenaHonorLevel = new TORRALOR.TorraLorInt();
    public int ArenaHonorLevel { get { return m_arenaHonorLevel.get(); } set { m_arenaHonorLevel.set(value); } }
    
    // Client Data
    public bool m_isFirstConnect;

    public float m_staminaClientCurrentTime;
    public float m_staminaSwordClientCurrentTime;
    public float m_staminaKeyClientCurrentTime;

    public float m_freeCouponServerRemainTime = 0f;
    public float m_freeCouponClientCurrentTime;

    public float m_freePremiunCouponServerRemainTime = 0f;
    public float m_freePremiunCouponClientCurrentTime;

    TORRALOR.TorraLorInt m_roulettePlayCount = new TORRALOR.TorraLorInt();

    public MissionDataList m_missionDataList = new MissionDataList();

    public int m_unitLimitCount = 0;
    public int m_equipmentLimitCount = 0;
    public int m_towerLimitCount = 0;
    public bool m_isJoinedLeague = false;

    public List<PerfectClearInfo> m_perfectClearInfoList;

    public LobbyRedDot_EquipmentMissionInfo m_equipmentMissionAchievement;

    // SqlServer DB
    public int m_firstCash;
    public LobbyRedDot_LeftTop m_misstionCheck;

    /// <summary>
    /// Three ID-keyed collections, for achievements, missions and other missions. The Set methods
    /// keep the first entry for an ID and ignore later duplicates. The Remove methods ignore IDs
    /// that are absent.
    /// </summary>
    public class MissionDataList
    {
        public IDictionary<int, AchievementData> achievementData = new Dictionary<int, AchievementData>();
        public IDictionary<int, MissionData> missionData = new Dictionary<int, MissionData>();
        public IDictionary<int, EtcMissionData> etcMissionData = new Dictionary<int, EtcMissionData>();

        public MissionDataList()
        {
            achievementData.Clear();
            missionData.Clear();
            etcMissionData.Clear();
        }

        public void SetAchievementData(AchievementData data)
        {
            if (!achievementData.ContainsKey(data.achievementID))
                achievementData.Add(data.achievementID, data);
        }
        public void RemoveAchievementData(int achievementID)
        {
            if (achievementData.ContainsKey(achievementID))
                achievementData.Remove(achievementID);
        }


        public void SetMissionData(MissionData data)
        {
            if (!missionData.ContainsKey(data.missionID))
                missionData.Add(data.missionID, data);
        }
        public void RemoveMissionData(int missionID)
        {
            if (missionData.ContainsKey(missionID))
                missionData.Remove(missionID);
        }


        public void SetEtcMissionData(EtcMissionData data)
        {
            if (!etcMissionData.ContainsKey(data.missionID))
                etcMissionData.Add(data.missionID, data);
        }
        public void RemoveEtcMissionData(int missionID)
        {
            if (etcMissionData.ContainsKey(missionID))
                etcMissionData.Remove(missionID);
        }
    }

    /// <summary>
    /// Returns the first index from 1 to 100 whose user_exp entry is greater than currentExp, or
    /// 100 when none is. With hypothetical entries 100, 250 and 500 for indexes 1 to 3, 300 exp
    /// returns 3. Exactly 100 exp returns 2, because an equal value does not stop the loop.
    /// </summary>
    public static int CalculateLevel(int currentExp)
    {
        int index = 0;
        int exp = 0;

        for (index = 1; index <= 100; index++)
        {
            exp = DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.user_exp, index);

            if (currentExp < exp)
            {
                return index;
            }
        }

        return 100;
    }

    /// <summary>
    /// Outside the initial load, a drop in jewels adds its size to
    /// GameEvent.Instance.PaybackCurrecntCount; for example, going from 500 to 420 adds 80.
    /// Increases add nothing. The stored value is clamped to 0..999999999 in both cases.
    /// </summary>
    public void UpdateJewel(int value, bool init = false)
    {
        // 최초 진행상황 업데이트 시, firJewel 보다 낮게 조절되는 값 무시
        if (!init)
        {
            int difference = value - Jewel;

            if (difference != 0 &&
                difference < 0)
            {
                GameEvent.Instance.PaybackCurrecntCount += Math.Abs(difference);
            }
        }

        m_jewel.set(Mathf.Clamp(value, 0, 999999999));
    }

    public bool IsPlayingTutorial()
    {

        // True when the sequence is before StartUnitEquipment, or inside one of the half-open
        // ranges [StartUnitEquipment, EndUnitEquipmentSecond), [StartUnitEnhance, EndUnitEnhance)
        // or [StartTrainingGroundStep2, EndTrainingGroundStep3). These checks depend on the order
        // of the enum values.
        if (m_tutorialSeqPlay < TUTORIAL_SEQ_PLAY.StartUnitEquipment ||
           m_tutorialSeqPlay >= TUTORIAL_SEQ_PLAY.StartUnitEquipment && m_tutorialSeqPlay < TUTORIAL_SEQ_PLAY.EndUnitEquipmentSecond ||
           m_tutorialSeqPlay >= TUTORIAL_SEQ_PLAY.StartUnitEnhance && m_tutorialSeqPlay < TUTORIAL_SEQ_PLAY.EndUnitEnhance ||
           m_tutorialSeqPlay >= TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2 && m_tutorialSeqPlay < TUTORIAL_SEQ_PLAY.EndTrainingGroundStep3)
            return true;


        return false;
    }

    /// <summary>
    /// Sets the bit numbered by the condition (condition 3 ORs in 8), then passes the whole mask to
    /// RequestTutorialSoulListSequcenceUpdate. C# uses only the low six bits of a long shift count,
    /// so condition values must stay below 64.
    /// </summary>
    public void SetConditionTutorial(TUTORIAL_CONDITION_PLAY conditionTutorial)
    {
        long anding = 1;
        anding <<= (int)conditionTutorial;
        m_tutorialConditionPlay |= anding;

        PacketManager.Instance.gameClient.RequestTutorialSoulListSequcenceUpdate(m_tutorialConditionPlay);
    }

    /// <summary>
    /// Returns true only when the condition's bit is set and the next higher bit is clear. With
    /// condition 0, mask 01 gives true and mask 11 gives false. In the second shift, + binds
    /// tighter than &gt;&gt;, so it shifts by the condition plus one.
    /// </summary>
    public bool GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY conditionTutorial)
    {
        long anding = 1;
        long shift = (m_tutorialConditionPlay >> (int)conditionTutorial);
        //	01
        //	10
        if ((shift & anding) == anding)
        {
            shift = (m_tutorialConditionPlay >> (int)conditionTutorial + 1);
            if ((shift & anding) == anding)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the first entry that matches both area and difficulty. With a null list or no match,
    /// it returns a new PerfectClearInfo rather than null.
    /// </summary>
    public PerfectClearInfo GetPerfectClearInfo(int areaID, BattleStageLevel difficulty)
    {
        if (m_perfectClearInfoList != null)
        {
            int count = m_perfectClearInfoList.Count;

            for (int i = 0; i < count; i++)
            {
                var info = m_perfectClearInfoList[i];

                if (info.areaIndex == areaID && info.stageLevel == difficulty)
                {
                    return info;
                }
            }
        }

        return new PerfectClearInfo();
    }
}

// NMS_LOC_GAME_USERDB 내에 이어서 VIP 정보가 옴
public class UserVipData
{
    /// <summary>
    /// This is written only by the VipExp setter.
    /// </summary>
    TORRALOR.TorraLorInt m_vipLevel = new TORRALOR.TorraLorInt();
    public int VipLevel
    { get { return m_vipLevel.get(); } }

    TORRALOR.TorraLorInt m_vipExp = new TORRALOR.TorraLorInt();
    public int VipExp
    {
        get { return m_vipExp.get(); }
        set
        {
            // VipLevel still reads the old level here, because m_vipLevel is updated last. So the
            // change flag is raised only for a rise from a level above 0, not for the first load
            // from 0.
            m_vipExp.set(value);
            int vipLevel = CalculateVipLevel();

            if ( VipLevel > 0 && VipLevel < vipLevel)
            {
                App.Instance.m_isVipLevelChange = true;
            }
            m_vipLevel.set(vipLevel);
        }
    }

    /// <summary>
    /// Returns one less than the first index from 1 to 16 whose exp entry exceeds VipExp, or 16
    /// when none does. With hypothetical entries 0, 100 and 300 for indexes 1 to 3, 150 exp stops
    /// at index 3 and returns 2. Exp below the first entry returns 0.
    /// </summary>
    private int CalculateVipLevel()
    {
        int index = 0;
        int exp = 0;

        for (index = 1; index <= 16; index++)
        {
            exp = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.exp, index);

            if (VipExp < exp)
            {
                return index = index-1;
            }
        }
        return 16;
    }

    TORRALOR.TorraLorInt m_monthVipDay = new TORRALOR.TorraLorInt();
    public int MonthVipDay
    {
        get { return m_monthVipDay.get(); }
        set { m_monthVipDay.set(value); }
    }

    TORRALOR.TorraLorInt m_monthVipJewel = new TORRALOR.TorraLorInt();
    public int MonthVipJewel
    {
        get { return m_monthVipJewel.get(); }
        set { m_monthVipJewel.set(value); }
    }

    TORRALOR.TorraLorInt m_clearTicket = new TORRALOR.TorraLorInt();
    public int ClearTicket
    {
        get { return m_clearTicket.get(); }
        set
        {
            m_clearTicket.set(Mathf.Clamp(value, 0, 9999));
        }
    }

    DailyContentsUseInfo m_dailyContentsUseInfo;
    public DailyContentsUseInfo DailyContentsUseInfo
    {
        get { return m_dailyContentsUseInfo; }
        set { m_dailyContentsUseInfo = value; }
    }

    public int StaminaBuyCount
    {
        get { return m_dailyContentsUseInfo.staminaBuyCount; }
        set { m_dailyContentsUseInfo.staminaBuyCount = (short)value; }
    }

    public int StaminaKeyBuyCount
    {
        get { return m_dailyContentsUseInfo.staminaKeyBuyCount; }
        set { m_dailyContentsUseInfo.staminaKeyBuyCount = (short)value; }
    }

    public int StaminaSwordBuyCount
    {
        get { return m_dailyContentsUseInfo.staminaSwordBuyCount; }
        set { m_dailyContentsUseInfo.staminaSwordBuyCount = (short)value; }
    }

    /// <summary>
    /// Reads are capped at 30, while the setter stores the value unclamped. The other shop reset
    /// counts below follow the same rule.
    /// </summary>
    public int ShopNormalResetCount
    {
        get
        {
            int refreshCount;
            if (m_dailyContentsUseInfo.shopNormalResetCount > 30)
                refreshCount = 30;
            else
                refreshCount = m_dailyContentsUseInfo.shopNormalResetCount;

            return refreshCount;
        }
        set { m_dailyContentsUseInfo.shopNormalResetCount = (short)value; }
    }

    public int ShopSecretResetCount
    {
        get
        {
            int refreshCount;
            if (m_dailyContentsUseInfo.shopSecretResetCount > 30)
                refreshCount = 30;
            else
                refreshCount = m_dailyContentsUseInfo.shopSecretResetCount;

            return refreshCount;
        }
        set
        {
            m_dailyContentsUseInfo.shopSecretResetCount = (short)value; }
    }

    public int ShopArenaResetCount
    {
        get
        {
            int refreshCount;
            if (m_dailyContentsUseInfo.shopArenaResetCount > 30)
                refreshCount = 30;
            else
                refreshCount = m_dailyContentsUseInfo.shopArenaResetCount;

            return refreshCount;
        }
        set { m_dailyContentsUseInfo.shopArenaResetCount = (short)value; }
    }

    public int ShopRubyResetCount
    {
        get
        {
            int refreshCount;
            if (m_dailyContentsUseInfo.shopRubyResetCount > 30)
                refreshCount = 30;
            else
                refreshCount = m_dailyContentsUseInfo.shopRubyResetCount;

            return refreshCount;
        }
        set { m_dailyContentsUseInfo.shopRubyResetCount = (short)value; }
    }

    /// <summary>
    /// Reads are capped at 20, and the write-count property below does the same.
    /// </summary>
    public int GuideBoardGoodCount
    {
        get
        {
            int outCount;
            if (m_dailyContentsUseInfo.guideBoardGoodCount > 20)
                outCount = 20;
            else
                outCount = m_dailyContentsUseInfo.guideBoardGoodCount;

            return outCount;
        }
        set
        {
            m_dailyContentsUseInfo.guideBoardGoodCount = (short)value;
        }
    }

    public int GuideBoardWriteCount
    {
        get
        {
            int outCount;
            if (m_dailyContentsUseInfo.guideBoardWriteCount > 20)
                outCount = 20;
            else
                outCount = m_dailyContentsUseInfo.guideBoardWriteCount;

            return outCount;
        }
        set
        {
            m_dailyContentsUseInfo.guideBoardWriteCount = (short)value;
        }
    }

    public int DailySpecialSummonCount
    {
        get { return m_dailyContentsUseInfo.specialSummonCount; }
        set { m_dailyContentsUseInfo.specialSummonCount = (short)value; }
    }

    /// <summary>
    /// Backed by the daily usage info, so its value changes whenever DailyContentsUseInfo is
    /// reassigned.
    /// </summary>
    public int RoulettePlayCount
    {
        get { return m_dailyContentsUseInfo.roulettePlayCount; }
        set { m_dailyContentsUseInfo.roulettePlayCount = (short)value; }
    }
}
#endregion
