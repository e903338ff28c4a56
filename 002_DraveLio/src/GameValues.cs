/*
 * Shared tuning numbers and tag strings kept as compile-time constants, grouped by sound, field
 * movement, camera shake and zoom, game speed, unit timing, battle limits, soul points, ranges,
 * skill target styles and ground limits. Because each is a const, its value is copied into the
 * code that reads it when that code is compiled, so an edit takes effect only after every assembly
 * that uses it is rebuilt. The class holds no state and has no methods.
 */
using UnityEngine;

public static class GameValues
{
	// 사운드
	public const float VOLUME_MUSIC							= 0.6f;
	public const float VOLUME_SOUND							= 1f;
	/// <summary>
	/// At 0.2 the after-clear music level is one third of the normal 0.6 music volume.
	/// </summary>
	public const float VOLUME_MUSIC_AFTER_CLEAR				= 0.2f;

	public const int TEMP_OVER_BIG_BOSS_SEQ					= 9000;
	public const float EXPLORER_MOB_SKILL_POINT_PER_SEC		= 20f;
	public const float INFINITY_TOWER_MOB_SKILL_POINT_PER_SEC	= 20f;
	public const float THROUGHWING_HIT_RANGE				= 2f;
	public const float UNIT_SCALE_AT_SKILL					= 1.3f;
	public const float MAINCAMERA_RECT_WIDTH				= 14f;
	public const float PASSIVE_ATTACK_SPEED_RANGER			= 8f;
	public const float SKILL_BULLET_SPEED					= 8f;
	public const float BOSS_SKILL_CAST_TIME					= 5f;
	public const float TICKTIME_BUFF_GLOBAL					= 2f;
	public const float GLOBAL_COOL_TIME_BOSS_SKILL			= 5f;

	// 필드 이동
	public const float FIELD_BACKGROUND_DISTANCE_WORLD		= 21.76f;
	/// <summary>
	/// The first battle gap of 11 is exactly half the regular gap of 22, which is slightly more
	/// than the 21.76 background distance above.
	/// </summary>
	public const float FIELD_NEXT_BATTLE_DISTANCE_FIRST		= 11f;
	public const float FIELD_NEXT_BATTLE_DISTANCE			= 22f;
	public const float FIELD_NEXT_BATTLE_DISTANCE_ADD		= 6f;
	/// <summary>
	/// Moving at a steady 6, the regular 22 gap would take about 3.67 seconds to cover.
	/// </summary>
	public const float FIELD_NEXT_BATTLE_MOVE_SPEED			= 6f;

	// 카메라 흔들림
	public const float ACTIVE_SKILL_SHAKE_CAMERA_TIME		= 0.3f;
	public const float ACTIVE_SKILL_SHAKE_CAMERA_POWER		= 0.3f;
	public const float FURY_SHAKE_CAMERA_TIME				= 0.3f;
	public const float FURY_SHAKE_CAMERA_POWER				= 1f;

	public const string SPAWNED_EFFECT_TAG					= "SpawnedEffect";

	// 게임 속도
	public const float TIMESCALE_DEFAULT					= 1f;
	/// <summary>
	/// Speeds are multipliers of the default 1: the DOUBLE value is 1.3, TRIPLE is 3, and the fury
	/// value of 0.75 runs slower than normal.
	/// </summary>
	public const float TIMESCALE_DOUBLE						= 1.3f;
	public const float TIMESCALE_TRIPLE						= 3f;
	public const float TIMESCALE_FURY_SKILL					= 0.75f;

	// 유닛
	public const float UNIT_HIT_FLASH_DURATION				= 0.7f;
	public const float UNIT_CHARCONTROLLER_RADIUS_EXP		= 0.1f;
	public const float UNIT_CHARCONTROLLER_RADIUS_STORY		= 0.1f;
	public const float UNIT_CHARCONTROLLER_RADIUS_RAID_BOSS	= 1f;
	public const float UNIT_MOVE_YIELD_SPEED				= 0.5f;
	public const float UNIT_DEATH_TO_REMOVE_TIME			= 5f;
	public const float AI_MOVING_SEARCH_TIME				= 0.3f;

	// 전투 시간
	public const float BATTLE_TIME_MAX						= 65f;
	/// <summary>
	/// The PvP limit of 99 is 34 more than the standard limit of 65.
	/// </summary>
	public const float BATTLE_TIME_PVP_MAX					= 99f;

	// 소울 포인트
	public const float SOULPOINT_MOVE_TIME_MIN				= 1f;
	public const float SOULPOINT_MOVE_TIME_MAX				= 1.5f;
	public const int SOUL_WHITE_VALUE						= 5;
	/// <summary>
	/// SOUL_POINT_MAX of 100 is exactly 20 times SOUL_WHITE_VALUE of 5.
	/// </summary>
	public const int SOUL_POINT_MAX							= 100;
	/// <summary>
	/// Both gauge fill bounds are fractions between 0 and 1, and MIN stays below MAX, so the range
	/// between them is never empty.
	/// </summary>
	public const float SOUL_GAGE_FILL_MIN					= 0.65f;
	public const float SOUL_GAGE_FILL_MAX					= 0.87f;

	// 메인 카메라
	public const float MAINCAMERA_SIZE						= 4f;
	/// <summary>
	/// The default size 3.824802 and the plain size 4 both lie inside the zoom range of 3.5 to
	/// 4.81; the arena maximum of 5.15 reaches further out.
	/// </summary>
	public const float MAINCAMERA_SIZE_DEFAULT				= 3.824802f;
	public const float MAINCAMERA_FURY_SKILL_SIZE			= 2f;
	public const float MAINCAMERA_SIZE_ZOOM_MIN				= 3.5f;
	public const float MAINCAMERA_SIZE_ZOOM_MAX				= 4.81f;
	public const float MAINCAMERA_SIZE_ZOOM_MAX_ARENA		= 5.15f;
	public const float MAINCAMERA_RATIO_INFINITY_TOWER		= 1.106f;
	public const float BACKGROUND_RUNTIME_SCALE				= 1.26f;
	public const float BACKGROUND_RUNTIME_SCALE_ARENA		= 1.34f;
	public const float MAINCAMERA_SCALE_OUT_SPEED			= 2f;

	// 범위
	public const float SKILL_RANGE_THROUGH					= 13f;
	public const float UNIT_RANGE_EXP						= 6f;
	public const float UNIT_RANGE_RAID						= 6f;

	public const float SPEECH_TIME							= 3f;
	public const int SKILL_NUMBER_MAX						= 4;

	// 스킬 타겟 스타일
	public const string SKILLTARGETSTYLE_AUTO_SELF			= "auto_self";
	/// <summary>
	/// The text itself is the key here, so changing any of these strings changes what every
	/// comparison against it matches, including case.
	/// </summary>
	public const string SKILLTARGETSTYLE_AUTO_SELF_SPLASH	= "auto_splash_self";
	public const string SKILLTARGETSTYLE_GLOBAL_ALL			= "global_all";
	public const string SKILLTARGETSTYLE_GLOBAL_WE			= "global_we";
	public const string SKILLTARGETSTYLE_GLOBAL_ENEMY		= "global_enemy";

	public const float SCALE_INGAME_NORMAL_BOSS				= 1.5f;
	public const float LOW_PRIORITY_HALF_DISTANCE			= 0.3f;
	public const float BASIC_STRONG_ATTACK_CHANCE			= 20f;
	public const float DEFAULT_CC_TIME						= 0.5f;
	public const float DEFAULT_MOVEMENT_SPEED				= 4f;
	public const float DAMAGE_INCEASE_BY_PROPERTY			= 0.3f;
	public const float HEALTH_REGEN_TICK_TIME				= 5f;

	// 지면 이동 제한
	public const float GROUND_LIMIT_FRONT					= -2.63f;
	/// <summary>
	/// The front limit of -2.63 is below the back limit of 0.8, so a range between them spans 3.43
	/// units.
	/// </summary>
	public const float GROUND_LIMIT_BACK					= 0.8f;
}
