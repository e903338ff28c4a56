// Stand-in for the Unity project's prefabs: the components a prefab carries where its file name is not its class
// name (class-named prefabs the engine stand-in fills by itself).
using UnityEngine;

namespace UnityPlayer
{
	public static class Prefabs
	{
		public static void Register()
		{
			EngineHost.RegisterPrefab("ui/prefabs/Login/AccessTerms", typeof(AccessTermsPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Login/PatchSimpleMessagePopup", typeof(SimpleMessagePopup));
			EngineHost.RegisterPrefab("ui/prefabs/Login/PatchStoryScreen", typeof(PatchStoryScene));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/SelectServer", typeof(SelectServerPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/Everyplay", typeof(EveryplayManager));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/ReconnectionBlockPopup", typeof(UIPanel), typeof(ReconnectionBlockPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/ReconnectionBlockPopup2", typeof(UIPanel), typeof(ReconnectionBlockPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/SellBlockPopup", typeof(UIPanel));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/FriendshipPointInOutlBlockPopup", typeof(UIPanel));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/UnitCheckMark", typeof(UISprite));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/UnitUseMark", typeof(UISprite));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/DefaultExplainPopupIngame", typeof(DefaultExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/ItemExplainPopupIngame", typeof(ItemExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/SkillExplainPopupIngameV2", typeof(SkillExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/Ingame_Clear", typeof(IngameUIClearLinks));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/UnitExpGet", typeof(IngameUILevelUpObject));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/IngameUnitBuffGrid", typeof(UIGrid));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/IngameUnitBuffIcon", typeof(tk2dSprite));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/skill_time_gauge", typeof(UISprite));
		}
	}
}
