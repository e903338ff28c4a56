/*
 * Loads the battlefield layout prefab and caches its spawn point transforms. Start picks the
 * TUTORIAL zone type in tutorial mode and NORMAL otherwise. SetZoneType maps the game mode to a
 * prefab, lets tutorial and cutscene zone types override it, instantiates it at the origin and
 * fills the ally, enemy, expansion and reward arrays from children named by prefix plus index.
 * Ally, Enemy and AllyCount read those arrays, so SetZoneType must first have run with a prefab.
 */
using UnityEngine;

#region ZoneManager

public class ZoneManager : MonoBehaviour
{
  static ZoneManager m_this;

  #region - Variable
  [HideInInspector]
  public INGAME_ZONE_TYPE m_zoneType;
  [HideInInspector]
  public Transform m_parent;
  [HideInInspector]
  public Transform[] m_zone_ally;
  [HideInInspector]
  public Transform[] m_zone_ally_expansion;
  [HideInInspector]
  public Transform[] m_zone_enemy;
  [HideInInspector]
  public Transform[] m_zone_enemy_expansion;
  [HideInInspector]
  public Transform[] m_zoneReward;
  [HideInInspector]
  Transform m_zone_boss;
  [HideInInspector]
  public Transform m_zone_center;
  #endregion

  #region - Init
  #region - Unity
  void Awake()
  {
    // Instance returns this object until OnDestroy clears it.
    m_this = this;
  }

  void Start()
  {
    switch (App.Instance.GameMode)
    {
      case GAME_MODE.TUTORIAL:
        SetZoneType(INGAME_ZONE_TYPE.TUTORIAL);
        break;
      default:
        SetZoneType(INGAME_ZONE_TYPE.NORMAL);
        break;
    }
  }

  void OnDestroy()
  {
    m_this = null;
  }
  #endregion
  #region - public
  public static ZoneManager Instance
  {
    get
    {
      return m_this;
    }
  }

  public void SetZoneType(INGAME_ZONE_TYPE type)
  {
    string prefabName = string.Empty;

    switch (App.Instance.GameMode)
    {
      case GAME_MODE.PVP:
      case GAME_MODE.PVP_REVENGE:
      case GAME_MODE.ARENA:
      case GAME_MODE.FRIEND_BATTLE:
        prefabName = "zone_pvp";
        break;
      case GAME_MODE.INFINITE_TOWER:
        prefabName = "zone_infinity_tower";
        break;
      case GAME_MODE.GUILDWAR:
        prefabName = "zone_guildwar";
        break;
      case GAME_MODE.TUTORIAL:
        prefabName = "zone_tutorial";
        break;
      case GAME_MODE.UNITY_STONE:
      case GAME_MODE.WEEK:
      case GAME_MODE.EXPLORER:
      case GAME_MODE.STORY_EP1:
      case GAME_MODE.HERO_STORY:
      case GAME_MODE.BATTLE_TEST:
        prefabName = "zone_adventure";
        break;
      // Training ground, boss raid and unlisted modes leave the name empty. Unless the zone type
      // supplies one, SetZoneType then returns without building anything.
      case GAME_MODE.TRAINING_GROUND:
        break;
      case GAME_MODE.BOSS_RAID:
        break;
      default:
        break;
    }

    // Zone type wins over game mode: the TUTORIAL type loads the tutorial cutscene prefab whatever
    // the mode.
    switch (type)
    {
      case INGAME_ZONE_TYPE.TUTORIAL:
        prefabName = "zone_tutorial_cutscene";
        break;
      case INGAME_ZONE_TYPE.CUTSCENE1009:
      case INGAME_ZONE_TYPE.CUTSCENE1010:
        prefabName = "zone_cutscene";
        break;
    }

    if (string.IsNullOrEmpty(prefabName))
      return;

    m_parent = Util.InstPrefab(prefabName, "Prefabs/IngameCustom/").transform;
    m_parent.position = Vector3.zero;

    // These defaults apply to zone types not handled in the switch below, which then get both
    // expansion arrays.
    int ally_count = 5;
    int ally_expansion_count = 5;
    int enemy_count = 6;
    int enemy_expansion_count = 6;
    int reward_count = 5;

    switch (type)
    {
      case INGAME_ZONE_TYPE.NORMAL:
        ally_count = 5;
        ally_expansion_count = 0;
        enemy_count = 6;
        enemy_expansion_count = 0;
        reward_count = 5;
        break;
      case INGAME_ZONE_TYPE.TUTORIAL:
        ally_count = 5;
        ally_expansion_count = 0;
        enemy_count = 8;
        enemy_expansion_count = 6;
        reward_count = 0;
        break;
      case INGAME_ZONE_TYPE.CUTSCENE1009:
        ally_count = 6;
        ally_expansion_count = 5;
        enemy_count = 8;
        enemy_expansion_count = 6;
        reward_count = 0;
        break;
      case INGAME_ZONE_TYPE.CUTSCENE1010:
        ally_count = 6;
        ally_expansion_count = 5;
        enemy_count = 8;
        enemy_expansion_count = 6;
        reward_count = 0;
        break;
    }

    // An array is only replaced when its count is above 0, so a later call with a count of 0 keeps
    // the array from an earlier call.
    if (ally_count > 0)
      m_zone_ally = new Transform[ally_count];

    if (ally_expansion_count > 0)
      m_zone_ally_expansion = new Transform[ally_expansion_count];

    if (enemy_count > 0)
      m_zone_enemy = new Transform[enemy_count];

    if (enemy_expansion_count > 0)
      m_zone_enemy_expansion = new Transform[enemy_expansion_count];

    if (reward_count > 0)
      m_zoneReward = new Transform[reward_count];

    string ally_name = "zone_ally_";
    string ally_expansion_name = "zone_ally_expansion_";
    string enemy_name = "zone_enemy_";
    string enemy_expansion_name = "zone_enemy_expansion_";
    string reward_name = "zone_reward_";

    // Example: NORMAL looks up zone_ally_0 to zone_ally_4 and zone_enemy_0 to zone_enemy_5. A
    // child missing from the prefab leaves null in its slot.
    for (int i = 0; i < ally_count; ++i)
    {
      m_zone_ally[i] = m_parent.FindChild(ally_name + i);
    }

    for (int i = 0; i < ally_expansion_count; ++i)
    {
      m_zone_ally_expansion[i] = m_parent.FindChild(ally_expansion_name + i);
    }

    for (int i = 0; i < enemy_count; ++i)
    {
      m_zone_enemy[i] = m_parent.FindChild(enemy_name + i);
    }

    for (int i = 0; i < enemy_expansion_count; ++i)
    {
      m_zone_enemy_expansion[i] = m_parent.FindChild(enemy_expansion_name + i);
    }

    for (int i = 0; i < reward_count; ++i)
    {
      m_zoneReward[i] = m_parent.FindChild(reward_name + i);
    }

    m_zone_center = m_parent.FindChild("zone_center");
  }

  /// <summary>
  /// No bounds check: pos_number must run from 0 to AllyCount() - 1, or an IndexOutOfRangeException
  /// is thrown.
  /// </summary>
  public Transform Ally(int pos_number)
  {
    return m_zone_ally[pos_number];
  }

  public int AllyCount()
  {
    return m_zone_ally.Length;
  }

  /// <summary>
  /// Valid indices run from 0 to 5 for NORMAL and from 0 to 7 for the tutorial and cutscene types.
  /// </summary>
  public Transform Enemy(int pos_number)
  {
    return m_zone_enemy[pos_number];
  }

  public Transform Boss()
  {
    return m_zone_boss;
  }
  #endregion
  #endregion
}
#endregion
