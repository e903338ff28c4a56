/*
 * Lists the data table names as an enum with implicit values that count up from 0 in declaration
 * order, so DB_facebook_event is 0 and DB_mission is 5. Blank lines and section comments do not
 * affect the numbering, but inserting, removing or moving any member renumbers every member after
 * it. Stage entries come in groups: explorer, week and unity 1 to 6, story ep1 1 to 3, and
 * infinite tower 1 to 5. Each numbered entry has a matching _result entry, and each group, plus
 * hero, has one _name entry.
 */
namespace DF
{
	public enum TABLE
	{
		/// <summary>
		/// First member, so its value is 0 and it is also the default value of TABLE.
		/// </summary>
		DB_facebook_event,
		
		DB_banword_filter,
		DB_gamecenter_achievement,
		DB_gamble_soul_list,

		DB_achievement_mission,
		DB_mission,
		DB_guideinfo,
		DB_guild_attendance_reward,
		DB_guild_battle_contents_cost,
		DB_guild_battle_sell_skill,
		DB_guild_cheerup_reward,

		DB_hottime_event,

		// Item DB
		DB_gather,
		DB_daily_attendance,
		DB_daily_attendance_fix,
		DB_equipment,
		DB_equipment_mission,
		DB_equipment_option,
		DB_equipment_rating_info,
		DB_equipment_set,
		DB_equipment_upgrade,
		DB_exp,
		DB_material,
		DB_hero,
		DB_honor,
		DB_item_info,
		DB_item_base,
		DB_item_decorate,
		DB_item_ingame,
		DB_league,
		DB_quest,
		DB_quest_string,
		DB_quest_ui,
		DB_result_list,
		DB_reward,
		DB_reward_pvp,
		DB_reward_rank,
		DB_reward_arena,
		DB_reward_guild_battle_contribution,
		DB_reward_guild_battle_victory,
		DB_shop_money,
		DB_shop_gamble,

		// Skill
		DB_skill_buff,
		DB_skill_buff_fx,
		DB_skill_active,
		DB_skill_active_fx,
		DB_skill_active_option,
		DB_skill_passive,
		DB_skill_passive_fx,

		// Soul
		DB_soul_rating_info,
		DB_soul_gps,
		DB_soul_base,
		DB_basic_attack,
		DB_basic_attack_fx,
		DB_soul_evolution,
		DB_soul_promotion,
		DB_soul_promotion_material,

        // Tower
		DB_tower_base,
		DB_tower_evolution,
		DB_tower_promotion,

		DB_soul_piece,
		DB_soul_special_summon,
		DB_battletalk,
		DB_trans,
		DB_contents_cost,
		DB_VIP_Service,

		DB_system_game,
		DB_restaurant,

		// Stage
		DB_stage_hero,
		DB_stage_special_explorer_1,
		DB_stage_special_explorer_2,
		DB_stage_special_explorer_3,
		DB_stage_special_explorer_4,
		DB_stage_special_explorer_5,
		DB_stage_special_explorer_6,
		DB_stage_special_week_1,
		DB_stage_special_week_2,
		DB_stage_special_week_3,
		DB_stage_special_week_4,
		DB_stage_special_week_5,
		DB_stage_special_week_6,
		DB_stage_special_unity_1,
		DB_stage_special_unity_2,
        DB_stage_special_unity_3,
        DB_stage_special_unity_4,
        DB_stage_special_unity_5,
        DB_stage_special_unity_6,
		DB_stage_story_ep1_1,
		DB_stage_story_ep1_2,
		DB_stage_story_ep1_3,
		DB_stage_infinite_tower_1,
		DB_stage_infinite_tower_2,
		DB_stage_infinite_tower_3,
        DB_stage_infinite_tower_4,
        DB_stage_infinite_tower_5,
		/// <summary>
		/// Name entries follow a different order from the stage entries above, starting with story
		/// ep1 and then hero.
		/// </summary>
		DB_stage_story_ep1_name,
		DB_stage_hero_name,
		DB_stage_special_explorer_name,
		DB_stage_special_week_name,
		DB_stage_special_unity_name,
		DB_stage_infinite_tower_name,
		/// <summary>
		/// Result entries repeat the stage order above: hero, explorer 1 to 6, week 1 to 6, unity 1
		/// to 6, story ep1 1 to 3, then infinite tower 1 to 5.
		/// </summary>
		DB_stage_hero_result,
		DB_stage_special_explorer_1_result,
        DB_stage_special_explorer_2_result,
        DB_stage_special_explorer_3_result,
        DB_stage_special_explorer_4_result,
        DB_stage_special_explorer_5_result,
        DB_stage_special_explorer_6_result,		
		DB_stage_special_week_1_result,
		DB_stage_special_week_2_result,
		DB_stage_special_week_3_result,
		DB_stage_special_week_4_result,
		DB_stage_special_week_5_result,
		DB_stage_special_week_6_result,
		DB_stage_special_unity_1_result,
		DB_stage_special_unity_2_result,
        DB_stage_special_unity_3_result,
        DB_stage_special_unity_4_result,
        DB_stage_special_unity_5_result,
        DB_stage_special_unity_6_result,		
		DB_stage_story_ep1_1_result,
		DB_stage_story_ep1_2_result,
		DB_stage_story_ep1_3_result,
		DB_stage_infinite_tower_1_result,
		DB_stage_infinite_tower_2_result,
		DB_stage_infinite_tower_3_result,
        DB_stage_infinite_tower_4_result,
        DB_stage_infinite_tower_5_result,		
		/// <summary>
		/// Difficulty and setup entries exist only for the week and unity groups, not for explorer,
		/// story, hero or infinite tower.
		/// </summary>
		DB_stage_special_week_difficulty,
		DB_stage_special_unity_difficulty,
		DB_stage_special_week_setup,
		DB_stage_special_unity_setup,
		DB_roulette,
        DB_level_event,
		DB_level_vipevent,
        DB_VIP_discount,
		DB_daily_Stamina,
		DB_material_combine
	}
}
