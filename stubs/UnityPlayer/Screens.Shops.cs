// Stand-in for the Unity project's prefabs of the shops and economy, missions, attendance, events, the game guide and the
// cheat console: each screen with the sub-views its page's code reaches.
using System.Collections.Generic;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterShops()
		{
			// the lobby's decorations
			Screen("Decoration", Panel<PageDecoration>("Decoration", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "DecorationPanel");
				Grid<ItemDecoration>(page.m_gridPanel, "Grid");
			}));

			// goods shops: the slot grid and the buy panel inside the page
			Screen("Shop_goods", Panel<PageShopGoods>("Shop_goods", page =>
			{
				page.m_gridShopPanel = Child(page.gameObject, "ShopPanel");
				Grid<ItemShopGoods>(page.m_gridShopPanel, "Grid");
				page.m_buyPanel = Add<PageShopBuyGoods>(page.gameObject, "BuyPanel");
			}));
			Screen("ShopGoodsOpenConfirm", Panel<PageReportUnlock>("ShopGoodsOpenConfirm"));

			// money shop: a tab for each SHOP_MENU list, its own top bar, the VIP benefit view; the buy dialogs
			Screen("Shop", Panel<PageShopMoney>("Shop", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "ShopPanel");
				Grid<ItemShopMoney>(page.m_gridPanel, "Grid", null, item => item.m_plusChack.AddComponent<UILabel>());
				page.m_toggleMenu = new UIToggle[(int)SHOP_MENU.PREMIUM];
				for (int i = 0; i < page.m_toggleMenu.Length; ++i)
					page.m_toggleMenu[i] = Add<UIToggle>(page.gameObject, "Tab" + (SHOP_MENU)(i + 1));
				page.m_topInfo = Add<PageTopInfo>(page.gameObject, "TopInfo");
				PageShopMoneyBenefit benefit = Add<PageShopMoneyBenefit>(page.gameObject, "VipBenefit");
				page.m_vipBenefitView = benefit.gameObject;
				benefit.m_gridPanel = Child(benefit.gameObject, "BenefitPanel");
				Grid<ItemShopMoneyBenefit>(benefit.m_gridPanel, "Grid", null, item => Add<UILabel>(item.m_vipChackMark, "Label_VIPBenefitLevel"));
			}));
			Screen("Buy", Panel<PageShopBuy>("Buy"));
			Screen("BuyConfirmation", Panel<PageShopBuyConfirmation>("BuyConfirmation"));

			// soul gamble: the unit list view; the result of one draw and of ten
			Screen("SoulGamble", Panel<PageSoulGamble>("SoulGamble", page =>
			{
				page.m_gridPanel = Child(page.m_gambleUnitListView, "UnitListPanel");
				Grid<ItemGambleUnit>(page.m_gridPanel, "Grid");
			}));
			Screen("UnitCreatedConfirm", Panel<PageUnitCreatedConfirm>("UnitCreatedConfirm", page =>
			{
				page.m_ratingTextAni = new Animation[5];
				for (int i = 0; i < page.m_ratingTextAni.Length; ++i)
					page.m_ratingTextAni[i] = Add<Animation>(page.gameObject, "RatingText" + (i + 1));
			}));
			Screen("Gamble10", Panel<PageSoulGambleTenConfirm>("Gamble10", page =>
			{
				page.m_gambleCardList = new ItemSoulGambleCard[10];
				for (int i = 0; i < page.m_gambleCardList.Length; ++i)
					page.m_gambleCardList[i] = Add<ItemSoulGambleCard>(page.gameObject, "Card" + i);
			}));

			// soul stones: the normal summon's list of stones
			Screen("SoulStone", Panel<PageSoulStone>("SoulStone"));
			Screen("SoulStone_NormalSummon", Panel<PageSoulStoneNormal>("SoulStone_NormalSummon", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "StonePanel");
				Grid<ItemSoulStoneNormal>(page.m_gridPanel, "Grid");
			}));

			// restaurant: a row for each recipe (its make button under m_makeFood), the order and the food dialogs
			Screen("Restautrant", Panel<PageRestaurant>("Restautrant", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "RecipePanel");
				Grid<ItemRestaurant>(page.m_gridPanel, "Grid", null, item => Add<UIButton>(item.m_makeFood, "Button_Make"));
			}));
			Screen("Restautrant_MakingItemList", Panel<PageRestaurantDialogue>("Restautrant_MakingItemList"));
			Screen("Restautrant_FoodConfirm", Panel<PageRestaurantConfirmDialogue>("Restautrant_FoodConfirm"));

			// gold mine and soul spring: the page of either and its level-up confirm
			Screen("Gather", Panel<PageGather>("Gather"));
			Screen("GatherConfirm", Panel<PageGatherConfirm>("GatherConfirm"));

			// roulette: three boards (their contents copies of one content), the day's three skull marks, the results
			Screen("Roulette", Panel<PageRoulette>("Roulette", page =>
			{
				GameObject content = Child(page.gameObject, "RouletteContent");
				content.AddComponent<SpinContent>();
				content.AddComponent<ItemRouletteContent>();
				page.m_board = new List<SpinManager>();
				page.m_drawBlank = new List<UIToggle>();
				for (int i = 0; i < 3; ++i)
				{
					SpinManager board = Add<SpinManager>(page.gameObject, "Board" + i);
					board.m_content = content;
					board.m_spinAxis = Vector3.forward;
					board.m_speed = 10f;
					page.m_board.Add(board);
					page.m_drawBlank.Add(Add<UIToggle>(page.gameObject, "Skull" + i));
				}
				page.gameObject.AddComponent<RouletteBoards>();
			}));
			Screen("RouletteConfirm", Panel<PageRouletteConfirm>("RouletteJackpot"), Panel<PageRouletteConfirm>("RouletteBlankJackpot"));

			// inventory and selling: the item grid, the sell dialog, and the money items' sale the normal shop offers
			Screen("Inventory", Panel<PageInventory>("Inventory", page =>
			{
				page.m_addMoneySpeed = 2f;
				page.m_gridPanel = Child(page.gameObject, "ItemPanel");
				Grid<ItemRewardInfo>(page.m_gridPanel, "Grid");
			}));
			Screen("InventorySellItem", Panel<PageInventorySellItem>("InventorySellItem"));
			Screen("SellMoneyItem", Panel<PageSellMoneyItem>("SellMoneyItem", page => page.m_gridManager = Grid<ItemSellMoneyItem>(page.gameObject, "Grid")));

			// achievements and missions: the achievements' list view and the missions' grid
			Screen("Achievement", Panel<PageAchievement>("Achievement", page =>
			{
				page.m_ListView = Add<CUIListView>(page.m_gridAchievementPanel, "List");
				page.m_ListView.m_Item.AddComponent<ItemAchievement>();
				Grid<ItemDailyMission>(page.m_gridMissionPanel, "Grid");
			}));

			// attendance: the month's calendar; the newbie and comeback week's seven days
			Screen("Calender", Panel<PageCalendar>("Calender", page =>
			{
				page.m_gridCalendarPanel = Child(page.gameObject, "CalendarPanel");
				Grid<ItemCalender>(page.m_gridCalendarPanel, "Grid");
			}));
			Screen("Calender_Return", Panel<PageCalendarNewReturn>("Calender_Return", page =>
			{
				page.m_missionName = Days<UILabel>(page, "Mission");
				page.m_rewardIconTex = Days<UITexture>(page, "RewardIcon");
				page.m_rewardItemCount = Days<UILabel>(page, "RewardCount");
				page.m_rewardIng = System.Array.ConvertAll(Days<UISprite>(page, "RewardIng"), day => day.gameObject);
				page.m_rewardOK = System.Array.ConvertAll(Days<UILabel>(page, "RewardOK"), day => day.gameObject);
				page.m_rewardOKLabel = System.Array.ConvertAll(page.m_rewardOK, day => day.GetComponent<UILabel>());
			}));

			// events: the reward events' menu and a grid of rows for each; hot time, seasonal and update notices
			Screen("Event_Special2", Panel<PageEventRewardAll>("Event_Special2", page =>
			{
				page.m_gridMenu = Add<GridManager>(page.gameObject, "Menu");
				page.m_gridDailyStamina = Grid<ItemEventRewardStamina>(page.m_objDailyStamina, "Grid");
				page.m_gridVIPDaily = Grid<ItemEventRewardVIPDaily>(page.m_objVIPDaily, "Grid");
				page.m_gridUserLevel = Grid<ItemEventRewardUserLevel>(page.m_objUserLevel, "Grid");
				page.m_gridGoldenTime = Grid<ItemEventRewardGoldenTime>(page.m_objGoldenTime, "Grid");
				page.m_gridNewbie = Grid<ItemEventRewardNewbie>(page.m_objNewbie, "Grid", null, row => MissionItems(row.gameObject, out row.m_texItemIcon, out row.m_sptRatingStar, out row.m_sptRatingFrame, out row.m_lblItemCount));
				page.m_gridComeback = Grid<ItemEventRewardComeback>(page.m_objComeback, "Grid", null, row => MissionItems(row.gameObject, out row.m_texItemIcon, out row.m_sptRatingStar, out row.m_sptRatingFrame, out row.m_lblItemCount));
				page.m_gridPayback = Grid<ItemEventRewardPayback>(page.m_objPayback, "Grid");
				page.m_gridVIPLevel = Grid<ItemEventRewardVIPLevel>(page.m_objVIPLevel, "Grid");
				page.m_gridVIPShop = Grid<ItemEventRewardVIPShop>(page.m_objVIPShop, "Grid");
				page.m_rbGoldenTimeDays = new UIToggle[7];
				for (int i = 0; i < page.m_rbGoldenTimeDays.Length; ++i)
					page.m_rbGoldenTimeDays[i] = Add<UIToggle>(page.m_objGoldenTime, "Day" + (i + 1));
			}));
			Screen("HotTime", Panel<PageEventHotTime>("HotTime", page => Grid<ItemEventHotTime>(page.m_gridPanel, "Grid")));
			Screen("Event_Seasonal", Panel<PageEventSeasonal>("Event_Seasonal", page => Grid<ItemEventSeasonal>(page.m_gridPanel, "Grid")));
			Screen("Event_Update", Panel<PageEventUpdateNotice>("Event_Update"));

			// the game guide: its menu and the four guides with a tab for each of their parts
			Screen("GameGuideMain", Panel<PageGameGuideMain>("GameGuideMain"));
			Screen("GameGuide01", Panel<PageGameGuide01>("GameGuide01", page => page.m_toggleButtons = Toggles(page, 5)));
			Screen("GameGuide02", Panel<PageGameGuide02>("GameGuide02", page => page.m_toggleButtons = Toggles(page, 4)));
			Screen("GameGuide03", Panel<PageGameGuide03>("GameGuide03", page => page.m_toggleButtons = Toggles(page, 3)));
			Screen("GameGuide04", Panel<PageGameGuide04>("GameGuide04", page => page.m_toggleButtons = Toggles(page, 2)));

			// the cheat consoles (a development build's screens; nothing in the game opens them)
			Screen("DebugCreateUnit", Panel<DebugCreateUnit>("DebugCreateUnit"));
			Screen("DebugChangeQuest", Panel<DebugChangeQuest>("DebugChangeQuest"));
			Screen("MissionComplete", Panel<PageMissionComplete>("MissionComplete", page => page.m_reward = Add<ItemRewardInfo>(page.gameObject, "Reward")));
		}

		/// <summary>A newbie or comeback event row's four reward items.</summary>
		static void MissionItems(GameObject row, out UITexture[] icons, out UISprite[] stars, out UISprite[] frames, out UILabel[] counts)
		{
			icons = new UITexture[4];
			stars = new UISprite[4];
			frames = new UISprite[4];
			counts = new UILabel[4];
			for (int i = 0; i < 4; ++i)
			{
				icons[i] = Add<UITexture>(row, "Icon" + i);
				stars[i] = Add<UISprite>(row, "Star" + i);
				frames[i] = Add<UISprite>(row, "Frame" + i);
				counts[i] = Add<UILabel>(row, "Count" + i);
			}
		}

		/// <summary>A guide's tabs, one a part.</summary>
		static UIToggle[] Toggles(Component page, int count)
		{
			UIToggle[] toggles = new UIToggle[count];
			for (int i = 0; i < count; ++i)
				toggles[i] = Add<UIToggle>(page.gameObject, "Tab" + (i + 1));
			return toggles;
		}

		/// <summary>One T a day of the newbie or comeback week, named name1 to name7.</summary>
		static T[] Days<T>(PageCalendarNewReturn page, string name) where T : Component
		{
			T[] days = new T[7];
			for (int i = 0; i < days.Length; ++i)
				days[i] = Add<T>(page.gameObject, name + (i + 1));
			return days;
		}
	}

	/// <summary>The roulette's boards tell its page when each starts and stops spinning (the prefab's notify wiring).</summary>
	public class RouletteBoards : MonoBehaviour
	{
		void Awake()
		{
			PageRoulette page = GetComponent<PageRoulette>();
			foreach (SpinManager board in page.m_board)
			{
				board.m_startNotify = new EventDelegate(page.OnSpinStart);
				board.m_stopNotify = new EventDelegate(page.OnSpinStop);
			}
		}
	}
}
