using GameServer;
using UnityEngine;
using Xunit;

// The shops and economy from their lobby buttons, through the screens as the player loads them, and the game-server stand-in.
[Collection("Engine")]
public class ShopsTests
{
	// Runs the frames a shown screen takes to show (its OnShow sends its requests), waits for the answers and lets the
	// screens they open show.
	static void Settle()
	{
		EngineHost.RunFrames(5);
		Harness.Settle();
		EngineHost.RunFrames(5);
	}

	// The index-th row of the grid under a page's grid panel.
	static T Row<T>(GameObject gridPanel, int index) where T : Component
	{
		return gridPanel.GetComponentInChildren<GridManager>().Get(index).GetComponent<T>();
	}

	static bool Shown(string dialog)
	{
		return sgs_PanelManager.IsShowedPanel(dialog, dialog);
	}

	[Fact]
	public void TheLobbyLightsItsRedDotsFromTheAccountAndShowsItsDecorations()
	{
		using var server = Harness.EnterLobby(a =>
		{
			a.exp = 3600;
			a.decorations[5001] = System.DateTime.UtcNow.AddDays(2).AddMinutes(1);
			a.restaurantReady[1] = System.DateTime.UtcNow.AddMinutes(-1);
			a.soulBuildsReady[2001] = System.DateTime.UtcNow.AddMinutes(-1);
		});
		Lobby lobby = Lobby.Instance;
		Assert.True(lobby.m_calenderButtonNew.activeSelf);
		Assert.True(lobby.m_soulGambleButtonNew.activeSelf);
		Assert.True(lobby.m_restaurantButtonNew.activeSelf);
		Assert.True(lobby.m_soulStoneButtonNew.activeSelf);
		Assert.True(lobby.m_decorationButton.activeSelf);

		lobby.OnClickDecoration();
		Settle();
		ItemDecoration decoration = PageDecoration.Instance.m_gridPanel.GetComponentInChildren<ItemDecoration>();
		Assert.StartsWith("2SYS_game_time_day_01", decoration.m_decoTime.text);
		Harness.End();
	}

	[Fact]
	public void GoodsShopSellsAnUnlockedSlotRefusesWhatTheUserCannotPayAndUnlocksTheNext()
	{
		Account account = null;
		using var server = new Server();
		server.Start(0);
		// the monthly gem, paid: its jewels and VIP 2
		using var patch = AndroidTests.StartAPaidPlayerToTheLobby(server, 101, a => { account = a; a.exp = 6600; a.gold = 7000; a.jewel = 50; });
		Lobby.Instance.OnClickNormalShop();
		Settle();
		PageShopGoods page = PageShopGoods.Instance;
		ItemShopGoods[] slots = { Row<ItemShopGoods>(page.m_gridShopPanel, 0), Row<ItemShopGoods>(page.m_gridShopPanel, 1), Row<ItemShopGoods>(page.m_gridShopPanel, 2) };
		Assert.Equal(3, page.m_gridShopPanel.GetComponentInChildren<GridManager>().Count);
		Assert.True(slots[2].m_lockTex.gameObject.activeSelf);

		slots[0].SelectBuyItem();
		page.m_buyPanel.OnClickBuy();
		Settle();
		Assert.True(slots[0].m_sellTex.gameObject.activeSelf);
		Assert.Equal(1000, App.Instance.m_userData.Gold);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(1000, account.gold);

		// the second slot costs more gold than is left: the page offers the gold shop instead
		Util.HideOkDialog();
		slots[1].SelectBuyItem();
		page.m_buyPanel.OnClickBuy();
		Settle();
		Assert.True(Shown("Report2"));
		Assert.False(slots[1].m_sellTex.gameObject.activeSelf);
		Assert.Equal(1000, account.gold);

		// VIP 2 allows a third slot, for jewels
		Util.HideOkCancelDialog();
		slots[2].SelectBuyItem();
		Util.GetPanelComponent<PageReportUnlock>("ShopGoodsOpenConfirm").OnOK();
		Settle();
		Assert.False(slots[2].m_lockTex.gameObject.activeSelf);
		Assert.Equal(3, page.m_storeUnlockCount);
		Assert.Equal(50, account.jewel);
		Harness.End();
	}

	[Fact]
	public void MoneyShopSellsGoldAndStaminaUpToTheVipLimitAndAJewelPackEndsUnpaid()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a => { account = a; a.jewel = 200; a.friendPoint = 150; });
		Object.FindObjectOfType<PageTopInfo>().OpenGold();
		Settle();
		PageShopMoney page = PageShopMoney.Instance;

		Row<ItemShopMoney>(page.m_gridPanel, 0).SelectItem();
		Util.GetPanelComponent<PageShopBuy>("Buy").OnClickBuy();
		Settle();
		Assert.Equal(10000, App.Instance.m_userData.Gold);
		Assert.True(Shown("BuyConfirmation"));
		Assert.Equal(190, App.Instance.m_userData.Jewel);
		Assert.Equal(10000, account.gold);

		// VIP 0 sells stamina twice a day
		page.OpenProduct();
		for (int i = 0; i < 2; ++i)
		{
			Row<ItemShopMoney>(page.m_gridPanel, 0).SelectItem();
			Util.GetPanelComponent<PageShopBuy>("Buy").OnClickBuy();
			Settle();
		}
		Assert.Equal(90, account.jewel);
		Assert.Equal(90, account.stamina);
		Assert.Equal(2, App.Instance.m_userData.m_vipData.StaminaBuyCount);
		Util.GetPanelComponent<PageShopBuyConfirmation>("BuyConfirmation").OnClickBuy();
		Row<ItemShopMoney>(page.m_gridPanel, 0).SelectItem();
		Assert.Equal("SYS_achievement_message_02", Object.FindObjectOfType<SimpleMessagePopup>().m_labelMessage.text);

		// a jewel pack is paid through the store: on desktop the server answers it unpaid
		page.OpenGem();
		Row<ItemShopMoney>(page.m_gridPanel, 1).SelectItem();
		Settle();
		Assert.True(Shown("Report"));
		Assert.Equal(90, account.jewel);
		Assert.Equal(90, App.Instance.m_userData.Jewel);

		// the second decoration costs 200 friendship points: the page stops it
		page.OpenDecorate();
		Row<ItemShopMoney>(page.m_gridPanel, 1).SelectItem();
		Util.GetPanelComponent<PageShopBuy>("Buy").OnClickBuy();
		Assert.Equal("SYS_friend_need_01", Object.FindObjectOfType<SimpleMessagePopup>().m_labelMessage.text);
		Harness.End();
	}

	// a new day clears the day's counts and counts the monthly service's days down: with the account's day moved back, the
	// goods shop's refresh and the arena's play refill cost DB_contents_cost's first price again, and the monthly gem, at
	// 3 days left, shows its price again and pays the day's jewels again
	[Fact]
	public void ANewDayClearsTheDaysCountsAndCountsTheMonthlyServiceDown()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a =>
		{
			account = a;
			a.exp = 10500;
			a.jewel = 100;
			a.premiumDays = 4;
			a.contentsUse = new DailyContentsUseInfo { shopNormalResetCount = 2, premiumServiceDailyOffer = 1 };
			a.refills[(int)DF.DB_contents_cost.arena_play_refill_cost] = 1;
			a.contentsDay = System.DateTime.Now.Date.AddDays(-1);
		});
		Object.FindObjectOfType<PageTopInfo>().OpenGem();
		Settle();
		ItemShopMoney monthly = Row<ItemShopMoney>(PageShopMoney.Instance.m_gridPanel, 0);
		Assert.Equal(3, App.Instance.m_userData.m_vipData.MonthVipDay);
		Assert.True(monthly.m_price.gameObject.activeSelf);
		monthly.SelectItem();
		Settle();
		int jewels = 100 + Tables.Int("DB_shop_money", 101, 5);
		Assert.Equal(Util.GetNumberCommaString(jewels), PageShopMoney.Instance.m_topInfo.m_jewel.text);
		Assert.Equal(jewels, account.jewel);

		PageShopMoney.Instance.OnEscape();
		Lobby.Instance.OnClickNormalShop();
		Settle();
		PageShopGoods.Instance.ClickShopRefreshByJewel();
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		Settle();
		jewels -= Tables.Int("DB_contents_cost", 1, 0);
		Assert.Equal((jewels, jewels), (account.jewel, App.Instance.m_userData.Jewel));

		// the arena page's play refill (PageArena.RequestPlayCountRefill, no button calls it), bought once the day before
		PageShopGoods.Instance.OnEscape();
		Lobby.Instance.OnClickArena();
		Settle();
		PageArena.Instance.RequestPlayCountRefill();
		Settle();
		jewels -= Tables.Int("DB_contents_cost", 1, (int)DF.DB_contents_cost.arena_play_refill_cost);
		Assert.Equal((jewels, jewels), (account.jewel, App.Instance.m_userData.Jewel));
		Harness.End();
	}

	[Fact]
	public void SoulGambleDrawsOneUnitFreeAndTenForGoldButNotPastTheJewelsHeld()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a => { account = a; a.exp = 6600; a.gold = 10000; a.jewel = 100; });
		// the lobby's requests after a log-in (the unit list gives the unit limit)
		Lobby.Instance.PacketStart();
		Lobby.Instance.OnClickSoulGamble();
		Settle();
		PageSoulGamble page = PageSoulGamble.Instance;

		page.OnClickNormalOne();
		Settle();
		CardData unit = Assert.Single(App.Instance.m_gameUnitList.Values);
		Assert.Equal(Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm").m_name.text, DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, unit.BaseID));
		Assert.Equal(10000, account.gold);
		Assert.Equal(4, account.freeCoupons);

		sgs_PanelManager.ShowParentScreen();
		Settle();
		page.OnClickNormalTen();
		Settle();
		Assert.True(Shown("Gamble10"));
		Assert.Equal(11, App.Instance.m_gameUnitList.Count);
		Assert.Equal(11, account.units.Count);
		Assert.Equal(1000, account.gold);

		sgs_PanelManager.ShowParentScreen();
		Settle();
		page.OnClickPremiumTen();
		Settle();
		Assert.True(Shown("Report2"));
		Assert.Equal(11, account.units.Count);
		Assert.Equal(100, account.jewel);
		Harness.End();
	}

	[Fact]
	public void SoulStoneBuildsFromPiecesAndArcaneStonesFinishItNow()
	{
		Account account = null;
		using var server = new Server();
		server.Start(0);
		// a gem pack of 300, paid: VIP 3
		using var patch = AndroidTests.StartAPaidPlayerToTheLobby(server, 102, a =>
		{
			account = a;
			a.exp = 6600;
			a.multiPiece = 30;
			a.items.Add(new GameItemInfo { uuid = System.Guid.NewGuid(), referenceIndex = 2001, itemType = ItemType.SoulPiece, itemCount = 12 });
		});
		Lobby.Instance.PacketStart();
		Lobby.Instance.OnClickSoulStone();
		Settle();
		PageSoulStone.Instance.OnClickNormalSummon();
		Settle();
		PageSoulStoneNormal page = Util.GetPanelComponent<PageSoulStoneNormal>("SoulStone_NormalSummon");
		Assert.Equal(Tables.Rows("DB_soul_piece").Count, page.m_gridPanel.GetComponentInChildren<GridManager>().Count);
		Assert.Equal("12", Row<ItemSoulStoneNormal>(page.m_gridPanel, 0).m_currentSoulPieceCount.text);

		Row<ItemSoulStoneNormal>(page.m_gridPanel, 0).OnClickCreateSoulStone();
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		Settle();
		Assert.Equal(2, App.Instance.GetItemData(2001).ItemCount);
		Assert.True(account.soulBuildsReady.ContainsKey(2001));

		// VIP 3 finishes it at once: one arcane stone a minute left (ten), plus one
		Util.GetPanelComponent<PageReport>("Report").OnOK();
		Settle();
		Row<ItemSoulStoneNormal>(page.m_gridPanel, 0).OnClickMakeArcaneStone();
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		Settle();
		CardData unit = Assert.Single(App.Instance.m_gameUnitList.Values);
		Assert.Equal(1130, unit.BaseID);
		Assert.Equal(unit.UUID, Assert.Single(account.units).uuid.ToString());
		Assert.Equal(19, account.multiPiece);
		Assert.Equal(19, App.Instance.m_userData.ArcaneStone);

		// a stone of pieces the user has none of is not built
		sgs_PanelManager.ShowParentScreen();
		Settle();
		Row<ItemSoulStoneNormal>(page.m_gridPanel, 1).OnClickCreateSoulStone();
		Assert.Equal("SYS_soulpiece_need_01", Object.FindObjectOfType<SimpleMessagePopup>().m_labelMessage.text);
		Harness.End();
	}

	[Fact]
	public void RestaurantCooksARecipeOfTheUsersLevelAndServesItAtOnceForJewels()
	{
		Account account = null;
		using var server = new Server();
		server.Start(0);
		// a gem pack of 1000 and 100, paid: VIP 5
		using var patch = AndroidTests.StartAPaidPlayerToTheLobby(server, 103, a => { account = a; a.exp = 3600; });
		Lobby.Instance.OnClickRestaurant();
		Settle();
		PageRestaurant page = PageRestaurant.Instance;
		Assert.Equal(Tables.Rows("DB_restaurant").Count, page.m_gridPanel.GetComponentInChildren<GridManager>().Count);

		// the third recipe wants level 10
		Row<ItemRestaurant>(page.m_gridPanel, 2).OnClickMake();
		Assert.Equal("UI_restaurang_menu_13", Util.GetPanelComponent<PageReport>("Report").m_messageBox.text);
		Util.HideOkDialog();

		Row<ItemRestaurant>(page.m_gridPanel, 0).OnClickMake();
		Util.GetPanelComponent<PageRestaurantDialogue>("Restautrant_MakingItemList").OnClickOk();
		Settle();
		Assert.True(Row<ItemRestaurant>(page.m_gridPanel, 0).m_makeTime.activeSelf);
		Assert.True(account.restaurantReady.ContainsKey(1));

		// collecting it before it is done is refused
		Row<ItemRestaurant>(page.m_gridPanel, 0).OnClickReward();
		Settle();
		Assert.False(page.GetPacketChack());
		Assert.Null(App.Instance.GetItemData(Tables.Int("DB_restaurant", 1, 5)));

		// VIP 5 serves it now, a jewel a minute left
		Row<ItemRestaurant>(page.m_gridPanel, 0).OnClickImmediately();
		Util.GetPanelComponent<PageRestaurantDialogue>("Restautrant_MakingItemList").OnClickOk();
		Settle();
		Assert.True(Shown("Restautrant_FoodConfirm"));
		int food = Tables.Int("DB_restaurant", 1, 5);
		Assert.Equal(1, App.Instance.GetItemData(food).ItemCount);
		Assert.Equal(1090, App.Instance.m_userData.Jewel);
		Assert.Equal(1090, account.jewel);
		Assert.Empty(account.restaurantReady);
		Harness.End();
	}

	[Fact]
	public void GoldMineEmptiesIntoTheLobbyAndLevelsUpForItsPrice()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a => { account = a; a.exp = 3600; a.created = System.DateTime.UtcNow.AddDays(-3); });
		Lobby lobby = Lobby.Instance;
		Assert.True(lobby.m_getGoldMine.gameObject.activeSelf);

		// three days fill the first level's storage
		int storage = Tables.Int("DB_gather", 101, 1);
		lobby.OnClickGoldmine();
		Settle();
		Assert.Equal(storage, App.Instance.m_userData.Gold);
		Assert.Equal(Util.GetNumberCommaString(storage), lobby.m_getGoldMineTex.text);
		Assert.False(lobby.m_getGoldMine.gameObject.activeSelf);
		Assert.Equal(storage, account.gold);

		lobby.OnClickGoldmine();
		Settle();
		PageGather page = Util.GetPanelComponent<PageGather>("Gather");
		page.OnClickLevelUp();
		Util.GetPanelComponent<PageGatherConfirm>("GatherConfirm").OnClickUP();
		Settle();
		Assert.Equal("LV2", page.m_Level.text);
		Assert.Equal(2, account.gatherLevels[ItemType.Gold]);
		Assert.Equal(storage - Tables.Int("DB_gather", 101, 3), account.gold);

		// the next level costs more gold than is left: the page offers the gold shop
		page.OnClickLevelUp();
		Util.GetPanelComponent<PageGatherConfirm>("GatherConfirm").OnClickUP();
		Settle();
		Assert.True(Shown("Report2"));
		Assert.Equal(2, account.gatherLevels[ItemType.Gold]);
		Harness.End();
	}

	[Fact]
	public void RouletteStopsItsBoardsOneByOneAndAPaidPlayWantsItsGold()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a => { account = a; a.gold = 500; a.rouletteSkulls = 1; });
		Lobby.Instance.OnClickRoulette();
		Settle();
		PageRoulette page = PageRoulette.Instance;
		Assert.True(page.m_drawBlank[0].value);
		Assert.False(page.m_drawBlank[1].value);

		page.OnClickStart();
		EngineHost.RunFrames(2);
		Assert.True(page.m_board.TrueForAll(b => b.IsSpinning));
		for (int board = 0; board < 3; ++board)
		{
			page.OnClickStop();
			Settle();
			Assert.False(page.m_board[board].IsSpinning);
			Assert.InRange(account.roulette[board], 0, 9);
		}
		Assert.Equal(1, App.Instance.m_userData.m_vipData.RoulettePlayCount);
		Assert.Equal(500, account.gold);

		// the day's second play costs DB_contents_cost's first roulette price, more than the user holds
		page.OnClickStart();
		Settle();
		Assert.True(Shown("Report2"));
		Assert.False(page.m_board[0].IsSpinning);
		Harness.End();
	}

	[Fact]
	public void InventorySellsTheChosenItemsForTheirPriceButNotPastTheGoldCap()
	{
		Account account = null;
		using var server = Harness.EnterLobby(a =>
		{
			account = a;
			a.items.Add(new GameItemInfo { uuid = System.Guid.NewGuid(), referenceIndex = 301, itemType = ItemType.Item, itemCount = 3 });
			a.items.Add(new GameItemInfo { uuid = System.Guid.NewGuid(), referenceIndex = 502, itemType = ItemType.Item, itemCount = 4 });
		});
		Lobby.Instance.PacketStart();
		Settle();
		Lobby.Instance.OnClickInventory();
		Settle();
		PageInventory page = PageInventory.Instance;
		Assert.Equal(2, page.m_gridPanel.GetComponentInChildren<GridManager>().Count);
		Assert.Equal("item_name_301", page.m_itemName.text);

		page.OnClickSellItem();
		PageInventorySellItem sell = Util.GetPanelComponent<PageInventorySellItem>("InventorySellItem");
		sell.OnClickIncreaseItemCount();
		sell.OnClickSell();
		Settle();
		int price = Tables.Int("DB_item_info", 301, 7);
		Assert.Equal(1, App.Instance.GetItemData(301).ItemCount);
		Assert.Equal(2 * price, App.Instance.m_userData.Gold);
		Assert.Equal(2 * price, account.gold);
		Assert.Equal(1, account.items.Find(i => i.referenceIndex == 301).itemCount);
		EngineHost.RunFrames(40);
		Assert.Equal(Util.GetNumberCommaString(2 * price), page.m_gold.text);

		// a sale that would pass 999,999,999 gold is stopped before any request
		App.Instance.m_userData.Gold = 999999999L - price + 1;
		page.OnClickSellItem();
		sell.OnClickSell();
		Settle();
		Assert.True(Shown("Report"));
		Assert.Equal(1, account.items.Find(i => i.referenceIndex == 301).itemCount);
		Harness.End();
	}
}
