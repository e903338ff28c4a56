/*
 * Plays gold drop effects and counts the looted amount on the HUD resource label. IngameLooting is
 * a scene singleton set in Awake and cleared in OnDestroy. StartGoldLooting finds a monster's gold
 * entry in WaveSystemManager, plays fake and real money drops, removes the entry and counts each
 * play. LootingGolds adds real amounts to m_add_gold, capped at the stage drop total, and animates
 * the label toward it. Sounds are limited by comparing the received count with the played count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ItemObject
{
	public DROP_ITEM_ID_TYPE m_type;
	public int Seq;
	public int m_count;

	public ItemObject( DROP_ITEM_ID_TYPE type, int seq, int cnt)
	{
		this.m_type = type;
		this.Seq = seq;
		this.m_count = cnt;
	}
}


public class IngameLooting : MonoBehaviour
{
	private static IngameLooting		m_this;
	public static IngameLooting i { get { return m_this; } }

	public List<ItemObject> m_add_items = new List<ItemObject>();

	[HideInInspector] public int m_add_gold;
	/// <summary>
	/// Goes up by one for each gold drop started; m_recieveCountGold counts up to it and never past
	/// it.
	/// </summary>
	public int m_playCountGold { get; private set; }
	public int m_recieveCountGold { get; private set; }
	[HideInInspector] public int m_add_box_qty;

	private UITweener m_tweener;


	private void Awake()
	{
		m_this = this;
	}


	private void OnDestroy()
	{
		m_this = null;
	}


	private void Start()
	{
		// Caches the label's tweener and resets the shown amount to 0 when the HUD label exists.
		if (IngameUIMain.Instance != null && IngameUIMain.Instance.m_userResourceLabel != null)
		{
			m_tweener = IngameUIMain.Instance.m_userResourceLabel.GetComponent<UITweener>();
			IngameUIMain.Instance.m_userResourceLabel.text = "0";
		}
	}


	public void StartGoldLooting(string inst, Vector3 pos, Unit unit = null)
	{
		// Picks the drop visual by game mode; modes not listed use COMMON.
		ItemDropEffecter.RESOURCE_TYPE eRType = ItemDropEffecter.RESOURCE_TYPE.COMMON;

		switch (App.Instance.GameMode)
		{
			case GAME_MODE.EXPLORER:
				eRType = ItemDropEffecter.RESOURCE_TYPE.ARCANE_STONE;
				break;
			case GAME_MODE.UNITY_STONE:
				eRType = ItemDropEffecter.RESOURCE_TYPE.RUBY;
				break;
			case GAME_MODE.ARENA:
				eRType = ItemDropEffecter.RESOURCE_TYPE.TOPAZ;
				break;
			default:
				break;
		}

		System.Action<int> actionAddGoldeffect = (gold) =>
		{
			// The number of fake coins is the drop's share of the stage total in percent; for
			// example 50 of 1000 gives 5, which is raised to a random 7, 8 or 9 because the
			// integer Random.Range excludes its upper bound.
			float perCent = (float)gold / App.Instance.m_ingame_result_drop_money * 100;

			if (perCent < 10)
			{
				perCent = Random.Range(7, 10);
			}

			ItemDropEffecter.i.Play(DROP_ITEM_ID_TYPE.MONEY_FAKE, (int)perCent, pos, 0, true, eRType);
			ItemDropEffecter.i.Play(DROP_ITEM_ID_TYPE.MONEY_RESULT, 1, pos, (int)gold, true, eRType);

			// The entry is removed so the same monster's gold cannot be played twice.
			WaveSystemManager.i.m_monster_gold_list.Remove(inst);
			this.m_playCountGold++;

			switch (App.Instance.GameMode)
			{
				case GAME_MODE.EXPLORER:
					SoundManager.PlaySFX(Util.LoadAudioClip("arcanestone_drops_01", "Sounds/SFX"));
					break;
				case GAME_MODE.UNITY_STONE:
					SoundManager.PlaySFX(Util.LoadAudioClip("topaz_drops_01", "Sounds/SFX"));
					break;
				case GAME_MODE.ARENA:
					SoundManager.PlaySFX(Util.LoadAudioClip("topaz_drops_01", "Sounds/SFX"));
					break;
				default:
					SoundManager.PlaySFX(Util.LoadAudioClip("ruby_drops_01", "Sounds/SFX"));
					break;
			}
		};

		foreach (KeyValuePair<string, int> data in WaveSystemManager.i.m_monster_gold_list)
		{
			if (data.Key == inst)
			{
				if (data.Value > 0)
				{
					actionAddGoldeffect.Invoke(data.Value);
				}

				// The loop breaks right after the matching key, so enumeration never continues
				// after that entry has been removed.
				break;
			}
		}

		// In arena, killing the enemy leader, matched by UUID, plays the whole stage drop amount
		// in addition to any per-monster entry.
		if (unit != null && App.Instance.GameMode == GAME_MODE.ARENA && App.Instance.m_arenaEnemyInfo != null)
		{
			if (unit.UUID != null && !string.IsNullOrEmpty(unit.UUID) && unit.UUID.Equals(App.Instance.m_arenaEnemyInfo.m_leaderUUID.ToString()))
			{
				if (App.Instance.m_ingame_result_drop_money > 0)
				{
					actionAddGoldeffect.Invoke(App.Instance.m_ingame_result_drop_money);
				}
			}
		}
	}


	public void SkillPointStart(DROP_ITEM_ID_TYPE soul_type, Vector3 pos, float val = 0)
	{
		// The effect starts half a unit above the given position.
		pos.y += 0.5f;
		ItemDropEffecter.i.Play(soul_type, 1, pos, val);
	}


	#region [ 연출 기능 함수 ]
	public void LootingGolds(DROP_ITEM_ID_TYPE type, int val)
	{
		if (IngameUIMain.Instance.m_userResourceLabel)
		{
			switch (type)
			{
				case DROP_ITEM_ID_TYPE.MONEY_RESULT:
				{
					// Restarting the count animation from the previous total avoids two coroutines
					// writing the label; the string overload is needed to stop a string-started
					// coroutine.
					StopCoroutine("RunTextValueAnimation");

					float oldValue = m_add_gold;

					this.m_add_gold += val;

					// The running total is capped at the stage drop total; for example 900 plus
					// 300 with a 1000 cap gives 1000.
					if (App.Instance.m_ingame_result_drop_money < m_add_gold)
						m_add_gold = App.Instance.m_ingame_result_drop_money;

					StartCoroutine("RunTextValueAnimation", oldValue);
					m_tweener.ResetToBeginning();
					m_tweener.PlayForward();
					break;
				}
				case DROP_ITEM_ID_TYPE.MONEY_FAKE:
				{
					m_tweener.ResetToBeginning();
					m_tweener.PlayForward();
					break;
				}
				default: break;
			}
		}

		if ( type == DROP_ITEM_ID_TYPE.MONEY_FAKE || type == DROP_ITEM_ID_TYPE.UNDEFIND)
		{
			// The collection sound plays at most once per counted drop, however many fake coins
			// arrive.
			if (m_recieveCountGold < m_playCountGold)
			{
				m_recieveCountGold++;

				SoundManager.PlaySFX(Util.LoadAudioClip("collection_01", "Sounds/UISound"));
			}
		}
	}

	IEnumerator RunTextValueAnimation(float oldValue)
	{
		float fTimeMaxSec = 1;
		float fValueView = oldValue;

		while (fValueView < this.m_add_gold)
		{
			// The view rises by the full total per second; from 400 toward 1000 it climbs 1000 per
			// second and reaches the total in 0.6 seconds.
			fValueView += this.m_add_gold * Time.deltaTime / fTimeMaxSec;
			if (fValueView > this.m_add_gold)
				fValueView = this.m_add_gold;

			IngameUIMain.Instance.m_userResourceLabel.text = fValueView.ToString("n0");
			yield return new WaitForFixedUpdate();
		}

		yield break;
	}
	#endregion
}
