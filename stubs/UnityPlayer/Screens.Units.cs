// Stand-in for the unit screens' prefabs: the unit list with its info, detail, promotion and equipment views, the
// pages its buttons open (enhance, evolve, promote, skills, food, slot purchase), the hero screens, the soul book
// and its notice board, and the mail receipt.
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterUnits()
		{
			Screen("UnitScreen", Panel<PageUnitScreen>("UnitScreen", page =>
			{
				page.m_topInfo = Add<PageTopInfo>(page.gameObject, "TopInfo");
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
			}));
			Screen("Slotbuy", Panel<PageUnitSlotBuy>("Slotbuy"));
		}

		/// <summary>count children named name0, name1, ... under parent, each carrying T.</summary>
		static T[] Many<T>(GameObject parent, string name, int count) where T : Component
		{
			T[] items = new T[count];
			for (int i = 0; i < count; ++i)
				items[i] = Add<T>(parent, name + i);
			return items;
		}
	}
}
