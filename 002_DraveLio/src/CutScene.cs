/*
 * Stages and plays two scripted in-game cutscenes, the 1009 set and the 1010 set, by placing
 * characters on zone slots, spawning effect prefabs and sequencing animations, sounds and speech
 * bubbles in coroutines. SetCharacter1009 and SetCharacter1010 build the stage and are called from
 * the first step of their set (CutScene100901 and CutScene101001), so those steps must run before
 * the later ones. Each later step polls animations frame by frame or waits fixed times, and ends
 * by calling OnClickTalk to hand control on. Effects that later steps need, such as "MoEFF",
 * "action" or "soul_rotate", are shared through m_materialObject under string keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// CutScene
/// AOS 전용 컷씬 입니다.
/// 각각의 컷씬 관리 및 제어 컨트롤을 하실수 있습니다.
/// </summary>
public class CutScene : CutSceneBase
{
	/// <summary>
	/// Set in CreateBuiltInPrefabs from the volcano field and collider prefabs.
	/// </summary>
	GameObject m_background;
	GameObject m_backgroundCollider;

	/// <summary>
	/// 요건 스크립트 입니다. 수정 하지 말아 주시길..
	/// CutScene Management Script
	/// </summary>
	#region CUTSCENE_10001
	enum ALLY1009
	{
		HERO = 0,
		DARWIN = 1,
		HEKATE = 2,
		SIEGFTIED = 3,
		GIRL = 4,
		SIEFGTIED_MO = 5,
	}

	enum ENEMY1009
	{
		Warrior		= 0,
		Rich		= 1,
		HellHound	= 2,
		Giant		= 3,
		Mo			= 4,		//Monster
	};
	#endregion

	#region CUTSCENE_10002
	/// <summary>
	/// Same members and values as ALLY1009, repeated for the 10002 region.
	/// </summary>
	enum ALLY1010
	{
		HERO = 0,
		DARWIN = 1,
		HEKATE = 2,
		SIEGFTIED = 3,
		GIRL = 4,
		SIEFGTIED_MO = 5,
	}

	enum ENEMY1010
	{
		Warrior = 0,
		Rich = 1,
		HellHound = 2,
		Giant = 3,
		Mo = 4,		//Monster
	};
	#endregion

	// Use this for initialization
	void Start ()
	{
		// Unity calls Start once before the first frame; OpenScene is inherited from CutSceneBase
		// and is the only call made here.
		OpenScene ();
	}
	
	/// <summary>
	/// Every step below ends with OnClickTalk; while m_isSkip is true the call returns at once and
	/// the base handler is never reached.
	/// </summary>
	public override void OnClickTalk()
	{
		if (m_isSkip == true)
			return;

		base.OnClickTalk ();
	}

	/// <summary>
	/// Loads the volcano background and its collider from fixed resource folders via
	/// Util.InstPrefab and keeps both in the fields above.
	/// </summary>
	public override void CreateBuiltInPrefabs()
	{
		// Create a background scene...
		m_background = Util.InstPrefab ("Field_Volcano", "BackGrounds/Prefabs/");
		m_backgroundCollider = Util.InstPrefab ("BackGroundCollider", "Prefabs/");
	}
	/// <summary>
	/// Stages the 1009 cutscene: zone type, background music, character placement, the magic-circle
	/// foundation and optional extra team units, then the skip button. CutScene100901 calls it
	/// first, before the fade.
	/// </summary>
	public void SetCharacter1009()
	{
		// Set before any m_zone_* slot is read, so every position below comes from this zone
		// type's slots.
		ZoneManager.Instance.SetZoneType(INGAME_ZONE_TYPE.CUTSCENE1009);

		// BGM...
		SoundManager.AddSoundConnection( SoundManager.CreateSoundConnection( "Lobby", new AudioClip[] { Util.LoadAudioClip( "cutScene1019_0910", "Sounds/bgm" ) } ) );
		SoundManager.PlayConnection( "Lobby", false, 0 );

		// Each enemy goes to its own enemy slot shifted 10 units along +x; a slot at x = 3 puts
		// the enemy at x = 13. m_zone_enemy needs at least as many entries as m_enemyCharacters.
		for (int i = 0; i < m_enemyCharacters.Count; i++) 
		{
			Vector3 tempPosition = ZoneManager.Instance.m_zone_enemy [i].transform.position;
			tempPosition += Vector3.right * 10;
			m_enemyCharacters [i].transform.position = tempPosition;
		}

		// Enemy(4) is moved to the other side: 10 units left of ally slot 4 and facing right,
		// toward the allies.
		Vector3 tempPosition2 = ZoneManager.Instance.m_zone_ally [4].transform.position;
		tempPosition2 += Vector3.left * 10;
		Enemy (4).transform.position = tempPosition2;
		Enemy (4).LookTargetRight ();

		// Allies stand exactly on their slots, all facing right; like the enemy loop this needs
		// one m_zone_ally entry per ally.
		for (int i = 0; i < m_allyCharacters.Count; i++) 
		{
			Vector3 tempPosition = ZoneManager.Instance.m_zone_ally [i].transform.position;
			m_allyCharacters [i].transform.position = tempPosition;
			m_allyCharacters [i].LookTargetRight ();
		}

		// Index 5 of both lists is parked at the same point, 10 units right of enemy slot 0;
		// indexing [5] needs at least six characters in each list.
		Vector3 tempPosition3 = ZoneManager.Instance.m_zone_enemy [0].transform.position;
		tempPosition3 += Vector3.right * 10;
		m_enemyCharacters [5].transform.position = tempPosition3;
		m_allyCharacters [5].transform.position = tempPosition3;

		// The foundation sits at a fixed world position; the two magic circles below are parented
		// to it, so their localPosition values are offsets from it and differ only in z (-0.5 and
		// -1.6).
		GameObject cut2Foundation = Util.InstPrefab ("Cut2Foundation", "BackGrounds/Prefabs/");
		cut2Foundation.transform.position = new Vector3 (5.033405f, -0.3002138f, 1.5f);

		GameObject passive = Util.InstPrefab ("fx_cinema_tutorial_magic_circle_passive", "Prefabs/Effects/Cinema/");
		passive.transform.parent = cut2Foundation.transform;
		passive.transform.localPosition = new Vector3(0.36f,0.46f,-0.5f);
		m_materialObject.Add ("passive",passive);

		GameObject action = Util.InstPrefab ("fx_cinema_tutorial_magic_circle_action", "Prefabs/Effects/Cinema/");
		action.transform.parent = cut2Foundation.transform;
		action.transform.localPosition = new Vector3(0.36f,0.46f,-1.6f);
		// Kept under "action" so CutScene101003 can switch it off later by key.
		m_materialObject.Add ("action",action);


		// Optional extras from the Story1 team: slots 0 to 3 are checked, and each unit with
		// PromotionID of 1000 or more is loaded and appended after the fixed allies. Its position
		// uses the team slot index, not its list index: if only slots 0 and 2 qualify, the two new
		// allies stand on m_zone_ally_expansion[0] and [2].
		if (m_isTeamSet == true) {
			GameTeamManager gtm = App.Instance.GetTeam (GameTeamType.Story1);

			if (gtm != null) {
				for (int i = 0; i < 4; ++i) {
					GameTeamManager.TeamUnit unit = gtm.GetUnit (i);

					//MO
					if (unit != null) {
						if (unit.CardData.PromotionID >= 1000) {
							m_allyCharacters.Add (LoadCharacter (unit.CardData.PromotionID));
							Vector3 tempPosition = ZoneManager.Instance.m_zone_ally_expansion [i].transform.position;
							// Count - 1 addresses the character just appended by the Add above.
							m_allyCharacters [m_allyCharacters.Count-1].transform.position = tempPosition;

							m_allyCharacters [m_allyCharacters.Count - 1].SetSpeed ("stand", 1.0f);
							m_allyCharacters [m_allyCharacters.Count - 1].Play ("stand", true);
							m_allyCharacters [m_allyCharacters.Count - 1].LookTargetRight ();
						}
					}
				}
			}
		}

		// The skip button is optional; it is shown only when one has been assigned.
		if (m_skipBtn != null) {
			m_skipBtn.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// First 1009 step: stages the scene, waits for the fade, then sets Ally(4) rising on enemy
	/// expansion slot 5 and starts Enemy(4)'s dark-link effect and sound.
	/// </summary>
	IEnumerator CutScene100901()
	{
		SetCharacter1009 ();

		// Yielding on StartCoroutine makes this step wait until SetFadeOut completes before
		// anything else is positioned.
		yield return StartCoroutine ("SetFadeOut");

		Vector3 girlPos = ZoneManager.Instance.m_zone_enemy_expansion [5].transform.position;
		// z is lowered by 0.1 from the slot so Ally(4) does not share the slot's exact depth.
		girlPos.z = girlPos.z +(-0.1f);
		Ally (4).LookTargetLeft ();
		Ally (4).transform.position = girlPos;
		Ally (4).SetSpeed ("rise_loop", 1f);
		Ally (4).Play ("rise_loop", true);

		Stop (Enemy (4));
		// Registered as "MoEFF" so CutScene100903 can hide it when Ally(3) reaches Enemy(4).
		m_materialObject.Add ("MoEFF", Util.InstPrefab ("fx_cinema_ending1_dark_link", "Prefabs/Effects/Cinema/"));
		Enemy (4).LookTargetRight ();
		Enemy (4).SetSpeed ("attack2_move", 1f);
		Enemy (4).Play ("attack2_move", true);
		Enemy (4).transform.position = ZoneManager.Instance.m_zone_enemy_expansion [0].transform.position;
		// Shifts the effect from its spawn point by -0.5 on x and +1.6 on y, leaving z unchanged.
		m_materialObject ["MoEFF"].transform.position = new Vector3 (m_materialObject ["MoEFF"].transform.position.x - 0.5f
			,m_materialObject ["MoEFF"].transform.position.y + 1.6f
			,m_materialObject ["MoEFF"].transform.position.z);

		// Started with the extra true argument; CutScene100903 calls StopSFX at the moment Ally(3)
		// reaches Enemy(4).
		SoundManager.PlaySFX (Util.LoadAudioClip ("6450_02_02", "Sounds/SFX_ActiveSkill"), true);

		OnClickTalk ();
	}

	/// <summary>
	/// Ally(4) switches to pain, a magic-ball effect is spawned 1 unit above it, and the step
	/// advances after a fixed 4 seconds.
	/// </summary>
	IEnumerator CutScene100902()
	{
		Ally (4).Play ("pain", true);
		GameObject warp = Util.InstPrefab ("fx_cinema_ending1_spread_magic_ball", "Prefabs/Effects/Cinema/");
		warp.transform.position = Ally (4).transform.position;
		warp.transform.position = new Vector3 (warp.transform.position.x, warp.transform.position.y + 1, warp.transform.position.z);
		warp.SetActive (true);

		yield return new WaitForSeconds (4f);
		OnClickTalk ();
	}

	/// <summary>
	/// Longest 1009 step: two beam hits, Ally(1) running in, Ally(3) charging Enemy(4), two hits on
	/// Enemy(4) and its fall, each stage gated on an animation finishing or a position being
	/// reached.
	/// </summary>
	IEnumerator CutScene100903()
	{
		SoundManager.PlaySFX (Util.LoadAudioClip ("laughter_01", "Sounds/SFX"));

		Ally (2).Play ("pain_start", false);
		GameObject ending2_magic_beam_hit = Util.InstPrefab ("fx_cinema_ending2_magic_beam_hit", "Prefabs/Effects/Cinema/");
		ending2_magic_beam_hit.transform.position = Ally (2).transform.position;
		ending2_magic_beam_hit.transform.position = new Vector3 (ending2_magic_beam_hit.transform.position.x - 0.5f
			, ending2_magic_beam_hit.transform.position.y + 0.5f
			, ending2_magic_beam_hit.transform.position.z);
		ending2_magic_beam_hit.SetActive (true);

		GameObject ending2_magic_beam_hit2 = Util.InstPrefab ("fx_cinema_ending2_magic_beam_hit", "Prefabs/Effects/Cinema/");
		ending2_magic_beam_hit2.transform.position = Ally (4).transform.position;
		ending2_magic_beam_hit2.transform.position = new Vector3 (ending2_magic_beam_hit2.transform.position.x
			, ending2_magic_beam_hit2.transform.position.y + 1.5f
			, ending2_magic_beam_hit2.transform.position.z);
		ending2_magic_beam_hit2.SetActive (true);

		// Polled once per frame until pain_start has finished; the 2.6 s wait is 0.1 s longer than
		// the 2.5 passed to ShowBubbleText, a pairing repeated in most bubble waits below.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (2).IsPlaying ("pain_start") == false) 
			{
				Ally (2).Play ("pain_move", true);
				Transform bubble = null;
				bubble = ShowBubbleText (Ally (2), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_06"), true, 2.5f);
				bubble.localPosition = new Vector3 (0.9f, 1.8f, bubble.localPosition.z);

				yield return new WaitForSeconds (2.6f);
				break;
			}  
		}

		Ally (1).SetSpeed ("run", 1f);
		Ally (1).Play ("run", false);

		// Target is 2 units left of Ally(2)'s position at the moment of the call.
		MoveTo (Ally (1), Ally (2).transform.position + Vector3.left * 2, 2, iTween.EaseType.linear);

		yield return new WaitForSeconds (0.2f);
		ShowBubbleText (Ally (1), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_07"), true, 3f);

		yield return new WaitForSeconds (3.1f);

		Ally (3).SetSpeed ("fury_run", 1f);
		Ally (3).Play ("fury_run", true);

		// Targets 2 units left of Enemy(4); the loop below checks for that same point.
		MoveTo (Ally (3), Enemy (4).transform.position + Vector3.left * 2, 2, iTween.EaseType.linear);
		ShowBubbleText (Ally (3), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_08"), false, 2f);

		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			// Unity's Vector3 == allows only a tiny tolerance, so this matches once the move has
			// reached its end point, not while still on the way.
			if (Ally (3).transform.position == Enemy (4).transform.position + Vector3.left * 2) 
			{
				SoundManager.StopSFX ();
				Ally (3).Play ("attack", false);
				Enemy (4).Play ("stand", false);
				m_materialObject ["MoEFF"].SetActive (false);
				Enemy (4).LookTargetLeft ();     

				break;
			}  
		}

		GameObject hit = Util.InstPrefab ("fx_cinema_ending1_hit_critical", "Prefabs/Effects/Cinema/");
		hit.transform.position = Enemy (4).transform.position;
		// Created inactive, flashed on for 0.2 s at the first hit, then switched on again at the
		// second.
		hit.SetActive (false);

		yield return new WaitForSeconds (0.4f);

		SoundManager.PlaySFX (Util.LoadAudioClip ("5140_01_02", "Sounds/SFX_ActiveSkill"));
		SoundManager.PlaySFX (Util.LoadAudioClip ("sound_hit_music", "Sounds/SFX"));

		ShowBubbleText (Enemy (4), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_09"), false, 0.3f);


		Enemy (4).Play ("fall_hit", false);
		hit.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		hit.SetActive (false);

		yield return new WaitForSeconds (0.2f);

		SoundManager.PlaySFX (Util.LoadAudioClip ("5140_01_02", "Sounds/SFX_ActiveSkill"));
		SoundManager.PlaySFX (Util.LoadAudioClip ("sound_hit_music", "Sounds/SFX"));
		ShowBubbleText (Enemy (4), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_10"), false, 0.3f);
		Enemy (4).Play ("fall_start_move", false);
		// fall_start is requested right after fall_start_move, and the loop below waits on
		// fall_start.
		Enemy (4).Play ("fall_start", false);
		hit.SetActive (true);

		// Leaves on whichever happens first: fall_start ending (Enemy(4) goes on to
		// fall_start_move) or Ally(3)'s attack ending (Ally(3) returns to stand). If the attack
		// ended first, the next loop still waits for fall_start to end.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Enemy (4).IsPlaying ("fall_start") == false) 
			{
				Enemy (4).Play ("fall_start_move", false);
				break;
			}else
			{
				if (Ally (3).IsPlaying ("attack") == false) {
					Ally (3).Play ("stand", true);
					break;
				}
			}
		}
			
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Enemy (4).IsPlaying ("fall_start") == false) 
			{
				Enemy (4).Play ("fall_start_move", false);
				break;
			}
		}

		// When fall_start_move ends, the fall finishes and a soul effect rises 1 unit above
		// Enemy(4) with its sound.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Enemy (4).IsPlaying ("fall_start_move") == false) 
			{
				Enemy (4).Play ("fall_start_end", false);

				GameObject soulMo = Util.InstPrefab ("fx_cinema_ending1_soul_get_out", "Prefabs/Effects/Cinema/");
				soulMo.transform.position = Enemy (4).transform.position + Vector3.up * 1;

				SoundManager.PlaySFX (Util.LoadAudioClip ("armor_skin", "Sounds/SFX_ActiveSkill"));

				break;
			}
		}

		// Holds the step open until fall_start_end has played out, so OnClickTalk comes only after
		// the fall is complete.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Enemy (4).IsPlaying ("fall_start_end") == false) 
			{
				break;
			}
		}

		OnClickTalk ();
	}

	/// <summary>
	/// A soul enters Ally(3) 0.7 units above its origin, Ally(3) suffers, an explosion follows, and
	/// Ally(5) is placed on Ally(3)'s spot for the swap in CutScene100905.
	/// </summary>
	IEnumerator CutScene100904()
	{
		GameObject comeSoul = Util.InstPrefab ("fx_cinema_ending1_soul_come_in", "Prefabs/Effects/Cinema/");
		comeSoul.transform.position = Ally (3).transform.position + Vector3.up * 0.7f;

		SoundManager.PlaySFX (Util.LoadAudioClip ("buff_03", "Sounds/SFX_ActiveSkill"));
		yield return new WaitForSeconds (0.5f);

		Ally (3).Play ("pain_move2", true);
		ShowBubbleText (Ally (3), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_12"), false, 2f);
		yield return new WaitForSeconds (2.5f);

		GameObject come_in_explosion = Util.InstPrefab ("fx_cinema_ending1_soul_come_in_explosion", "Prefabs/Effects/Cinema/");
		come_in_explosion.transform.position = Ally (3).transform.position + Vector3.up * 0.7f;


		yield return new WaitForSeconds (1.5f);

		Ally (5).transform.position = Ally (3).transform.position;
		Ally (5).LookTargetLeft ();
		// Alpha 0 keeps Ally(5) hidden until CutScene100905 fades it in over Ally(3).
		Ally (5).SetAlpha (0f);

		GameObject magicCircle = Util.InstPrefab ("fx_cinema_ending1_wormhole", "Prefabs/Effects/Cinema/");
		// Vector3.back * -0.1f is (0, 0, 0.1), so the wormhole sits 0.1 further along +z than
		// Ally(3).
		magicCircle.transform.position = Ally (3).transform.position + Vector3.back * -0.1f;

		OnClickTalk ();
	}

	/// <summary>
	/// Cross-fades Ally(3) into Ally(5) at the same spot and waits for Ally(5)'s stand_start to
	/// finish.
	/// </summary>
	IEnumerator CutScene100905()
	{
		ShowCenterBubbleText (Ally (3), LocalizationManager.Instance.GetString ("SYS_cinematic_ending1_17"), true, 2f);
		Ally (3).Play ("pain_end2", false);

		SoundManager.PlaySFX (Util.LoadAudioClip ("2310_02_02", "Sounds/SFX_ActiveSkill"));
		yield return new WaitForSeconds (1.1f);

		// This local GameObject is named transform, so transform.transform here is the effect's
		// own Transform, not this component's.
		GameObject transform = Util.InstPrefab ("fx_cinema_ending1_transform", "Prefabs/Effects/Cinema/");
		transform.transform.position = Ally (3).transform.position + Vector3.back * -0.1f;

		float alpha = 1f;
		// Each frame alpha drops by deltaTime / 2 while Ally(3) takes alpha and Ally(5) takes 1 -
		// alpha; going from 1 to 0.1 takes about 1.8 s of scaled time. Once alpha is 0.1 or less
		// both are snapped to 0 and 1 and the loop ends.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();

			if (alpha > 0.1f) 
			{
				alpha = alpha - Time.deltaTime / 2f;
				Ally (3).SetAlpha (alpha);
				Ally (5).SetAlpha (1f - alpha);
				Ally (5).SetSpeed ("stand_start", 1f);
				Ally (5).Play ("stand_start", false);
			} else 
			{
				Ally (3).SetAlpha (0f);
				Ally (5).SetAlpha (1f);
				Ally (5).SetSpeed ("stand_start", 1f);
				Ally (5).Play ("stand_start", false);
				break;
			}
		}

		// Waits for stand_start, requested on every frame of the fade above, to finish before
		// Ally(5) stands.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (5).IsPlaying ("stand_start") == false) 
			{
				Ally (5).Play ("stand", false);
				break;
			}
		}

		OnClickTalk ();
	}

	/// <summary>
	/// CutScene setting 10002
	/// </summary>
	public void SetCharacter1010()
	{
		// Same staging as SetCharacter1009 with a different BGM clip, but Enemy(4), Ally(3) and
		// enemy 5 start invisible, and allies 3 and 5 share one point so
		// CutScene101003CharacterChange can cross-fade between them. The zone type is again set
		// before any slot is read.
		ZoneManager.Instance.SetZoneType(INGAME_ZONE_TYPE.CUTSCENE1009);

		// BGM...
		SoundManager.AddSoundConnection( SoundManager.CreateSoundConnection( "Lobby", new AudioClip[] { Util.LoadAudioClip( "cutScene1010", "Sounds/bgm" ) } ) );
		SoundManager.PlayConnection( "Lobby", false, 0 );

		for (int i = 0; i < m_enemyCharacters.Count; i++) 
		{
			Vector3 tempPosition = ZoneManager.Instance.m_zone_enemy [i].transform.position;
			tempPosition  += Vector3.right * 10;
			m_enemyCharacters [i].transform.position = tempPosition;
		}

		// Enemy(4) goes 10 units left of ally slot 4 facing right, and is made invisible.
		Vector3 tempPosition2 = ZoneManager.Instance.m_zone_ally [4].transform.position;
		tempPosition2 += Vector3.left * 10;
		Enemy (4).transform.position = tempPosition2;
		Enemy (4).LookTargetRight ();
		Enemy (4).SetAlpha (0);

		for (int i = 0; i < m_allyCharacters.Count; i++) 
		{
			Vector3 tempPosition = ZoneManager.Instance.m_zone_ally [i].transform.position;
			m_allyCharacters [i].transform.position = tempPosition;
			m_allyCharacters [i].LookTargetRight ();
		}

		// Ally(3) is hidden here and placed on the shared point below;
		// CutScene101003CharacterChange fades it back in.
		Ally (3).SetAlpha (0);

		Vector3 tempPosition3 = ZoneManager.Instance.m_zone_ally [4].transform.position;
		tempPosition3 += Vector3.left * 10;

		// Ally(4) takes the same point as Enemy(4), 10 units left of ally slot 4, but faces left.
		Ally (4).transform.position = tempPosition3;
		Ally (4).LookTargetLeft ();

		// Shared point: 2 units left of enemy expansion slot 0. Enemy 5 is put there invisible,
		// ally 5 in pain_move and ally 3 in pain_move3, both facing left.
		Vector3 tempPosition4 = ZoneManager.Instance.m_zone_enemy_expansion [0].transform.position + Vector3.left*2;
		m_enemyCharacters [5].transform.position = tempPosition4;
		m_enemyCharacters [5].SetAlpha (0);
		m_allyCharacters [5].transform.position = tempPosition4;
		m_allyCharacters [5].LookTargetLeft ();
		m_allyCharacters [5].Play ("pain_move", true);
		m_allyCharacters [3].transform.position = tempPosition4;
		m_allyCharacters [3].LookTargetLeft ();
		m_allyCharacters [3].Play ("pain_move3", true);

		GameObject cut2Foundation = Util.InstPrefab ("Cut2Foundation", "BackGrounds/Prefabs/");
		cut2Foundation.transform.position = new Vector3 (5.033405f, -0.3002138f, 1.5f);

		GameObject passive = Util.InstPrefab ("fx_cinema_tutorial_magic_circle_passive", "Prefabs/Effects/Cinema/");
		passive.transform.parent = cut2Foundation.transform;
		passive.transform.localPosition = new Vector3(0.36f,0.46f,-0.5f);
		m_materialObject.Add ("passive",passive);

		GameObject action = Util.InstPrefab ("fx_cinema_tutorial_magic_circle_action", "Prefabs/Effects/Cinema/");
		action.transform.parent = cut2Foundation.transform;
		action.transform.localPosition = new Vector3(0.36f,0.46f,-1.6f);
		m_materialObject.Add ("action",action);

		// Same optional Story1 extras as in SetCharacter1009, appended after the fixed allies and
		// placed by team slot index.
		if (m_isTeamSet == true) {
			GameTeamManager gtm = App.Instance.GetTeam (GameTeamType.Story1);

			if (gtm != null) {
				for (int i = 0; i < 4; ++i) {
					GameTeamManager.TeamUnit unit = gtm.GetUnit (i);

					//MO
					if (unit != null) {
						if (unit.CardData.PromotionID >= 1000) {
							m_allyCharacters.Add (LoadCharacter (unit.CardData.PromotionID));
							Vector3 tempPosition = ZoneManager.Instance.m_zone_ally_expansion [i].transform.position;
							m_allyCharacters [m_allyCharacters.Count-1].transform.position = tempPosition;

							m_allyCharacters [m_allyCharacters.Count - 1].SetSpeed ("stand", 1.0f);
							m_allyCharacters [m_allyCharacters.Count - 1].Play ("stand", true);
							m_allyCharacters [m_allyCharacters.Count - 1].LookTargetRight ();
						}
					}
				}
			}
		}

		if (m_skipBtn != null) {
			m_skipBtn.gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// CutScene 101001
	/// </summary>
	/// <returns>the cut scene101001.</returns>
	IEnumerator CutScene101001()
	{
		// First 1010 step: stages the scene, starts the fade and, without waiting for it, puts
		// Ally(4) rising on enemy expansion slot 5 and stops Enemy(4).
		SetCharacter1010 ();

		// Not yielded on, unlike CutScene100901, so the fade runs alongside the placement below
		// and OnClickTalk is reached in this same frame.
		StartCoroutine ("SetFadeOut");

		Vector3 girlPos = ZoneManager.Instance.m_zone_enemy_expansion [5].transform.position;
		girlPos.z = girlPos.z +(-0.1f);
		Ally (4).transform.position = girlPos;
		Ally (4).SetSpeed ("rise_loop", 1f);
		Ally (4).Play ("rise_loop", true);

		Stop (Enemy (4));

		OnClickTalk ();
		yield break;
	}
	/// <summary>
	/// CutScene 101002
	/// </summary>
	/// <returns>the cut scene101002.</returns>
	IEnumerator CutScene101002()
	{
		// Has no staging of its own: it only calls OnClickTalk and ends.
		OnClickTalk ();
		yield break;
	}

	/// <summary>
	/// Fades Ally(5) out and Ally(3) in together: each frame alpha drops by deltaTime, so from 1 it
	/// passes below 0.15 after about 0.85 s of scaled time, and both are then snapped to 0 and 1.
	/// </summary>
	IEnumerator CutScene101003CharacterChange()
	{
		float alpha = 1;
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (alpha < 0.15f) 
			{
				alpha = 0;
				Ally (5).SetAlpha (alpha);
				Ally (3).SetAlpha (1f-alpha);
				break;
			}
				
			alpha -= Time.deltaTime;
			Ally (5).SetAlpha (alpha);
			Ally (3).SetAlpha (1f-alpha);
		}
		yield break;
	}

	/// <summary>
	/// CutScene 101003
	/// </summary>
	/// <returns>the cut scene101003.</returns>
	IEnumerator CutScene101003()
	{

		// Ally(0) runs to 2 units left of ally 5; pos marks 2.3 units left of it, so slow motion
		// begins for the last 0.3 units of the approach.
		Ally (0).Play ("run", true);
		MoveTo (Ally (0), m_allyCharacters[5].transform.position + Vector3.left * 2, 3, iTween.EaseType.linear);
		Vector3 pos = Ally (5).transform.position + Vector3.left * 2.3f;
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (0).transform.position.x >= pos.x) 
			{
				// timeScale 0.6 slows animations, deltaTime and WaitForSeconds alike; it is put
				// back to 1 when sword_skill ends.
				Time.timeScale = 0.6f;
			}

			if (Ally (0).transform.position == m_allyCharacters [5].transform.position + Vector3.left * 2) 
			{
				Ally (0).Play ("sword_skill", false);

				SoundManager.PlaySFX (Util.LoadAudioClip ("6420_01_02", "Sounds/SFX_ActiveSkill"));
				break;
			}  
		}

		GameObject sword = Util.InstPrefab("fx_cinema_ending2_sword", "Prefabs/Effects/Cinema/");
		sword.transform.parent = m_allyCharacters[0].transform;
		sword.transform.localPosition = new Vector3 (0, 0.4f, 0.5f);

		// Measured in scaled time, so at timeScale 0.6 this lasts about 1.33 real seconds.
		yield return new WaitForSeconds (0.8f);
		SoundManager.PlaySFX (Util.LoadAudioClip ("3340_02_02", "Sounds/SFX_ActiveSkill"));

		pos = ZoneManager.Instance.m_zone_enemy_expansion [0].transform.position;
		// Ally(5) is knocked back toward enemy expansion slot 0 while pain_start plays.
		MoveTo (Ally (5), pos, 3, iTween.EaseType.linear);
		Ally (5).Play ("pain_start", true);

		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (0).IsPlaying ("sword_skill") == false) 
			{
				Time.timeScale = 1;
				Ally (0).Play ("stand", true);
				break;
			}
		}

		// When pain_start ends, a soul effect is parented to ally 5 and registered as
		// "soul_rotate", and ally 3 is moved onto ally 5's current spot so the cross-fade happens
		// in place.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (5).IsPlaying ("pain_start") == false) 
			{
				Time.timeScale = 1;
				Ally (5).Play ("pain_move", true);
				GameObject soul_rotate = Util.InstPrefab("fx_cinema_ending2_soul_rotate", "Prefabs/Effects/Cinema/");
				soul_rotate.transform.parent = m_allyCharacters[5].transform;
				soul_rotate.transform.localPosition = new Vector3 (0, 0, 0.5f);
				m_materialObject.Add ("soul_rotate", soul_rotate);

				SoundManager.PlaySFX (Util.LoadAudioClip ("6420_02_02", "Sounds/SFX_ActiveSkill"));

				m_allyCharacters [3].transform.position = Ally (5).transform.position;
				m_allyCharacters [3].LookTargetLeft ();
				break;
			}
		}
		// Started without waiting; the cross-fade runs during the 2-second pause that follows.
		StartCoroutine("CutScene101003CharacterChange");
		yield return new WaitForSeconds (2f);
		Ally (5).Play ("fall_start", false);
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (5).IsPlaying ("fall_start") == false) 
			{
				Time.timeScale = 1;
				Ally (5).Play ("fall_loop", true);
				break;
			}
		}
		ShowBubbleText (Ally (2), LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_08"), true, 1);
		yield return new WaitForSeconds (1.1f);
		Ally (4).Play ("stand_start", false);
		// Ally(4) stands up, then casts skill01 with a magic ball parented to it; the next loop
		// waits for the cast to end.
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (4).IsPlaying ("stand_start") == false) 
			{
				Ally (4).Play ("skill01", false);
				GameObject magic_ball_out = Util.InstPrefab ("fx_cinema_ending2_magic_ball_out", "Prefabs/Effects/Cinema/");
				magic_ball_out.transform.parent = m_allyCharacters [4].transform;
				magic_ball_out.transform.localPosition = new Vector3 (0, 0, 0.5f);
				m_materialObject.Add ("magic_ball_out", magic_ball_out);

				SoundManager.PlaySFX (Util.LoadAudioClip ("4410_02_02", "Sounds/SFX_ActiveSkill"));
				break;
			}
		}

		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (4).IsPlaying ("skill01") == false) 
			{
				Ally (4).Play ("stand", false);
				break;
			}
		}

		yield return new WaitForSeconds (0.5f);

		GameObject magic_ball_in = Util.InstPrefab ("fx_cinema_ending2_magic_ball_in", "Prefabs/Effects/Cinema/");
		magic_ball_in.transform.parent = m_allyCharacters [2].transform;
		magic_ball_in.transform.localPosition = new Vector3 (0, 0, 0.5f);
		m_materialObject.Add ("magic_ball_in", magic_ball_in);

		yield return new WaitForSeconds (2);
		SoundManager.PlaySFX (Util.LoadAudioClip ("skill_cast", "Sounds/SFX_ActiveSkill"));

		yield return new WaitForSeconds (1);

		Ally (2).Play ("ending_skill_start", false);
		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (2).IsPlaying ("ending_skill_start") == false) 
			{
				SoundManager.PlaySFX (Util.LoadAudioClip ("eagle_heal", "Sounds/SFX_ActiveSkill"));
				Ally (2).Play ("ending_skill_move", true);
				break;
			}
		}

		// Ally 2 is moved to z = 1, keeping x and y, before the beam is spawned 1.1 right and 1.3
		// up from it.
		pos = m_allyCharacters [2].transform.position;
		pos.z = 1;
		m_allyCharacters [2].transform.position =  pos;
		GameObject magic_beam = Util.InstPrefab ("fx_cinema_ending2_magic_beam", "Prefabs/Effects/Cinema/");
		magic_beam.transform.position = Ally (2).transform.position;
		magic_beam.transform.position = new Vector3 (magic_beam.transform.position.x + 1.1f
			, magic_beam.transform.position.y + 1.3f
			, magic_beam.transform.position.z);
		m_materialObject.Add ("magic_beam", magic_beam);

		// Wormhole and dust are placed at fixed world points near the origin rather than relative
		// to a character.
		GameObject magicCircle = Util.InstPrefab ("fx_cinema_ending1_wormhole", "Prefabs/Effects/Cinema/");
		magicCircle.transform.position = new Vector3(0,-0.2f,0);
		m_materialObject.Add ("magicCircle",magicCircle);

		GameObject fallDust = Util.InstPrefab ("fx_cinema_tutorial_fall_dust", "Prefabs/Effects/Cinema/");
		fallDust.transform.position = new Vector3(0,0,0);
		m_materialObject.Add ("fallDust",fallDust);
		yield return new WaitForSeconds (1f);

		ShowBubbleText (Ally (1), LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_09"), true, 1.5f);
		yield return new WaitForSeconds (1.6f);
		ShowBigCenterBubbleText (Ally (2), LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_10"), true, 2.7f);
		yield return new WaitForSeconds (2.8f);
		ShowBigCenterBubbleText (Ally (2), LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_11"), true, 2.7f);
		yield return new WaitForSeconds (2.8f);
		// The wormhole is hidden during the third speech, and its position is still used below for
		// the soul_enter effect.
		magicCircle.SetActive(false);
		ShowBigCenterBubbleText (Ally (2), LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_12"), true, 2.7f);

		SoundManager.PlaySFX (Util.LoadAudioClip ("6990_02_02", "Sounds/SFX_ActiveSkill"));

		// Hides the effect registered earlier in this step under "soul_rotate".
		m_materialObject["soul_rotate"].SetActive (false);
		GameObject soul_enter = Util.InstPrefab ("fx_cinema_ending2_soul_enter", "Prefabs/Effects/Cinema/");
		soul_enter.transform.position = magicCircle.transform.position;
		m_materialObject.Add ("soul_enter",soul_enter);
		yield return new WaitForSeconds(5);
		// Ally(4) is moved to z = -21, keeping x and y, while the step's effects are switched off
		// by key; "girlShadow" must already be in m_materialObject when this line runs.
		Ally(4).transform.position = new Vector3(Ally(4).transform.position.x, Ally(4).transform.position.y, -21);
		m_materialObject["girlShadow"].SetActive (false);
		soul_enter.SetActive (false);
		magic_beam.SetActive (false);
		m_materialObject["action"].SetActive (false);
		m_materialObject["fallDust"].SetActive (false);

		// Switches the music to a new "Lobby2" connection with its own clip.
		SoundManager.AddSoundConnection( SoundManager.CreateSoundConnection( "Lobby2", new AudioClip[] { Util.LoadAudioClip( "cutSceneGirl1010", "Sounds/bgm" ) } ) );
		SoundManager.PlayConnection( "Lobby2", false, 0 );

		Ally(2).Play ("ending_skill_end", false);

		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			if (Ally (2).IsPlaying ("ending_skill_end") == false) 
			{
				Ally (2).Play ("stand", true);
				break;
			}
		}
		yield return new WaitForSeconds(1);

		// A white background effect at the origin is the last thing placed before the step hands
		// over.
		GameObject white_bg = Util.InstPrefab ("fx_cinema_ending2_white_bg", "Prefabs/Effects/Cinema/");
		white_bg.transform.position =  new Vector3(0,0,0);
		m_materialObject.Add ("white_bg",white_bg);

		OnClickTalk ();
	}

	/// <summary>
	/// Final 1010 step: a brighten effect parented 1.6 up on Ally(4) climbs while fadeaway plays;
	/// when the animation ends Ally(4) is made invisible and the effect hidden.
	/// </summary>
	IEnumerator CutScene101004()
	{
		GameObject brighten = Util.InstPrefab ("fx_cinema_ending2_brighten", "Prefabs/Effects/Cinema/");
		brighten.transform.parent = m_allyCharacters [4].transform;
		brighten.transform.localPosition = new Vector3 (0, 1.6f, 0.5f);
		m_materialObject.Add ("brighten", brighten);

		Ally (4).Play ("fadeaway", false);

		SoundManager.PlaySFX (Util.LoadAudioClip ("4320_02_02", "Sounds/SFX_ActiveSkill"));

		while (true) 
		{
			yield return new WaitForEndOfFrame ();
			// Moves 0.01 local units per frame rather than per second, so the climb rate follows
			// the frame rate.
			brighten.transform.localPosition = brighten.transform.localPosition + Vector3.up * 0.01f;
			if (Ally (4).IsPlaying ("fadeaway") == false) 
			{
				Ally(4).SetAlpha(0);
				brighten.SetActive (false);
				break;
			}
		}

		// Same object as brighten, looked up through its "brighten" key.
		m_materialObject ["brighten"].SetActive (false);

		OnClickTalk ();
		yield break;
	}
		


	/// <summary>
	/// Speech step for ally 5: hides the talk panels, shows a bubble for 1.5 s with pain_talk and a
	/// sound, then advances 0.1 s after the bubble.
	/// </summary>
	protected IEnumerator TalkCutScene_03 ()
	{
		if (m_talkObject != null) {
			m_talkObject.SetActive (false);
		}

		m_illustTalkObject.SetActive (false);

		Transform bubble = null;

		bubble = ShowBubbleText (m_allyCharacters[5], LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_03"), true, 1.5f);



		SoundManager.PlaySFX (Util.LoadAudioClip ("2310_01_02", "Sounds/SFX_ActiveSkill"));
		m_allyCharacters[5].Play("pain_talk", true);
		yield return new WaitForSeconds (1.6f);
		OnClickTalk ();
	}

	/// <summary>
	/// Like TalkCutScene_03 but with a centred bubble for 3 s and pain_move; the 3.1 s wait again
	/// outlasts the bubble by 0.1 s.
	/// </summary>
	protected IEnumerator TalkCutScene_04 ()
	{
		if (m_talkObject != null) 
		{
			m_talkObject.SetActive (false);
		}

		m_illustTalkObject.SetActive (false);

		Transform bubble = null;

		bubble = ShowCenterBubbleText (m_allyCharacters[5], LocalizationManager.Instance.GetString ("SYS_cinematic_ending2_04"), false, 3f);
		m_allyCharacters[5].Play("pain_move", true);
		yield return new WaitForSeconds (3.1f);
		OnClickTalk ();
	}
}
