/*
 * Moves tutorial steps between UI screens by name through sgs_PanelManager. For two of those
 * screens it also starts the page's tutorial sequence. Callers reach it through FPSingleton, since
 * the constructor is private.
 */
using UnityEngine;

public class TutorialManager : UIBasePage {
	TutorialManager() { }

	public static TutorialManager Instance { get { return FPSingleton<TutorialManager>.Instance; } }

	public void TutorialInUnit()
	{
		sgs_PanelManager.ShowScreen("UX02_SelectUnitEnhance" ,"all", true);
	}	

	public void TutorialUnitBackLobby()
	{
		sgs_PanelManager.ShowParentScreen();
	}

	public void TutorialUnitEquiment()
	{
		sgs_PanelManager.ShowScreen("UX10_SelectEquipment" ,"all", true);
		
		// The lookup uses the same name as ShowScreen. If no such component is found, the screen
		// still opens but its sequence does not start.
		PageTutorialUnitEquipment pageUnitEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX10_SelectEquipment");
		if(pageUnitEquipment != null)
			pageUnitEquipment.OnSetEquipmentSeqStart();
	}

	public void PrologueUnitPromotion()
	{
		sgs_PanelManager.ShowScreen("UX08_SelectPromotion" ,"UX08_SelectPromotion", true);
	}	

	public void OnSetSelectStageReady()
	{
		sgs_PanelManager.ShowScreen("UX07_Start(TeamSetting)" ,"all", true);
		
		PageTutorialStageTeamSetting pageTutorialstageTeam = Util.GetPanelComponent<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)");
		if(pageTutorialstageTeam != null)
			pageTutorialstageTeam.OnSetTeamSeq();
	}
}
