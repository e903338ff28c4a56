// Stand-in for the unit screens' prefabs: the unit list with its info, detail, promotion and equipment views, the
// pages its buttons open (enhance, evolve, promote, skills, food, slot purchases, the equipment's enhance, smelting and
// promotion), the hero screens, the soul book with the unit info and notice board it opens, the mailbox and its
// receipt; and the lobby scene's hero.
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterUnits()
		{
			// the screens with a top-info bar carry it as a panel of their own, which shows with them
			Screen("UnitScreen", Panel<PageTopInfo>("TopInfo"), Panel<PageUnitScreen>("UnitScreen", page =>
			{
				page.m_topInfo = page.transform.parent.GetComponentInChildren<PageTopInfo>(true);
				page.m_tabs = Many<UIToggle>(page.gameObject, "Tab", 3);
				page.m_jobTabs = Many<UIToggle>(page.gameObject, "JobTab", (int)SoulJob.MAX);
				page.m_ratingBelowButtons = Many<UIToggle>(page.gameObject, "RatingBelow", 4);
				page.m_unitGridPanel = Child(page.gameObject, "UnitGridPanel");
				Grid<ItemUnitScreen>(page.m_unitGridPanel, "Grid", page.gameObject);
				page.m_unitInfoView = Add<UnitInfomationView>(page.gameObject, "UnitInfo");
				page.m_unitDetailInfoView = Add<UnitDetailInfoView>(page.gameObject, "UnitDetailInfo");
				page.m_unitDetailInfoView.m_basicStatGridManager = Grid<ItemUnitDetailInfo>(page.m_unitDetailInfoView.gameObject, "BasicStat");
				page.m_unitDetailInfoView.m_specialStatGridManager = Grid<ItemUnitDetailInfo>(page.m_unitDetailInfoView.gameObject, "SpecialStat");
				page.m_unitPromotionView = Add<UnitPromotionView>(page.gameObject, "UnitPromotion");
				page.m_unitPromotionView.m_target = Add<ItemUnitPortrait>(page.m_unitPromotionView.gameObject, "Target");
				page.m_unitPromotionView.m_promotion = Add<ItemUnitPortrait>(page.m_unitPromotionView.gameObject, "Promotion");
				page.m_unitPromotionView.m_materials = Many<ItemPromotionMaterial>(page.m_unitPromotionView.gameObject, "Material", 4);
				page.m_unitEquipmentView = Add<UnitEquipmentView>(page.gameObject, "UnitEquipment");
				Equipment(page.m_unitEquipmentView);
			}));
			Screen("Slotbuy", Panel<PageUnitSlotBuy>("Slotbuy"));

			// enhance: the target and ten material slots, its check, its result with the level marks 10, 20, 60, 120
			Screen("UnitEnhance", Panel<PageUnitEnhance>("UnitEnhance", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				page.m_materials = Many<ItemUnitPortrait>(page.gameObject, "Material", 10);
			}));
			// the check the equipment smelting and promotion ask on the same screen
			Screen("UnitEnhanceCheck", Panel<PageUnitEnhanceCheck>("UnitEnhanceCheck", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				PageUnitFuntionCheck check = Add<PageUnitFuntionCheck>(page.gameObject, "FunctionCheck");
				Portraits(check.gameObject, out check.m_target, out check.m_material);
			}));
			Screen("UnitEnhanceConfirm", Panel<PageUnitEnhanceConfirm>("UnitEnhanceConfirm", page =>
			{
				page.m_heroLevelEff = Objects(page.gameObject, "LevelEffect", 4);
				page.m_heroLevelLabel = Objects(page.gameObject, "LevelLabel", 4);
				foreach (GameObject label in page.m_heroLevelLabel)
				{
					Add<UILabel>(label, "Label_Lv");
					Add<UILabel>(label, "Label");
				}
			}));
			// food: the target and a row for each food
			Screen("UnitEnhanceFood", Panel<PageUnitEnhanceFood>("UnitEnhanceFood", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				page.m_gridManager = Grid<ItemUnitEnhanceFood>(page.gameObject, "Grid");
			}));
			// evolve: the target, what it becomes and three materials of its rating; the result screen other pages share
			Screen("UnitEvolution", Panel<PageUnitEvolution>("UnitEvolution", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				page.m_evolution = Add<ItemUnitPortrait>(page.gameObject, "Evolution");
				page.m_materials = Many<ItemUnitPortrait>(page.gameObject, "Material", 3);
			}));
			Screen("UnitEvolutionCheck", Panel<PageUnitEvolutionCheck>("UnitEvolutionCheck", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				page.m_evolution = Add<ItemUnitPortrait>(page.gameObject, "Evolution");
				page.m_screenSwitcher = Add<sgs_ScreenSwitcher>(page.gameObject, "ScreenSwitcher");
			}));
			// promote: its check and result
			Screen("UnitPromotionCheck", Panel<PageUnitPromotionCheck>("UnitPromotionCheck", page =>
			{
				page.m_target = Add<ItemUnitPortrait>(page.gameObject, "Target");
				page.m_promotion = Add<ItemUnitPortrait>(page.gameObject, "Promotion");
				page.m_screenSwitcher = Add<sgs_ScreenSwitcher>(page.gameObject, "ScreenSwitcher");
			}));
			Screen("UnitPromotionConfirm", Panel<PageUnitPromotionConfirm>("UnitPromotionConfirm"));
			// the promotion's material combine: a row for each DB_material_combine recipe, the chosen material and what it makes
			Screen("MaterialCombine", Panel<PageMaterialCombine>("MaterialCombine", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "GridPanel");
				Grid<ItemMaterial>(page.m_gridPanel, "Grid");
				page.m_materialPreview = Add<ItemMaterialCombinePreview>(page.gameObject, "Material");
				page.m_resultPreview = Add<ItemMaterialCombinePreview>(page.gameObject, "Result");
			}));
			// passive skills: the merge with its check, the merge's clip and its result; the reset
			Screen("SkillCombine", Panel<PageUnitSkillCombine>("SkillCombine", page => Portraits(page.gameObject, out page.m_target, out page.m_material)));
			Screen("SkillCombineCheck", Panel<PageUnitFuntionCheck>("SkillCombineCheck", page => Portraits(page.gameObject, out page.m_target, out page.m_material)));
			Screen("UnitFunctionAni", Panel<PageUnitFuntionAni>("UnitFunctionAni", page => Portraits(page.gameObject, out page.m_target, out page.m_material)));
			Screen("SkillCombineConfirm", Panel<PageUnitSkillCombineConfirm>("SkillCombineConfirm"));
			Screen("SkillReset", Panel<PageUnitSkillReset>("SkillReset"));
			// equipment: enhance (its hammers are buttons with colliders) and the auto-enhance result, smelting and its result, the
			// promoted piece, slot purchase
			Screen("EquipmentEnhance", Panel<PageEquipmentEnhance>("EquipmentEnhance", page =>
			{
				foreach (UIToggle hammer in new[] { page.m_hammerButton, page.m_silverHammerButton, page.m_goldHammerButton })
					hammer.gameObject.AddComponent<BoxCollider>();
			}));
			Screen("EquipmentAutoEnhanceResult", Panel<PageEquipmentAutoEnhanceResult>("EquipmentAutoEnhanceResult"));
			Screen("EquipmentSmelting", Panel<PageEquipmentSmelting>("EquipmentSmelting"));
			Screen("EquipmentSmeltingConfirm", Panel<PageEquipmentSmeltingConfirm>("EquipmentSmeltingConfirm"));
			Screen("EquipmentConfirm", Panel<PageEquipmentConfirm>("EquipmentConfirm"));
			Screen("EquipmentSlotbuy", Panel<PageEquipmentSlotBuy>("EquipmentSlotbuy"));
			// heroes: the hero screen and its hero list
			Screen("Hero", Panel<PageHero>("Hero", Hero));
			Screen("HeroChange", Panel<PageHeroChange>("HeroChange", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "GridPanel");
				Grid<ItemHero>(page.m_gridPanel, "Grid");
			}));
			// the soul book: a grid of units for each start rating (its rows show the three promotions), a toggle for each
			// property; the unit's info it opens; the unit's notice board with its input
			Screen("SoulBook", Panel<PageTopInfo>("TopInfo"), Panel<PageSoulBook>("SoulBook", page =>
			{
				page.m_topInfo = page.transform.parent.GetComponentInChildren<PageTopInfo>(true);
				page.m_propertyToggleMenu = Many<UIToggle>(page.gameObject, "Property", (int)SoulProperty.SOULLIST);
				page.m_heroGridList = new GridManager[6];
				for (int rating = 0; rating < page.m_heroGridList.Length; ++rating)
					page.m_heroGridList[rating] = Grid<ItemSoulBook>(Child(page.gameObject, "Rating" + (rating + 1)), "Grid", null,
						row => row.m_unitPortraits = Many<ItemUnitPortrait>(row.gameObject, "Promotion", 3));
			}));
			Screen("UnitInfoPopUp", Panel<PageUnitInfoPopup>("UnitInfoPopUp", page =>
			{
				page.m_soulbookInfo = Add<SoulBookUnitInfoObject>(page.gameObject, "SoulBookInfo");
				page.m_soulbookInfo.m_skillToggles = Many<UIToggle>(page.m_soulbookInfo.gameObject, "Skill", 3);
				page.m_soulbookInfo.m_promotionMaterial = Many<ItemPromotionMaterial>(page.m_soulbookInfo.gameObject, "Material", 4);
				// the three promotions are toggles
				foreach (UITexture promotion in new[] { page.m_soulbookInfo.m_promotionIcon1, page.m_soulbookInfo.m_promotionIcon2, page.m_soulbookInfo.m_promotionIcon3 })
					promotion.gameObject.AddComponent<UIToggle>();
			}));
			Screen("SoulBookNoticeBoard", Panel<PageSoulBookNoticeBoard>("SoulBookNoticeBoard", page =>
			{
				page.m_gridPanel = Child(page.gameObject, "GridPanel");
				Grid<ItemSoulBookNoticeBoard>(page.m_gridPanel, "Grid");
			}));
			Screen("UnitCreatedConfirm", Panel<PageUnitCreatedConfirm>("UnitCreatedConfirm", page => page.m_ratingTextAni = Many<Animation>(page.gameObject, "RatingText", 6)));
			// the mailbox: a row for each mail
			Screen("Message", Panel<PageMessage>("Message", page => Grid<ItemMessage>(page.m_gridPanel, "Grid")));
			// what a received mail gave
			Screen("MessageReceive", Panel<PageMessageReceive>("MessageReceive", page =>
				Grid<ItemReceiveMessage>(page.m_gridPanel, "Grid", null, row => row.m_rewardInfo = Add<ItemRewardInfo>(row.gameObject, "Reward"))));
		}

		/// <summary>
		/// The hero screen: the hero's awakening slots and its ability, quest, main quest (quest board rows with their two
		/// rewards) and training views, and the hero combine view (HeroMixView, whose tab button calls its Initialize) with its
		/// hero, material and recipe grids.
		/// </summary>
		static void Hero(PageHero page)
		{
			GameObject go = page.gameObject;
			page.m_awakeningBackgrounds = Objects(go, "AwakeningBackground", 5);
			page.m_awakeningAnimations = Objects(go, "AwakeningAnimation", 5);
			foreach (GameObject animation in page.m_awakeningAnimations)
				animation.AddComponent<Animation>();
			page.m_awakeningActived = Objects(go, "AwakeningActived", 5);
			page.m_tranningClear = Objects(go, "TrainingClear", 3);
			page.m_abilityExplainList = Many<UILabel>(go, "AbilityExplain", 5);
			page.m_cleardAwakeningSlots = Many<UISprite>(go, "AwakeningSlot", 5);
			page.m_heroQuestView = Add<HeroQuestView>(go, "HeroQuest");
			page.m_heroQuestView.m_gridPanel = Child(page.m_heroQuestView.gameObject, "GridPanel");
			Action<ItemQuestBoard> rewards = row =>
			{
				row.m_reward1 = Add<ItemRewardInfo>(row.gameObject, "Reward1");
				row.m_reward2 = Add<ItemRewardInfo>(row.gameObject, "Reward2");
			};
			Grid(page.m_heroQuestView.m_gridPanel, "Grid", null, rewards);
			page.m_mainQuestView = Add<MainQuestView>(go, "MainQuest");
			page.m_mainQuestView.m_gridPanel = Child(page.m_mainQuestView.gameObject, "GridPanel");
			Grid(page.m_mainQuestView.m_gridPanel, "Grid", null, rewards);

			HeroMixView mix = Add<HeroMixView>(go, "HeroMix");
			mix.m_heroSelectPanel = Child(mix.gameObject, "HeroSelectPanel");
			Grid<ItemMixUnitRenderer>(mix.m_heroSelectPanel, "Grid", mix.gameObject, row => row.gameObject.AddComponent<UIToggle>()).m_callback_name = "SetClickMixUnit";
			mix.m_materialSelectPanel = Child(mix.gameObject, "MaterialSelectPanel");
			Grid<ItemMixUnitRenderer>(mix.m_materialSelectPanel, "Grid", mix.gameObject).m_callback_name = "SetClickMixUnitMaterial";
			mix.m_mixMaterialSelectPanel = Grid<ItemMixUnitRenderer>(mix.gameObject, "MixMaterialSelectPanel", mix.gameObject).gameObject;
		}

		/// <summary>
		/// The unit's equipment view: its six slots, the set effects and the counts of the eleven sets, the list of pieces (a grid
		/// of rows, one tab per slot and one for all) and the sell mode's rating buttons.
		/// </summary>
		static void Equipment(UnitEquipmentView view)
		{
			GameObject go = view.gameObject;
			view.m_equipments = Many<ItemEquipment>(go, "Slot", 6);
			view.m_activedSetIcon = Many<UITexture>(go, "ActivedSetIcon", 3);
			view.m_activedSetName = Many<UILabel>(go, "ActivedSetName", 3);
			view.m_activedSetExplain = Many<UILabel>(go, "ActivedSetExplain", 3);
			view.m_setButtonSelectObject = Objects(go, "SetSelect", 11);
			view.m_setEquipmentCount = Many<UILabel>(go, "SetCount", 11);
			view.m_equipmentGridPanel = Child(go, "EquipmentGridPanel");
			Grid<ItemUnitEquipment>(view.m_equipmentGridPanel, "Grid");
			view.m_equipmentTabs = Many<UIToggle>(go, "Tab", 7);
			view.m_ratingBelowButtons = Many<UIToggle>(go, "RatingBelow", 4);
		}

		/// <summary>A page's target and material portraits.</summary>
		static void Portraits(GameObject page, out ItemUnitPortrait target, out ItemUnitPortrait material)
		{
			target = Add<ItemUnitPortrait>(page, "Target");
			material = Add<ItemUnitPortrait>(page, "Material");
		}
	}

	/// <summary>The lobby scene's equipped hero (LobbyUnitConteManager): it stands in its zone and now and then attacks.</summary>
	public class LobbyHero : LobbyUnitConteManager
	{
		public LobbyHero()
		{
			m_playedAniList = new[] { TYPE_ANI_ACTION.stand, TYPE_ANI_ACTION.attack };
			m_delaySecondsMin = 3f;
			m_delaySecondsMax = 6f;
		}
	}
}
