using System;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

[Collection("Engine")]
public class BattleTests
{
	readonly ITestOutputHelper m_out;
	public BattleTests(ITestOutputHelper output) { m_out = output; }

	[Fact]
	public void Probe()
	{
		using var server = Harness.LogIn();
		UnityPlayer.Scenes.Register();
		UnityPlayer.Prefabs.Register();
		new GameObject("PrivateDBManager").AddComponent<PrivateDBManager>();
		App app = App.Instance;
		var card = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, Guid.NewGuid().ToString(), 4010, 0, 1, 1);
		app.m_gameUnitList[card.UUID] = card;
		var team = new GameTeamManager();
		team.SetUnit(card);
		app.m_currentTeamType = GameTeamType.Story1;
		app.m_gameTeamList[app.m_currentTeamType] = team;
		app.GameMode = GAME_MODE.FRIEND_BATTLE;
		app.m_selected_area = 1; app.m_selected_stage = 1; app.m_selectedStageLevel = BattleStageLevel.Easy;
		app.GameMode = GAME_MODE.STORY_EP1;
		app.LoadLevel(SCENE_STATE.Game_Adventure);
		EngineHost.RunFrames(3000);
		foreach (var u in UnitManager.i.GetListAllInOne()) m_out.WriteLine("U " + u.tag + " hp=" + u.HP + "/" + u.HP_MAX + " pos=" + u.transform.position + " ai=" + u.m_state_manager.STATE);
		m_out.WriteLine("RESULT cleared=" + IngameResult.i.IsCleared + " last=" + app.m_last_battle_result_at_lobby + " t=" + Time.time);
		m_out.WriteLine("STATE " + IngameBase.i?.STATE + " wave=" + WaveSystemManager.i?.m_wave_count + " finished=" + IngameBase.i?.IsFinishedGame + " scene=" + EngineHost.LoadedScene + " units=" + UnitManager.i?.GetListAllInOne().Count);
		var up = Util.LoadCharacterObject(4010, 4011); m_out.WriteLine("UNIT " + up + " " + up?.GetComponent<SkeletonAnimation>() + " path=" + Util.GetCharacterPath(false, 4010) + Util.GetCharacterName(false, 4011));
		var bgi = Util.InstPrefab("Field_Forest", "BackGrounds/Prefabs/", false); m_out.WriteLine("INST " + bgi + " " + ParallaxScroller.Instance + " " + bgi.GetComponent<ParallaxScroller>()); var bg = Resources.Load("BackGrounds/Prefabs/Field_Forest", typeof(GameObject)) as GameObject; m_out.WriteLine("BG " + bg + " " + bg?.GetComponent<ParallaxScroller>() + " n=" + UnityEngine.Object.FindObjectsOfType<ParallaxScroller>().Length);
		foreach (var l in EngineHost.Lines) if (!l.StartsWith("Exception")) m_out.WriteLine(l.Length > 200 ? l.Substring(0, 200) : l);
		var seen = new System.Collections.Generic.HashSet<string>();
		foreach (var e in EngineHost.Exceptions) { string t = e.ToString(); string[] ls = t.Split('\n'); string k = ls[0] + (ls.Length > 1 ? ls[1] : ""); if (seen.Add(k)) m_out.WriteLine(string.Join("\n", ls, 0, Math.Min(ls.Length, 6))); }
		PacketManager.Instance.DisConnect(true);
	}
}
