/*
 * Builds every wave of a battle once in Awake and serves it through the static accessor i. Awake
 * reads the wave type, then fills m_waveGroups keyed 1..N from either guild war opponent teams or
 * stage table rows. It then counts bosses, splits the drop gold among them and registers pooled
 * bone animations for every card. The gold split reads the boss counts, so ResetUnitCount must run
 * before ResetUnitGold. Queries read the group keyed by m_wave_count, which starts at 1 and which
 * this class never changes.
 */
using System.Collections.Generic;
using UnityEngine;

#region WaveSystemManager

public class WaveSystemManager : MonoBehaviour
{
  static WaveSystemManager m_this;

  /// <summary>
  /// First wave key with something to fight: 1 for stages built from tables, or the lowest
  /// non-empty team's wave in guild war. IsFirstWave compares it with m_wave_count.
  /// </summary>
  public int m_firstWaveCount { get; private set; }
  public bool IsFirstWave { get { return m_wave_count == m_firstWaveCount; } }

  #region - Variable

  public Dictionary<int, WaveGroup> m_waveGroups = new Dictionary<int, WaveGroup>();
  public int m_stageUnitLevel { get; private set; }
  [HideInInspector]
  public int m_guildWave;
  /// <summary>
  /// Gold each monster drops, keyed by card UUID, plus an "iambigboss" entry holding the big boss
  /// share. Filled by ResetUnitGold.
  /// </summary>
  public Dictionary<string, int> m_monster_gold_list = new Dictionary<string, int>();
  #endregion
  #region - Init

  public static WaveSystemManager i
  {
    get
    {
      return m_this;
    }
  }

  [HideInInspector]
  public int m_wave_count = 1;

  public INGAME_WAVE_TYPE m_waveType { get; private set; }
  public bool IsBigBossMode { get; private set; }
  public bool IsCreatedBoss { get; set; }

  #region - private

  void Awake()
  {
    // OnDestroy clears m_this again, so i is null once this object is gone.
    m_this = this;
    SetWaveType();

    switch (App.Instance.GameMode)
    {
      case GAME_MODE.GUILDWAR:
        BuildGuildWarPlayers();
        break;
      default:
        BuildDBMonsters();
        break;
    }

    ResetUnitCount();
    ResetUnitGold();
    ResetUnitPooling();
  }

  void OnDestroy()
  {
    m_this = null;
  }

  void SetWaveType()
  {
    // A stage name index of 0 returns at once, leaving m_waveType at its default and IsBigBossMode
    // false.
    int stageNameIndex = Util.GetStageNameTableIndex();
    if (stageNameIndex == 0)
      return;

    // Infinite tower stages look up their name row through the result table, using row
    // App.Instance.m_seqInfinityTowerNameTable.
    if (App.Instance.GameMode == GAME_MODE.INFINITE_TOWER)
    {
      var stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
      stageNameIndex = DB.GetInt(stageResultTable, DF.DB_stage_columns_result.result_list_id, App.Instance.m_seqInfinityTowerNameTable);
    }

    var stageNameTable = Util.GetStageNameTable(App.Instance.GameMode);
    var waveType = DB.GetString(stageNameTable, DF.DB_stage_columns_name.wave_type, stageNameIndex);
    m_waveType = INGAME_WAVE_TYPE.STEP_BY_STEP;
    // Explorer mode is always HORDE but without big boss mode. In other modes only the "horde"
    // wave type switches both on; anything else stays STEP_BY_STEP.
    if (App.Instance.GameMode == GAME_MODE.EXPLORER)
    {
      m_waveType = INGAME_WAVE_TYPE.HORDE;
    }
    else if (!string.IsNullOrEmpty(waveType) && waveType.Equals("horde"))
    {
      m_waveType = INGAME_WAVE_TYPE.HORDE;
      IsBigBossMode = true;
    }
  }

  void BuildDBMonsters()
  {
    m_firstWaveCount = 1;
    var db_table_stage = Util.GetStageTable(App.Instance.GameMode);
    var stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
    int col_0 = 1;
    // Turns one result row into waves. Columns 3 and 4 give the first and last wave row ids, and
    // each row in that range becomes a group keyed from 1. Example: start 201 and end 203 give
    // keys 1, 2 and 3. Because keys restart at 1, a second matching result row would repeat a key
    // and Dictionary.Add would throw.
    System.Action<List<object>> MakeWaveGroup = (List<object> row_result) =>
    {
      int stage_list_id = DB.GetDecryptionValue<int>(row_result[col_0 + 0]);
      int group_set = DB.GetDecryptionValue<int>(row_result[col_0 + 1]);
      int start_wave = DB.GetDecryptionValue<int>(row_result[col_0 + 2]);
      int end_wave = DB.GetDecryptionValue<int>(row_result[col_0 + 3]);

      for (int wave = start_wave; wave <= end_wave; wave++)
      {
        var row_wave = DB.GetRow(db_table_stage, wave);
        WaveGroup group = new WaveGroup();
        group.m_wave = wave - start_wave + 1;
        // 0 replaces WaveGroup's default of -1, and a wave_time cell overrides it when present.
        group.m_wave_time_max = 0;
        if (row_wave[(int)DF.DB_stage_columns_wave.monster_hp_per] != null)
          group.m_monster_hp_per = DB.GetInt(row_wave, DF.DB_stage_columns_wave.monster_hp_per);
        if (row_wave[(int)DF.DB_stage_columns_wave.boss_hp_per] != null)
          group.m_field_all_type_boss_hp_per = DB.GetInt(row_wave, DF.DB_stage_columns_wave.boss_hp_per);
        if (row_wave[(int)DF.DB_stage_columns_wave.wave_time] != null)
          group.m_wave_time_max = DB.GetInt(row_wave, DF.DB_stage_columns_wave.wave_time);

        group.AddDBMonsters(row_wave);

        m_waveGroups.Add(group.m_wave, group);
      }
    };

    foreach (KeyValuePair<int, object> pair in DB.GetTable(stageResultTable))
    {
      List<object> row_result = pair.Value as List<object>;

      // The first pass uses the strict condition. Only if it produced no group does the second
      // loop retry every row with the relaxed condition.
      if (Util.IsMatchStageCondition(row_result, true))
        MakeWaveGroup(row_result);
    }

    if (m_waveGroups.Count == 0)
    {
      foreach (KeyValuePair<int, object> pair in DB.GetTable(stageResultTable))
      {
        List<object> row_result = pair.Value as List<object>;

        if (Util.IsMatchStageCondition(row_result, false))
          MakeWaveGroup(row_result);
      }
    }
  }

  void BuildGuildWarPlayers()
  {
    if (App.Instance.m_guildEnemyTeamsInfo != null)
    {
      List<GuildBattleOpponentInfo> enemyTeamsInfo = App.Instance.m_guildEnemyTeamsInfo;
      // Start value for the minimum search; if no team is non-empty it stays 100 and is reset to 1
      // below. Example: teams 1 and 2 empty and team 3 not gives 3.
      m_firstWaveCount = 100;
      for (int i = 0; i < enemyTeamsInfo.Count; i++)
      {
        WaveGroup waveGroup = new WaveGroup();
        // Team i becomes wave i + 1, so keys run 1..N in list order, empty teams included.
        waveGroup.AddGuildTeam(enemyTeamsInfo[i], i + 1);
        m_waveGroups.Add(waveGroup.m_wave, waveGroup);

        if (!waveGroup.m_isEmpty)
        {
          Debug.Log("waveGroup.m_wave = exist!");
          if (m_firstWaveCount > waveGroup.m_wave)
          {
            m_firstWaveCount = waveGroup.m_wave;
          }
        }
      }
      if (m_firstWaveCount == 100)
      {
        m_firstWaveCount = 1;
      }

      Debug.Log("m_firstWaveCount = " + m_firstWaveCount);
      Debug.Log("wave all = " + m_waveGroups.Count);

    }
  }

  int m_boss_count;
  bool m_is_exist_big_boss;

  void ResetUnitCount()
  {
    m_boss_count = 0;
    m_is_exist_big_boss = false;

    foreach (KeyValuePair<int, WaveGroup> pair in m_waveGroups)
    {
      foreach (CardData card_data in pair.Value.m_cards)
      {
        // A BIG_BOSS counts toward m_boss_count as well as setting the flag, so one BOSS plus one
        // BIG_BOSS gives 2.
        if (card_data.m_ingame_monster_type == MONSTER_TYPE.BOSS ||
          card_data.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS)
          m_boss_count += 1;

        if (card_data.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS)
          m_is_exist_big_boss = true;
      }
    }
  }

  void ResetUnitPooling()
  {
    foreach (KeyValuePair<int, WaveGroup> pair in m_waveGroups)
    {
      foreach (CardData card_data in pair.Value.m_cards)
      {
        Util.AddPoolBoneAnimation(card_data.BaseID, card_data.PromotionID, isTower: false, isLock: false);
      }
    }
  }

  void ResetUnitGold()
  {
    // Without drop money nothing is assigned and m_monster_gold_list stays empty.
    if (App.Instance.m_ingame_result_drop_money <= 0)
      return;

    float gold = App.Instance.m_ingame_result_drop_money;

    // Example: drop 1000 with one BOSS and one BIG_BOSS. gold becomes 700, "iambigboss" gets 210,
    // gold_1 is 700 / 2 = 350, and the BOSS gets 350. The 560 assigned leaves 440, which the
    // remainder step below adds to that BOSS for 790.
    if (m_is_exist_big_boss)
    {
      gold *= 0.7f;
      m_monster_gold_list.Add("iambigboss", (int)(gold * 0.3f));
    }

    float sum = gold;

    string first_monster_uuid = string.Empty;
    string field_type_boss_monster_uuid = string.Empty;
    int gold_1 = (int)(sum / m_boss_count);
    string boss_monster_uuid = string.Empty;

    foreach (KeyValuePair<int, WaveSystemManager.WaveGroup> waveGroup in i.m_waveGroups)
    {
      foreach (CardData card_data in waveGroup.Value.m_cards)
      {
        // Only plain BOSS cards get a share here. The sum > 0 test stops handing out shares once
        // the pool is used up.
        if (card_data.m_ingame_monster_type == MONSTER_TYPE.BOSS && sum > 0f)
        {
          sum -= gold_1;
          m_monster_gold_list.Add(card_data.UUID, gold_1);
          boss_monster_uuid = card_data.UUID;
          Debug.Log(card_data.UUID);
        }
      }
    }

    int total = 0;
    foreach (KeyValuePair<string, int> kvp in m_monster_gold_list)
    {
      total += kvp.Value;
    }

    // Truncation and unassigned shares leave total below the drop money. The gap goes to the last
    // BOSS credited, then to the other keys in the order listed, then to the big boss entry; if
    // none of these apply, it is only logged.
    if (total < App.Instance.m_ingame_result_drop_money)
    {
      if (m_monster_gold_list.ContainsKey(boss_monster_uuid))
        m_monster_gold_list[boss_monster_uuid] += (App.Instance.m_ingame_result_drop_money - total);
      else if (m_monster_gold_list.ContainsKey(first_monster_uuid))
        m_monster_gold_list[first_monster_uuid] += (App.Instance.m_ingame_result_drop_money - total);
      else if (field_type_boss_monster_uuid != string.Empty)
      {
        if (m_monster_gold_list.ContainsKey(field_type_boss_monster_uuid))
          m_monster_gold_list[field_type_boss_monster_uuid] += (App.Instance.m_ingame_result_drop_money - total);
        else
          m_monster_gold_list.Add(field_type_boss_monster_uuid, (App.Instance.m_ingame_result_drop_money - total));
      }
      else if (m_monster_gold_list.ContainsKey("iambigboss"))
        m_monster_gold_list["iambigboss"] += (App.Instance.m_ingame_result_drop_money - total);
      else
        Debug.Log("잔돈처리 실패");
    }
  }

  #endregion
  #endregion

  #region - Public
  public List<CardData> GetListCurCards()
  {
    // Throws KeyNotFoundException if m_wave_count is not a wave key.
    return m_waveGroups[m_wave_count].m_cards;
  }

  public bool IsFinishWave()
  {
    // With keys 1..N, this is true from the last wave on.
    return m_wave_count >= m_waveGroups.Count;
  }

  public short GetMonsterTotalCount()
  {
    short count = 0;

    foreach (KeyValuePair<int, WaveSystemManager.WaveGroup> waveGroup in m_waveGroups)
    {
      // Counts the cards of every wave, not just the current one, narrowed to short.
      count += (short)waveGroup.Value.m_cards.Count;
    }

    return count;
  }

  public int GetGuildWarStageIndexNow()
  {
    int waveCount = m_wave_count;
    // Clamps to the last wave, e.g. m_wave_count 4 with 3 groups reads group 3.
    if (waveCount > m_waveGroups.Count)
      waveCount = m_waveGroups.Count;

    Debug.Log("결과: m_wave_count = " + m_wave_count + ", waveCount = " + waveCount);

    return m_waveGroups[waveCount].m_stageIndex;
  }

  public List<int> GetWaveUnitsHP()
  {
    List<int> res = new List<int>();
    // Always returns four entries. A slot with no card, or no living monster with that card's
    // UUID, reports 0.
    for(int i=0; i<4; i++)
    {
      int hp_percent = 0;
      if (m_waveGroups[m_wave_count].m_cards.Count > i && m_waveGroups[m_wave_count].m_cards[i] != null)
      {
        CardData cardData = m_waveGroups[m_wave_count].m_cards[i];
        List<Unit> listUnit = UnitManager.i.GetListFromTag("Monster", false);
        foreach (var unit in listUnit)
        {
          if (Util.IsAlive(unit) && unit.UUID == cardData.UUID)
          {
            hp_percent = (int)((unit.HP / unit.HP_MAX) * 100f);
          }
        }
      }
        
      res.Add(hp_percent);
    }

    return res;
  }

  public bool IsNowBossWave()
  {
    WaveGroup group = null;
    // If the current key is missing, it checks the previous wave instead, e.g. after m_wave_count
    // moves one past the last key.
    if (!i.m_waveGroups.ContainsKey(i.m_wave_count))
      group = i.m_waveGroups[i.m_wave_count - 1];
    else
      group = i.m_waveGroups[i.m_wave_count];

    if (group != null)
      return group.m_is_boss_wave;

    return false;
  }
  #endregion

  #region - Wave Group
  /// <summary>
  /// One wave: its cards, HP and boss scaling, and time limit, plus the opponent team's HP list and
  /// empty flag for guild war. Each group built here is filled by exactly one of AddDBMonsters or
  /// AddGuildTeam.
  /// </summary>
  public class WaveGroup
  {
    #region - Common
    public int m_stageIndex;
    public int m_wave;
    public List<CardData> m_cards = new List<CardData>();
    public int m_monster_hp_per;
    public int m_field_all_type_boss_hp_per;

    public int m_wave_time_max = -1;
    public bool m_is_boss_wave { get; private set; }
    #endregion

    #region - GuildWar
    public bool m_isEmpty { get; private set; }
    public List<int> m_hpList = new List<int>();
    public bool m_isCreated { get; set; }
    #endregion

    #region - Boss
    public float m_bossScale { get; private set; }
    #endregion

    #region - DB
    public void AddDBMonsters(List<object> row)
    {
      // Seven monster slots, each an id column with its level column next to it. Slot index 6 is
      // the boss slot.
      int[] id_cols = new int[7] { 7, 9, 11, 13, 15, 17, 19 };
      int[] level_cols = new int[7] { 8, 10, 12, 14, 16, 18, 20 };

      // This is written on the shared manager for every wave, so the last wave built decides
      // m_stageUnitLevel.
      WaveSystemManager.i.m_stageUnitLevel = DB.GetDecryptionValue<int>(row[1]);
      int passive_id1 = DB.GetInt(row, DF.DB_stage_columns_wave.passive_id1);
      int passive_value1 = DB.GetInt(row, DF.DB_stage_columns_wave.passive_value1);
      int passive_id2 = DB.GetInt(row, DF.DB_stage_columns_wave.passive_id2);
      int passive_value2 = DB.GetInt(row, DF.DB_stage_columns_wave.passive_value2);

      int boss_passive_id1 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_id1);
      int boss_passive_value1 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_value1);
      int boss_passive_id2 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_id2);
      int boss_passive_value2 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_value2);
      int boss_passive_id3 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_id3);
      int boss_passive_value3 = DB.GetInt(row, DF.DB_stage_columns_wave.boss_passive_value3);

      for (int i = 0; i < 7; ++i)
      {
        if (row[id_cols[i]] != null)
        {
          int ID = DB.GetDecryptionValue<int>(row[id_cols[i]]);
          int Level = 1;
          // A missing level or a level of 0 becomes 1. An ID of 0 leaves the slot empty.
          if (row[level_cols[i]] != null)
          {
            Level = DB.GetDecryptionValue<int>(row[level_cols[i]]);
            if (Level == 0)
              Level = 1;
          }

          if (ID == 0)
            continue;
          else
          {
            CardData card_data = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.ENEMY_AI,
              ID, WaveSystemManager.i.m_stageUnitLevel, null, Level);
            if (passive_id1 > 0)
              card_data.AddIngameExtraPassive(passive_id1, passive_value1);
            if (passive_id2 > 0)
              card_data.AddIngameExtraPassive(passive_id2, passive_value2);
           
            // In the boss slot, an ID above 9000 makes a BIG_BOSS and anything else a BOSS. Either
            // one gets up to three boss passives on top of the common ones and marks the wave as a
            // boss wave.
            if (i == 6)
            {
              if (ID > 9000)
                card_data.m_ingame_monster_type = MONSTER_TYPE.BIG_BOSS;
              else
                card_data.m_ingame_monster_type = MONSTER_TYPE.BOSS;

              if (boss_passive_id1 > 0)
                card_data.AddIngameExtraPassive(boss_passive_id1, boss_passive_value1);
              if (boss_passive_id2 > 0)
                card_data.AddIngameExtraPassive(boss_passive_id2, boss_passive_value2);
              if (boss_passive_id3 > 0)
                card_data.AddIngameExtraPassive(boss_passive_id3, boss_passive_value3);

              m_is_boss_wave = true;
            }
            else
              card_data.m_ingame_monster_type = MONSTER_TYPE.MONSTER;

            m_cards.Add(card_data);
          }
        }
      }

      if (m_is_boss_wave)
      {
        m_bossScale = DB.GetFloat(row, DF.DB_stage_columns_wave.boss_scale);
      }

      // Orders cards by unit_priority ascending, ranking a null card at 100000.
      m_cards.Sort((CardData cmp1, CardData cmp2) =>
      {
        int priority1 = 100000;
        if (cmp1 != null)
          priority1 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.BaseID);

        int priority2 = 100000;
        if (cmp2 != null)
          priority2 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.BaseID);

        return priority1.CompareTo(priority2);
      });
    }

    #endregion
    #region - GuildWar
    public void AddGuildTeam(GuildBattleOpponentInfo teamInfo, int wave)
    {
      m_stageIndex = teamInfo.index;
      m_wave = wave;
      m_isEmpty = true;
      // Precondition: gameUnitInfoList holds at most four units, since unit i reads m_hpList[i].
      m_hpList = new List<int>
      {
        (int)teamInfo.unit_1_HealthPercent,
        (int)teamInfo.unit_2_HealthPercent,
        (int)teamInfo.unit_3_HealthPercent,
        (int)teamInfo.unit_4_HealthPercent
      };

      for (int i=0; i<teamInfo.gameUnitInfoList.Count; i++)
      {
        GameUnitInfo gameUnit = teamInfo.gameUnitInfoList[i];
        string uuid = gameUnit.uuid.ToString();

        CardData enemyCard = new CardData(CardData.PLAYER_TYPE.ENEMY_PLAYER, gameUnit, false);
        m_cards.Add(enemyCard);
        enemyCard.m_GuildEnemyHealthPercent = m_hpList[i];
        // The team counts as empty unless some unit has HP above 0, so an empty unit list also
        // leaves m_isEmpty true.
        if (enemyCard.m_GuildEnemyHealthPercent > 0)
        {
          m_isEmpty = false;
        }
      }
    }
    #endregion

  }
  #endregion
}
#endregion
