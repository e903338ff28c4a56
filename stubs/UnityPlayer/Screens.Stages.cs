// Stand-in for the stage screens' prefabs: the story map with its area renderers and the stage-star mark, the stage page,
// the team setting page, the clear-ticket results, the special-stage maps with their difficulty and stage pages, the
// infinite tower with its floor renderers, the hero quest page, the quest dialogue and the main-quest clear page.
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		const string Renderer = "ui/prefabs/Lobby/Renderer/";
		const string Common = "ui/prefabs/Lobby/Common/";
		const string Ingame = "ui/prefabs/Ingame/";

		static partial void RegisterStages()
		{
			Screen("Story", Panel<PageMapStory>("Story", page =>
			{
				page.m_areaButtons = Objects(page.gameObject, "Button_Area", 10);
				foreach (GameObject button in page.m_areaButtons)
					Child(button, "CheckMark");
				page.m_dropInfoView = Add<StoryDropInfo>(page.gameObject, "DropInfo");
				page.m_dropInfoView.m_equipmentList = Many<ItemRewardInfo>(page.m_dropInfoView.gameObject, "Equipment", 4);
				// the claim button stands in the mission's unfinished view
				page.m_dropInfoView.m_receiveRewardButton.transform.parent = page.m_dropInfoView.m_nonCompleteEquipmentMission.transform;
				page.m_perfectClearInfoView = Add<StoryPerfectClearInfo>(page.gameObject, "PerfectClearInfo");
				StoryPerfectClearInfo boxes = page.m_perfectClearInfoView;
				boxes.m_rewardButtons = Many<UIButton>(boxes.gameObject, "Button_Reward", 3);
				boxes.m_rewardIcons = Many<UISprite>(boxes.gameObject, "Sprite_Reward", 3);
				boxes.m_possibleReward = Objects(boxes.gameObject, "PossibleReward", 3);
				boxes.m_rewardConditionCount = Many<UILabel>(boxes.gameObject, "Label_Condition", 3);
				boxes.m_rewardItem = Add<ItemRewardInfo>(boxes.m_rewardInfoView, "RewardItem");
				page.m_mainQuestInfoView = Add<StoryMainQuestInfo>(page.gameObject, "MainQuestInfo");
				page.m_mainQuestInfoView.m_reward1 = Add<ItemRewardInfo>(page.m_mainQuestInfoView.gameObject, "Reward1");
				page.m_mainQuestInfoView.m_reward2 = Add<ItemRewardInfo>(page.m_mainQuestInfoView.gameObject, "Reward2");
			}));
			// the map's areas, ten stage buttons each, and the stars a stage button shows
			for (int area = 1; area <= 10; ++area)
				EngineHost.RegisterPrefab(Renderer + "StoryArea/StoryArea" + area, StoryArea);
			EngineHost.RegisterPrefab(Common + "StageStar", root =>
			{
				GameObject stars = Child(root, "Sprite_StageStar");
				for (int i = 1; i <= 3; ++i)
					Add<UISprite>(stars, "Sprite_Star" + i);
			});
			Screen("StoryStage", Panel<PageStoryStage>("StoryStage", page =>
			{
				page.m_stageStar = Objects(page.gameObject, "Star", 3);
				page.m_rewardList = Many<ItemRewardInfo>(page.m_rewardGridObject, "Reward", 4);
				page.m_enemyList = Many<ItemRewardInfo>(page.m_enemyGridObject, "Enemy", 5);
			}));
			Screen("StoryStageClearTicket", Panel<PageStoryClearTicketReward>("StoryStageClearTicket", page =>
			{
				page.m_background.AddComponent<BoxCollider>();
				page.m_gridPanel.AddComponent<UIScrollView>();
				Add<UIGrid>(page.m_gridPanel, "Grid");
				Grid<ItemClearTicketReward>(page.m_gridPanel, "GridManager", null, row =>
				{
					int cards = EvvaTec.Marshaler.StageLotteryCard_TotalCount;
					row.m_reward = Many<UITexture>(row.gameObject, "Reward", cards);
					row.m_star = Many<UISprite>(row.gameObject, "Star", cards);
					row.m_ratingFrame = Many<UISprite>(row.gameObject, "RatingFrame", cards);
					row.m_amountLabel = Many<UILabel>(row.gameObject, "Amount", cards);
				});
			}));
			// what a side reward of the map pays
			Screen("MissionComplete", Panel<PageMissionComplete>("MissionComplete", page => page.m_reward = Add<ItemRewardInfo>(page.gameObject, "Reward")));
			// the clear screen's star for each reward card, and the cards (by their item's reward_chest level)
			EngineHost.RegisterPrefab(Ingame + "Ingame_Clear", root =>
			{
				IngameUIClearLinks links = root.GetComponent<IngameUIClearLinks>() ?? root.AddComponent<IngameUIClearLinks>();
				links.m_storyStarAnimations = Many<Animation>(root, "StarAnimation", EvvaTec.Marshaler.StageLotteryCard_TotalCount);
			});
			for (int level = 0; level <= 3; ++level)
				EngineHost.RegisterPrefab(Ingame + "renderer_reward_item_level_" + level, root =>
				{
					Add<UISprite>(Child(root, "RewardBox"), "Cover_open");
					root.AddComponent<IngameRewardCardObject>();
				});
			Screen("TeamSetting", Panel<PageTeamSetting>("TeamSetting", page =>
			{
				Grid<ItemUnitSetting>(page.m_unitListGridPanel, "GridManager", page.gameObject);
				Grid<ItemFriendMercenaryUnitSetting>(page.m_friendMercenaryUnitListGridPanel, "GridManager", page.gameObject);
				page.m_teamUnitGridManager = Grid<ItemTeamUnit>(page.gameObject, "TeamUnits", page.gameObject);
				page.m_heroAwakenSlots = Many<UISprite>(page.m_heroAwakenInfo, "Awakening", 5);
			}));
			RegisterSpecialStages();
			// the quests: the talk, the hero quest page with the quest-start title, the main quest's clear
			Screen("Dialogue", Panel<PageDialogue>("Dialogue", Talk));
			EngineHost.RegisterPrefab(Common + "QuestStart", root =>
			{
				Add<UITexture>(root, "Texture");
				Add<UILabel>(root, "Title");
				root.AddComponent<Animation>();
			});
			Screen("SoulQuest", Panel<PageSoulQuest>("SoulQuest", page =>
			{
				page.m_reward1 = Add<ItemRewardInfo>(page.gameObject, "Reward1");
				page.m_reward2 = Add<ItemRewardInfo>(page.gameObject, "Reward2");
			}));
			Screen("MainQuestClear", Panel<PageMainQuestClear>("MainQuestClear", page =>
			{
				page.m_reward1 = Add<ItemRewardInfo>(page.gameObject, "Reward1");
				page.m_reward2 = Add<ItemRewardInfo>(page.gameObject, "Reward2");
			}));
			Screen("InfinityTower", Panel<PageInfiniteTower>("InfinityTower", page =>
			{
				page.m_enemyGridMgr = Grid<ItemRewardInfo>(page.gameObject, "Enemies");
				page.m_rewardItem = Add<ItemRewardInfo>(page.gameObject, "Reward");
			}));
			// the five towers, each a grid of its floors
			foreach (string tower in new[] { "Tower_White", "Tower_Dark", "Tower_Green", "Tower_Blue", "Tower_Red" })
				EngineHost.RegisterPrefab(Renderer + tower, root =>
				{
					ItemInfiniteTower item = root.AddComponent<ItemInfiniteTower>();
					item.m_towerFloorBg.AddComponent<Animation>();
					item.m_towerGridMgr = Grid<ItemInfiniteTowerFloor>(root, "Floors", null, floor => floor.gameObject.AddComponent<UIButton>());
					item.m_towerGridMgr.gameObject.AddComponent<UIGrid>();
					Add<UICenterOnChild>(root, "CenterOnChild");
				});
		}

		/// <summary>The special stages' maps (week, unity stone, explorer), the guides a level-up opens over two of them, the week and unity stone difficulty page and their stage page.</summary>
		static void RegisterSpecialStages()
		{
			Screen("Special_Week", Panel<PageMapSpecialWeek>("Special_Week", page =>
			{
				page.m_weekStageList = Many<ItemWeekStage>(page.gameObject, "Stage", 2);
				foreach (ItemWeekStage stage in page.m_weekStageList)
					stage.gameObject.AddComponent<UIButton>();
				page.m_weekStageRewardList = Many<ItemRewardInfo>(page.gameObject, "Reward", 4);
				page.m_itemIcons = Many<UITexture>(page.m_dropInfoView, "Icon", 2);
				page.m_itemNames = Many<UILabel>(page.m_dropInfoView, "Name", 2);
				page.m_itemExps = Many<UILabel>(page.m_dropInfoView, "Explain", 2);
				page.m_rewardItems = Many<ItemRewardInfo>(page.m_dropInfoView, "Item", 2);
			}));
			Screen("Special_UnityStone", Panel<PageMapSpecialUnityStone>("Special_UnityStone", page =>
			{
				page.m_unityStageList = Many<ItemUnityStage>(page.gameObject, "Stage", 2);
				page.m_unityStageRewardList = Many<ItemRewardInfo>(page.gameObject, "Reward", 4);
				page.m_mainReward = Many<ItemRewardInfo>(page.m_dropInfoView, "MainReward", 2);
				page.m_itemName = Many<UILabel>(page.m_dropInfoView, "Name", 2);
				page.m_itemExp = Many<UILabel>(page.m_dropInfoView, "Explain", 2);
				page.m_rewardItems = Many<ItemRewardInfo>(page.m_dropInfoView, "Item", 2);
			}));
			Screen("Special_explore", Panel<PageMapSpecialExplorer>("Special_explore", page =>
			{
				page.m_explorerStageList = Many<ItemExplorerStage>(page.gameObject, "Stage", 3);
				foreach (ItemExplorerStage stage in page.m_explorerStageList)
				{
					stage.gameObject.AddComponent<UIButton>();
					stage.m_star = Objects(stage.gameObject, "Star", 3);
				}
				page.m_mainReward = Add<ItemRewardInfo>(page.m_dropInfoView, "MainReward");
				page.m_rewardItems = Many<ItemRewardInfo>(page.m_dropInfoView, "Item", 2);
			}));
			// the guides over the unity stone's and explorer's maps that the lobby's content-open button shows
			Screen("ContentsOpen_Special_UnityStone", Panel<PageContentsOpen_Unity>("ContentsOpen_Special_UnityStone"));
			Screen("ContentsOpen_Special_explore", Panel<PageContentsOpen_Explorer>("ContentsOpen_Special_explore"));
			Screen("Difficulty", Panel<PageSpecialDifficulty>("Difficulty", page =>
			{
				page.m_difficultyButtons = Many<ItemSpeicalDifficulty>(page.gameObject, "Difficulty", 6);
				foreach (ItemSpeicalDifficulty difficulty in page.m_difficultyButtons)
					difficulty.m_rewardList = Many<ItemRewardInfo>(difficulty.gameObject, "Reward", 3);
			}));
			Screen("SpecialStage", Panel<PageSpeicalStage>("SpecialStage", page =>
			{
				page.m_rewardList = Many<ItemRewardInfo>(page.m_rewardGridObject, "Reward", 4);
				page.m_enemyList = Many<ItemRewardInfo>(page.m_enemyGridObject, "Enemy", 5);
			}));
		}

		/// <summary>A story area: its background and the ten stage buttons ItemStoryArea finds by name, each with its sprites.</summary>
		static void StoryArea(GameObject root)
		{
			Add<UITexture>(root, "Texture");
			for (int stage = 1; stage <= 10; ++stage)
			{
				GameObject button = Child(root, string.Format("Button_Stage{0:000}", stage));
				button.AddComponent<UIButton>();
				GameObject background = Child(button, "Background");
				GameObject on = Add<UISprite>(background, "Sprite_On").gameObject;
				Add<UITexture>(Child(on, "Sprite_GetAbleUnit"), "Texture_Unit");
				Add<UISprite>(background, "Sprite_Lock");
				Child(background, "Sprite_StageStar");
				button.AddComponent<ItemStoryStage>();
			}
			root.AddComponent<ItemStoryArea>();
		}

		/// <summary>n children of parent named name1..n.</summary>
		static GameObject[] Objects(GameObject parent, string name, int n)
		{
			GameObject[] items = new GameObject[n];
			for (int i = 0; i < n; ++i)
				items[i] = Child(parent, name + (i + 1));
			return items;
		}

		/// <summary>n children of parent named name1..n, each carrying T.</summary>
		internal static T[] Many<T>(GameObject parent, string name, int n) where T : Component
		{
			return Array.ConvertAll(Objects(parent, name, n), item => item.AddComponent<T>());
		}
	}
}
