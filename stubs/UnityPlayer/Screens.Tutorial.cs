// Stand-in for the guided tutorial's prefabs: the overlays the game shows by name over the lobby's screens
// (App.StartTutorialSequence, TutorialManager, the tutorial pages, PageSoulQuest, AutoShowScreen), each carrying its
// PageTutorial* page, whose coach marks and buttons the engine stand-in fills with blank objects.
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterTutorial()
		{
			// the overlays whose buttons PageTutorialInStage handles: the story, its stage and its start, the way back to the
			// lobby, the unit screen for the equipment and enhance steps, the soul quest's accept and the soul list change
			foreach (string name in new[] { "UX04_SelectStory", "UX05_SelectStage", "UX06_StoryStage", "UX09_Back(Lobby)",
				"UX01_SelectUnitEquipment", "UX01_SelectUnitEnhance", "UX02_SelectUnitEnhance", "UX13_StartSoulQuest", "UX15_SoulistChange1" })
				Screen(name, Panel<PageTutorialInStage>(name));
			Screen("UX07_Start(TeamSetting)", Panel<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)"));
			Screen("UX10_SelectEquipment", Panel<PageTutorialUnitEquipment>("UX10_SelectEquipment"));
			Screen("UX11_Equipment", Panel<PageTutorialUnitEquipment>("UX11_Equipment"));
			Screen("UX03_UnitEnhance", Panel<PageTutorialUnitEnhance>("UX03_UnitEnhance"));
			Screen("UX12_SelectSoulQuest", Panel<PageTutorialSoulListQuest>("UX12_SelectSoulQuest"));
			Screen("UX16_SoulistChange2", Panel<PageTutorialSoulListChange>("UX16_SoulistChange2"));
		}
	}
}
