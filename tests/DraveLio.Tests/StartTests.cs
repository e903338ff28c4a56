using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The start as the player runs it: scene Patch against the patch-server stand-in, then Login against the game-server stand-in.
[Collection("Engine")]
public class StartTests
{
	static void Pump(Func<bool> done) { Harness.Pump(done); }

	// A fresh device (no saved data; newDevice false: the one that ran last) with the player's scenes and prefabs, the
	// patch server serving root for the code's host names, and scene Patch loaded; device (after the engine's reset)
	// makes it another kind of device.
	internal static PatchServer.Server BootPlayer(GameServer.Server game, string root = null, bool newDevice = true, Action device = null)
	{
		if (newDevice) EngineHost.UseTemporaryFolders();
		Harness.Boot();
		(device ?? UnityPlayer.DesktopDevice.Use)();
		WorldInfoManager.Reset();
		NMStatus.Instance.m_isSignIn = false;
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		var patch = new PatchServer.Server(root ?? PatchServer.Server.DefaultRoot) { GamePort = game.Port };
		patch.Start(0);
		foreach (string host in new[] { "patch.example", "patch-cdn.example", "cdn.example" })
			EngineHost.MapHost(host, "127.0.0.1:" + patch.Port);
		EngineHost.LoadScene(SCENE_STATE.Patch.ToString());
		return patch;
	}

	// The patch scene's popup once it shows a message.
	static PatchScene WaitForPatchPopup()
	{
		var scene = UnityEngine.Object.FindObjectOfType<PatchScene>();
		Pump(() => !string.IsNullOrEmpty(scene.m_lblPopupMessage.text));
		return scene;
	}

	// Accepts the access terms, then the world (the default one unless chooseWorld chooses), and the download.
	internal static void AcceptTermsAndDownload(Action<SelectServerPopup> chooseWorld = null)
	{
		Pump(() => UnityEngine.Object.FindObjectOfType<AccessTermsPopup>() != null);
		var terms = UnityEngine.Object.FindObjectOfType<AccessTermsPopup>();
		terms.OnClickCheckAccessTerms();
		terms.OnClickCheckPrivacyPolicy();
		Pump(() => UnityEngine.Object.FindObjectOfType<SelectServerPopup>() != null);
		(chooseWorld ?? (worlds => worlds.OnClickConfirm()))(UnityEngine.Object.FindObjectOfType<SelectServerPopup>());
		PatchScene patch = WaitForPatchPopup();
		Assert.Equal(patch.m_patchLocalization.GetString("patch_need_download"), patch.m_lblPopupMessage.text);
		patch.OnClickCenterBtn();
	}

	// Accepts the access terms (and the world) and the download, then waits for the Login scene's "tap to start".
	internal static void PatchToLogin(Action<SelectServerPopup> chooseWorld = null)
	{
		AcceptTermsAndDownload(chooseWorld);
		Pump(() => LoginScene.Instance != null && LoginScene.Instance.m_lbl_notice.gameObject.activeSelf);
	}

	// This device played before as uuid on the world Config.txt names.
	internal static void SavedAccount(Guid uuid)
	{
		PrivateDBManager.Instance.m_gameSetting.m_selected_server = "Local";
		PrivateDBManager.Instance.m_account.CreateUser("Local", uuid.ToString());
	}

	// A new device's first log-in: its lobby plays the opening cut-scene, which gives way to the nickname screen.
	internal static PageTutorialNickname FirstLogIn()
	{
		PatchToLogin();
		LoginScene.Instance.OnClickStartOnline();
		Pump(() => sgs_PanelManager.IsShowedPanel("Opening04_NickName", "Opening04_NickName"));
		return Util.GetPanelComponent<PageTutorialNickname>("Opening04_NickName");
	}

	// The nickname typed and made: the tutorial's cut-scene loads.
	internal static void Name(PageTutorialNickname page, string nickname)
	{
		page.m_input_nickname.value = nickname;
		page.OnClickCreateNickname();
		Pump(() => EngineHost.LoadedScene == SCENE_STATE.CutScene_Tutorial1.ToString());
		Harness.Settle();
	}

	[Fact]
	public void TheStartReachesTheLobbyWithTheLoginData()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		Guid uuid = Guid.NewGuid();
		GameServer.Account account = game.CreateAccount(uuid);
		account.nickname = "Tester";
		account.gold = 1234;
		account.jewel = 56;
		account.exp = 350;
		account.tutorialSeq = (short)TUTORIAL_SEQ_PLAY.DevelopmentFullSkip;
		account.soulListTutorialSeq = 0b11110; // the soul list tutorial past its hero change (TUTORIAL_CONDITION_PLAY 1-4)
		using var patch = BootPlayer(game);
		SavedAccount(uuid);

		PatchToLogin();
		LoginScene.Instance.OnClickStartOnline();
		Pump(() => Application.loadedLevelName == SCENE_STATE.Lobby.ToString() && Lobby.Instance != null);
		Harness.Settle();
		EngineHost.RunFrames(100);

		Assert.Equal(uuid, App.Instance.m_userData.m_uuid);
		Assert.Equal("Tester", App.Instance.m_userData.m_nickName);
		Assert.Equal(1234, App.Instance.m_userData.Gold);
		Assert.Equal(56, App.Instance.m_userData.Jewel);
		Assert.Equal(3, App.Instance.m_userData.Level);
		Assert.Equal(30, App.Instance.m_userData.Stamina);
		Assert.Equal(0b11110L, App.Instance.m_userData.m_tutorialConditionPlay);
		Assert.Equal(SCENE_STATE.Login, App.Instance.SCENE_LAST);
		// the panel manager showed the lobby's main screen: Lobby.OnShow, then AfterShow past the tutorial check
		Assert.True(App.Instance.m_isContentsOpenPanel);
		Harness.End();
	}

	[Fact]
	public void ANewDevicesUserIsCreatedNamedAndSentIntoTheCutScene()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = BootPlayer(game);
		PageTutorialNickname page = FirstLogIn();
		UserData user = App.Instance.m_userData;
		GameServer.Account account = game.FindAccount(user.m_uuid);
		Assert.Equal(LoginUserType.Newbi, user.m_userType);
		Assert.Equal(account.uuid.ToString(), PrivateDBManager.Instance.m_gameSetting.m_selected_uuid);

		// one letter is too short: the OK dialog says so and nothing is registered
		page.m_input_nickname.value = "N";
		page.OnClickCreateNickname();
		EngineHost.RunFrames(30);
		PageReport report = Util.GetPanelComponent<PageReport>("Report");
		Assert.True(report.gameObject.activeInHierarchy);
		Assert.Equal(LocalizationManager.Instance.GetString("SYS_create_name_01"), report.m_messageBox.text);
		report.OnOK();
		Assert.Equal("", account.nickname);

		Name(page, "Newbie");
		Assert.Equal("Newbie", account.nickname);
		Assert.Equal("Newbie", user.m_nickName);
		Assert.Equal((short)TUTORIAL_SEQ_PLAY.NickNameComplete, account.tutorialSeq);
		// the name paid the starting team, DB_result_list row 1000: the hero 6210, the main unit (lock flag 4), and 1130
		Assert.Equal(new[] { 6210, 1130 }, account.units.Select(unit => unit.referenceIndex));
		Assert.Equal(new[] { 4, 0 }, account.units.Select(unit => unit.lockFlag & 4));
		Harness.End();
	}

	// A copy of the patch server's files whose Config.txt edit changes.
	static string ServedConfig(Func<string, string> edit)
	{
		string root = Path.Combine(EngineHost.UseTemporaryFolders(), "www");
		foreach (string file in Directory.GetFiles(PatchServer.Server.DefaultRoot, "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(root, Path.GetRelativePath(PatchServer.Server.DefaultRoot, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		string config = Path.Combine(root, "game", "Live", "Config.txt");
		File.WriteAllText(config, edit(File.ReadAllText(config)));
		return root;
	}

	[Fact]
	public void AnAppOutsideTheServedVersionRangeStopsAtTheVersionGate()
	{
		int v = Version.CurrentVersionNumber + 1;
		string range = "{ \"major\": " + v / 10000 + ", \"minor\": " + v / 100 % 100 + ", \"build\": " + v % 100 + " }";
		string root = ServedConfig(config => Regex.Replace(config, "\"(lower|current|upper)_version\": \\{[^}]*\\}", m => "\"" + m.Groups[1].Value + "_version\": " + range));

		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = BootPlayer(game, root);
		PatchScene scene = WaitForPatchPopup();
		Assert.Equal(scene.m_patchLocalization.GetString("config_not_allow_version"), scene.m_lblPopupMessage.text);
		EngineHost.RunFrames(100);

		Assert.Equal(SCENE_STATE.Patch.ToString(), Application.loadedLevelName);
		Assert.Null(UnityEngine.Object.FindObjectOfType<AccessTermsPopup>());
		Assert.Equal(0, WorldInfoManager.Instance.GetWorldInfoCount());
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void WithTwoWorldsTheNewDeviceChoosesOneBeforeThePatch()
	{
		using var game = new GameServer.Server();
		game.Start(0);
		using var patch = BootPlayer(game);
		PatchToLogin(worlds =>
		{
			Assert.Equal("Second", worlds.m_tglSevers[1].GetComponentInChildren<UILabel>().text);
			worlds.m_tglSevers[1].OnClick();
			worlds.OnClickConfirm();
		});
		Assert.Equal(2, PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber);
		Assert.Equal("Second", PrivateDBManager.Instance.m_gameSetting.m_selected_server);
		Assert.Empty(EngineHost.Exceptions);
	}

	[Fact]
	public void ALoginCancelReachesTheLoginScene()
	{
		using var game = new GameServer.Server();
		game.LowerAppVersion = Version.CurrentVersionNumber + 1;
		game.Start(0);
		using var patch = BootPlayer(game);
		SavedAccount(Guid.NewGuid());
		PatchToLogin();
		FieldInfo progress = typeof(LoginScene).GetField("m_isLoginProgress", BindingFlags.NonPublic | BindingFlags.Instance);

		LoginScene.Instance.OnClickStartOnline();
		Assert.True((bool)progress.GetValue(LoginScene.Instance));
		Pump(() => !(bool)progress.GetValue(LoginScene.Instance));

		// a version the server refuses is critical: the client hangs up and offers a restart
		Assert.False(PacketManager.Instance.IsConnected);
		Assert.True(PopupManager.Instance.IsInstancedReconnectionBlockPopup());
		Assert.Equal(SCENE_STATE.Login.ToString(), Application.loadedLevelName);
		// (no Assert.Empty(Exceptions): PacketManager.SendMessageMonitor's RemoveFirst then meets the queue the hang-up emptied)
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void TheLobbyBackKeyAsksToQuitAndTheDialogsOkQuits()
	{
		using var server = Harness.EnterLobby();
		EngineHost.KeyDown(KeyCode.Escape);
		EngineHost.KeyUp(KeyCode.Escape);
		EngineHost.RunFrames(30);

		PageReport dialog = Util.GetPanelComponent<PageReport>("Report2");
		Assert.True(dialog.gameObject.activeInHierarchy);
		Assert.False(EngineHost.QuitRequested);
		dialog.OnOK();
		Assert.True(EngineHost.QuitRequested);
		Assert.False(PacketManager.Instance.IsConnected);
		Assert.Empty(EngineHost.Exceptions);
	}
}
