// Stand-in for the game server: teams, units, equipment, quests, mail and heroes (groups 7, 8, 14-19 of
// GamePacketHandler). It answers from the request, the account and the game's
// own tables (Resources/DB): unit growth, sale prices and costs from DB_soul_rating_info, DB_exp and the unit tables,
// heroes from DB_hero and DB_material, equipment from DB_equipment and its rating, upgrade and option tables, slot
// purchases from DB_contents_cost and DB_VIP_Service, the quest chain and rewards from DB_quest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		const PacketError NotOwned = (PacketError)110;
		const PacketError QuestNotReady = (PacketError)112;

		public const short SlotStep = 5;
		/// <summary>What a passive skill reset costs (the client asks for 50 jewels before it sends one).</summary>
		public const int SkillResetJewel = 50;

		partial void InitUnits()
		{
			m_stub.CG_RequestCurrentGameTeamInfo = CG_RequestCurrentGameTeamInfo;
			m_stub.CG_RequestCurrentGameTeamUpdate = CG_RequestCurrentGameTeamUpdate;
			m_stub.CG_RequestGameUnitSafeLockToggle = CG_RequestGameUnitSafeLockToggle;
			m_stub.CG_RequestGameUnitEnhance = CG_RequestGameUnitEnhance;
			m_stub.CG_RequestGameUnitEvolve = CG_RequestGameUnitEvolve;
			m_stub.CG_RequestGameUnitPromote = CG_RequestGameUnitPromote;
			m_stub.CG_RequestGameUnitCombine = CG_RequestGameUnitCombine;
			m_stub.CG_RequestGameUnitPassiveSkillMerge = CG_RequestGameUnitPassiveSkillMerge;
			m_stub.CG_RequestGameUnitPassiveSkillReset = CG_RequestGameUnitPassiveSkillReset;
			m_stub.CG_RequestGameUnitActiveSkillEnhance = CG_RequestGameUnitActiveSkillEnhance;
			m_stub.CG_SellUnit = CG_SellUnit;
			m_stub.CG_BuyGameUnitSlot = CG_BuyGameUnitSlot;
			m_stub.CG_RequestSoulCombineStart = CG_RequestSoulCombineStart;
			m_stub.CG_RequestFoodEating = CG_RequestFoodEating;
			m_stub.CG_RequestInstallEquipment = CG_RequestInstallEquipment;
			m_stub.CG_RequestUninstallEquipment = CG_RequestUninstallEquipment;
			m_stub.CG_RequestEnhanceEquipment = CG_RequestEnhanceEquipment;
			m_stub.CG_RequestAutoEnhancEquipment = CG_RequestAutoEnhancEquipment;
			m_stub.CG_SellEquipment = CG_SellEquipment;
			m_stub.CG_RequestSmeltingEquipment = CG_RequestSmeltingEquipment;
			m_stub.CG_RequestPromotionEquipment = CG_RequestPromotionEquipment;
			m_stub.CG_BuyEquipmentSlot = CG_BuyEquipmentSlot;
			m_stub.CG_RequestMainQuestInfo = CG_RequestMainQuestInfo;
			m_stub.CG_RequestMainQuestAccept = CG_RequestMainQuestAccept;
			m_stub.CG_RequestMainQuestStatusUpdate = CG_RequestMainQuestStatusUpdate;
			m_stub.CG_RequestMainQuestReward = CG_RequestMainQuestReward;
			m_stub.CG_RequestMainQuestReplay = CG_RequestMainQuestReplay;
			m_stub.CG_RequestCurrentHeroQuestInfo = CG_RequestCurrentHeroQuestInfo;
			m_stub.CG_RequestCurrentHeroQuestAccept = CG_RequestCurrentHeroQuestAccept;
			m_stub.CG_RequestCurrentHeroQuestStatusUpdate = CG_RequestCurrentHeroQuestStatusUpdate;
			m_stub.CG_RequestCurrentHeroQuestReward = CG_RequestCurrentHeroQuestReward;
			m_stub.CG_RequestHeroQuestReplay = CG_RequestHeroQuestReplay;
			m_stub.CG_RequestUnitGuideBookInfo = CG_RequestUnitGuideBookInfo;
			m_stub.CG_RequestMailList = CG_RequestMailList;
			m_stub.CG_RequestMailCheck = CG_RequestMailCheck;
			m_stub.CG_RequestMailConfirm = CG_RequestMailConfirm;
			m_stub.CG_RequestMailConfirmAll = CG_RequestMailConfirmAll;
			m_stub.CG_RequestOwnHeroList = CG_RequestOwnHeroList;
			m_stub.CG_RequestHeroEquip = CG_RequestHeroEquip;
			m_stub.CG_RequestCurrentEquippedHero = CG_RequestCurrentEquippedHero;
		}

		#region records
		/// <summary>A unit record as the protocol carries it: three skill levels and six (empty) equipment slots.</summary>
		public static GameUnitInfo NewUnit(int referenceIndex, int rating = 1, int promotion = 1, int exp = 0)
		{
			GameUnitInfo unit = new GameUnitInfo();
			unit.uuid = Guid.NewGuid();
			unit.referenceIndex = referenceIndex;
			unit.unitExp = exp;
			unit.unitRating = (RatingLevel)rating;
			unit.unitPromotion = (PromotionLevel)promotion;
			unit.activeSkillLevel = new short[] { 1, 1, 1 };
			unit.equipmentList = new EquipmentInfo[6];
			for (int i = 0; i < unit.equipmentList.Length; ++i)
				unit.equipmentList[i] = NewEquipment(0);
			return unit;
		}

		/// <summary>An equipment record with its seven option cells; referenceIndex 0 is an empty slot.</summary>
		public static EquipmentInfo NewEquipment(int referenceIndex)
		{
			EquipmentInfo equipment = new EquipmentInfo();
			equipment.uuid = referenceIndex > 0 ? Guid.NewGuid() : Guid.Empty;
			equipment.referenceIndex = referenceIndex;
			equipment.addPassiveID = new short[7];
			equipment.addOptionValue = new short[7];
			return equipment;
		}

		static ItemResultInfo ItemResult(ItemType type, int itemId, int itemCount)
		{
			ItemResultInfo result = new ItemResultInfo();
			result.type = type;
			result.itemId = itemId;
			result.itemCount = itemCount;
			result.addEquipmentPassiveSKillID = new short[7];
			result.addEquipmentOption = new short[7];
			result.ratingLevel = (RatingLevel)1;
			return result;
		}

		static int FindUnit(Account account, Guid uuid)
		{
			return account.units.FindIndex(u => u.uuid == uuid);
		}

		static bool OwnsAll(Account account, List<Guid> units)
		{
			return units.TrueForAll(uuid => FindUnit(account, uuid) >= 0);
		}

		static void RemoveUnits(Account account, List<Guid> units)
		{
			account.units.RemoveAll(u => units.Contains(u.uuid));
		}

		/// <summary>Changes one unit record in place (the records are structs).</summary>
		static GameUnitInfo UpdateUnit(Account account, int index, Func<GameUnitInfo, GameUnitInfo> change)
		{
			account.units[index] = change(account.units[index]);
			return account.units[index];
		}

		/// <summary>The owned piece, in the inventory (unit -1) or in a unit's slot.</summary>
		static bool FindEquipment(Account account, Guid uuid, out int unit, out int index)
		{
			unit = -1;
			index = account.equipment.FindIndex(e => e.uuid == uuid);
			if (index >= 0)
				return true;
			for (unit = 0; unit < account.units.Count; ++unit)
			{
				index = Array.FindIndex(account.units[unit].equipmentList, e => e.uuid == uuid && e.referenceIndex > 0);
				if (index >= 0)
					return true;
			}
			return false;
		}

		static EquipmentInfo GetEquipment(Account account, int unit, int index)
		{
			return unit < 0 ? account.equipment[index] : account.units[unit].equipmentList[index];
		}

		static void SetEquipment(Account account, int unit, int index, EquipmentInfo equipment)
		{
			if (unit < 0)
				account.equipment[index] = equipment;
			else
				account.units[unit].equipmentList[index] = equipment;
		}

		static int ItemCount(Account account, int itemId)
		{
			GameItemInfo item = account.items.Find(i => i.referenceIndex == itemId);
			return item.referenceIndex == itemId ? item.itemCount : 0;
		}

		/// <summary>Sets what the account holds of an item (none left drops it) and returns the count.</summary>
		static int SetItemCount(Account account, int itemId, int count)
		{
			int index = account.items.FindIndex(i => i.referenceIndex == itemId);
			if (count <= 0)
			{
				if (index >= 0) account.items.RemoveAt(index);
				return 0;
			}
			GameItemInfo item = index >= 0 ? account.items[index] : new GameItemInfo { uuid = Guid.NewGuid(), referenceIndex = itemId, itemType = ItemType.Item };
			item.itemCount = count;
			if (index >= 0) account.items[index] = item; else account.items.Add(item);
			return count;
		}
		#endregion

		#region the game's tables
		/// <summary>The highest enhance a piece takes (the client's PageEquipmentEnhance stops there too).</summary>
		const int MaxEnhance = 20;
		static readonly Random s_random = new Random();

		/// <summary>
		/// A piece of a DB_item_info EQUIPMENT item (its content the DB_equipment row) joins the account's pieces, its default
		/// option rolled between the row's val_min1 and val_max1; the result tells the client of it.
		/// </summary>
		static ItemResultInfo GiveEquipment(Account account, int itemInfo)
		{
			int referenceIndex = Tables.Int("DB_item_info", itemInfo, 5);
			EquipmentInfo equipment = NewEquipment(referenceIndex);
			equipment.defaultOptionValue = (short)s_random.Next(Tables.Int("DB_equipment", referenceIndex, 7), Tables.Int("DB_equipment", referenceIndex, 8) + 1);
			account.equipment.Add(equipment);
			ItemResultInfo result = ItemResult(ItemType.Equipment, itemInfo, 1);
			result.uuid = equipment.uuid;
			result.content = referenceIndex;
			result.defaultEquipmentOption = equipment.defaultOptionValue;
			return result;
		}

		/// <summary>A column of DB_equipment_rating_info for the piece's DB_equipment rating.</summary>
		static int EquipmentRatingInfo(EquipmentInfo equipment, int column)
		{
			return Tables.Int("DB_equipment_rating_info", Tables.Int("DB_equipment", equipment.referenceIndex, 1), column);
		}

		/// <summary>
		/// One enhance: the next level's DB_equipment_upgrade gold for the piece's rating is paid (false when the account can't), a
		/// given hammer is used up, and it succeeds by the level's chance plus the hammer's DB_item_base result_val. Every fifth
		/// level adds a random option of the piece's DB_equipment_option row.
		/// </summary>
		static bool EnhanceStep(Account account, ref EquipmentInfo equipment, int hammer, out bool success, out short passive, out short value)
		{
			passive = value = 0;
			success = false;
			int level = equipment.enhanceValue + 1;
			if (equipment.enhanceValue >= MaxEnhance || hammer > 0 && ItemCount(account, hammer) <= 0
				|| !Pay(account, PriceType.Gold, Tables.Int("DB_equipment_upgrade", level, 1 + Tables.Int("DB_equipment", equipment.referenceIndex, 1))))
				return false;
			int chance = Tables.Int("DB_equipment_upgrade", level, 0);
			if (hammer > 0)
			{
				SetItemCount(account, hammer, ItemCount(account, hammer) - 1);
				chance += Tables.Int("DB_item_base", hammer, 4);
			}
			if (s_random.Next(100) >= chance)
				return true;
			success = true;
			equipment.enhanceValue = (short)level;
			string[] options = Tables.Row("DB_equipment_option", Tables.Int("DB_equipment", equipment.referenceIndex, 10));
			int free = Array.FindIndex(equipment.addPassiveID, id => id <= 0);
			int[] groups = Enumerable.Range(0, 5).Where(g => Tables.Int(options, g * 4) > 0).ToArray();
			if (level % 5 == 0 && free >= 0 && groups.Length > 0)
			{
				int group = groups[s_random.Next(groups.Length)] * 4;
				passive = equipment.addPassiveID[free] = (short)Tables.Int(options, group);
				value = equipment.addOptionValue[free] = (short)s_random.Next(Tables.Int(options, group + 1), Tables.Int(options, group + 2) + 1);
			}
			return true;
		}

		/// <summary>The most exp a unit of its rating holds: DB_exp's soul_exp of the level below the rating's soul_maxlevel.</summary>
		static int ExpLimit(GameUnitInfo unit)
		{
			return Tables.Int("DB_exp", Tables.Int("DB_soul_rating_info", (int)unit.unitRating, 2) - 1, 0);
		}

		/// <summary>
		/// What a material unit gives an enhance (as the client's PageUnitEnhance sums it): its rating's DB_soul_rating_info
		/// soul_enhance_gold_exp (five times for a DB_soul_base avail with the multiple-exp digit) plus half its exp and its
		/// MATERIAL_ADDED_EXP passives, half again for the target's element; the gold is the rating's amount.
		/// </summary>
		static int EnhanceMaterial(GameUnitInfo target, GameUnitInfo material, out int exp)
		{
			int gold = Tables.Int("DB_soul_rating_info", (int)material.unitRating, 3);
			exp = gold;
			if ((Avail(Tables.Int("DB_soul_base", material.referenceIndex, 9)) & 2) != 0)
				exp *= 5;
			exp += material.unitExp / 2;
			foreach (int evolution in new[] { material.referenceIndex + (int)material.unitRating, material.inheritedSoulEvoIutionID_1, material.inheritedSoulEvoIutionID_2 })
				if (Tables.Cell("DB_skill_passive", Tables.Int("DB_soul_evolution", evolution, 6), 0) == "MATERIAL_ADDED_EXP")
					exp += Tables.Int("DB_soul_evolution", evolution, 7);
			if (Tables.Int("DB_soul_base", target.referenceIndex, 0) == Tables.Int("DB_soul_base", material.referenceIndex, 0))
				exp += exp / 2;
			return gold;
		}

		/// <summary>DB_soul_base's avail as the client's CardData.CalculateAvail reads it: decimal digit i shifted left by i.</summary>
		static int Avail(int avail)
		{
			int calc = 0;
			for (int i = 0; avail > 0; ++i, avail /= 10)
				calc |= avail % 10 << i;
			return calc;
		}

		/// <summary>
		/// The account's heroes: every hero unit (a DB_hero row) it owns has joined them (five closed awakening slots), each at
		/// the highest promotion of its units; the first is equipped while none is.
		/// </summary>
		static List<HeroInfo> Heroes(Account account)
		{
			foreach (GameUnitInfo unit in account.units.Where(u => Tables.Row("DB_hero", u.referenceIndex) != null))
			{
				int index = account.heroes.FindIndex(h => h.heroRepIndex == unit.referenceIndex);
				if (index < 0)
					account.heroes.Add(new HeroInfo { heroRepIndex = unit.referenceIndex, highestSoulPromotion = unit.unitPromotion, slotStatusList = new List<bool>(new bool[5]) });
				else if (account.heroes[index].highestSoulPromotion < unit.unitPromotion)
				{
					HeroInfo hero = account.heroes[index];
					hero.highestSoulPromotion = unit.unitPromotion;
					account.heroes[index] = hero;
				}
			}
			if (account.currentHero == 0 && account.heroes.Count > 0)
				account.currentHero = account.heroes[0].heroRepIndex;
			return account.heroes;
		}

		/// <summary>The materials are other units the account owns, none of them locked.</summary>
		static bool FreeMaterials(Account account, Guid target, List<Guid> materials)
		{
			return !materials.Contains(target) && materials.TrueForAll(uuid => { int i = FindUnit(account, uuid); return i >= 0 && account.units[i].lockFlag == 0; });
		}

		/// <summary>The unit's level from its exp: the first DB_exp level whose soul_exp (less one) it does not pass, at most its rating's DB_soul_rating_info soul_maxlevel.</summary>
		static int UnitLevel(GameUnitInfo unit)
		{
			int max = Tables.Int("DB_soul_rating_info", (int)unit.unitRating, 2);
			int level = 1;
			while (level < max && unit.unitExp > Tables.Int("DB_exp", level, 0) - 1)
				level++;
			return level;
		}

		/// <summary>The slot a piece goes in: its DB_equipment part (column 5), else the unit's first free slot.</summary>
		static int EquipmentSlotOf(EquipmentInfo equipment, EquipmentInfo[] slots)
		{
			EquipmentSlot slot;
			if (Enum.TryParse(Tables.Cell("DB_equipment", equipment.referenceIndex, 5), true, out slot) && (int)slot >= 0 && (int)slot < slots.Length)
				return (int)slot;
			int free = Array.FindIndex(slots, e => e.referenceIndex <= 0);
			return free >= 0 ? free : 0;
		}
		#endregion

		#region teams
		static GameTeamInfoData FindTeam(Account account, GameTeamDBType teamType)
		{
			GameTeamInfoData team = account.teams.Find(t => t.teamType == teamType);
			if (team.teamUnitList == null)
			{
				team.teamType = teamType;
				team.teamUnitList = new List<Guid>();
			}
			return team;
		}

		bool CG_RequestCurrentGameTeamInfo(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentGameTeamInfoCancel(remote, m_reply, NotLoggedIn);
			GameTeamInfoData team = FindTeam(account, gameTeamType);
			return m_proxy.CG_RequestCurrentGameTeamInfoOK(remote, m_reply, gameTeamType, team.leaderUnit, team.teamUnitList);
		}

		bool CG_RequestCurrentGameTeamUpdate(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, Guid leaderUnit, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentGameTeamUpdateCancel(remote, m_reply, NotLoggedIn);
			if (FindUnit(account, leaderUnit) < 0 || !OwnsAll(account, teamUnitList))
				return m_proxy.CG_RequestCurrentGameTeamUpdateCancel(remote, m_reply, NotOwned);
			account.teams.RemoveAll(t => t.teamType == gameTeamType);
			account.teams.Add(new GameTeamInfoData { teamType = gameTeamType, leaderUnit = leaderUnit, teamUnitList = new List<Guid>(teamUnitList) });
			return m_proxy.CG_RequestCurrentGameTeamUpdateOK(remote, m_reply, gameTeamType, PacketError.None);
		}
		#endregion

		#region units
		bool CG_RequestGameUnitSafeLockToggle(HostID remote, RmiContext rmiContext, Guid unitUUID)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, unitUUID) : -1;
			if (index < 0)
				return m_proxy.CG_RequestGameUnitSafeLockToggleCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo unit = UpdateUnit(account, index, u => { u.lockFlag ^= 1; return u; });
			return m_proxy.CG_RequestGameUnitSafeLockToggleOK(remote, m_reply, unitUUID, (unit.lockFlag & 1) == 1);
		}

		/// <summary>
		/// The materials are used up: the target gains their exp (up to its rating's last level) for their gold, and a skill level
		/// for each copy of itself.
		/// </summary>
		bool CG_RequestGameUnitEnhance(HostID remote, RmiContext rmiContext, Guid targetUUID, List<Guid> materialList, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, targetUUID) : -1;
			if (index < 0 || materialList.Count == 0 || !FreeMaterials(account, targetUUID, materialList))
				return m_proxy.CG_RequestGameUnitEnhanceCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo target = account.units[index];
			int addExp = 0, gold = 0, skillUps = 0;
			foreach (Guid uuid in materialList)
			{
				GameUnitInfo material = account.units[FindUnit(account, uuid)];
				int exp;
				gold += EnhanceMaterial(target, material, out exp);
				addExp += exp;
				if (material.referenceIndex == target.referenceIndex)
					skillUps++;
			}
			if (!Pay(account, PriceType.Gold, gold))
				return m_proxy.CG_RequestGameUnitEnhanceCancel(remote, m_reply, NotEnoughGold);
			// each copy raises the first active skill below its DB_skill_active skill_max_lv
			for (int skill; skillUps > 0 && (skill = Array.FindIndex(new[] { 0, 1 }, i => target.activeSkillLevel[i] < Tables.Int("DB_skill_active", target.referenceIndex + i + 1, 3))) >= 0; skillUps--)
				target.activeSkillLevel[skill] += 1;
			GameUnitInfo unit = UpdateUnit(account, index, u => { u.unitExp = Math.Min(u.unitExp + addExp, ExpLimit(u)); return u; });
			RemoveUnits(account, materialList);
			GameUnitLevelUpInfo levelUp = new GameUnitLevelUpInfo { unitUUID = targetUUID, resultUnitExp = unit.unitExp };
			return m_proxy.CG_RequestGameUnitEnhanceOK(remote, m_reply, levelUp, materialList, account.gold, unit.activeSkillLevel[0], unit.activeSkillLevel[1], 1);
		}

		/// <summary>The target becomes the next rating of its kind for its DB_soul_rating_info soul_evolution_gold, using up materials of its rating.</summary>
		bool CG_RequestGameUnitEvolve(HostID remote, RmiContext rmiContext, Guid targetUUID, List<Guid> materialList)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, targetUUID) : -1;
			if (index < 0 || materialList.Count == 0 || !FreeMaterials(account, targetUUID, materialList)
				|| !materialList.TrueForAll(uuid => account.units[FindUnit(account, uuid)].unitRating == account.units[index].unitRating)
				|| Tables.Row("DB_soul_evolution", account.units[index].referenceIndex + (int)account.units[index].unitRating + 1) == null)
				return m_proxy.CG_RequestGameUnitEvolveCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			if (!Pay(account, PriceType.Gold, Tables.Int("DB_soul_rating_info", (int)account.units[index].unitRating + 1, 5)))
				return m_proxy.CG_RequestGameUnitEvolveCancel(remote, m_reply, NotEnoughGold);
			GameUnitInfo unit = UpdateUnit(account, index, u => { u.unitRating += 1; return u; });
			RemoveUnits(account, materialList);
			return m_proxy.CG_RequestGameUnitEvolveOK(remote, m_reply, unit, materialList, account.gold);
		}

		/// <summary>
		/// A unit of the promotion's level (60, then 120) is promoted for its DB_soul_promotion_material items and its start
		/// rating's DB_soul_rating_info arcane stones; the reply tells what is left of each item.
		/// </summary>
		bool CG_RequestGameUnitPromote(HostID remote, RmiContext rmiContext, Guid targetUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, targetUUID) : -1;
			if (index < 0)
				return m_proxy.CG_RequestGameUnitPromoteCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo target = account.units[index];
			int promotion = (int)target.unitPromotion, promotionID = target.referenceIndex + promotion;
			SoulPromotionResultData result = new SoulPromotionResultData { materialItemID = new int[4], itemCount = new int[4] };
			for (int i = 0; i < 4; ++i)
				result.materialItemID[i] = Tables.Int("DB_soul_promotion_material", promotionID, i * 2);
			int stones = Tables.Int("DB_soul_rating_info", Tables.Int("DB_soul_base", target.referenceIndex, 4), promotion == 2 ? 8 : 7);
			if (promotion >= 3 || UnitLevel(target) < (promotion == 2 ? 120 : 60) || Tables.Row("DB_soul_promotion", promotionID + 1) == null
				|| Enumerable.Range(0, 4).Any(i => result.materialItemID[i] > 0 && ItemCount(account, result.materialItemID[i]) < Tables.Int("DB_soul_promotion_material", promotionID, i * 2 + 1)))
				return m_proxy.CG_RequestGameUnitPromoteCancel(remote, m_reply, NotOwned);
			if (account.multiPiece < stones)
				return m_proxy.CG_RequestGameUnitPromoteCancel(remote, m_reply, NotEnoughMoney);
			account.multiPiece -= stones;
			for (int i = 0; i < 4; ++i)
				if (result.materialItemID[i] > 0)
					result.itemCount[i] = SetItemCount(account, result.materialItemID[i], ItemCount(account, result.materialItemID[i]) - Tables.Int("DB_soul_promotion_material", promotionID, i * 2 + 1));
			GameUnitInfo unit = UpdateUnit(account, index, u => { u.unitPromotion += 1; return u; });
			return m_proxy.CG_RequestGameUnitPromoteOK(remote, m_reply, unit, account.gold, account.multiPiece, result);
		}

		/// <summary>Two units make a new one of the first's kind.</summary>
		bool CG_RequestGameUnitCombine(HostID remote, RmiContext rmiContext, Guid materialUUID1, Guid materialUUID2)
		{
			Account account = Own(remote);
			List<Guid> materials = new List<Guid> { materialUUID1, materialUUID2 };
			if (account == null || materialUUID1 == materialUUID2 || !OwnsAll(account, materials))
				return m_proxy.CG_RequestGameUnitCombineCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo unit = NewUnit(account.units[FindUnit(account, materialUUID1)].referenceIndex, 1);
			RemoveUnits(account, materials);
			account.units.Add(unit);
			return m_proxy.CG_RequestGameUnitCombineOK(remote, m_reply, unit, materialUUID1, materialUUID2, account.gold);
		}

		/// <summary>
		/// A material of the base unit's job gives its evolution (base + rating) to the base unit's first free passive slot that
		/// its promotion opens (the second from promotion 2, the third at 3), for the material rating's DB_soul_rating_info
		/// soul_skillcombine_gold.
		/// </summary>
		bool CG_RequestGameUnitPassiveSkillMerge(HostID remote, RmiContext rmiContext, Guid baseUnitUUID, Guid materialUnitUUID)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, baseUnitUUID) : -1;
			List<Guid> materials = new List<Guid> { materialUnitUUID };
			if (index < 0 || !FreeMaterials(account, baseUnitUUID, materials))
				return m_proxy.CG_RequestGameUnitPassiveSkillMergeCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo target = account.units[index], material = account.units[FindUnit(account, materialUnitUUID)];
			int promotion = (int)target.unitPromotion;
			bool second = target.inheritedSoulEvoIutionID_1 <= 0;
			if (promotion < (second ? 2 : 3) || target.inheritedSoulEvoIutionID_2 > 0
				|| Tables.Int("DB_soul_base", target.referenceIndex, 1) != Tables.Int("DB_soul_base", material.referenceIndex, 1))
				return m_proxy.CG_RequestGameUnitPassiveSkillMergeCancel(remote, m_reply, NotOwned);
			if (!Pay(account, PriceType.Gold, Tables.Int("DB_soul_rating_info", (int)material.unitRating, 6)))
				return m_proxy.CG_RequestGameUnitPassiveSkillMergeCancel(remote, m_reply, NotEnoughGold);
			short evolution = (short)(material.referenceIndex + (int)material.unitRating);
			GameUnitInfo unit = UpdateUnit(account, index, u =>
			{
				if (second) u.inheritedSoulEvoIutionID_1 = evolution; else u.inheritedSoulEvoIutionID_2 = evolution;
				return u;
			});
			RemoveUnits(account, materials);
			return m_proxy.CG_RequestGameUnitPassiveSkillMergeOK(remote, m_reply, baseUnitUUID, materialUnitUUID, unit.inheritedSoulEvoIutionID_1, unit.inheritedSoulEvoIutionID_2, account.gold);
		}

		bool CG_RequestGameUnitPassiveSkillReset(HostID remote, RmiContext rmiContext, Guid unitUUID, Soul_PassiveSkill_Pos unitSkillPosition)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, unitUUID) : -1;
			if (index < 0 || (unitSkillPosition != Soul_PassiveSkill_Pos.Second && unitSkillPosition != Soul_PassiveSkill_Pos.Third))
				return m_proxy.CG_RequestGameUnitPassiveSkillResetCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			if (account.jewel < SkillResetJewel)
				return m_proxy.CG_RequestGameUnitPassiveSkillResetCancel(remote, m_reply, NotEnoughJewel);
			account.jewel -= SkillResetJewel;
			GameUnitInfo unit = UpdateUnit(account, index, u =>
			{
				if (unitSkillPosition == Soul_PassiveSkill_Pos.Second) u.inheritedSoulEvoIutionID_1 = 0; else u.inheritedSoulEvoIutionID_2 = 0;
				return u;
			});
			return m_proxy.CG_RequestGameUnitPassiveSkillResetOK(remote, m_reply, unitUUID, account.jewel, unit.inheritedSoulEvoIutionID_1, unit.inheritedSoulEvoIutionID_2);
		}

		bool CG_RequestGameUnitActiveSkillEnhance(HostID remote, RmiContext rmiContext, Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, unitUUID) : -1;
			if (index < 0 || (int)unitSkillPosition < 0 || (int)unitSkillPosition > 2)
				return m_proxy.CG_RequestGameUnitActiveSkillEnhanceCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo unit = account.units[index];
			unit.activeSkillLevel[(int)unitSkillPosition] += 1;
			return m_proxy.CG_RequestGameUnitActiveSkillEnhanceOK(remote, m_reply, unitUUID, unitSkillPosition, unit.activeSkillLevel[(int)unitSkillPosition], account.gold, 0, 0);
		}

		bool CG_SellUnit(HostID remote, RmiContext rmiContext, Guid unitUUID)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, unitUUID) : -1;
			if (index < 0 || (account.units[index].lockFlag & 1) == 1)
				return m_proxy.CG_SellUnitCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			GameUnitInfo unit = account.units[index];
			int rating = (int)unit.unitRating;
			int gold = Tables.Int("DB_soul_rating_info", rating, 0) + UnitLevel(unit) * 100 * rating;
			account.units.RemoveAt(index);
			account.gold += gold;
			account.multiPiece += Tables.Int("DB_soul_rating_info", rating, 1);
			return m_proxy.CG_SellUnitOK(remote, m_reply, unitUUID, gold, account.gold, account.multiPiece);
		}

		/// <summary>
		/// SlotStep more slots for the purchase's DB_contents_cost price in jewels (the client counts the purchases by the
		/// steps above 50 slots), up to the VIP level's DB_VIP_Service limit.
		/// </summary>
		static bool BuySlots(Account account, ref short limit, Cost cost, int limitColumn)
		{
			if (limit >= Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), limitColumn)
				|| !Pay(account, PriceType.Jewel, ContentsCost(cost, (limit - 50) / SlotStep + 1)))
				return false;
			limit += SlotStep;
			return true;
		}

		bool CG_BuyGameUnitSlot(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_BuyGameUnitSlotCancel(remote, m_reply, NotLoggedIn);
			short prev = account.unitLimit;
			if (!BuySlots(account, ref account.unitLimit, Cost.UnitSlotBuy, 25))
				return m_proxy.CG_BuyGameUnitSlotCancel(remote, m_reply, NotEnoughJewel);
			return m_proxy.CG_BuyGameUnitSlotOK(remote, m_reply, prev, account.unitLimit, account.jewel);
		}

		/// <summary>
		/// The hero of a DB_material row (its promotion id) is made from units meeting each of the row's base, rating, promotion and
		/// level, for the row's price.
		/// </summary>
		bool CG_RequestSoulCombineStart(HostID remote, RmiContext rmiContext, int baseid, List<Guid> materialList)
		{
			Account account = Own(remote);
			string[] row = Tables.Row("DB_material", baseid);
			if (account == null || row == null || !FreeMaterials(account, Guid.Empty, materialList) || materialList.Distinct().Count() != materialList.Count)
				return m_proxy.CG_RequestSoulCombineStartCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			for (int slot = 0; slot < 4; ++slot)
			{
				int need = Tables.Int(row, 2 + slot * 4);
				if (need <= 0 && slot < materialList.Count || need > 0 && slot >= materialList.Count)
					return m_proxy.CG_RequestSoulCombineStartCancel(remote, m_reply, NotOwned);
				GameUnitInfo material = need > 0 ? account.units[FindUnit(account, materialList[slot])] : default(GameUnitInfo);
				if (need > 0 && (material.referenceIndex != need || (int)material.unitRating < Tables.Int(row, 3 + slot * 4)
					|| (int)material.unitPromotion < Tables.Int(row, 4 + slot * 4) || UnitLevel(material) < Tables.Int(row, 5 + slot * 4)))
					return m_proxy.CG_RequestSoulCombineStartCancel(remote, m_reply, NotOwned);
			}
			PriceType priceType;
			Enum.TryParse(Tables.Cell(row, 0), true, out priceType);
			if (!Pay(account, priceType, Tables.Int(row, 1)))
				return m_proxy.CG_RequestSoulCombineStartCancel(remote, m_reply, NotEnoughGold);
			RemoveUnits(account, materialList);
			int hero = baseid / 10 * 10;
			GameUnitInfo unit = NewUnit(hero, Tables.Int("DB_soul_base", hero, 4), baseid % 10);
			account.units.Add(unit);
			return m_proxy.CG_RequestSoulCombineStartOK(remote, m_reply, unit, materialList, account.gold);
		}

		/// <summary>Each food eaten gives its DB_item_base result_val in exp (up to the unit's last level); the reply lists what is left of each food.</summary>
		bool CG_RequestFoodEating(HostID remote, RmiContext rmiContext, Guid targetUnitUUID, List<FoodEatingInfo> eatingList, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			int index = account != null ? FindUnit(account, targetUnitUUID) : -1;
			if (index < 0 || eatingList.Count == 0 || eatingList.Exists(f => f.eatingCount <= 0 || ItemCount(account, f.foodItemID) < f.eatingCount))
				return m_proxy.CG_RequestFoodEatingCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			List<GameItemInfo> left = new List<GameItemInfo>();
			int addExp = 0;
			foreach (FoodEatingInfo food in eatingList)
			{
				addExp += food.eatingCount * Tables.Int("DB_item_base", food.foodItemID, 4);
				int count = SetItemCount(account, food.foodItemID, ItemCount(account, food.foodItemID) - food.eatingCount);
				left.Add(new GameItemInfo { referenceIndex = food.foodItemID, itemType = ItemType.Item, itemCount = count });
			}
			GameUnitInfo unit = UpdateUnit(account, index, u => { u.unitExp = Math.Min(u.unitExp + addExp, ExpLimit(u)); return u; });
			SaveTutorialStep(account, specialtyType, specialtyValue);
			return m_proxy.CG_RequestFoodEatingOK(remote, m_reply, new GameUnitLevelUpInfo { unitUUID = targetUnitUUID, resultUnitExp = unit.unitExp }, left);
		}
		#endregion

		#region equipment
		bool CG_RequestInstallEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, Guid targetUnitUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			int unit = account != null ? FindUnit(account, targetUnitUUID) : -1;
			int index = account != null ? account.equipment.FindIndex(e => e.uuid == equipmentUUID) : -1;
			if (unit < 0 || index < 0)
				return m_proxy.CG_RequestInstallEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = account.equipment[index];
			account.equipment.RemoveAt(index);
			EquipmentInfo[] slots = account.units[unit].equipmentList;
			int slot = EquipmentSlotOf(equipment, slots);
			if (slots[slot].referenceIndex > 0)
				account.equipment.Add(slots[slot]);
			slots[slot] = equipment;
			SaveTutorialStep(account, specialtyType, specialtyValue);
			return m_proxy.CG_RequestInstallEquipmentOK(remote, m_reply, equipmentUUID, targetUnitUUID, (short)account.equipment.Count);
		}

		/// <summary>Taking a piece off costs its rating's DB_equipment_rating_info undress_gold.</summary>
		bool CG_RequestUninstallEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, Guid targetUnitUUID)
		{
			Account account = Own(remote);
			int unit = account != null ? FindUnit(account, targetUnitUUID) : -1;
			int slot = unit >= 0 ? Array.FindIndex(account.units[unit].equipmentList, e => e.uuid == equipmentUUID && e.referenceIndex > 0) : -1;
			if (slot < 0)
				return m_proxy.CG_RequestUninstallEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = account.units[unit].equipmentList[slot];
			if (!Pay(account, PriceType.Gold, EquipmentRatingInfo(equipment, 1)))
				return m_proxy.CG_RequestUninstallEquipmentCancel(remote, m_reply, NotEnoughGold);
			account.units[unit].equipmentList[slot] = NewEquipment(0);
			account.equipment.Add(equipment);
			return m_proxy.CG_RequestUninstallEquipmentOK(remote, m_reply, equipment, targetUnitUUID, (short)account.equipment.Count, account.gold);
		}

		/// <summary>One enhance of the piece (a hammer, itemIdx, used up if given) at its next level's DB_equipment_upgrade price and chance.</summary>
		bool CG_RequestEnhanceEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, Guid targetUnitUUID, bool isEquiped, int itemIdx)
		{
			Account account = Own(remote);
			int unit, index;
			if (account == null || !FindEquipment(account, equipmentUUID, out unit, out index) || (itemIdx > 0 && ItemCount(account, itemIdx) <= 0)
				|| GetEquipment(account, unit, index).enhanceValue >= MaxEnhance)
				return m_proxy.CG_RequestEnhanceEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = GetEquipment(account, unit, index);
			short passive, value;
			bool success;
			if (!EnhanceStep(account, ref equipment, itemIdx, out success, out passive, out value))
				return m_proxy.CG_RequestEnhanceEquipmentCancel(remote, m_reply, NotEnoughGold);
			SetEquipment(account, unit, index, equipment);
			int itemCount = itemIdx > 0 ? ItemCount(account, itemIdx) : 0;
			return m_proxy.CG_RequestEnhanceEquipmentOK(remote, m_reply, equipmentUUID, success, equipment.enhanceValue, account.gold, itemIdx, itemCount, passive, value);
		}

		/// <summary>enhanceCount enhances in a row, each as one enhance is (the hammers, if given, one each); the reply tells the gold they took.</summary>
		bool CG_RequestAutoEnhancEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, Guid targetUnitUUID, bool isEquiped, int enhanceCount, int itemIdx)
		{
			Account account = Own(remote);
			int unit, index;
			if (account == null || enhanceCount <= 0 || !FindEquipment(account, equipmentUUID, out unit, out index) || (itemIdx > 0 && ItemCount(account, itemIdx) < enhanceCount)
				|| GetEquipment(account, unit, index).enhanceValue + enhanceCount > MaxEnhance)
				return m_proxy.CG_RequestAutoEnhancEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = GetEquipment(account, unit, index);
			long before = account.gold;
			for (int i = 0; i < enhanceCount; ++i)
			{
				short passive, value;
				bool success;
				if (!EnhanceStep(account, ref equipment, itemIdx, out success, out passive, out value))
					break;
			}
			if (before == account.gold)
				return m_proxy.CG_RequestAutoEnhancEquipmentCancel(remote, m_reply, NotEnoughGold);
			SetEquipment(account, unit, index, equipment);
			return m_proxy.CG_RequestAutoEnhancEquipmentOK(remote, m_reply, equipmentUUID, equipment, account.gold, before - account.gold, enhanceCount, itemIdx, itemIdx > 0 ? ItemCount(account, itemIdx) : 0);
		}

		/// <summary>Unequipped pieces sell for their rating's DB_equipment_rating_info sell_gold.</summary>
		bool CG_SellEquipment(HostID remote, RmiContext rmiContext, List<Guid> equipmentList)
		{
			Account account = Own(remote);
			if (account == null || equipmentList.Count == 0 || !equipmentList.TrueForAll(uuid => account.equipment.Exists(e => e.uuid == uuid)))
				return m_proxy.CG_SellEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			int gold = account.equipment.Where(e => equipmentList.Contains(e.uuid)).Sum(e => EquipmentRatingInfo(e, 0));
			account.equipment.RemoveAll(e => equipmentList.Contains(e.uuid));
			account.gold += gold;
			return m_proxy.CG_SellEquipmentOK(remote, m_reply, equipmentList, gold, account.gold);
		}

		/// <summary>
		/// Unequipped material pieces are used up: each gives the target its rating's DB_equipment_rating_info smelting_exp (up to
		/// the target rating's required_exp) for its gold_cost.
		/// </summary>
		bool CG_RequestSmeltingEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, List<Guid> matrialUnitList, Guid targetUnitUUID, bool isEquiped)
		{
			Account account = Own(remote);
			int unit, index;
			if (account == null || matrialUnitList.Count == 0 || matrialUnitList.Contains(equipmentUUID) || !FindEquipment(account, equipmentUUID, out unit, out index)
				|| !matrialUnitList.TrueForAll(uuid => account.equipment.Exists(e => e.uuid == uuid)))
				return m_proxy.CG_RequestSmeltingEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = GetEquipment(account, unit, index);
			List<EquipmentInfo> materials = account.equipment.FindAll(e => matrialUnitList.Contains(e.uuid));
			int required = EquipmentRatingInfo(equipment, 2);
			if (equipment.requiredExp >= required)
				return m_proxy.CG_RequestSmeltingEquipmentCancel(remote, m_reply, NotOwned);
			if (!Pay(account, PriceType.Gold, materials.Sum(e => EquipmentRatingInfo(e, 3))))
				return m_proxy.CG_RequestSmeltingEquipmentCancel(remote, m_reply, NotEnoughGold);
			equipment.requiredExp = (short)Math.Min(required, equipment.requiredExp + materials.Sum(e => EquipmentRatingInfo(e, 5)));
			SetEquipment(account, unit, index, equipment);
			account.equipment.RemoveAll(e => matrialUnitList.Contains(e.uuid));
			return m_proxy.CG_RequestSmeltingEquipmentOK(remote, m_reply, equipmentUUID, matrialUnitList, account.gold, equipment.requiredExp);
		}

		/// <summary>
		/// A piece smelted to its rating's required_exp becomes the next piece of its line (the DB_equipment row after it, one rating
		/// up) for its rating's upgrade_gold; the new piece starts with no exp.
		/// </summary>
		bool CG_RequestPromotionEquipment(HostID remote, RmiContext rmiContext, Guid equipmentUUID, bool bPremium, Guid targetUnitUUID, bool isEquiped)
		{
			Account account = Own(remote);
			int unit, index;
			if (account == null || !FindEquipment(account, equipmentUUID, out unit, out index))
				return m_proxy.CG_RequestPromotionEquipmentCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			EquipmentInfo equipment = GetEquipment(account, unit, index);
			int next = equipment.referenceIndex + 1;
			if (equipment.requiredExp < EquipmentRatingInfo(equipment, 2) || Tables.Int("DB_equipment", next, 1) != Tables.Int("DB_equipment", equipment.referenceIndex, 1) + 1)
				return m_proxy.CG_RequestPromotionEquipmentCancel(remote, m_reply, NotOwned);
			if (!Pay(account, PriceType.Gold, EquipmentRatingInfo(equipment, 4)))
				return m_proxy.CG_RequestPromotionEquipmentCancel(remote, m_reply, NotEnoughGold);
			equipment.referenceIndex = next;
			equipment.requiredExp = 0;
			SetEquipment(account, unit, index, equipment);
			return m_proxy.CG_RequestPromotionEquipmentOK(remote, m_reply, equipmentUUID, equipment, bPremium, account.gold, account.jewel);
		}

		bool CG_BuyEquipmentSlot(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_BuyEquipmentSlotCancel(remote, m_reply, NotLoggedIn);
			short prev = account.equipmentLimit;
			if (!BuySlots(account, ref account.equipmentLimit, Cost.EquipmentSlotBuy, 24))
				return m_proxy.CG_BuyEquipmentSlotCancel(remote, m_reply, NotEnoughJewel);
			return m_proxy.CG_BuyEquipmentSlotOK(remote, m_reply, prev, account.equipmentLimit, account.jewel);
		}
		#endregion

		#region quests
		/// <summary>A quest's reward: its DB_quest item columns (17-20) as items (a DB_item_info EQUIPMENT item: a piece of it; a SOUL item: its unit).</summary>
		ItemResultInfo QuestReward(Account account, int questIndex, int column)
		{
			int itemId = Tables.Int("DB_quest", questIndex, column);
			int count = Tables.Int("DB_quest", questIndex, column + 1);
			if (itemId <= 0 || count <= 0)
				return ItemResult(ItemType.Item, 0, 0);
			if (Tables.Cell("DB_item_info", itemId, 4) == "EQUIPMENT")
				return GiveEquipment(account, itemId);
			if (Tables.Cell("DB_item_info", itemId, 4) == "SOUL")
			{
				// the soul's unit; a hero quest's is a soul-list hero, which PageSoulQuest reads as Gamble_Soul (its base in gambleResContent)
				ItemResultInfo soul = InfoReward(itemId, count);
				AddReward(account, soul);
				if (Tables.Cell("DB_quest", questIndex, 0) == "hero")
				{
					soul.type = ItemType.Gamble_Soul;
					soul.gambleResContent = soul.content / 10 * 10;
				}
				return soul;
			}
			SetItemCount(account, itemId, ItemCount(account, itemId) + count);
			return ItemResult(ItemType.Item, itemId, count);
		}

		/// <summary>A user who has finished no main quest is on the first of DB_quest's main chain (the main row that follows none).</summary>
		bool CG_RequestMainQuestInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMainQuestInfoCancel(remote, m_reply, NotLoggedIn);
			if (account.mainQuest.questIndex == 0 && account.lastMainQuest == 0)
				account.mainQuest.questIndex = Tables.Rows("DB_quest").FirstOrDefault(r => Tables.Cell(r.Value, 0) == "main" && Tables.Int(r.Value, 23) == 0).Key;
			return m_proxy.CG_RequestMainQuestInfoOK(remote, m_reply, account.mainQuest);
		}

		bool CG_RequestMainQuestAccept(HostID remote, RmiContext rmiContext, int questIndex, bool isAccept)
		{
			Account account = Own(remote);
			if (account == null || account.mainQuest.questIndex != questIndex)
				return m_proxy.CG_RequestMainQuestAcceptCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			account.mainQuest.isAccept = isAccept;
			return m_proxy.CG_RequestMainQuestAcceptOK(remote, m_reply, questIndex, isAccept);
		}

		/// <summary>The quest is cleared once both counts reach the DB_quest targets (columns 14, 16).</summary>
		bool CG_RequestMainQuestStatusUpdate(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2)
		{
			Account account = Own(remote);
			if (account == null || account.mainQuest.questIndex != questIndex || !account.mainQuest.isAccept)
				return m_proxy.CG_RequestMainQuestStatusUpdateCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			account.mainQuest.conditionValue1 = conditionValue1;
			account.mainQuest.conditionValue2 = conditionValue2;
			account.mainQuest.isCleared = conditionValue1 >= Tables.Int("DB_quest", questIndex, 14) && conditionValue2 >= Tables.Int("DB_quest", questIndex, 16);
			return m_proxy.CG_RequestMainQuestStatusUpdateOK(remote, m_reply, questIndex, conditionValue1, conditionValue2, account.mainQuest.isCleared);
		}

		/// <summary>A cleared quest gives its rewards and the next quest of its chain (DB_quest chain_id, column 24) begins.</summary>
		bool CG_RequestMainQuestReward(HostID remote, RmiContext rmiContext, int questIndex, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null || account.mainQuest.questIndex != questIndex || !account.mainQuest.isAccept || !account.mainQuest.isCleared)
				return m_proxy.CG_RequestMainQuestRewardCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			ItemResultInfo reward1 = QuestReward(account, questIndex, 17);
			ItemResultInfo reward2 = QuestReward(account, questIndex, 19);
			account.lastMainQuest = questIndex;
			SaveTutorialStep(account, specialtyType, specialtyValue);
			account.mainQuest = new MainQuestInfo { questIndex = Tables.Int("DB_quest", questIndex, 24) };
			return m_proxy.CG_RequestMainQuestRewardOK(remote, m_reply, account.mainQuest.questIndex, reward1, reward2);
		}

		bool CG_RequestMainQuestReplay(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMainQuestReplayCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestMainQuestReplayOK(remote, m_reply, account.lastMainQuest);
		}

		/// <summary>A hero who has finished none of its quests is on the first of its chain (DB_hero start_quest_id, column 16).</summary>
		bool CG_RequestCurrentHeroQuestInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentHeroQuestInfoCancel(remote, m_reply, NotLoggedIn);
			if (account.heroQuest.questIndex == 0 && !account.lastHeroQuest.ContainsKey(account.currentHero))
				account.heroQuest.questIndex = Tables.Int("DB_hero", account.currentHero, 16);
			return m_proxy.CG_RequestCurrentHeroQuestInfoOK(remote, m_reply, account.heroQuest);
		}

		bool CG_RequestCurrentHeroQuestAccept(HostID remote, RmiContext rmiContext, int questIndex)
		{
			Account account = Own(remote);
			if (account == null || account.heroQuest.questIndex != questIndex)
				return m_proxy.CG_RequestCurrentHeroQuestAcceptCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			account.heroQuest.isAccept = true;
			return m_proxy.CG_RequestCurrentHeroQuestAcceptOK(remote, m_reply, questIndex);
		}

		bool CG_RequestCurrentHeroQuestStatusUpdate(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2)
		{
			Account account = Own(remote);
			if (account == null || account.heroQuest.questIndex != questIndex || !account.heroQuest.isAccept)
				return m_proxy.CG_RequestCurrentHeroQuestStatusUpdateCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			account.heroQuest.conditionValue1 = conditionValue1;
			account.heroQuest.conditionValue2 = conditionValue2;
			account.heroQuest.isCleared = conditionValue1 >= Tables.Int("DB_quest", questIndex, 14) && conditionValue2 >= Tables.Int("DB_quest", questIndex, 16);
			return m_proxy.CG_RequestCurrentHeroQuestStatusUpdateOK(remote, m_reply, questIndex, conditionValue1, conditionValue2, account.heroQuest.isCleared);
		}

		/// <summary>Like the main quest's reward; the equipped hero's chain goes on (no awakening from this stand-in).</summary>
		bool CG_RequestCurrentHeroQuestReward(HostID remote, RmiContext rmiContext, int questIndex)
		{
			Account account = Own(remote);
			if (account == null || account.heroQuest.questIndex != questIndex || !account.heroQuest.isAccept || !account.heroQuest.isCleared)
				return m_proxy.CG_RequestCurrentHeroQuestRewardCancel(remote, m_reply, account == null ? NotLoggedIn : QuestNotReady);
			ItemResultInfo reward1 = QuestReward(account, questIndex, 17);
			ItemResultInfo reward2 = QuestReward(account, questIndex, 19);
			account.lastHeroQuest[account.currentHero] = questIndex;
			account.heroQuest = new HeroQuestInfo { questIndex = Tables.Int("DB_quest", questIndex, 24) };
			return m_proxy.CG_RequestCurrentHeroQuestRewardOK(remote, m_reply, true, false, new List<sbyte>(), reward1, reward2);
		}

		bool CG_RequestHeroQuestReplay(HostID remote, RmiContext rmiContext, int heroRefIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestHeroQuestReplayCancel(remote, m_reply, NotLoggedIn);
			int last;
			account.lastHeroQuest.TryGetValue(heroRefIndex, out last);
			return m_proxy.CG_RequestHeroQuestReplayOK(remote, m_reply, heroRefIndex, last);
		}
		#endregion

		#region guide book, mail, heroes
		/// <summary>The kinds of unit the account owns, each with its highest promotion.</summary>
		bool CG_RequestUnitGuideBookInfo(HostID remote, RmiContext rmiContext, SoulProperty unitProperty)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestUnitGuideBookInfoCancel(remote, m_reply, NotLoggedIn);
			Dictionary<int, PromotionLevel> seen = new Dictionary<int, PromotionLevel>();
			foreach (GameUnitInfo unit in account.units)
			{
				PromotionLevel best;
				if (!seen.TryGetValue(unit.referenceIndex, out best) || best < unit.unitPromotion)
					seen[unit.referenceIndex] = unit.unitPromotion;
			}
			List<UnitGuideItemInfo> guide = new List<UnitGuideItemInfo>();
			foreach (KeyValuePair<int, PromotionLevel> entry in seen)
				guide.Add(new UnitGuideItemInfo { referenceIndex = entry.Key, highestPromotion = entry.Value });
			return m_proxy.CG_RequestUnitGuideBookInfoOK(remote, m_reply, guide, guide.Count);
		}

		bool CG_RequestMailList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMailListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestMailListOK(remote, m_reply, new List<UserMailInfo>(account.mails));
		}

		bool CG_RequestMailCheck(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMailCheckCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestMailCheckOK(remote, m_reply, account.mails.Count);
		}

		/// <summary>The mail's attached item goes to the account and the mail is gone.</summary>
		bool CG_RequestMailConfirm(HostID remote, RmiContext rmiContext, Guid mailUUID)
		{
			Account account = Own(remote);
			int index = account != null ? account.mails.FindIndex(m => m.uuid == mailUUID) : -1;
			if (index < 0)
				return m_proxy.CG_RequestMailConfirmCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			UserMailInfo mail = account.mails[index];
			account.mails.RemoveAt(index);
			return m_proxy.CG_RequestMailConfirmOK(remote, m_reply, mailUUID, GiveItemInfo(account, mail.attachedItemId, mail.attachedItemCount));
		}

		/// <summary>
		/// Receives the mail of the category (None: every category; Roulette: the roulette's, ticket: clear tickets, Money: the
		/// other money) whose item is money or energy, which the reply's totals carry; mail of other items waits for its row.
		/// </summary>
		bool CG_RequestMailConfirmAll(HostID remote, RmiContext rmiContext, MailCategoryType type)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMailConfirmAllCancel(remote, m_reply, NotLoggedIn);
			List<Guid> received = new List<Guid>();
			MailConfirmAllData all = new MailConfirmAllData();
			foreach (UserMailInfo mail in account.mails)
			{
				ItemResultInfo reward = InfoReward(mail.attachedItemId, mail.attachedItemCount);
				MailCategoryType category = mail.senderLogIndex == MailSenderLogIndex.Roulette ? MailCategoryType.Roulette
					: reward.type == ItemType.ClearTicket ? MailCategoryType.ticket : MailCategoryType.Money;
				if ((type == MailCategoryType.None || type == category) && AddTotal(ref all, reward))
				{
					AddReward(account, reward);
					received.Add(mail.uuid);
				}
			}
			account.mails.RemoveAll(m => received.Contains(m.uuid));
			return m_proxy.CG_RequestMailConfirmAllOK(remote, m_reply, received, all);
		}

		/// <summary>Adds a money or energy reward to its total; false for any other item.</summary>
		static bool AddTotal(ref MailConfirmAllData all, ItemResultInfo reward)
		{
			switch (reward.type)
			{
			case ItemType.Gold: all.addGold += reward.itemCount; return true;
			case ItemType.Jewel: all.addJewel += reward.itemCount; return true;
			case ItemType.PlayPoint: all.addStamina += reward.itemCount; return true;
			case ItemType.Stamina_Key: all.addStaminaKey += reward.itemCount; return true;
			case ItemType.Stamina_Sword: all.addStaminaSword += reward.itemCount; return true;
			case ItemType.Ruby: all.addRuby += reward.itemCount; return true;
			case ItemType.ClearTicket: all.addClearTicket += reward.itemCount; return true;
			case ItemType.ArcaneStone: all.addArcaneStone += reward.itemCount; return true;
			case ItemType.Topaz: all.addTopaz += reward.itemCount; return true;
			}
			return false;
		}

		bool CG_RequestOwnHeroList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnHeroListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnHeroListOK(remote, m_reply, new List<HeroInfo>(Heroes(account)), account.currentHero);
		}

		bool CG_RequestHeroEquip(HostID remote, RmiContext rmiContext, int heroRepIndex)
		{
			Account account = Own(remote);
			if (account == null || !Heroes(account).Exists(h => h.heroRepIndex == heroRepIndex))
				return m_proxy.CG_RequestHeroEquipCancel(remote, m_reply, account == null ? NotLoggedIn : NotOwned);
			account.currentHero = heroRepIndex;
			return m_proxy.CG_RequestHeroEquipOK(remote, m_reply, heroRepIndex);
		}

		/// <summary>The hero equipped; one with no hero has none (an empty one, as the lobby reads it).</summary>
		bool CG_RequestCurrentEquippedHero(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentEquippedHeroCancel(remote, m_reply, NotLoggedIn);
			int index = account.heroes.FindIndex(h => h.heroRepIndex == account.currentHero);
			return m_proxy.CG_RequestCurrentEquippedHeroOK(remote, m_reply, index >= 0 ? account.heroes[index] : new HeroInfo { slotStatusList = new List<bool>() });
		}
		#endregion
	}
}
