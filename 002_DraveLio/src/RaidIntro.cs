/*
 * Plays a short scripted intro for one of three raid bosses, picked by looking up the npc name for
 * the given sequence in DB_soul_base. StartAction starts a scene coroutine by its string name. The
 * scene spawns extras into m_list_mobs and the boss into m_boss, places them on child zone
 * markers, and drives animations, iTween moves and camera shakes between timed waits. When the
 * scene ends, or when Update calls Skip on a click, the spawned characters are destroyed,
 * timeScale goes back to 1 and m_is_playing is cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RaidIntro : MonoBehaviour {
	/// <summary>
	/// Holds the extras spawned by the current scene. The scenes index it from 0 in step with the
	/// zone markers, so it must be empty when a scene starts; the cleanup in StartAction and in
	/// Skip keeps it that way.
	/// </summary>
	List<CharacterAnimation> m_list_mobs = new List<CharacterAnimation> ();
	public bool m_is_playing;

	/// <summary>
	/// Kept so Skip can look up the same boss name StartAction used and stop the matching
	/// coroutine.
	/// </summary>
	int m_boss_seq;
	int m_boss_promotionID;
	CharacterAnimation m_boss;
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The chosen scene coroutine runs to its end before the cleanup below. If the name matches
	/// none of the cases, no scene plays and the cleanup runs at once, so m_is_playing is already
	/// false when the first step returns.
	/// </summary>
	public IEnumerator StartAction(int seq, int promotionID) {
		m_is_playing = true;

		// Resets timeScale before the scene so its WaitForSeconds delays, which are measured in
		// scaled time, last as long as written.
		Time.timeScale = 1f;
		m_boss_seq = seq;
		m_boss_promotionID = promotionID;

		string boss_name = DB.GetString (DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_boss_seq);
		switch (boss_name) {
		// Scenes are started by string name because StopCoroutine(string) in Skip can only stop
		// coroutines that were started that way.
		case "카이저": yield return StartCoroutine ("ActionOrcWarrior"); break;
		case "탐탐": yield return StartCoroutine ("ActionDoctor"); break;
		case "루빅": yield return StartCoroutine ("ActionGiant"); break;
		}

		// 본캐 삭제
		foreach (CharacterAnimation mob in m_list_mobs) {
			Destroy(mob.gameObject);
		}
		m_list_mobs.Clear ();
		// Needed after ActionGiant, which leaves timeScale at 0.7.
		Time.timeScale = 1f;
		
		if (m_boss) {
			Destroy(m_boss.gameObject);
		}
		
		m_is_playing = false;
	}

	/// <summary>
	/// Stops the running scene by name and destroys what it spawned; timeScale returns to normal
	/// speed.
	/// </summary>
	public void Skip() {
		string boss_name = DB.GetString (DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_boss_seq);
		switch (boss_name) {
		case "카이저": StopCoroutine("ActionOrcWarrior"); break;
		case "탐탐": StopCoroutine("ActionDoctor"); break;
		case "루빅": StopCoroutine("ActionGiant"); break;
		}
		
		// 본캐 삭제
		foreach (CharacterAnimation mob in m_list_mobs) {
			Destroy(mob.gameObject);
		}
		m_list_mobs.Clear ();
		Time.timeScale = 1f;
		
		if (m_boss) {
			Destroy(m_boss.gameObject);
		}
		
		m_is_playing = false;
	}

	CharacterAnimation LoadCharacter(int seq, int promotionID) {
		string filename = DB.GetSoulPromotion<string>(DF.DB_soul_promotion.filename, promotionID);

		return Util.LoadCharacterAnimation (seq, promotionID);
	}

	/// <summary>
	/// Six extras stand on zone_extra_0 to zone_extra_5 under ZoneOrcWarrior, each facing a random
	/// way. After 3 s the camera shakes and every extra turns to face +x scale and runs 10 units
	/// left with easeInBack. Each run takes 3 s plus Range(-1, 1), so between 2 and 4 s, which
	/// makes them leave at different moments. The boss then plays skill3 and loops stand; the waits
	/// add up to 9 s.
	/// </summary>
	IEnumerator ActionOrcWarrior() {
		// 몹 생성
		m_list_mobs.Add (LoadCharacter (5310, 5324));
		m_list_mobs.Add (LoadCharacter (5320, 5323));
		m_list_mobs.Add (LoadCharacter (5330, 5333));
		m_list_mobs.Add (LoadCharacter (5320, 5323));
		m_list_mobs.Add (LoadCharacter (5330, 5333));
		m_list_mobs.Add (LoadCharacter (5310, 5324));
		
		Transform zone_parent = transform.FindChild ("ZoneOrcWarrior");
		for (int i = 0; i < 6; i++) {
			var zone = zone_parent.FindChild ("zone_extra_" + i);
			m_list_mobs [i].transform.position = zone.position;

			GameObject shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
			shadow.transform.parent = m_list_mobs [i].transform;
			shadow.transform.localPosition = new Vector3(0f, 0f, 0.5f);

			// Random.Range(0, 2) on ints returns 0 or 1, so this picks -1 or 1 with equal odds; a
			// negative x scale mirrors the character.
			int dirx = (Random.Range (0, 2) == 1 ? -1 : 1);
			m_list_mobs [i].transform.localScale = new Vector3 (dirx, 1, 1);
			m_list_mobs [i].PlayQueued("stand", true);
		}

		m_boss = LoadCharacter (CardData.GetBaseIndex (m_boss_promotionID), m_boss_promotionID);
		m_boss.transform.position = zone_parent.FindChild ("zone_boss").position;
		GameObject boss_shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
		boss_shadow.transform.position = m_boss.transform.position;
		boss_shadow.transform.localScale = new Vector3(2f, 2f, 1);
		
		yield return new WaitForSeconds (3f);
		
		iTween.ShakePosition (GetComponentInChildren<Camera> ().gameObject, new Vector3 (1.0f, 1.0f, 0f), 0.5f);
		foreach (CharacterAnimation mob in m_list_mobs) {
			mob.SetSpeed("run", 6);
			mob.Play ("run", false);

			mob.transform.localScale = new Vector3 (1, 1, 1);

			Hashtable ht = new Hashtable ();
			ht.Add ("amount", new Vector3 (-10, 0, 0));
			ht.Add ("easetype", iTween.EaseType.easeInBack);
			ht.Add ("time", 3f + Random.Range(-1f, 1f));
			iTween.MoveBy (mob.gameObject, ht);
		}

		yield return new WaitForSeconds (1f);

		m_boss.PlayQueued ("skill3");
		m_boss.PlayQueued ("stand", true);

		yield return new WaitForSeconds (5f);
	}
	
	/// <summary>
	/// Extras are mirrored and run 9.5 units right over 3 s. The boss appears at 2.5 s, and 0.4 s
	/// later the extras play die under a vertical shake. The boss then attacks at speed 0.3,
	/// followed by a horizontal shake. The waits add up to 8.4 s plus one fixed-update step.
	/// </summary>
	IEnumerator ActionDoctor() {
		m_list_mobs.Add (LoadCharacter (5150, 5151));
		m_list_mobs.Add (LoadCharacter (5110, 5111));
		m_list_mobs.Add (LoadCharacter (5110, 5113));
		m_list_mobs.Add (LoadCharacter (5150, 5151));
		m_list_mobs.Add (LoadCharacter (5110, 5111));
		m_list_mobs.Add (LoadCharacter (5110, 5113));
		
		Transform zone_parent = transform.FindChild ("ZoneDoctor");
		for (int i = 0; i < 6; i++) {
			var zone = zone_parent.FindChild ("zone_extra_" + i);
			m_list_mobs [i].transform.position = zone.position;

			GameObject shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
			shadow.transform.parent = m_list_mobs [i].transform;
			shadow.transform.localPosition = new Vector3(0f, 0f, 0.5f);
			shadow.transform.localScale = new Vector3(1f, 1f, 1);
		}

		yield return new WaitForFixedUpdate ();

		foreach (CharacterAnimation mob in m_list_mobs) {
			mob.SetSpeed("run", 2);
			mob.Play ("run", false);

			mob.transform.localScale = new Vector3 (-1, 1, 1);

			Hashtable ht = new Hashtable ();
			ht.Add ("amount", new Vector3 (9.5f, 0, 0));
			ht.Add ("easetype", iTween.EaseType.linear);
			ht.Add ("time", 3f);
			iTween.MoveBy (mob.gameObject, ht);
		}

		yield return new WaitForSeconds (2.5f);

		m_boss = LoadCharacter (CardData.GetBaseIndex (m_boss_promotionID), m_boss_promotionID);
		m_boss.transform.position = zone_parent.FindChild ("zone_boss").position;
		GameObject boss_shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
		boss_shadow.transform.position = m_boss.transform.position;
		boss_shadow.transform.localScale = new Vector3(2f, 2f, 1);

		yield return new WaitForSeconds (0.4f);

		iTween.ShakePosition (GetComponentInChildren<Camera> ().gameObject, new Vector3 (0f, 2.0f, 0f), 0.3f);
		foreach (CharacterAnimation mob in m_list_mobs) {
			mob.Play ("die", false);
		}
		
		yield return new WaitForSeconds (1f);
		
		m_boss.SetSpeed ("attack", 0.3f);
		m_boss.PlayQueued ("attack");

		yield return new WaitForSeconds (2.5f);

		iTween.ShakePosition (GetComponentInChildren<Camera> ().gameObject, new Vector3 (1.0f, 0f, 0f), 0.3f);

		yield return new WaitForSeconds (2f);
	}
	
	/// <summary>
	/// Eight extras surround the boss playing die with its speed set to 0, and the last four
	/// (indices 4 to 7) are mirrored. The scene runs at timeScale 0.7, so each scaled wait is
	/// longer in real time: the 2 s wait takes about 2.86 s. After skill3 and two shakes, the
	/// extras play die at speed -1, then queue attack and a looping stand.
	/// </summary>
	IEnumerator ActionGiant() {
		Transform zone_parent = transform.FindChild ("ZoneGiant");
		m_list_mobs.Add (LoadCharacter (2320, 2323));
		m_list_mobs.Add (LoadCharacter (2130, 2132));
		m_list_mobs.Add (LoadCharacter (2210, 2212));
		m_list_mobs.Add (LoadCharacter (2210, 2212));
		m_list_mobs.Add (LoadCharacter (2130, 2132));
		m_list_mobs.Add (LoadCharacter (2320, 2323));
		m_list_mobs.Add (LoadCharacter (2210, 2212));
		m_list_mobs.Add (LoadCharacter (2210, 2212));
		
		for (int i = 0; i < 8; i++) {
			var zone = zone_parent.FindChild ("zone_extra_" + i);
			m_list_mobs [i].transform.position = zone.position;

			GameObject shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
			shadow.transform.parent = m_list_mobs [i].transform;
			shadow.transform.localPosition = new Vector3(0f, 0f, 0.5f);
			shadow.transform.localScale = new Vector3(1f, 1f, 1);

			if (i > 3)
				m_list_mobs[i].transform.localScale = new Vector3(-1, 1, 1);
		}
		
		yield return new WaitForFixedUpdate ();
		
		foreach (CharacterAnimation mob in m_list_mobs) {
			mob.SetSpeed ("die", 0);
			mob.Play ("die", false);
		}

		m_boss = LoadCharacter (CardData.GetBaseIndex (m_boss_promotionID), m_boss_promotionID);
		m_boss.transform.position = zone_parent.FindChild ("zone_boss").position;
		GameObject boss_shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
		boss_shadow.transform.position = m_boss.transform.position;
		boss_shadow.transform.localScale = new Vector3(2f, 2f, 1);

		Time.timeScale = 0.7f;

		yield return new WaitForSeconds (2f);

		iTween.ShakePosition (GetComponentInChildren<Camera> ().gameObject, new Vector3 (2f, 2f, 0f), 1.0f);

		m_boss.SetSpeed ("attack", 0.3f);
		m_boss.PlayQueued ("skill3");
		m_boss.PlayQueued ("stand", true);
		
		yield return new WaitForSeconds (2.5f);
		
		iTween.ShakePosition (GetComponentInChildren<Camera> ().gameObject, new Vector3 (1.0f, 0f, 0f), 1.0f);
		
		yield return new WaitForSeconds (1f);
		
		foreach (CharacterAnimation mob in m_list_mobs) {
			mob.SetSpeed ("die", -1f);
			mob.Play ("die", false);
			mob.PlayQueued ("attack", false);
			mob.PlayQueued ("stand", true);
		}

		yield return new WaitForSeconds (3f);
	}

	void Update () {
		// Any left click or tap skips while an intro is playing.
		if (m_is_playing && Input.GetMouseButtonDown(0)) {
			Skip();
		}
	}
}
