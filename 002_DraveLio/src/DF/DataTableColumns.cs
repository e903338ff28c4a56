/*
 * Declares, inside namespace DF, one int enum per DB_ name, each numbered from zero in declaration
 * order, so a member's value is its position and casting it to int yields that position. Members
 * sharing a name across enums do not share values: ap_per is 8 in DB_basic_attack and 27 in
 * DB_skill_active. Several enums repeat a group of members at a fixed stride, so a slot's value
 * can be computed from its number.
 */
namespace DF
{
	/// <summary>
	/// Twenty-six members run from exp at 0 to UnitSlot_limit at 25. Inserting a member anywhere
	/// but the end would shift the value of every member after it, here and in every enum below.
	/// </summary>
	public enum DB_VIP_Service
	{
		exp = 0,
		free_clear_ticket = 1,
		free_cheese = 2,
		free_key = 3,
		free_sword = 4,
		free_random_soul = 5,
		stamina_buy_limit = 6,
		stamina_key_buy_limit = 7,
		stamina_sword_buy_limit = 8,
		store_critical_bonus = 9,
		store_unlock_limit = 10,
		secret_store_unlock_limit = 11,
		ruby_store_unlock_limit = 12,
		topaz_store_unlock_limit = 13,
		soul_piece_immed_makable = 14,
		show_secret_store = 15,
		equipment_auto_inchant = 16,
		explorer_clear_ticket_1_usable = 17,
		clear_ticket_10_usable = 18,
		clear_ticket_1_usable = 19,
		stamina_max_bonus = 20,
		stamina_key_max_bonus = 21,
		stamina_sword_max_bonus = 22,
		restaurant_immed_makable = 23,
		EquipmentSlot_limit = 24,
		UnitSlot_limit = 25,
	}

	/// <summary>
	/// Reward pairs sit at a stride of two: item_idN is 2N - 1 and item_countN is 2N, so item_id3
	/// is 5 and item_count3 is 6, and sell_price follows at 9.
	/// </summary>
	public enum DB_VIP_discount
	{
		condition_VIP_lv = 0,
		item_id1 = 1,
		item_count1 = 2,
		item_id2 = 3,
		item_count2 = 4,
		item_id3 = 5,
		item_count3 = 6,
		item_id4 = 7,
		item_count4 = 8,
		sell_price = 9,
	}

	/// <summary>
	/// Holds a single item_id/item_count pair at 8 and 9, and need_user_lv at 3 pushes mission_icon
	/// to 4, whereas mission_icon is 3 in DB_mission.
	/// </summary>
	public enum DB_achievement_mission
	{
		category = 0,
		mission_type = 1,
		mission_lv = 2,
		need_user_lv = 3,
		mission_icon = 4,
		mission_title = 5,
		mission_text = 6,
		condition = 7,
		item_id = 8,
		item_count = 9,
	}

	public enum DB_banword_filter
	{
		nickname = 0,
		guild_name = 1,
		guild_chat = 2,
		hero_board = 3,
		Korean = 4,
		English = 5,
		French = 6,
		German = 7,
		Italian = 8,
		Spanish = 9,
		Portuguese = 10,
		Turkish = 11,
		Russian = 12,
		Japanese = 13,
		Chinese = 14,
		Thai = 15,
		Indonesian = 16,
	}

	/// <summary>
	/// Shares member names with DB_skill_active but not their values: target is 4 here and 19
	/// there, multi is 9 here and 29 there.
	/// </summary>
	public enum DB_basic_attack
	{
		animation_number = 0,
		attack_icon = 1,
		attack_sort = 2,
		attack_explain = 3,
		target = 4,
		target_team = 5,
		attack_or_heal = 6,
		box_per_unit = 7,
		ap_per = 8,
		multi = 9,
		ball_controll_type = 10,
		bullet_speed = 11,
		shooting_type = 12,
		sound_attack = 13,
		sound_attack_hit = 14,
	}

	/// <summary>
	/// Each effect_*_path member directly precedes its partner, giving pairs at 0/1 and 2/3;
	/// DB_skill_active_fx starts with the same two names at the same values.
	/// </summary>
	public enum DB_basic_attack_fx
	{
		effect_bullet_path = 0,
		effect_bullet = 1,
		effect_hit_path = 2,
		effect_hit = 3,
	}

	public enum DB_battletalk
	{
		id = 0,
		quest_id = 1,
		difficulty = 2,
		area = 3,
		stage = 4,
		wave = 5,
		is_dialogue = 6,
	}

	public enum DB_battletalk_string
	{
		talk_text = 0,
	}

	/// <summary>
	/// Two blocks of name/value pairs with a stride of two: boss_weakness_N is 2N - 2, and
	/// boss_passive_N starts the second block at 4, so boss_passive_2 is 6 and boss_passive_val_2
	/// is 7.
	/// </summary>
	public enum DB_boss_passive
	{
		boss_weakness_1 = 0,
		boss_weakness_val_1 = 1,
		boss_weakness_2 = 2,
		boss_weakness_val_2 = 3,
		boss_passive_1 = 4,
		boss_passive_val_1 = 5,
		boss_passive_2 = 6,
		boss_passive_val_2 = 7,
	}

	public enum DB_contents_cost
	{
		normal_shop_reset_cost = 0,
		secret_shop_reset_cost = 1,
		topaz_shop_reset_cost = 2,
		ruby_shop_reset_cost = 3,
		skill_point_refill_cost = 4,
		arena_play_refill_cost = 5,
		arena_playtime_reset_cost = 6,
		pvp_play_refill_cost = 7,
		guild_stamina_reset = 8,
		week_play_refill_cost = 9,
		unity_play_refill_cost = 10,
		explorer_play_refill_cost = 11,
		equipment_slot_buy_cost = 12,
		unit_slot_buy_cost = 13,
		special_summon_cost = 14,
		roulette_play_cost = 15,
	}

	/// <summary>
	/// Its nine members carry the same names and values as the first nine of DB_VIP_discount; it
	/// ends at item_count4 = 8 and has no sell_price.
	/// </summary>
	public enum DB_daily_Stamina
	{
		condition_VIP_lv = 0,
		item_id1 = 1,
		item_count1 = 2,
		item_id2 = 3,
		item_count2 = 4,
		item_id3 = 5,
		item_count3 = 6,
		item_id4 = 7,
		item_count4 = 8,
	}

	public enum DB_daily_attendance
	{
		item_id = 0,
		item_count = 1,
		vip_min_grade = 2,
		vip_bonus = 3,
	}

	public enum DB_daily_attendance_fix
	{
		reward_hero_fix = 0,
	}

	public enum DB_equipment
	{
		set_id = 0,
		rating = 1,
		file_name = 2,
		name = 3,
		type = 4,
		part = 5,
		option1 = 6,
		val_min1 = 7,
		val_max1 = 8,
		option_add1 = 9,
		r_option_id = 10,
		max_val = 11,
	}

	/// <summary>
	/// itemidN equals N + 9, so itemid1 is 10 and itemid10 is 19, and graderating comes after them
	/// at 20.
	/// </summary>
	public enum DB_equipment_mission
	{
		stageLevel = 0,
		areaIndex = 1,
		setItemID = 2,
		contentstype = 3,
		equipementRating = 4,
		needCount = 5,
		rewardItemID = 6,
		rewardCount = 7,
		mission_icon = 8,
		mission_text = 9,
		itemid1 = 10,
		itemid2 = 11,
		itemid3 = 12,
		itemid4 = 13,
		itemid5 = 14,
		itemid6 = 15,
		itemid7 = 16,
		itemid8 = 17,
		itemid9 = 18,
		itemid10 = 19,
		graderating = 20,
	}

	/// <summary>
	/// Five groups of four: passive_idN is 4N - 4, with val_minN, val_maxN and option_addN on the
	/// next three values, so group 3 spans 8 to 11 and option_add5 closes at 19.
	/// </summary>
	public enum DB_equipment_option
	{
		passive_id1 = 0,
		val_min1 = 1,
		val_max1 = 2,
		option_add1 = 3,
		passive_id2 = 4,
		val_min2 = 5,
		val_max2 = 6,
		option_add2 = 7,
		passive_id3 = 8,
		val_min3 = 9,
		val_max3 = 10,
		option_add3 = 11,
		passive_id4 = 12,
		val_min4 = 13,
		val_max4 = 14,
		option_add4 = 15,
		passive_id5 = 16,
		val_min5 = 17,
		val_max5 = 18,
		option_add5 = 19,
	}

	public enum DB_equipment_rating_info
	{
		sell_gold = 0,
		undress_gold = 1,
		required_exp = 2,
		gold_cost = 3,
		upgrade_gold = 4,
		smelting_exp = 5,
	}

	public enum DB_equipment_set
	{
		name = 0,
		set_icon_name = 1,
		short_cut_type = 2,
		set_area_id = 3,
		enable_count = 4,
		passive_id = 5,
		passive_val = 6,
	}

	public enum DB_equipment_upgrade
	{
		success = 0,
		material_cost = 1,
		gold_rating_1 = 2,
		gold_rating_2 = 3,
		gold_rating_3 = 4,
		gold_rating_4 = 5,
		gold_rating_5 = 6,
		gold_rating_6 = 7,
	}

	public enum DB_exp
	{
		soul_exp = 0,
		user_exp = 1,
		stamina_max = 2,
		stamina = 3,
		open_content = 4,
		guild_exp = 5,
		keys_max = 6,
		keys = 7,
		swordMax = 8,
		sword = 9,
		contents_show = 10,
	}

	public enum DB_exp_vip
	{
		vip_exp = 0,
	}

	public enum DB_facebook_event
	{
		condition = 0,
		title = 1,
		message = 2,
		image_url = 3,
		sub_title = 4,
		link_url = 5,
		description = 6,
	}

	/// <summary>
	/// Members run soul1, soul12, soul13, soul14, soul2 and so on, so the digits in a name do not
	/// give its value: soul2_id is 4 and soul4_id is 9.
	/// </summary>
	public enum DB_gamble_soul_list
	{
		soul1_id = 0,
		soul12_id = 1,
		soul13_id = 2,
		soul14_id = 3,
		soul2_id = 4,
		soul23_id = 5,
		soul24_id = 6,
		soul3_id = 7,
		soul34_id = 8,
		soul4_id = 9,
		soullist_id = 10,
		birth = 11,
		kookoo = 12,
	}

	public enum DB_gamecenter_achievement
	{
		mission_type = 0,
		mission_title = 1,
		mission_text = 2,
		google_id = 3,
		apple_id = 4,
		point = 5,
	}

	public enum DB_gather
	{
		recovery_speed = 0,
		storage_volum = 1,
		pricetype = 2,
		upgrade_price = 3,
		upgradeType = 4,
		content_level = 5,
	}

	public enum DB_guideinfo
	{
		place_type = 0,
		print_type = 1,
		onceaday = 2,
		text_id = 3,
	}

	/// <summary>
	/// The min/max range comes first, at 0 and 1, as in DB_guild_cheerup_reward, DB_reward_arena,
	/// DB_reward_rank and DB_reward_guild_battle_victory; DB_reward_pvp instead puts score_min and
	/// score_max last, at 10 and 11.
	/// </summary>
	public enum DB_guild_attendance_reward
	{
		point_min = 0,
		point_max = 1,
		item_id = 2,
		count = 3,
	}

	public enum DB_guild_battle_contents_cost
	{
		contents_type = 0,
		price = 1,
	}

	public enum DB_guild_battle_sell_skill
	{
		skill_type = 0,
		passive_id = 1,
		ap_per = 2,
		price = 3,
	}

	public enum DB_guild_cheerup_reward
	{
		guild_level_min = 0,
		guild_level_max = 1,
		stamina_count = 2,
		key_count = 3,
	}

	/// <summary>
	/// buff_idN is 2N - 1 with buff_val_N right after it (buff_id4 = 7, buff_val_4 = 8); the five
	/// ability_condition_idN follow as N + 10, so ability_condition_id1 is 11 and
	/// ability_condition_id5 is 15.
	/// </summary>
	public enum DB_hero
	{
		start_fury = 0,
		buff_id1 = 1,
		buff_val_1 = 2,
		buff_id2 = 3,
		buff_val_2 = 4,
		buff_id3 = 5,
		buff_val_3 = 6,
		buff_id4 = 7,
		buff_val_4 = 8,
		buff_id5 = 9,
		buff_val_5 = 10,
		ability_condition_id1 = 11,
		ability_condition_id2 = 12,
		ability_condition_id3 = 13,
		ability_condition_id4 = 14,
		ability_condition_id5 = 15,
		start_quest_id = 16,
		profile = 17,
		avail = 18,
	}

	public enum DB_honor
	{
		honor_points = 0,
		honor_name = 1,
		honor_icon = 2,
		passive_skill_id = 3,
		passive_skill_value = 4,
		honor_name_korean = 5,
	}

	public enum DB_hottime_event
	{
		name = 0,
		event_type = 1,
		event_icon = 2,
		buff_id = 3,
		probability = 4,
		desc = 5,
	}

	public enum DB_item_base
	{
		type = 0,
		icon_name = 1,
		item_name = 2,
		item_explain = 3,
		result_val = 4,
		price = 5,
	}

	public enum DB_item_decorate
	{
		item_name = 0,
		option_type = 1,
		value = 2,
		period_day = 3,
	}

	public enum DB_item_info
	{
		item_icon = 0,
		item_name = 1,
		keynote = 2,
		item_description = 3,
		item_type = 4,
		content = 5,
		pricetype = 6,
		sell_price = 7,
		enum_define = 8,
		display_dia = 9,
		reward_chest = 10,
	}

	public enum DB_item_ingame
	{
		type = 0,
		item_id_1 = 1,
		item_id_2 = 2,
		item_id_3 = 3,
		item_id_4 = 4,
	}

	public enum DB_league
	{
		cost = 0,
		name = 1,
		rating = 2,
	}

	/// <summary>
	/// DB_level_vipevent declares the same nine names with the same values; item_idN is 2N - 1 and
	/// idN_count is 2N, so item_id4 is 7.
	/// </summary>
	public enum DB_level_event
	{
		condition_lv = 0,
		item_id1 = 1,
		id1_count = 2,
		item_id2 = 3,
		id2_count = 4,
		item_id3 = 5,
		id3_count = 6,
		item_id4 = 7,
		id4_count = 8,
	}

	public enum DB_level_vipevent
	{
		condition_lv = 0,
		item_id1 = 1,
		id1_count = 2,
		item_id2 = 3,
		id2_count = 4,
		item_id3 = 5,
		id3_count = 6,
		item_id4 = 7,
		id4_count = 8,
	}

	/// <summary>
	/// Four groups of base_id, rating, promotion and level start at 2 with a stride of four:
	/// base_id_N is 4N - 2, so base_id_3 is 10 and level_3 is 13.
	/// </summary>
	public enum DB_material
	{
		price_type = 0,
		price = 1,
		base_id_1 = 2,
		rating_1 = 3,
		promotion_1 = 4,
		level_1 = 5,
		base_id_2 = 6,
		rating_2 = 7,
		promotion_2 = 8,
		level_2 = 9,
		base_id_3 = 10,
		rating_3 = 11,
		promotion_3 = 12,
		level_3 = 13,
		base_id_4 = 14,
		rating_4 = 15,
		promotion_4 = 16,
		level_4 = 17,
	}

	public enum DB_material_combine
	{
		combine_count = 0,
		item_type = 1,
		combine_cost = 2,
		combine_reward = 3,
		reward_count = 4,
	}

	/// <summary>
	/// The first reward pair has no suffix and sits at 7/8; item_idN for N from 2 to 4 is 2N + 5,
	/// so item_id4 is 13 and item_count4 is 14, and exp closes at 15.
	/// </summary>
	public enum DB_mission
	{
		mission_type = 0,
		mission_cycle = 1,
		mission_lv = 2,
		mission_icon = 3,
		mission_title = 4,
		mission_text = 5,
		condition = 6,
		item_id = 7,
		item_count = 8,
		item_id2 = 9,
		item_count2 = 10,
		item_id3 = 11,
		item_count3 = 12,
		item_id4 = 13,
		item_count4 = 14,
		exp = 15,
	}

	/// <summary>
	/// complete_conN is 2N + 11 and item_idN is 2N + 15, each with its value or count right after,
	/// so complete_con2 is 15 and item_id2 is 19; tutorial_type closes the 27 members at 26.
	/// </summary>
	public enum DB_quest
	{
		quest_type = 0,
		start_con = 1,
		start_con_map = 2,
		start_herolevel_val = 3,
		accept_dialog = 4,
		accept_dialog_bgm = 5,
		active_dialog = 6,
		finish_dialog = 7,
		finish_dialog_bgm = 8,
		quest_ui_id = 9,
		limit_area = 10,
		limit_stage_start = 11,
		limit_stage_end = 12,
		complete_con1 = 13,
		complete_con_value1 = 14,
		complete_con2 = 15,
		complete_con_value2 = 16,
		item_id1 = 17,
		item_count1 = 18,
		item_id2 = 19,
		item_count2 = 20,
		user_exp = 21,
		open_trans = 22,
		before_id = 23,
		chain_id = 24,
		print_id = 25,
		tutorial_type = 26,
	}

	public enum DB_quest_string
	{
		quest_text = 0,
	}

	public enum DB_quest_ui
	{
		accept_illust_npc = 0,
		finish_illust_npc = 1,
		illust_bg = 2,
		title_id = 3,
		title_sub_id = 4,
		accept_desc = 5,
		finish_desc = 6,
		succeed_desc1 = 7,
		succeed_desc2 = 8,
	}

	public enum DB_restaurant
	{
		level = 0,
		icon_name = 1,
		name = 2,
		complete_time = 3,
		sec_per_dia = 4,
		item_id = 5,
		item_min = 6,
		item_max = 7,
	}

	/// <summary>
	/// Nine triples of id, count and per: idN is 3N - 3, countN one more and perN two more, so
	/// group 4 is 9/10/11 and per9 closes at 26.
	/// </summary>
	public enum DB_result_list
	{
		id1 = 0,
		count1 = 1,
		per1 = 2,
		id2 = 3,
		count2 = 4,
		per2 = 5,
		id3 = 6,
		count3 = 7,
		per3 = 8,
		id4 = 9,
		count4 = 10,
		per4 = 11,
		id5 = 12,
		count5 = 13,
		per5 = 14,
		id6 = 15,
		count6 = 16,
		per6 = 17,
		id7 = 18,
		count7 = 19,
		per7 = 20,
		id8 = 21,
		count8 = 22,
		per8 = 23,
		id9 = 24,
		count9 = 25,
		per9 = 26,
	}

	public enum DB_reward
	{
		icon_name = 0,
		output_text = 1,
		default_color = 2,
		text = 3,
		text_color = 4,
		content_color = 5,
	}

	public enum DB_reward_arena
	{
		rank_min = 0,
		rank_max = 1,
		reward_type1 = 2,
		reward_value1 = 3,
		reward_type2 = 4,
		reward_value2 = 5,
	}

	public enum DB_reward_guild_battle_contribution
	{
		reward_gold = 0,
	}

	public enum DB_reward_guild_battle_victory
	{
		score_min = 0,
		score_max = 1,
		reward_guildmoney = 2,
	}

	public enum DB_reward_pvp
	{
		league = 0,
		league_name = 1,
		league_icon = 2,
		cost = 3,
		trophy_icon = 4,
		game_reward_gold = 5,
		game_reward_gem = 6,
		revenge_reward_gold = 7,
		revenge_reward_gem = 8,
		weekly_reward_gem = 9,
		score_min = 10,
		score_max = 11,
	}

	public enum DB_reward_rank
	{
		rank_min = 0,
		rank_max = 1,
		rank_bronze = 2,
		rank_silver = 3,
		rank_gold = 4,
		rank_platinum = 5,
		rank_diamond = 6,
		rank_champion = 7,
		rank_master = 8,
	}

	/// <summary>
	/// Ten zero-based triples: item_id_k is 3k, item_count_k 3k + 1 and per_k 3k + 2, so slot 7 is
	/// 21/22/23; DB_result_list keeps this stride but numbers its groups from 1.
	/// </summary>
	public enum DB_roulette
	{
		item_id_0 = 0,
		item_count_0 = 1,
		per_0 = 2,
		item_id_1 = 3,
		item_count_1 = 4,
		per_1 = 5,
		item_id_2 = 6,
		item_count_2 = 7,
		per_2 = 8,
		item_id_3 = 9,
		item_count_3 = 10,
		per_3 = 11,
		item_id_4 = 12,
		item_count_4 = 13,
		per_4 = 14,
		item_id_5 = 15,
		item_count_5 = 16,
		per_5 = 17,
		item_id_6 = 18,
		item_count_6 = 19,
		per_6 = 20,
		item_id_7 = 21,
		item_count_7 = 22,
		per_7 = 23,
		item_id_8 = 24,
		item_count_8 = 25,
		per_8 = 26,
		item_id_9 = 27,
		item_count_9 = 28,
		per_9 = 29,
	}

	/// <summary>
	/// Its ten names and values match the first ten of DB_shop_money except at 4, which is
	/// gamble_id here and iteminfoid there.
	/// </summary>
	public enum DB_shop_gamble
	{
		choice = 0,
		iconname = 1,
		goodsname = 2,
		resulttype = 3,
		gamble_id = 4,
		value_org = 5,
		bonus = 6,
		explain = 7,
		pricetype = 8,
		price = 9,
	}

	public enum DB_shop_money
	{
		choice = 0,
		iconname = 1,
		goodsname = 2,
		resulttype = 3,
		iteminfoid = 4,
		value_org = 5,
		bonus = 6,
		explain = 7,
		pricetype = 8,
		price = 9,
		need_vip_level = 10,
		product_id = 11,
		product_server_id1 = 12,
		product_server_id2 = 13,
		show_exp = 14,
		need_lv = 15,
	}

	/// <summary>
	/// Forty-four members, 0 to 43. ap_per_add, buff_runtime_add and buff_per_add each sit right
	/// after their base member, at 28, 34 and 36, and the four sfx_ members run from 37 to 40.
	/// </summary>
	public enum DB_skill_active
	{
		unique_id = 0,
		use_script = 1,
		animation_number = 2,
		skill_max_lv = 3,
		skill_icon = 4,
		skill_name = 5,
		skill_explain = 6,
		skill_name_korean = 7,
		skill_explain_korean = 8,
		option1_id = 9,
		option1_value = 10,
		option2_id = 11,
		option2_value = 12,
		cost = 13,
		skill_range = 14,
		overload_cooltime = 15,
		movement = 16,
		super_on_active = 17,
		userscript_target = 18,
		target = 19,
		target_team = 20,
		attack_or_heal = 21,
		CC = 22,
		cc_collider = 23,
		box_per_unit = 24,
		movement_speed = 25,
		bullet_speed = 26,
		ap_per = 27,
		ap_per_add = 28,
		multi = 29,
		ball_controll_type = 30,
		shooting_type = 31,
		buff_id = 32,
		buff_runtime = 33,
		buff_runtime_add = 34,
		buff_per = 35,
		buff_per_add = 36,
		sfx_skill_start = 37,
		sfx_skill_fire = 38,
		sfx_skill_fire_once = 39,
		sfx_skill_hit = 40,
		shooting_type_high = 41,
		skill_class = 42,
		pause_seconds = 43,
	}

	/// <summary>
	/// Every *_path member directly precedes its partner; the three effect_skill_at_* groups each
	/// run _pos, _path, then the bare name, at 3 to 5, 8 to 10 and 11 to 13.
	/// </summary>
	public enum DB_skill_active_fx
	{
		effect_bullet_path = 0,
		effect_bullet = 1,
		check_effect_callback = 2,
		effect_skill_at_activate_pos = 3,
		effect_skill_at_activate_path = 4,
		effect_skill_at_activate = 5,
		effect_direction = 6,
		remove_on_cancel = 7,
		effect_skill_at_first_pos = 8,
		effect_skill_at_first_path = 9,
		effect_skill_at_first = 10,
		effect_skill_at_shot_pos = 11,
		effect_skill_at_shot_path = 12,
		effect_skill_at_shot = 13,
		effect_hit_path = 14,
		effect_hit = 15,
		effect_hit_sub_path = 16,
		effect_hit_sub = 17,
	}

	public enum DB_skill_active_option
	{
		keyword = 0,
	}

	public enum DB_skill_buff
	{
		buff_icon = 0,
		keyword = 1,
		keyword_sub = 2,
		status_name = 3,
		gob = 4,
		keep_on_death = 5,
	}

	/// <summary>
	/// The two start groups put _path before _pos (0/1 and 3/4), the reverse of the
	/// effect_skill_at_* groups in DB_skill_active_fx; end, tick and splash_hit are plain path
	/// pairs at 6/7, 8/9 and 10/11.
	/// </summary>
	public enum DB_skill_buff_fx
	{
		effect_start_first_path = 0,
		effect_start_first_pos = 1,
		effect_start_first = 2,
		effect_start_second_path = 3,
		effect_start_second_pos = 4,
		effect_start_second = 5,
		effect_end_path = 6,
		effect_end = 7,
		effect_tick_path = 8,
		effect_tick = 9,
		effect_splash_hit_path = 10,
		effect_splash_hit = 11,
	}

	public enum DB_skill_passive
	{
		keyword = 0,
		passive_icon = 1,
		skill_name = 2,
		skill_desc = 3,
		enable_active_skill = 4,
		passive_default_val = 5,
	}

	public enum DB_skill_passive_fx
	{
		effect_born_path = 0,
		effect_born = 1,
		chance_effect_born_path = 2,
		chance_effect_born = 3,
	}

	/// <summary>
	/// Twenty-seven members, 0 to 26; DB_tower_base reuses several names at other values, for
	/// example attack_range is 7 here and 4 there.
	/// </summary>
	public enum DB_soul_base
	{
		property = 0,
		job = 1,
		type = 2,
		kind = 3,
		start_rating = 4,
		npcname = 5,
		npcdesc = 6,
		attack_range = 7,
		passive_cooltime = 8,
		avail = 9,
		material_type = 10,
		sound_type = 11,
		unit_priority = 12,
		f_power_charge_second = 13,
		f_mana_charge_second = 14,
		ignore_defence = 15,
		guard_chance = 16,
		bloodsucking = 17,
		heal = 18,
		recover = 19,
		f_critical_hit_percent = 20,
		critical_value_percent = 21,
		attack_type = 22,
		f_speed_per_move_unit = 23,
		get_dialog = 24,
		power = 25,
		mana = 26,
	}

	/// <summary>
	/// Starts like DB_tower_evolution with rating then an id, but the two defence members push life
	/// to 5 against 4 there and passive_skill_id to 6 against 5.
	/// </summary>
	public enum DB_soul_evolution
	{
		rating = 0,
		soul_id = 1,
		attack = 2,
		physical_defence = 3,
		magical_defence = 4,
		life = 5,
		passive_skill_id = 6,
		passive_val = 7,
		passive_time = 8,
	}

	/// <summary>
	/// The type members are not contiguous: type_1 is 0, while type_2 to type_4 come after the two
	/// area/stage pairs, at 5 to 7.
	/// </summary>
	public enum DB_soul_gps
	{
		type_1 = 0,
		area_1 = 1,
		stage_1 = 2,
		area_2 = 3,
		stage_2 = 4,
		type_2 = 5,
		type_3 = 6,
		type_4 = 7,
	}

	public enum DB_soul_piece
	{
		icon_name = 0,
		name = 1,
		complete_time = 2,
		sec_per_arcanestone = 3,
		soul_counter = 4,
		soul_id = 5,
		start_condition = 6,
	}

	public enum DB_soul_promotion
	{
		promotion = 0,
		soul_id = 1,
		filename = 2,
		attack_add = 3,
		physical_defence_add = 4,
		magical_defence_add = 5,
		life_add = 6,
		npctitle = 7,
		npcstory = 8,
	}

	/// <summary>
	/// key_item, base_item1, type_item1 and type_item2 each take an even value from 0 to 6, with
	/// their _count member at the next odd value.
	/// </summary>
	public enum DB_soul_promotion_material
	{
		key_item = 0,
		key_item_count = 1,
		base_item1 = 2,
		base_item1_count = 3,
		type_item1 = 4,
		type_item1_count = 5,
		type_item2 = 6,
		type_item2_count = 7,
	}

	public enum DB_soul_rating_info
	{
		soul_sell_gold = 0,
		soul_sell_arcanestone = 1,
		soul_maxlevel = 2,
		soul_enhance_gold_exp = 3,
		soul_combine_gold = 4,
		soul_evolution_gold = 5,
		soul_skillcombine_gold = 6,
		soul_promotion1_arcanestone = 7,
		soul_promotion2_arcanestone = 8,
		tower_evolution_stone = 9,
		tower_sell_gold = 10,
		tower_enhance_stone = 11,
	}

	/// <summary>
	/// item_id_k equals k + 3 after season_id, group_id and best_item_id, so item_id_0 is 3 and
	/// item_id_9 is 12.
	/// </summary>
	public enum DB_soul_special_summon
	{
		season_id = 0,
		group_id = 1,
		best_item_id = 2,
		item_id_0 = 3,
		item_id_1 = 4,
		item_id_2 = 5,
		item_id_3 = 6,
		item_id_4 = 7,
		item_id_5 = 8,
		item_id_6 = 9,
		item_id_7 = 10,
		item_id_8 = 11,
		item_id_9 = 12,
	}

	public enum DB_stage_columns_difficulty
	{
		stage_result_id = 0,
		difficulty = 1,
		explain = 2,
		item_id_1 = 3,
		item_id_2 = 4,
		item_id_3 = 5,
	}

	public enum DB_stage_columns_name
	{
		area_name = 0,
		map_name = 1,
		recommend_property = 2,
		stage_name = 3,
		stage_story = 4,
		reward_list1 = 5,
		reward_list2 = 6,
		wave_type = 7,
	}

	public enum DB_stage_columns_result
	{
		quest_id = 0,
		area = 1,
		stage = 2,
		wave_start = 3,
		wave_end = 4,
		promotion_boss_id = 5,
		stage_reward1 = 6,
		user_exp = 7,
		unit_exp = 8,
		ingame_money = 9,
		ingame_money_range = 10,
		result_list_id = 11,
		limiting_condition = 12,
		guide_index = 13,
		recommend_team_power = 14,
		difficult_explain = 15,
	}

	/// <summary>
	/// Six promotion/evolution pairs start at 7: promotion_posN is 2N + 5 and evolution_posN 2N +
	/// 6, so pair 6 is 17/18; the boss_passive pairs keep that stride from 24, so boss_passive_id3
	/// is 28.
	/// </summary>
	public enum DB_stage_columns_wave
	{
		wave_time = 0,
		unit_lv = 1,
		monster_hp_per = 2,
		passive_id1 = 3,
		passive_value1 = 4,
		passive_id2 = 5,
		passive_value2 = 6,
		promotion_pos1 = 7,
		evolution_pos1 = 8,
		promotion_pos2 = 9,
		evolution_pos2 = 10,
		promotion_pos3 = 11,
		evolution_pos3 = 12,
		promotion_pos4 = 13,
		evolution_pos4 = 14,
		promotion_pos5 = 15,
		evolution_pos5 = 16,
		promotion_pos6 = 17,
		evolution_pos6 = 18,
		promotion_boss_id = 19,
		evolution_boss = 20,
		boss_lv = 21,
		boss_scale = 22,
		boss_hp_per = 23,
		boss_passive_id1 = 24,
		boss_passive_value1 = 25,
		boss_passive_id2 = 26,
		boss_passive_value2 = 27,
		boss_passive_id3 = 28,
		boss_passive_value3 = 29,
	}

	public enum DB_stage_special_unity_setup
	{
		special_unity_stage_id = 0,
		unity_setup = 1,
	}

	public enum DB_stage_special_week_setup
	{
		special_week_stage_id = 0,
		week_setup = 1,
	}

	public enum DB_system_game
	{
		use = 0,
		f_scale_unit = 1,
		f_speed_per_move_unit = 2,
		f_speed_per_motion_attack = 3,
		f_time_per_ready_attack = 4,
		f_time_wave = 5,
		f_time_pvp = 6,
		f_time_star_pvp = 7,
		f_time_star_story = 8,
		f_critical_damage = 9,
		f_critical_percent = 10,
		f_time_overload = 11,
		f_time_global_cool = 12,
		d_fury_max = 13,
		f_fury_monster_percent = 14,
		d_limit_power = 15,
		d_limit_mana = 16,
		f_time_local_skill_cool = 17,
	}

	/// <summary>
	/// Shorter than DB_soul_base: start_rating is 2 here against 4 there, and avail closes at 7
	/// rather than 9.
	/// </summary>
	public enum DB_tower_base
	{
		property = 0,
		type = 1,
		start_rating = 2,
		npcname = 3,
		attack_range = 4,
		passive_cooltime = 5,
		passive_bullet_type = 6,
		avail = 7,
	}

	public enum DB_tower_evolution
	{
		rating = 0,
		tower_id = 1,
		attack = 2,
		defence = 3,
		life = 4,
		passive_skill_id = 5,
		passive_val = 6,
	}
}
