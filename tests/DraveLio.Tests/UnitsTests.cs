using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using UnityEngine;
using Xunit;

// Units, heroes, equipment, soul book and mail, and the teams they stand in, from the lobby
// against the game-server stand-in.
[Collection("Engine")]
public class UnitsTests
{
	static GameUnitInfo AddUnit(Account account, int exp = 0)
	{
		GameUnitInfo unit = Server.NewUnit(10010, 1, 1, exp);
		account.units.Add(unit);
		return unit;
	}

	static CardData Card(GameUnitInfo unit) { return App.Instance.m_gameUnitList[unit.uuid.ToString()]; }

	[Fact]
	public void DefensiveTeamSavedWithOkReachesTheServerAndTheArena()
	{
		GameUnitInfo a = default(GameUnitInfo), b = default(GameUnitInfo);
		using var server = EnterLobby(account => { a = AddUnit(account); b = Server.NewUnit(4010); account.units.Add(b); });
		// the arena's defence team button, a as leader
		Lobby.Instance.OnClickArena();
		Frames();
		PageArena.Instance.OnClickDefensiveTeamSetting();
		Frames();
		foreach (ItemUnitSetting row in UnityEngine.Object.FindObjectsOfType<ItemUnitSetting>().Where(row => row.CardData.UUID == Card(a).UUID || row.CardData.UUID == Card(b).UUID).OrderBy(row => row.CardData.UUID != Card(a).UUID))
			row.SelectItem();
		PageTeamSetting.Instance.OnClickOk();
		Frames();

		GameTeamInfoData saved = server.FindAccount(App.Instance.m_userData.m_uuid).teams.Single(t => t.teamType == GameTeamDBType.Arena_Defensive);
		Assert.Equal(a.uuid, saved.leaderUnit);
		Assert.Equal(new[] { b.uuid }, saved.teamUnitList);
		GameTeamManager defence = App.Instance.GetTeam(GameTeamType.Arena_Defensive);
		Assert.Equal(new Guid(Card(a).UUID), defence.GetLeaderUUID());
		Assert.Equal(2, defence.GetDeployedUnitCount());
		Harness.End();
	}

	[Fact]
	public void TeamsTheLobbyLoadsKeepOnlyOwnedUnitsWithALeader()
	{
		GameUnitInfo a = default(GameUnitInfo);
		using var server = EnterLobby(account =>
		{
			a = AddUnit(account);
			account.teams.Add(new GameTeamInfoData { teamType = GameTeamDBType.PVP_Defensive, leaderUnit = Guid.NewGuid(), teamUnitList = new List<Guid> { a.uuid } });
		});
		GameTeamManager team = App.Instance.GetTeam(GameTeamType.PVP_Defensive);
		Assert.Equal(1, team.GetDeployedUnitCount());
		Assert.Equal(a.uuid, team.GetLeaderUUID());
		Harness.End();
	}

	// The named user's lobby (it asks for the own lists) with the account's units (setup fills it), past the content-open
	// levels the unit pages check.
	static Server EnterLobby(Action<Account> setup)
	{
		return Harness.EnterLobby(account => { account.nickname = "Tester"; account.exp = 100000; setup(account); });
	}

	// Runs the frames a click's screens and replies take.
	static void Frames(int frames = 30)
	{
		EngineHost.RunFrames(frames);
		Harness.Settle();
	}

	// The shown dialog (Report: OK, Report2: OK/cancel), once it shows.
	static PageReport Dialog(string name)
	{
		Harness.Pump(() => sgs_PanelManager.IsShowedPanel(name, name));
		return Util.GetPanelComponent<PageReport>(name);
	}

	static Account Own(Server server) { return server.FindAccount(App.Instance.m_userData.m_uuid); }

	[Fact]
	public void UnitListLocksSellsAndBuysSlotsFromTheLobby()
	{
		using var server = EnterLobby(account =>
		{
			account.jewel = 20;
			// the highest level first in the list, selected as the screen opens
			account.units.Add(Server.NewUnit(10010, 1, 1, 1000));
			account.units.Add(Server.NewUnit(10010, 1, 1, 500));
			account.units.Add(Server.NewUnit(10010, 2, 1, 500));
		});
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen page = PageUnitScreen.Instance;
		CardData kept = page.SelectedUnit;
		Assert.Equal("Lv." + kept.Level, page.m_unitInfoView.m_level.text);
		page.OnClickDetailInfoView();
		Assert.NotEqual("", page.m_unitDetailInfoView.m_typeName.text);
		page.OnClickUnitInfomationView();

		page.OnClickUnitSafeLock();
		Frames();
		Assert.True(kept.IsUnitSafeLocked);
		Assert.Equal(1, Own(server).units.Single(u => u.uuid.ToString() == kept.UUID).lockFlag);

		// sell mode: every unlocked unit (level 3, ratings 1 and 2) at the DB_soul_rating_info price
		page.OnClickSellMode();
		Frames();
		foreach (ItemUnitScreen item in UnityEngine.Object.FindObjectsOfType<ItemUnitScreen>())
			item.SelectItem();
		int price = 100 + 3 * 100 * 1 + 200 + 3 * 100 * 2;
		Assert.Equal(Util.GetNumberCommaString(price), page.m_sellUnitGold.text);
		page.OnClickSellUnits();
		Dialog("Report2").OnOK();
		Dialog("Report").OnOK();
		Assert.Equal(new[] { kept.UUID }, App.Instance.m_gameUnitList.Keys);
		Assert.Equal(price, App.Instance.m_userData.Gold);
		Assert.Equal(1 + 2, App.Instance.m_userData.ArcaneStone);
		Assert.Equal(price, Own(server).gold);
		// the top bar redrawn with the reply's amounts
		Assert.Equal(Util.GetNumberCommaString(price), page.m_topInfo.m_money.text);
		Assert.Equal("3", page.m_topInfo.m_arcaneStone.text);

		// the first slot purchase's DB_contents_cost price
		page.OnClickBuySlot();
		Frames();
		Util.GetPanelComponent<PageUnitSlotBuy>("Slotbuy").OnClickBuy();
		Frames();
		Assert.Equal(55, App.Instance.m_userData.m_unitLimitCount);
		Assert.Equal(0, App.Instance.m_userData.Jewel);
		Assert.Equal("0", page.m_topInfo.m_jewel.text);
		Assert.Equal(55, Own(server).unitLimit);

		// a sale the server refuses (the unit gone there) still ends its batch: the selection clears, the unit stays
		page.OnClickSellMode();
		page.OnClickUnitSafeLock();
		Frames();
		Own(server).units.Clear();
		page.OnClickSellMode();
		Frames();
		Rows().Single().SelectItem();
		page.OnClickSellUnits();
		Dialog("Report2").OnOK();
		Dialog("Report").OnOK();
		Assert.Equal("0", page.m_sellUnitCount.text);
		Assert.Equal(new[] { kept.UUID }, App.Instance.m_gameUnitList.Keys);
		Harness.End();
	}

	// The rows of the unit list in its current mode.
	static ItemUnitScreen[] Rows() { return UnityEngine.Object.FindObjectsOfType<ItemUnitScreen>(); }

	static void Select(GameUnitInfo unit) { Rows().Single(row => row.CardData.UUID == unit.uuid.ToString()).SelectItem(); }

	[Fact]
	public void EnhanceAndEvolveFromTheUnitInfoUseUpMaterialsForGold()
	{
		GameUnitInfo target = Server.NewUnit(10010, 1, 1, 1000), copy1 = Server.NewUnit(10010, 1, 1, 19000), copy2 = Server.NewUnit(10010, 1, 1, 19000);
		GameUnitInfo[] others = { Server.NewUnit(6210), Server.NewUnit(6210), Server.NewUnit(6210) };
		using var server = EnterLobby(account =>
		{
			account.gold = 200 + 2000;
			account.units.AddRange(new[] { target, copy1, copy2 });
			account.units.AddRange(others);
		});
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen page = PageUnitScreen.Instance;
		Select(target);
		page.m_unitInfoView.OnClickUnitEnhance();
		Frames();
		PageUnitEnhance enhance = Util.GetPanelComponent<PageUnitEnhance>("UnitEnhance");
		// no material: nothing to check
		enhance.ReadyUnitEnhance();
		Frames();
		Assert.False(sgs_PanelManager.IsShowedPanel("UnitEnhanceCheck", "UnitEnhanceCheck"));

		// two copies at their level's end, one at a time: rating 1's soul_enhance_gold_exp each, half their exp, half
		// again for the element; the exp stops at level 20's and each copy raises the first skill; the list and its
		// count drop the copy used
		foreach (GameUnitInfo copy in new[] { copy1, copy2 })
		{
			Select(copy);
			Assert.Equal("100", enhance.m_price.text);
			enhance.ReadyUnitEnhance();
			Frames();
			// asked again while its check shows: the start still sends the enhance once, so no refusal shows
			enhance.ReadyUnitEnhance();
			Frames();
			Util.GetPanelComponent<PageUnitEnhanceCheck>("UnitEnhanceCheck").m_startButton.OnClick();
			Frames();
			Assert.False(sgs_PanelManager.IsShowedPanel("Report", "Report"));
			Util.GetPanelComponent<PageUnitEnhanceConfirm>("UnitEnhanceConfirm").OnConfirm();
			Frames();
			Assert.DoesNotContain(Rows(), row => row.CardData.UUID == copy.uuid.ToString());
			Assert.Equal(App.Instance.m_gameUnitList.Count.ToString(), page.m_curUnitCount.text);
		}
		CardData card = page.SelectedUnit;
		Assert.Equal(20, card.Level);
		Assert.Equal(19000, card.Exp);
		Assert.Equal(3, card.GetActiveSkillLevel(0));
		Assert.Equal("Lv.20", page.m_unitInfoView.m_level.text);
		Assert.Equal(2000, App.Instance.m_userData.Gold);
		Assert.Equal("2,000", page.m_topInfo.m_money.text);
		Assert.Equal(4, App.Instance.m_gameUnitList.Count);

		// three materials of its rating for rating 2's soul_evolution_gold
		page.m_unitInfoView.OnClickUnitEvolution();
		Frames();
		PageUnitEvolution evolution = Util.GetPanelComponent<PageUnitEvolution>("UnitEvolution");
		foreach (GameUnitInfo other in others)
			Select(other);
		evolution.ReadyUnitEvolution();
		Frames();
		Util.GetPanelComponent<PageUnitEvolutionCheck>("UnitEvolutionCheck").m_startButton.OnClick();
		Frames();
		Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm").OnConfirm();
		Frames();
		Assert.Same(card, page.SelectedUnit);
		Assert.Equal(2, card.EvolutionRating);
		Assert.Equal("30", page.m_unitInfoView.m_maxLevel.text);
		Assert.Equal(0, App.Instance.m_userData.Gold);
		Assert.Equal("0", page.m_topInfo.m_money.text);
		GameUnitInfo evolved = Assert.Single(Own(server).units);
		Assert.Equal((RatingLevel)2, evolved.unitRating);
		Assert.Equal(0, Own(server).gold);
		Harness.End();
	}

	static GameItemInfo Item(int id, int count) { return new GameItemInfo { uuid = Guid.NewGuid(), referenceIndex = id, itemType = ItemType.Item, itemCount = count }; }

	[Fact]
	public void PromotionFromTheUnitScreenUsesItsMaterialsAndArcaneStones()
	{
		// rating 5 at level 59 and at level 60, the first promotion's level
		GameUnitInfo short1 = Server.NewUnit(10010, 5, 1, 171100), target = Server.NewUnit(10010, 5, 1, 177000);
		using var server = EnterLobby(account =>
		{
			account.multiPiece = 7;
			account.units.Add(short1);
			account.units.Add(target);
			account.items.Add(Item(301, 7));
			account.gold = 500;
		});
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen page = PageUnitScreen.Instance;
		Select(short1);
		page.OnClickUnitPromotionView();
		UnitPromotionView view = page.m_unitPromotionView;
		view.ReadyUnitPromotion();
		Frames();
		Assert.False(sgs_PanelManager.IsShowedPanel("UnitPromotionCheck", "UnitPromotionCheck"));

		// 10011's DB_soul_promotion_material (302 once, 301 three times) and start rating 1's five stones; the material
		// combine makes the 302 of DB_material_combine's row 301 (three 301 and 500 gold)
		Select(target);
		Assert.Equal("0/1", view.m_materials[0].m_count.text);
		view.OnClickMaterialCombine();
		Frames();
		PageMaterialCombine combine = PageMaterialCombine.Instance;
		combine.OnClickCombine();
		Frames();
		Assert.Equal(("4/3", "1/1", "0"), (combine.m_materialPreview.m_count.text, combine.m_resultPreview.m_count.text, page.m_topInfo.m_money.text));
		combine.OnClickClose();
		Select(target);
		Assert.Equal("1/1", view.m_materials[0].m_count.text);
		Assert.Equal("4/3", view.m_materials[1].m_count.text);
		Assert.Equal("5", view.m_price.text);
		view.ReadyUnitPromotion();
		Frames();
		Util.GetPanelComponent<PageUnitPromotionCheck>("UnitPromotionCheck").m_startButton.OnClick();
		Frames();
		Util.GetPanelComponent<PageUnitPromotionConfirm>("UnitPromotionConfirm").OnClickConfirm();
		Frames();
		CardData card = page.SelectedUnit;
		Assert.Equal(target.uuid.ToString(), card.UUID);
		Assert.Equal(2, card.PromotionRating);
		Assert.Equal(10012, card.PromotionID);
		Assert.Equal(2, App.Instance.m_userData.ArcaneStone);
		Assert.Equal("2", page.m_topInfo.m_arcaneStone.text);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		Assert.Null(App.Instance.GetItemData(302));
		Account account = Own(server);
		Assert.Equal((PromotionLevel)2, account.units.Single(u => u.uuid == target.uuid).unitPromotion);
		Assert.Equal(new[] { 301 }, account.items.Select(i => i.referenceIndex));
		Harness.End();
	}

	[Fact]
	public void PassiveSkillMergeAndResetFromTheUnitInfo()
	{
		// promotion 2 opens the second passive slot; a rating 2 material of the same job
		GameUnitInfo target = Server.NewUnit(10010, 1, 2, 1000), material = Server.NewUnit(6210, 2, 1, 0);
		using var server = EnterLobby(account =>
		{
			account.gold = 1000;
			account.jewel = 50;
			account.units.Add(target);
			account.units.Add(material);
		});
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen page = PageUnitScreen.Instance;
		UnitInfomationView info = page.m_unitInfoView;
		Assert.True(info.m_skillCombineButton2.activeSelf);
		info.OnClickSkillCombine();
		Frames();
		PageUnitSkillCombine combine = Util.GetPanelComponent<PageUnitSkillCombine>("SkillCombine");
		// no material: the OK dialog says so
		combine.ReadyUnitSkillCombine();
		Dialog("Report").OnOK();
		Assert.False(sgs_PanelManager.IsShowedPanel("SkillCombineCheck", "SkillCombineCheck"));

		// rating 2's soul_skillcombine_gold; the clip's end leads to the result
		Select(material);
		Assert.Equal("1,000", combine.m_price.text);
		combine.ReadyUnitSkillCombine();
		Frames();
		Util.GetPanelComponent<PageUnitFuntionCheck>("SkillCombineCheck").m_startButton.OnClick();
		Frames();
		Util.GetPanelComponent<PageUnitFuntionAni>("UnitFunctionAni").EndAnimation();
		Frames();
		Util.GetPanelComponent<PageUnitSkillCombineConfirm>("SkillCombineConfirm").OnConfirm();
		Frames();
		CardData card = page.SelectedUnit;
		Assert.Equal(102, card.PassiveSkillID2);
		Assert.Equal("Lv.2", info.m_passiveSkillLevel2.text);
		Assert.Equal(0, App.Instance.m_userData.Gold);
		Assert.Equal("0", page.m_topInfo.m_money.text);
		Assert.Equal(new[] { card.UUID }, App.Instance.m_gameUnitList.Keys);
		Assert.Equal(6212, Own(server).units.Single().inheritedSoulEvoIutionID_1);

		// the reset of the skill shown, for the 50 jewels the page asks
		info.OnClickPassiveSkill2();
		info.OnClickSkillReset();
		Frames();
		Util.GetPanelComponent<PageUnitSkillReset>("SkillReset").OnClickReset();
		Frames();
		Assert.Equal(0, card.PassiveSkillID2);
		Assert.False(sgs_PanelManager.IsShowedPanel("SkillReset", "SkillReset"));
		Assert.Equal(0, App.Instance.m_userData.Jewel);
		Assert.Equal("0", page.m_topInfo.m_jewel.text);
		Assert.Equal(0, Own(server).units.Single().inheritedSoulEvoIutionID_1);
		Harness.End();
	}

	[Fact]
	public void FoodFromTheUnitInfoGivesItsExp()
	{
		using var server = EnterLobby(account =>
		{
			account.units.Add(Server.NewUnit(10010, 1, 1, 1000));
			account.items.Add(Item(500, 1));
			account.items.Add(Item(502, 2));
		});
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen page = PageUnitScreen.Instance;
		page.m_unitInfoView.OnClickEnhanceFood();
		Frames();
		PageUnitEnhanceFood food = Util.GetPanelComponent<PageUnitEnhanceFood>("UnitEnhanceFood");
		// nothing picked: nothing is eaten
		food.OnClickEnhanceFood();
		Frames();
		Assert.Equal(1000, Own(server).units.Single().unitExp);

		// one 500 (the second press finds no more) and one 502: DB_item_base's 100 and 1,000 exp
		ItemUnitEnhanceFood[] rows = UnityEngine.Object.FindObjectsOfType<ItemUnitEnhanceFood>();
		Assert.Equal(new[] { 500, 501, 502, 503, 504, 505 }, rows.Select(row => row.ItemInfoID).OrderBy(id => id));
		ItemUnitEnhanceFood small = rows.Single(row => row.ItemInfoID == 500), big = rows.Single(row => row.ItemInfoID == 502);
		small.OnClickIncreaseItemCount();
		small.OnClickIncreaseItemCount();
		big.OnClickIncreaseItemCount();
		Assert.Equal(1, small.ItemUseCount);
		food.OnClickEnhanceFood();
		Frames();
		Util.GetPanelComponent<PageUnitEnhanceConfirm>("UnitEnhanceConfirm").OnConfirm();
		Frames();
		Assert.Equal(2100, page.SelectedUnit.Exp);
		Assert.Equal("Lv.7", page.m_unitInfoView.m_level.text);
		Assert.Null(App.Instance.GetItemData(500));
		Assert.Equal(1, App.Instance.GetItemData(502).ItemCount);
		Assert.Equal(2100, Own(server).units.Single().unitExp);
		Harness.End();
	}

	[Fact]
	public void HeroChangeAndCombineFromTheHeroScreen()
	{
		// the heroes are the account's DB_hero units: 6210 (two of them) and 6440
		GameUnitInfo m1 = Server.NewUnit(6210), m2 = Server.NewUnit(6210), hero = Server.NewUnit(6440);
		using var server = EnterLobby(account =>
		{
			account.gold = 2000;
			account.units.AddRange(new[] { m1, m2, hero });
			account.currentHero = 6210;
		});
		// the lobby asked for the heroes
		Assert.Equal(6210, App.Instance.m_equippedHero.HeroBaseID);
		Assert.Equal(2, App.Instance.m_heroInfoList.Count);
		Lobby.Instance.OnClickHero();
		Frames();
		PageHero page = PageHero.Instance;
		Assert.Equal("npc_name_6210", page.m_name.text);
		Assert.False(string.IsNullOrEmpty(page.m_abilityExplainList[0].text));

		// the list of DB_hero's heroes: pick 6440 and change
		page.OnClickHeroList();
		Frames();
		UnityEngine.Object.FindObjectsOfType<ItemHero>().Single(row => row.name == Util.GetGridItemName("hero_item", 2)).SelectHero();
		Assert.Equal(6440, page.CurHeroBaseID);
		Util.GetPanelComponent<PageHeroChange>("HeroChange").OnChangeHero();
		Frames();
		Assert.Equal(6440, App.Instance.m_equippedHero.HeroBaseID);
		Assert.False(sgs_PanelManager.IsShowedPanel("HeroChange", "HeroChange"));
		Assert.Equal(6440, Own(server).currentHero);

		// combine: DB_material's 6441 takes two 6210 for 2,000 gold; without them picked nothing is asked
		HeroMixView mix = UnityEngine.Object.FindObjectOfType<HeroMixView>();
		mix.Initialize();
		mix.SetClickMixUnit(6441);
		Assert.Equal("2000", mix.m_price.text);
		mix.OnClickSetHeroMix();
		mix.OnClickMix();
		Frames();
		Assert.Equal(3, App.Instance.m_gameUnitList.Count);
		// each of the two slots lists both units: the first of slot 1, the second of slot 2
		mix.OnClickSetHeroMix();
		mix.SetClickMixUnitMaterial(1001);
		mix.SetClickMixUnitMaterial(2004);
		mix.OnClickMix();
		Frames();
		Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm").OnConfirm();
		Frames();
		CardData combined = App.Instance.m_gameUnitList.Values.Single(card => card.m_isNewArrival);
		Assert.Equal(6440, combined.BaseID);
		Assert.Equal(2, App.Instance.m_gameUnitList.Count);
		Assert.Equal(0, App.Instance.m_userData.Gold);
		Assert.All(Own(server).units, unit => Assert.Equal(6440, unit.referenceIndex));
		Harness.End();
	}

	// The unit screen's equipment view of the account's one unit.
	static UnitEquipmentView EquipmentView()
	{
		Lobby.Instance.OnClickUnitScreen();
		Frames();
		PageUnitScreen.Instance.OnClickEquipmentView();
		Frames();
		return PageUnitScreen.Instance.m_unitEquipmentView;
	}

	// The list's row of the first piece that fits.
	static ItemUnitEquipment Piece(Func<EquipmentData, bool> fits)
	{
		return UnityEngine.Object.FindObjectsOfType<ItemUnitEquipment>().First(row => fits(row.EquipData));
	}

	static EquipmentInfo Equipment(int referenceIndex, short defaultOption = 0)
	{
		EquipmentInfo equipment = Server.NewEquipment(referenceIndex);
		equipment.defaultOptionValue = defaultOption;
		return equipment;
	}

	[Fact]
	public void EquipmentIsInstalledTakenOffSoldAndGetsSlotsOnTheUnitScreen()
	{
		using var server = EnterLobby(account =>
		{
			account.gold = 100;
			// the 11th purchase's DB_contents_cost price (100 slots are 50 and ten purchases) is 220
			account.jewel = 219;
			account.units.Add(Server.NewUnit(10010));
			account.equipment.AddRange(new[] { Equipment(5001, 15), Equipment(5011), Equipment(5011), Equipment(5002) });
		});
		UnitEquipmentView view = EquipmentView();
		CardData unit = PageUnitScreen.Instance.SelectedUnit;
		Piece(e => e.ReferenceIndex == 5001).SelectItem();
		view.OnClickInstallItem();
		Frames(60);
		Assert.Equal(5001, unit.m_equipments[(int)EquipmentSlot.Weapon].ReferenceIndex);
		Assert.Equal("3", view.m_curTotalEquipCount.text);

		// taking it off costs rating 1's undress_gold
		view.m_equipments[(int)EquipmentSlot.Weapon].SelectItem();
		view.OnClickUninstallItem();
		Dialog("Report2").OnOK();
		Frames(60);
		Assert.Null(unit.m_equipments[(int)EquipmentSlot.Weapon]);
		Assert.Equal(0, App.Instance.m_userData.Gold);
		PageTopInfo top = PageUnitScreen.Instance.m_topInfo;
		Assert.Equal("0", top.m_money.text);

		// one piece alone, then the rest in sell mode, at their ratings' sell_gold
		view.OnClickAllList();
		Piece(e => e.ReferenceIndex == 5001).SelectItem();
		view.OnClickSellSingleEquipment();
		Dialog("Report2").OnOK();
		Frames();
		Assert.Equal(100, App.Instance.m_userData.Gold);
		Assert.Equal("100", top.m_money.text);
		Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<ItemUnitEquipment>().Length);
		view.OnClickSellMode();
		// a sale the server refuses (the piece gone there) still ends its batch: the selection clears, the piece stays
		EquipmentInfo gone = Own(server).equipment.Single(e => e.referenceIndex == 5002);
		Own(server).equipment.Remove(gone);
		Piece(e => e.ReferenceIndex == 5002).SelectItem();
		view.OnClickSellEquipment();
		Dialog("Report2").OnOK();
		Dialog("Report").OnOK();
		Assert.Equal("0", view.m_sellItemCount.text);
		Assert.Equal(3, App.Instance.m_equipmentList.Count);
		Own(server).equipment.Add(gone);
		foreach (ItemUnitEquipment row in UnityEngine.Object.FindObjectsOfType<ItemUnitEquipment>())
			row.SelectItem();
		Assert.Equal("400", view.m_sellItemPrice.text);
		view.OnClickSellEquipment();
		Dialog("Report2").OnOK();
		Dialog("Report").OnOK();
		Assert.Empty(App.Instance.m_equipmentList);
		Assert.Equal(500, App.Instance.m_userData.Gold);
		Assert.Equal("500", top.m_money.text);
		Assert.Equal(500, Own(server).gold);

		// a jewel short of the slot price: the dialog offers the jewel shop and nothing is bought
		view.OnClickBuySlot();
		Dialog("Report2").OnCancel();
		Assert.False(sgs_PanelManager.IsShowedPanel("EquipmentSlotbuy", "EquipmentSlotbuy"));
		Assert.Equal(100, Own(server).equipmentLimit);
		Harness.End();
	}

	[Fact]
	public void EquipmentEnhanceAndAutoEnhanceAtTheUpgradeTablesPrices()
	{
		using var server = EnterLobby(account =>
		{
			account.gold = 100 + 200 + 300 + 400 + 500 + 600 + 700;
			account.units.Add(Server.NewUnit(10010));
			account.equipment.Add(Equipment(5001, 15));
			account.items.Add(Item(101, 1));
		});
		UnitEquipmentView view = EquipmentView();
		Piece(e => true).SelectItem();
		view.OnClickSelectedItemEnhance();
		Frames();
		PageEquipmentEnhance enhance = Util.GetPanelComponent<PageEquipmentEnhance>("EquipmentEnhance");
		// the hammer takes a piece enhanced to 5
		enhance.OnClickHammer();
		Assert.False(enhance.m_hammerButton.value);
		// level 1's DB_equipment_upgrade gold for rating 1, a sure success
		Assert.Equal("100", enhance.m_price.text);
		enhance.OnClickEnhance();
		Frames(60);
		EquipmentData piece = App.Instance.m_equipmentList.Values.Single();
		Assert.Equal(1, piece.Enhance);
		Assert.Equal(15 + 2, piece.DefaultOptionValue);

		// three more in a row: levels 2 to 4
		enhance.OnClickIncreaseAutoEnhanceCount();
		enhance.OnClickIncreaseAutoEnhanceCount();
		Assert.Equal("900", enhance.m_price.text);
		enhance.OnClickEnhance();
		Frames(60);
		Util.GetPanelComponent<PageEquipmentAutoEnhanceResult>("EquipmentAutoEnhanceResult").OnClickOK();
		Frames();
		piece = App.Instance.m_equipmentList.Values.Single();
		Assert.Equal(4, piece.Enhance);
		Assert.Equal(500 + 600 + 700, App.Instance.m_userData.Gold);
		Assert.Equal("1,800", PageUnitScreen.Instance.m_topInfo.m_money.text);
		Assert.Equal(4, Own(server).equipment.Single().enhanceValue);

		// at level 5, two in a row with the one hammer: the server refuses, and the page takes input again
		enhance.OnClickDecreaseAutoEnhanceCount();
		enhance.OnClickDecreaseAutoEnhanceCount();
		enhance.OnClickEnhance();
		Frames(60);
		enhance.OnClickHammer();
		enhance.OnClickIncreaseAutoEnhanceCount();
		Assert.Equal("1,300", enhance.m_price.text);
		enhance.OnClickEnhance();
		Frames();
		Dialog("Report").OnOK();
		Frames();
		Assert.False(PopupManager.Instance.IsInstancedInputBlockPopup());
		Assert.False(App.Instance.m_isBlockedEscapeKey);
		Assert.True(PageUnitScreen.Instance.m_topInfo.m_buyGoldButton.isEnabled);
		Assert.True(enhance.m_enhanceButton.gameObject.activeSelf);
		Assert.Equal(5, Own(server).equipment.Single().enhanceValue);
		Harness.End();
	}

	[Fact]
	public void EquipmentSmeltedToItsRatingsExpIsPromoted()
	{
		using var server = EnterLobby(account =>
		{
			account.gold = 200 + 1000;
			account.units.Add(Server.NewUnit(10010));
			account.equipment.AddRange(new[] { Equipment(5001, 15), Equipment(5001), Equipment(5001), Equipment(5011) });
		});
		UnitEquipmentView view = EquipmentView();
		Piece(e => e.DefaultOptionValue == 15).SelectItem();
		view.OnClickSelectedItemSmelting();
		Frames();
		PageEquipmentSmelting smelting = Util.GetPanelComponent<PageEquipmentSmelting>("EquipmentSmelting");
		// no material: nothing to check
		smelting.OnClickSmelting();
		Assert.False(sgs_PanelManager.IsShowedPanel("UnitEnhanceCheck", "UnitEnhanceCheck"));
		// two rating 1 pieces: 50 exp for 100 gold each, rating 1's required_exp of 100
		foreach (ItemUnitEquipment row in UnityEngine.Object.FindObjectsOfType<ItemUnitEquipment>().Where(row => row.EquipData.ReferenceIndex == 5001))
			row.SelectItem();
		Assert.Equal("200", smelting.m_price.text);
		smelting.OnClickSmelting();
		Frames();
		Util.GetPanelComponent<PageUnitFuntionCheck>("UnitEnhanceCheck").m_startButton.OnClick();
		Frames();
		Util.GetPanelComponent<PageEquipmentSmeltingConfirm>("EquipmentSmeltingConfirm").OnClickConfirm();
		Frames();
		EquipmentData target = App.Instance.m_equipmentList.Values.Single(e => e.DefaultOptionValue == 15);
		Assert.Equal(100, target.Exp);
		Assert.Equal(2, App.Instance.m_equipmentList.Count);
		Assert.Equal("1,000", PageUnitScreen.Instance.m_topInfo.m_money.text);

		// full: another tab (weapons) lists it again, promoted to the next piece of its line for rating 1's upgrade_gold
		view.OnClickWeaponList();
		Piece(e => e.UUID == target.UUID).SelectItem();
		Assert.True(view.m_selectedPromotionButton.gameObject.activeSelf);
		view.OnClickSelectedItemPromotion();
		Frames();
		Util.GetPanelComponent<PageUnitFuntionCheck>("UnitEnhanceCheck").m_startButton.OnClick();
		Frames();
		Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm").OnConfirm();
		Frames();
		Assert.Equal(5002, App.Instance.m_equipmentList[target.UUID].ReferenceIndex);
		Assert.Equal(0, App.Instance.m_equipmentList[target.UUID].Exp);
		Assert.Equal(0, App.Instance.m_userData.Gold);
		Assert.Equal("0", PageUnitScreen.Instance.m_topInfo.m_money.text);
		Assert.Equal(new[] { 5002, 5011 }, Own(server).equipment.Select(e => e.referenceIndex).OrderBy(id => id));
		Harness.End();
	}

	[Fact]
	public void SoulBookShowsTheCollectionAndItsUnitsNoticeBoard()
	{
		using var server = EnterLobby(account =>
		{
			account.units.Add(Server.NewUnit(10010, 1, 2));
			account.units.Add(Server.NewUnit(6210));
		});
		Lobby.Instance.OnClickSoulBook();
		Frames();
		// the collection's reply shows on the Light tab, and again once a tab is chosen:
		// the guide book units of the light property (10010, 6210, 6440), two of them owned
		PageSoulBook book = PageSoulBook.Instance;
		Assert.Equal("2", book.m_curSoulCount.text);
		book.OpenDark();
		book.OpenLight();
		Assert.Equal("2", book.m_curSoulCount.text);
		Assert.Equal("3", book.m_maxSoulCount.text);
		Assert.False(PopupManager.Instance.IsInstancedInputBlockPopup());

		// 10010's second promotion and its notice board: a post, one recommendation only
		UnityEngine.Object.FindObjectsOfType<ItemSoulBook>().Single(row => row.m_name.text == "npc_name_10010").OnClickPromotion2();
		Frames();
		PageUnitInfoPopup info = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
		Assert.Equal("npc_name_10010", info.m_soulbookInfo.m_unitName.text);
		info.OnClickSoulBookNoticeBoard();
		Frames();
		PageSoulBookNoticeBoard board = Util.GetPanelComponent<PageSoulBookNoticeBoard>("SoulBookNoticeBoard");
		board.m_noticeInput.value = "Hello";
		board.OnClickSendNotice();
		Frames();
		ItemSoulBookNoticeBoard post = UnityEngine.Object.FindObjectsOfType<ItemSoulBookNoticeBoard>().Single(row => row.m_noticeText.text == "Hello");
		// the board's first post (its row's button); the second recommendation is refused
		board.RequestRecommendNotice(1);
		board.RequestRecommendNotice(1);
		Frames();
		Assert.Equal("1", post.m_recommendCount.text);
		Harness.End();
	}

	[Fact]
	public void TheLobbysMailButtonListsTheAttendanceRewardForItsRowsAndTheReceiveAll()
	{
		UserMailInfo hammers = new UserMailInfo { uuid = Guid.NewGuid(), senderName = "GM", senderLogIndex = MailSenderLogIndex.Quest, remainSeconds = -1, attachedItemId = 101, attachedItemCount = 5 };
		using var server = EnterLobby(account =>
		{
			account.mails.Add(hammers);
			account.items.Add(Item(101, 99));
		});
		// the day's attendance mails its item 301 and its gold
		Lobby.Instance.OnClickCalender();
		Frames();
		PageCalendar.Instance.OnClickCalendeItem();
		Frames();
		Util.HideOkDialog();
		long gold = App.Instance.m_userData.Gold;
		Lobby.Instance.OnClickMessage();
		Frames();
		ItemMessage[] rows = UnityEngine.Object.FindObjectsOfType<ItemMessage>();
		Assert.Equal(Own(server).mails.Select(m => m.uuid), rows.Select(row => row.GetMailUUID()));

		// 99 hammers: the row says so and asks nothing
		rows[0].OnClickReceive();
		Frames();
		Assert.Equal(3, Own(server).mails.Count);

		rows[1].OnClickReceive();
		Frames();
		Assert.Equal(Tables.Int("DB_daily_attendance", 1, 1), App.Instance.GetItemData(Tables.Int("DB_daily_attendance", 1, 0)).ItemCount);
		Harness.Pump(() => !PopupManager.Instance.IsInstancedInputBlockPopup());
		Util.HideRewardGoodsDialog();

		// the gold by receive-all, as its row lists it (the days in a row's gold, the calendar's own, not a table's); the
		// hammers wait for their row
		Util.GetPanelComponent<PageMessage>("Message").OnClickReceiveAll();
		Frames();
		Assert.Equal(gold + rows[2].GetItemCount(), App.Instance.m_userData.Gold);
		Assert.Equal(new[] { rows[0] }, UnityEngine.Object.FindObjectsOfType<ItemMessage>());
		Assert.Equal(new[] { hammers.uuid }, Own(server).mails.Select(m => m.uuid));
		Harness.End();
	}
}
