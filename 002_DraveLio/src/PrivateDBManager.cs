/*
 * Keeps the game's local save data in one ES2 file under Application.persistentDataPath. The data
 * is split into nested section classes, each owning a few fields and building its own tag keys.
 * Each section has Save, Load and Clear: Save writes its fields under tags, Load mostly replaces a
 * field only when its tag exists, and Clear resets memory without touching the file. The
 * MonoBehaviour holds a static Instance that every section reads for SaveFilePath, so Instance
 * must be set before any section saves or loads. Awake loads the device-level sections first and
 * then the account-level ones, and SaveAll writes everything back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PrivateDBManager : MonoBehaviour
{
	/// <summary>
	/// Holds the locally known accounts keyed by uuid, a uuid backup map and the last chosen world
	/// number; it belongs to the group that LoadDeviceData rebuilds.
	/// </summary>
	public class PDBAccount
	{
		/// <summary>
		/// Per-uuid record whose three strings start empty rather than null until AddNick fills
		/// them.
		/// </summary>
		public class Account
		{
			public string m_server;
			public string m_nick;
			public string m_email;

			public Account()
			{
				m_server = string.Empty;
				m_nick = string.Empty;
				m_email = string.Empty;
			}
		}

		/// <summary>
		/// -1 is the starting value and the one Clear restores.
		/// </summary>
		public int m_lastSelectedWorldNumber = -1;
		
		/// <summary>
		/// Saved and loaded as a whole string map under the account_uuid_backup tag.
		/// </summary>
		public Dictionary<string, string> m_uuid_backup_old = new Dictionary<string, string>();

		public Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();

		/// <summary>
		/// Builds an account-scoped tag; e.g. Get("uuid_backup") gives
		/// &lt;persistentDataPath&gt;/private.txt?tag=account_uuid_backup.
		/// </summary>
		private string Get(string type)
		{
			return Instance.SaveFilePath + "?tag=account_" + type;
		}

		/// <summary>
		/// Adds an entry for an unseen uuid with only its server set, while a known uuid keeps its
		/// entry and server untouched. Either way the uuid becomes m_selected_uuid on whatever
		/// m_gameSetting Instance holds at that moment.
		/// </summary>
		public void CreateUser(string server, string uuid)
		{
			if (m_accounts.ContainsKey(uuid) == false)
			{
				var account = new Account();
				account.m_server = server;
				m_accounts.Add(uuid, account);
			}

			Instance.m_gameSetting.m_selected_uuid = uuid;
		}
		
		/// <summary>
		/// Creates the entry through CreateUser only when the uuid is new, which also changes the
		/// selected uuid in that case. It then overwrites nick, email and server, so a second call
		/// with the same uuid updates one entry instead of adding another.
		/// </summary>
		public void AddNick(string server, string uuid, string nick, string email = "temp")
		{
			if (m_accounts.ContainsKey(uuid) == false)
			{
				CreateUser(server, uuid);
			}

			var account = m_accounts[uuid];
			account.m_nick = nick;
			account.m_email = email;
			account.m_server = server;
		}
		
		
		
		/// <summary>
		/// Writes three tags per account built from its uuid; e.g. uuid "u1" gives ?tag=_nick_u1,
		/// ?tag=_email_u1 and ?tag=_server_u1. These use the bare ?tag= prefix rather than Get, so
		/// they carry no account_ prefix.
		/// </summary>
		public void Save()
		{
			
			var first = Instance.SaveFilePath + "?tag=";

			foreach (KeyValuePair<string, Account> kv in m_accounts)
			{
				ES2.Save(kv.Value.m_nick , first + "_nick_" + kv.Key );
				ES2.Save(kv.Value.m_email , first + "_email_" + kv.Key);
				ES2.Save(kv.Value.m_server , first + "_server_" + kv.Key);
			}
			// The uuid list is what Load walks to find the per-account tags, so a uuid missing
			// from this list is not read back even if its tags remain in the file.
			ES2.Save(new List<string>(m_accounts.Keys), first + "_uuids");

			ES2.Save(m_uuid_backup_old, Get("uuid_backup"));

			ES2.Save(m_lastSelectedWorldNumber, Get("lastSelectedWorldNumber"));
		}

		/// <summary>
		/// Merges stored data into the current object. Each listed uuid goes through AddNick, which
		/// updates existing entries and creates new ones. Each listed uuid is expected to have all
		/// three of its per-account tags, because those three are read without an Exists check.
		/// </summary>
		public void Load()
		{
			if (ES2.Exists(Get("uuid_backup")))
			{
				m_uuid_backup_old = ES2.LoadDictionary<string, string>(Get("uuid_backup"));
			}

			var first = Instance.SaveFilePath + "?tag=";

			if (ES2.Exists(first + "_uuids"))
			{
				var uuids = ES2.LoadList<string>(first + "_uuids");
				foreach (var i in uuids)
				{
					var nick = ES2.Load<string>(first + "_nick_" +  i);
					Debug.Log("nick = " + nick);
					var email = ES2.Load<string>(first + "_email_" + i);
					var server = ES2.Load<string>(first + "_server_" + i);
					// For each uuid not yet present, AddNick goes through CreateUser, so loading
					// also sets m_selected_uuid on the current settings object to the last new
					// uuid in the list.
					AddNick(server, i, nick, email);
				}
			}

			if (ES2.Exists(Get("lastSelectedWorldNumber")))
			{
				m_lastSelectedWorldNumber = ES2.Load<int>(Get("lastSelectedWorldNumber"));
			}
		}
		
		/// <summary>
		/// Resets memory only; the stored accounts stay in the file until the next Save rewrites
		/// the uuid list.
		/// </summary>
		public void Clear()
		{
			m_uuid_backup_old.Clear(); 
			
			m_accounts.Clear(); 
			
			m_lastSelectedWorldNumber = -1;
		}
	}

	/// <summary>
	/// Device-wide preferences: the selected server, uuid and nick, sound, push, stamina and shop
	/// alarm toggles, display options and language. The field initializers and Clear set the same
	/// defaults, so any change to a default has to be made in both places.
	/// </summary>
	public class PDBGameSetting
	{
		public enum FrameRateLevel
		{
			Low,
			Normal,
			High
		};

		public string m_selected_server = string.Empty;
		
		public string m_selected_uuid = string.Empty;

		public string m_lastSelectedUUID = string.Empty;

		public string m_selected_nick = string.Empty;

		public int m_game_speed = 1;

		public bool m_isOnBGM = true;

		public bool m_isOnEffectSound = true;
		
		public bool m_isOnEveryplay =  true;

		public bool m_isOnAppPushAlarm = true;

		public bool m_isOnNoticePushAlarm = true;

		public bool m_isOnGamePushAlarm = true;

		public bool m_isOnNightNoticePushAlarm = false;
		
		public bool m_isOnStaminaAlarm01 = true;

		public bool m_isOnStaminaAlarm02 = true;

		public bool m_isOnStaminaAlarm03 = false;
		
		public bool m_isOnStaminaMaxAlarm = false;
		
		public bool m_isOnShopAlarm01 = true;

		public bool m_isOnShopAlarm02 = true;

		public bool m_isOnShopAlarm03 = false;

		public bool m_isOnSoulGambleFreePremiumCouponAlarm = false;

		public bool m_isOnPropertyGuide = false;
		
		public bool m_isOnKeepAspectRatio = true;

		/// <summary>
		/// Stored as the int value of FrameRateLevel; Normal, which is 1 by declaration order, is
		/// the default.
		/// </summary>
		public int m_frameRateLevel = (int)FrameRateLevel.Normal;

		public int m_language = -1;
		
	
		public PDBGameSetting()
		{
			
		}
		
		/// <summary>
		/// Settings tags take the system_ prefix; e.g. Get("onBGM") gives ?tag=system_onBGM.
		/// PDBTrainingMode builds its tags with the same prefix, so tag names in the two classes
		/// must not collide.
		/// </summary>
		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=system_" + more;
		}

		/// <summary>
		/// The four selection strings are written only when non-empty, so an empty value never
		/// overwrites a stored one. After Clear followed by Save, Load brings the older stored
		/// string back. Every other field is written unconditionally.
		/// </summary>
		public void Save()
		{
			if (string.IsNullOrEmpty(m_selected_server) == false)
			{
				ES2.Save(m_selected_server, Get("selected_server"));
			}
			if (string.IsNullOrEmpty(m_selected_uuid) == false)
			{
				ES2.Save(m_selected_uuid, Get("selected_uuid"));
			}
			if (string.IsNullOrEmpty(m_lastSelectedUUID) == false)
			{
				ES2.Save(m_lastSelectedUUID, Get("last_selected_uuid"));
			}
			if (string.IsNullOrEmpty(m_selected_nick) == false)
			{
				ES2.Save(m_selected_nick, Get("selected_nick"));
			}
			// Turns a null server into String.Empty; because this runs after the writes, it
			// affects only memory.
			if (String.IsNullOrEmpty(m_selected_server))
			{
				m_selected_server = String.Empty;
			}

			ES2.Save(m_game_speed, Get("game_speed"));
			ES2.Save(m_isOnBGM, Get("onBGM"));
			ES2.Save(m_isOnEffectSound, Get("onEffectSound"));
			ES2.Save(m_isOnEveryplay, Get("onEveryplay"));
			
			ES2.Save(m_isOnAppPushAlarm, Get("onAppPushAlarm"));
			ES2.Save(m_isOnNoticePushAlarm, Get("onNoticePushAlarm"));	
			ES2.Save(m_isOnGamePushAlarm, Get("onGamePushAlarm"));
			ES2.Save(m_isOnNightNoticePushAlarm, Get("onNightNoticePushAlarm"));
			ES2.Save(m_isOnStaminaAlarm01, Get("onStaminaAlarm01"));
			ES2.Save(m_isOnStaminaAlarm02, Get("onStaminaAlarm02"));
			ES2.Save(m_isOnStaminaAlarm03, Get("onStaminaAlarm03"));
			ES2.Save(m_isOnStaminaMaxAlarm, Get("onStaminaMaxAlarm"));
			ES2.Save(m_isOnShopAlarm01, Get("onShopAlarm01"));
			ES2.Save(m_isOnShopAlarm02, Get("onShopAlarm02"));
			ES2.Save(m_isOnShopAlarm03, Get("onShopAlarm03"));
			ES2.Save(m_isOnSoulGambleFreePremiumCouponAlarm, Get("onSoulGambleFreePremiumCouponAlarm"));
			ES2.Save(m_isOnPropertyGuide, Get("onPropertyGuide"));
			
			ES2.Save(m_isOnKeepAspectRatio, Get("keepAspectRatio"));
			ES2.Save(m_frameRateLevel, Get("frameRateLevel"));
			ES2.Save(m_language, Get("language"));

		}

		/// <summary>
		/// Each field is replaced only when its tag exists, so a fresh file leaves the initializer
		/// defaults in place.
		/// </summary>
		public void Load()
		{
			if (ES2.Exists(Get("selected_server"))) m_selected_server = ES2.Load<string>(Get("selected_server"));
			if (ES2.Exists(Get("selected_uuid"))) m_selected_uuid = ES2.Load<string>(Get("selected_uuid"));
			if (ES2.Exists(Get("last_selected_uuid"))) m_lastSelectedUUID = ES2.Load<string>(Get("last_selected_uuid"));
			if (ES2.Exists(Get("selected_nick"))) m_selected_nick = ES2.Load<string>(Get("selected_nick"));
			if (ES2.Exists(Get("game_speed"))) m_game_speed = ES2.Load<int>(Get("game_speed"));
			if (ES2.Exists(Get("onBGM"))) m_isOnBGM = ES2.Load<bool>(Get("onBGM"));
			if (ES2.Exists(Get("onEffectSound"))) m_isOnEffectSound = ES2.Load<bool>(Get("onEffectSound"));
			if (ES2.Exists(Get("onEveryplay"))) m_isOnEveryplay = ES2.Load<bool>(Get("onEveryplay"));
			
			if (ES2.Exists(Get("onAppPushAlarm"))) m_isOnAppPushAlarm = ES2.Load<bool>(Get("onAppPushAlarm"));
			if (ES2.Exists(Get("onNoticePushAlarm"))) m_isOnNoticePushAlarm = ES2.Load<bool>(Get("onNoticePushAlarm"));
			if (ES2.Exists(Get("onGamePushAlarm"))) m_isOnGamePushAlarm = ES2.Load<bool>(Get("onGamePushAlarm"));
			if (ES2.Exists(Get("onNightNoticePushAlarm"))) m_isOnNightNoticePushAlarm = ES2.Load<bool>(Get("onNightNoticePushAlarm"));
			if (ES2.Exists(Get("onStaminaAlarm01"))) m_isOnStaminaAlarm01 = ES2.Load<bool>(Get("onStaminaAlarm01"));
			if (ES2.Exists(Get("onStaminaAlarm02"))) m_isOnStaminaAlarm02 = ES2.Load<bool>(Get("onStaminaAlarm02"));
			if (ES2.Exists(Get("onStaminaAlarm03"))) m_isOnStaminaAlarm03 = ES2.Load<bool>(Get("onStaminaAlarm03"));
			if (ES2.Exists(Get("onStaminaMaxAlarm"))) m_isOnStaminaMaxAlarm = ES2.Load<bool>(Get("onStaminaMaxAlarm"));
			if (ES2.Exists(Get("onShopAlarm01"))) m_isOnShopAlarm01 = ES2.Load<bool>(Get("onShopAlarm01"));
			if (ES2.Exists(Get("onShopAlarm02"))) m_isOnShopAlarm02 = ES2.Load<bool>(Get("onShopAlarm02"));
			if (ES2.Exists(Get("onShopAlarm03"))) m_isOnShopAlarm03 = ES2.Load<bool>(Get("onShopAlarm03"));
			if (ES2.Exists(Get("onSoulGambleFreePremiumCouponAlarm"))) m_isOnSoulGambleFreePremiumCouponAlarm = ES2.Load<bool>(Get("onSoulGambleFreePremiumCouponAlarm"));
			if (ES2.Exists(Get("onPropertyGuide"))) m_isOnPropertyGuide = ES2.Load<bool>(Get("onPropertyGuide"));

			if (ES2.Exists(Get("keepAspectRatio"))) m_isOnKeepAspectRatio = ES2.Load<bool>(Get("keepAspectRatio"));
			if (ES2.Exists(Get("frameRateLevel"))) m_frameRateLevel = ES2.Load<int>(Get("frameRateLevel"));
			if (ES2.Exists(Get("language"))) m_language = ES2.Load<int>(Get("language"));

		}

		/// <summary>
		/// Restores the same defaults as the field initializers, in memory only.
		/// </summary>
		public void Clear()
		{
			m_selected_server = string.Empty;
			m_selected_uuid = string.Empty;
			m_lastSelectedUUID = string.Empty;
			m_selected_nick = string.Empty;
			m_game_speed = 1;
			m_isOnBGM = true;
			m_isOnEffectSound = true;
			m_isOnEveryplay =  true;
			
			m_isOnAppPushAlarm = true;
			m_isOnNoticePushAlarm = true;
			m_isOnGamePushAlarm = true;
			m_isOnNightNoticePushAlarm = false;
			
			m_isOnStaminaAlarm01 = true;
			m_isOnStaminaAlarm02 = true;
			m_isOnStaminaAlarm03 = false;
			m_isOnStaminaMaxAlarm = false;

			m_isOnShopAlarm01 = true;
			m_isOnShopAlarm02 = true;
			m_isOnShopAlarm03 = false;

			m_isOnSoulGambleFreePremiumCouponAlarm = false;

			m_isOnPropertyGuide = false;
			
			m_isOnKeepAspectRatio = true;
			m_frameRateLevel = (int)FrameRateLevel.Normal;
			m_language = -1;
		}
	}


	/// <summary>
	/// Progress marker for a quest dialogue: a sequence number and whether the talk has ended. The
	/// heroSeq argument selects a separate tag set, so m_mainQuestTalk uses the default 0 while the
	/// hero talk uses a hero id.
	/// </summary>
	public class PDBQuestTalk
	{
		public int m_seq;

		public bool m_isTalkEnd;

		public PDBQuestTalk()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=questTalk_" + more;
		}
		
		/// <summary>
		/// Tags append heroSeq directly to the name; e.g. heroSeq 1005 gives questTalk_seq1005 and
		/// questTalk_isTalkEnd1005.
		/// </summary>
		public void Save(int heroSeq = 0)
		{
			ES2.Save(m_seq, Get("seq"+heroSeq));
			ES2.Save(m_isTalkEnd, Get("isTalkEnd"+heroSeq));
		}


		/// <summary>
		/// Unlike most sections, a missing tag resets the field to 0 or false instead of keeping
		/// the current value. Loading a heroSeq with no stored data therefore never carries over
		/// values from another hero.
		/// </summary>
		public void Load(int heroSeq = 0)
		{
			if (ES2.Exists(Get("seq"+heroSeq)))
			{
				m_seq = ES2.Load<int>(Get("seq"+heroSeq));
			}
			else
			{
				m_seq = 0;
			}
			
			if (ES2.Exists(Get("isTalkEnd"+heroSeq)))
			{
				m_isTalkEnd = ES2.Load<bool>(Get("isTalkEnd"+heroSeq));
			}
			else
			{
				m_isTalkEnd = false;
			}

		}

		public void Clear()
		{
			m_seq = 0;
			m_isTalkEnd = false;
		}
	}


	/// <summary>
	/// Last chosen difficulty for one game mode; the mode is fixed at construction and becomes part
	/// of every tag.
	/// </summary>
	public class PDBPlayedDifficulty
	{
		private GAME_MODE m_gameMode;
		/// <summary>
		/// Holds the int value of a BattleStageLevel member.
		/// </summary>
		public int m_difficulty; //0 easy 1 normal 2 hard

		public PDBPlayedDifficulty(GAME_MODE gameMode)
		{
			m_gameMode = gameMode;
		}

		/// <summary>
		/// Casts the stored int straight to BattleStageLevel, so the stored values must match that
		/// enum's members.
		/// </summary>
		public BattleStageLevel Difficulty
		{
			get
			{
				return (BattleStageLevel) m_difficulty;
			}
		}

		/// <summary>
		/// e.g. for STORY_EP1, Get("difficulty") gives
		/// ?tag=playedStageDifficulty_difficulty_STORY_EP1, so the story and explorer instances
		/// never share a tag.
		/// </summary>
		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=playedStageDifficulty_" + more+"_"+m_gameMode.ToString();
		}

		public void Save()
		{
			ES2.Save(m_difficulty, Get("difficulty"));
		}


		public void Load()
		{
			if (ES2.Exists(Get("difficulty"))) m_difficulty = ES2.Load<int>(Get("difficulty"));
		}

		/// <summary>
		/// Updates App.Instance's selected stage level and the stored int, then writes the file at
		/// once, so the choice persists without waiting for SaveAll.
		/// </summary>
		public void SetDifficulty(BattleStageLevel difficulty)
		{
			App.Instance.m_selectedStageLevel = difficulty;
			m_difficulty = (int) difficulty;
			Save();
		}

		public void Clear()
		{
			m_difficulty = 0; 
		}
	}



	/// <summary>
	/// Last played area and stage for one difficulty, with the difficulty name leading every tag.
	/// </summary>
	public class PDBPlayedStage
	{
		private string m_difficulty;
		public int m_areaSeq = 1;
		public int m_stageSeq = 1;

		/// <summary>
		/// Stores the enum name; e.g. BattleStageLevel.Easy becomes "Easy".
		/// </summary>
		public PDBPlayedStage(BattleStageLevel difficulty)
		{
			m_difficulty = difficulty.ToString();
		}

		/// <summary>
		/// e.g. for Easy, Get("areaSeq") gives ?tag=Easy_playedStage_areaSeq.
		/// </summary>
		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag="+ m_difficulty +"_playedStage_" + more;
		}

		public void Save()
		{
			ES2.Save(m_areaSeq, Get("areaSeq"));
			ES2.Save(m_stageSeq, Get("stageSeq"));
		}


		public void Load()
		{
			if (ES2.Exists(Get("areaSeq"))) m_areaSeq = ES2.Load<int>(Get("areaSeq"));
			if (ES2.Exists(Get("stageSeq"))) m_stageSeq = ES2.Load<int>(Get("stageSeq"));
		}

		/// <summary>
		/// Puts both sequences back to 1, the same starting values as the initializers.
		/// </summary>
		public void Clear()
		{
			m_difficulty = null; 
			m_areaSeq = 1;
			m_stageSeq = 1;
		}
	}

	/// <summary>
	/// First-awakening flags for one hero's five slots. The hero id is not stored in the object but
	/// is passed to Save and Load.
	/// </summary>
	public class PDBHeroAwakening
	{
		public bool[] m_isFirstAwakening = new bool[5];

		public PDBHeroAwakening()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=heroAwakening_" + more;
		}

		/// <summary>
		/// Writes all five slots under 1-based tag numbers; e.g. slot index 2 of hero 1005 goes to
		/// ?tag=heroAwakening_isFirstAwakening3_1005.
		/// </summary>
		public void Save(int heroSeq)
		{
			for (int i = 0; i < 5; ++i)
			{
				ES2.Save(m_isFirstAwakening[i], Get("isFirstAwakening" + (i + 1) + "_" + heroSeq));
			}
		}
		/// <summary>
		/// Writes a single slot; slotIndex must be 0 to 4, or the array access throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void Save(int slotIndex, int heroSeq)
		{
			ES2.Save(m_isFirstAwakening[slotIndex], Get("isFirstAwakening" + (slotIndex + 1) + "_" + heroSeq));
		}

		/// <summary>
		/// Slots without a stored tag keep their current value, which is false in a new object.
		/// </summary>
		public void Load(int heroSeq)
		{
			for (int i = 0; i < 5; ++i)
			{
				var key = Get("isFirstAwakening" + (i + 1) + "_" + heroSeq);
				if (ES2.Exists(key)) m_isFirstAwakening[i] = ES2.Load<bool>(key);
			}
		}

		public void Clear()
		{
			for (int i = 0; i < 5; ++i)
			{
				m_isFirstAwakening[i] = false;
			}
		}
	}

	/// <summary>
	/// Training entries kept as three dictionaries that share one key per entry.
	/// </summary>
	public class PDBTrainingMode
	{
		public Dictionary<int, int> m_seqs = new Dictionary<int, int>();
		public Dictionary<int, int> m_promos = new Dictionary<int, int>();
		public Dictionary<int, int> m_levels = new Dictionary<int, int>();

		public PDBTrainingMode()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=system_" + more;
		}

		/// <summary>
		/// Whether the key is new is judged from m_seqs alone; the same key is then written to all
		/// three dictionaries, either overwriting or adding.
		/// </summary>
		public void Add(int key, int seq, int promotion, int level)
		{
			if (m_seqs.ContainsKey(key))
			{
				m_seqs[key] = seq;
				m_promos[key] = promotion;
				m_levels[key] = level;

				return;
			}

			m_seqs.Add(key, seq);
			m_promos.Add(key, promotion);
			m_levels.Add(key, level);
		}


		/// <summary>
		/// Each dictionary is stored as a whole under its own system_ tag.
		/// </summary>
		public void Save()
		{
			ES2.Save(m_seqs, Get("TrainingSeqs"));
			ES2.Save(m_promos, Get("TrainingPromotion"));
			ES2.Save(m_levels, Get("TrainingLevel"));
		}

		/// <summary>
		/// A dictionary is replaced as a whole only when its tag exists, so a missing tag keeps the
		/// current contents.
		/// </summary>
		public void Load()
		{
			if (ES2.Exists(Get("TrainingSeqs"))) m_seqs = ES2.LoadDictionary<int, int>(Get("TrainingSeqs"));
			if (ES2.Exists(Get("TrainingPromotion")))
				m_promos = ES2.LoadDictionary<int, int>(Get("TrainingPromotion"));
			if (ES2.Exists(Get("TrainingLevel"))) m_levels = ES2.LoadDictionary<int, int>(Get("TrainingLevel"));
		}

		public void Clear()
		{
			m_seqs.Clear();
			m_promos.Clear();
			m_levels.Clear();
		}
	}

	/// <summary>
	/// Guide UI flags and the int shopRedTime, each stored under a ?tag=_guideUI_&lt;name&gt; tag;
	/// e.g. m_hero uses ?tag=_guideUI_hero.
	/// </summary>
	public class PDBGameGuideUIData
	{
		public bool m_hero;
		public bool m_guild;
		public bool m_soulBook;
		public bool m_normalShop;
		public bool m_soulGamble;
		public bool m_soulStone;
		public bool m_arenaShop;
		public bool m_secretShop;
		public bool m_mix;
		public bool m_weekDungeon;
		public bool m_rubyShop;
		public bool m_soulSpring;
		public bool m_unityDungeon;
		public bool m_goldMine;
		public bool m_area;
		public bool m_explorerDungone;
		public int m_shopRedTime;
		public bool m_isUsedFirstPremiumGamble;

		public PDBGameGuideUIData()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=_guideUI_" + more;
		}

		public void Save()
		{
			ES2.Save(m_hero, Get("hero"));
			ES2.Save(m_guild, Get("guild"));
			ES2.Save(m_soulBook, Get("soulBook"));
			ES2.Save(m_normalShop, Get("normalShop"));
			ES2.Save(m_soulGamble, Get("soulGamble"));
			ES2.Save(m_soulStone, Get("soulStone"));
			ES2.Save(m_arenaShop, Get("arenaShop"));
			ES2.Save(m_secretShop, Get("secretShop"));
			ES2.Save(m_mix, Get("mix"));
			ES2.Save(m_weekDungeon, Get("weekDungeon"));
			ES2.Save(m_rubyShop, Get("rubyShop"));
			ES2.Save(m_soulSpring, Get("soulSpring"));
			ES2.Save(m_unityDungeon, Get("unityDungeon"));
			ES2.Save(m_goldMine, Get("goldMine"));
			ES2.Save(m_area, Get("area"));
			ES2.Save(m_explorerDungone, Get("explorerDungone"));
			ES2.Save(m_shopRedTime, Get("shopRedTime"));
			ES2.Save(m_isUsedFirstPremiumGamble, Get("isUsedFirstPremiumGamble"));
		}

		/// <summary>
		/// Fields without a stored tag keep their current values.
		/// </summary>
		public void Load()
		{
			if (ES2.Exists(Get("hero"))) m_hero = ES2.Load<bool>(Get("hero"));
			if (ES2.Exists(Get("guild"))) m_guild = ES2.Load<bool>(Get("guild"));
			if (ES2.Exists(Get("soulBook"))) m_soulBook = ES2.Load<bool>(Get("soulBook"));
			if (ES2.Exists(Get("normalShop"))) m_normalShop = ES2.Load<bool>(Get("normalShop"));
			if (ES2.Exists(Get("soulGamble"))) m_soulGamble = ES2.Load<bool>(Get("soulGamble"));
			if (ES2.Exists(Get("soulStone"))) m_soulStone = ES2.Load<bool>(Get("soulStone"));
			if (ES2.Exists(Get("arenaShop"))) m_arenaShop = ES2.Load<bool>(Get("arenaShop"));
			if (ES2.Exists(Get("secretShop"))) m_secretShop = ES2.Load<bool>(Get("secretShop"));
			if (ES2.Exists(Get("mix"))) m_mix = ES2.Load<bool>(Get("mix"));
			if (ES2.Exists(Get("weekDungeon"))) m_weekDungeon = ES2.Load<bool>(Get("weekDungeon"));
			if (ES2.Exists(Get("rubyShop"))) m_rubyShop = ES2.Load<bool>(Get("rubyShop"));
			if (ES2.Exists(Get("soulSpring"))) m_soulSpring = ES2.Load<bool>(Get("soulSpring"));
			if (ES2.Exists(Get("unityDungeon"))) m_unityDungeon = ES2.Load<bool>(Get("unityDungeon"));
			if (ES2.Exists(Get("goldMine"))) m_goldMine = ES2.Load<bool>(Get("goldMine"));
			if (ES2.Exists(Get("area"))) m_area = ES2.Load<bool>(Get("area"));
			if (ES2.Exists(Get("explorerDungone"))) m_explorerDungone = ES2.Load<bool>(Get("explorerDungone"));
			if (ES2.Exists(Get("shopRedTime"))) m_shopRedTime = ES2.Load<int>(Get("shopRedTime"));
			if (ES2.Exists(Get("isUsedFirstPremiumGamble"))) m_isUsedFirstPremiumGamble = ES2.Load<bool>(Get("isUsedFirstPremiumGamble"));
		}

		public void Clear()
		{
			m_hero = false;
			m_guild = false;
			m_soulBook = false;
			m_normalShop = false;
			m_soulGamble = false;
			m_soulStone = false;
			m_arenaShop = false;
			m_secretShop = false;
			m_mix = false;
			m_weekDungeon = false;
			m_rubyShop = false;
			m_soulSpring = false;
			m_unityDungeon =false;
			m_goldMine = false;
			m_area = false;
			m_explorerDungone = false;
			m_shopRedTime = 0;
		}
	}

	/// <summary>
	/// Units chosen for one team: a bool per unit, keyed by the unit Guid's text. The team number
	/// is passed to Save and Load and becomes part of the tag; e.g. team 2 uses
	/// ?tag=TeamData_TeamUnits_2.
	/// </summary>
	public class PDBGameTeamData
	{
		public Dictionary<string, bool> m_teamUnits = new Dictionary<string, bool>();

		public PDBGameTeamData()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=TeamData_" + more;
		}
		
		public void Save(int team)
		{
			ES2.Save(m_teamUnits, Get("TeamUnits_"+team));
		}
		
		/// <summary>
		/// Replaces the dictionary only when the team's tag exists; otherwise the current units
		/// stay.
		/// </summary>
		public void Load(int team)
		{
			if (ES2.Exists(Get("TeamUnits_" + team)))
			{
				m_teamUnits = ES2.LoadDictionary<string, bool>(Get("TeamUnits_" + team));
			}
		}
		
		public void Clear()
		{
			m_teamUnits.Clear();
		}
	}
	

	/// <summary>
	/// Per-account local state: posted ids, popup times, top cleared stages and the most recent
	/// play result and team power. Load replaces each collection as a whole when its tag exists.
	/// </summary>
	public class PDBAccountLocalStatus
	{
		public HashSet<int> m_facebookPosts = new HashSet<int>();
		public long m_firstPurchaseEventPopupTime;
		public HashSet<string> m_crossPromotionAchievements = new HashSet<string>();
		public int m_topClearStoryStage;
		public int m_topClearExplorerStage;
		public string m_recentlyPlayMode = string.Empty;
		public int m_recentlyTeamPower;
		public Dictionary<int, long> m_conditionEventPopupTimes = new Dictionary<int, long>();
		public int m_topClearInfiniteTowerStage;

		public int m_recentlyDifficulty;
		public int m_recentlyStageIdx;
		public string m_recentlyStageResult = string.Empty;

		public bool m_isCashCharge;

		public PDBAccountLocalStatus()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=accountLocalStatus_" + more;
		}

		public void Save()
		{
			ES2.Save(m_facebookPosts, Get("facebookPosts"));
			ES2.Save(m_crossPromotionAchievements, Get("crossPromotionAchievements"));
			ES2.Save(m_conditionEventPopupTimes, Get("conditionEventPopupTimes"));
			ES2.Save(m_firstPurchaseEventPopupTime, Get("firstPurchaseEventPopupTime"));
			ES2.Save(m_topClearStoryStage, Get("topClearStoryStage"));
			ES2.Save(m_topClearExplorerStage, Get("topClearExplorerStage"));
			ES2.Save(m_topClearInfiniteTowerStage, Get("topClearInfiniteTowerStage"));

			ES2.Save(m_recentlyTeamPower, Get("recentlyTeamPower"));
			ES2.Save(m_recentlyPlayMode, Get("recentlyPlayMode"));
			ES2.Save(m_recentlyDifficulty, Get("recentlyDifficulty"));
			ES2.Save(m_recentlyStageIdx, Get("recentlyStageIdx"));
			ES2.Save(m_recentlyStageResult, Get("recentlyStageResult"));

			ES2.Save(m_isCashCharge, Get("isCashCharge"));
		}

		public void Load()
		{
			if (ES2.Exists(Get("facebookPosts"))) m_facebookPosts = ES2.LoadHashSet<int>(Get("facebookPosts"));
			if (ES2.Exists(Get("crossPromotionAchievements"))) m_crossPromotionAchievements = ES2.LoadHashSet<string>(Get("crossPromotionAchievements"));
			if (ES2.Exists(Get("conditionEventPopupTimes"))) m_conditionEventPopupTimes = ES2.LoadDictionary<int, long>(Get("conditionEventPopupTimes"));
			if (ES2.Exists(Get("firstPurchaseEventPopupTime"))) m_firstPurchaseEventPopupTime = ES2.Load<long>(Get("firstPurchaseEventPopupTime"));
			if (ES2.Exists(Get("topClearStoryStage"))) m_topClearStoryStage = ES2.Load<int>(Get("topClearStoryStage"));
			if (ES2.Exists(Get("topClearExplorerStage"))) m_topClearExplorerStage = ES2.Load<int>(Get("topClearExplorerStage"));
			if (ES2.Exists(Get("topClearInfiniteTowerStage"))) m_topClearInfiniteTowerStage = ES2.Load<int>(Get("topClearInfiniteTowerStage"));

			if (ES2.Exists(Get("recentlyTeamPower"))) m_recentlyTeamPower = ES2.Load<int>(Get("recentlyTeamPower"));
			if (ES2.Exists(Get("recentlyPlayMode"))) m_recentlyPlayMode = ES2.Load<string>(Get("recentlyPlayMode"));
			if (ES2.Exists(Get("recentlyDifficulty"))) m_recentlyDifficulty = ES2.Load<int>(Get("recentlyDifficulty"));
			if (ES2.Exists(Get("recentlyStageIdx"))) m_recentlyStageIdx = ES2.Load<int>(Get("recentlyStageIdx"));
			if (ES2.Exists(Get("recentlyStageResult"))) m_recentlyStageResult = ES2.Load<string>(Get("recentlyStageResult"));

			if (ES2.Exists(Get("isCashCharge"))) m_isCashCharge = ES2.Load<bool>(Get("isCashCharge"));
		}

		public void Clear()
		{
			m_facebookPosts.Clear();
			m_crossPromotionAchievements.Clear();
			m_conditionEventPopupTimes.Clear();
			m_firstPurchaseEventPopupTime = 0;
			m_topClearStoryStage = 0;
			m_topClearExplorerStage = 0;
			m_topClearInfiniteTowerStage = 0;

			m_recentlyTeamPower = 0;
			m_recentlyPlayMode = string.Empty;
			m_recentlyDifficulty = 0;
			m_recentlyStageIdx = 0;
			m_recentlyStageResult = string.Empty;

			m_isCashCharge = false;
		}
	}

	/// <summary>
	/// Per-device state: scheduled local push ids, consent flags, the first-start flag and a patch
	/// counter. It is loaded with the device group and is not touched by ClearAccountData.
	/// </summary>
	public class PDBDeviceLocalStatus
	{
		public List<int> m_localPushIds = new List<int>();
		public bool m_isAccessTermsAccepted;
		public bool m_isSetDefaultPushNotification;
		public bool m_isFirstStart = true; //오직 처음 1회만 실행
		public bool m_isOpeningMoviePlayed; //오프닝 무비 실행
		public int m_patchAccumCount; //패치 누적 카운트

		public PDBDeviceLocalStatus()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=deviceLocalStatus_" + more;
		}

		public void Save()
		{
			ES2.Save(m_isFirstStart, Get("firstStart"));
			ES2.Save(m_localPushIds, Get("localPushIdList"));
			ES2.Save(m_isAccessTermsAccepted, Get("isAccessTermsAccepted"));
			ES2.Save(m_isOpeningMoviePlayed, Get("isOpeningMoviePlayed"));
			ES2.Save(m_patchAccumCount, Get("patchAccumCount"));
			ES2.Save(m_isSetDefaultPushNotification, Get("isSetDefaultPushNotification"));
		}

		public void Load()
		{
			if (ES2.Exists(Get("firstStart"))) m_isFirstStart = ES2.Load<bool>(Get("firstStart"));
			if (ES2.Exists(Get("localPushIdList"))) m_localPushIds = ES2.LoadList<int>(Get("localPushIdList"));
			if (ES2.Exists(Get("isAccessTermsAccepted"))) m_isAccessTermsAccepted = ES2.Load<bool>(Get("isAccessTermsAccepted"));
			if (ES2.Exists(Get("isOpeningMoviePlayed"))) m_isOpeningMoviePlayed = ES2.Load<bool>(Get("isOpeningMoviePlayed"));
			if (ES2.Exists(Get("patchAccumCount"))) m_patchAccumCount = ES2.Load<int>(Get("patchAccumCount"));
			if (ES2.Exists(Get("isSetDefaultPushNotification"))) m_isSetDefaultPushNotification = ES2.Load<bool>(Get("isSetDefaultPushNotification"));
		}

		public void Clear()
		{
			// m_isFirstStart returns to true, matching its initializer, while the other flags go
			// to false.
			m_isFirstStart = true;
			m_localPushIds.Clear();
			m_isAccessTermsAccepted = false;
			m_isOpeningMoviePlayed = false;
			m_patchAccumCount = 0;
			m_isSetDefaultPushNotification = false;
		}
	}

	/// <summary>
	/// Item info id per special summon slot, stored as one int array; a new object starts with 56
	/// zeroed slots.
	/// </summary>
	public class PDBSpecialSummonSlotInfo
	{
		public int[] m_itemInfoIDList = new int[56];

		public PDBSpecialSummonSlotInfo()
		{
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=SpecialSummonOpenSlotInfo_" + more;
		}

		public void Save()
		{
			ES2.Save(m_itemInfoIDList, Get("itemInfoIDList"));
		}

		/// <summary>
		/// The loaded array replaces the current one and keeps its stored length, which may differ
		/// from 56. The bounds checks in SetSpecialSummonSlotItemInfoID and
		/// GetSpecialSummonSlotItemInfoID read the current Length, so they follow whatever length
		/// was loaded.
		/// </summary>
		public void Load()
		{
			if (ES2.Exists(Get("itemInfoIDList"))) m_itemInfoIDList = ES2.LoadArray<int>(Get("itemInfoIDList"));
		}

		/// <summary>
		/// Zeros every slot while keeping the current array and its length.
		/// </summary>
		public void Clear()
		{
			int arrayCount = m_itemInfoIDList.Length;
			for (var i = 0; i < arrayCount; ++i)
			{
				m_itemInfoIDList[i] = 0;
			}
		}
	}

	/// <summary>
	/// Last used team type for story and explorer, stored as ints and exposed cast to GameTeamType.
	/// </summary>
	public class PDBLastPlayGameTeam
	{
		public int m_storyTeamType;
		public int m_explorerTeamType;

		public PDBLastPlayGameTeam()
		{
		}

		public GameTeamType StoryTeamType
		{
			get
			{
				return (GameTeamType)m_storyTeamType;
			}
		}

		public GameTeamType ExplorerTeamType
		{
			get
			{
				return (GameTeamType)m_explorerTeamType;
			}
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=LastPlayGameTeam_" + more;
		}

		public void Save()
		{
			ES2.Save(m_storyTeamType, Get("story"));
			ES2.Save(m_explorerTeamType, Get("explorer"));
		}

		public void Load()
		{
			if (ES2.Exists(Get("story"))) m_storyTeamType = ES2.Load<int>(Get("story"));
			if (ES2.Exists(Get("explorer"))) m_explorerTeamType = ES2.Load<int>(Get("explorer"));
		}

		public void Clear()
		{
			m_storyTeamType = 0;
			m_explorerTeamType = 0;
		}
	}

	/// <summary>
	/// Friend instance strings from which friendship points were received;
	/// SetFriendshipPointReceived keeps the list free of duplicates.
	/// </summary>
	public class PDBFriendshipPointReceiveStatus
	{
		private List<string> m_receivedFromFriends = new List<string>();

		public PDBFriendshipPointReceiveStatus()
		{
		}

		public bool IsReceivedFriendshipPoint(string friendInst)
		{
			return m_receivedFromFriends.Contains(friendInst);
		}

		/// <summary>
		/// Passing true adds the friend if absent and false removes it if present, so repeating the
		/// same call changes nothing.
		/// </summary>
		public void SetFriendshipPointReceived(string friendInst, bool isReceived)
		{
			if (isReceived && m_receivedFromFriends.Contains(friendInst) == false)
			{
				m_receivedFromFriends.Add(friendInst);
			}
			else if (isReceived == false && m_receivedFromFriends.Contains(friendInst) == true)
			{
				m_receivedFromFriends.Remove(friendInst);
			}
		}

		public void Save()
		{
			ES2.Save(m_receivedFromFriends, Get("receivedFromFriends"));
		}

		public void Load()
		{
			if (ES2.Exists(Get("receivedFromFriends"))) m_receivedFromFriends = ES2.LoadList<string>(Get("receivedFromFriends"));
		}

		public void Clear()
		{
			m_receivedFromFriends.Clear();
		}

		private string Get(string more)
		{
			return Instance.SaveFilePath + "?tag=FriendshipPointReceiveStatus_" + more;
		}
	}

	/// <summary>
	/// Set in Awake. Every nested section builds its tags from Instance.SaveFilePath, so saving or
	/// loading any section before Awake has run throws a NullReferenceException.
	/// </summary>
	public static PrivateDBManager Instance;

private bool m_isChangeOldVersionFile;

	/// <summary>
	/// The single file that holds every tag of every section.
	/// </summary>
	private readonly string FILE_PATH = "private.txt";

	/// <summary>
	/// Field initializers build every section up front; LoadDeviceData and LoadAccountData later
	/// replace many of them with freshly loaded objects.
	/// </summary>
	public PDBAccount m_account = new PDBAccount();
	public PDBGameSetting m_gameSetting = new PDBGameSetting();
	
	public PDBAccountLocalStatus m_accountLocalStatus = new PDBAccountLocalStatus();
	public PDBDeviceLocalStatus m_deviceLocalStatus = new PDBDeviceLocalStatus();

	public PDBPlayedDifficulty m_playedStoryDifficulty = new PDBPlayedDifficulty(GAME_MODE.STORY_EP1);
	public PDBPlayedDifficulty m_playedExplorerDifficulty = new PDBPlayedDifficulty(GAME_MODE.EXPLORER);

	public PDBPlayedStage m_playedEasyStoryStage = new PDBPlayedStage(BattleStageLevel.Easy);
	public PDBPlayedStage m_playedNormalStoryStage = new PDBPlayedStage(BattleStageLevel.Normal);
	public PDBPlayedStage m_playedHardStoryStage = new PDBPlayedStage(BattleStageLevel.Hard);

	/// <summary>
	/// Awakening flags per hero id; only ids listed under the heroAwakeningInsts tag are rebuilt on
	/// load.
	/// </summary>
	private Dictionary<int, PDBHeroAwakening> m_heroAwakenings = new Dictionary<int, PDBHeroAwakening>();

	public PDBQuestTalk m_mainQuestTalk = new PDBQuestTalk();
	public PDBQuestTalk m_heroQuestTalk = new PDBQuestTalk();

	public PDBTrainingMode m_training_mode = new PDBTrainingMode();

	public PDBGameGuideUIData m_gameGuideUIData = new PDBGameGuideUIData();

	/// <summary>
	/// Team units per GameTeamType int; only ids listed under the gameTeamDataInsts tag are rebuilt
	/// on load.
	/// </summary>
	private Dictionary<int, PDBGameTeamData> m_gameTeamDatas = new Dictionary<int, PDBGameTeamData>();

	public PDBSpecialSummonSlotInfo m_specialSummonSlotInfo = new PDBSpecialSummonSlotInfo();

	public PDBLastPlayGameTeam m_lastPlayGameTeam = new PDBLastPlayGameTeam();

	public PDBFriendshipPointReceiveStatus m_friendshipPointReceiveStatus = new PDBFriendshipPointReceiveStatus();

	/// <summary>
	/// e.g. &lt;persistentDataPath&gt;/private.txt; each section appends ?tag=&lt;name&gt; to
	/// address one value inside the file.
	/// </summary>
	private string SaveFilePath
	{
		get
		{
			return Application.persistentDataPath + "/" + FILE_PATH;
		}
	}

	/// <summary>
	/// When Util.CheckForOtherInstances returns true, this component stops before becoming Instance
	/// or loading anything. Instance is assigned before loading because every section's Get reads
	/// Instance.SaveFilePath.
	/// </summary>
	void Awake()
	{
		if (Util.CheckForOtherInstances<PrivateDBManager>(this))
			return;

		DontDestroyOnLoad(this);
		Instance = this;

		LoadDeviceData();
		LoadAccountData();
	}

	/// <summary>
	/// Writes the value 123 under the OK tag only when no file exists, which creates the file.
	/// Returns true when it did so and false when a file was already there.
	/// </summary>
	public bool CreateSaveFile()
	{
		if (ES2.Exists(SaveFilePath) == false)
		{
			ES2.Save(123, SaveFilePath + "?tag=" + "OK");
			return true;
		}
		return false;
	}

	/// <summary>
	/// Deletes the whole file, so every section's tags go at once. Objects in memory keep their
	/// values until they are cleared or reloaded.
	/// </summary>
	public void RemoveSaveFile()
	{
		if (ES2.Exists(SaveFilePath))
		{
			ES2.Delete(SaveFilePath);
		}
	}

	/// <summary>
	/// Writes every section back to the file. For the keyed collections, both the key list and each
	/// key's own tags must be written for LoadAccountData to rebuild them.
	/// </summary>
	public void SaveAll()
	{
		m_account.Save();
		m_gameSetting.Save();
		
		m_accountLocalStatus.Save();
		m_deviceLocalStatus.Save();
		
		m_playedStoryDifficulty.Save();
		m_playedExplorerDifficulty.Save();
		
		m_playedEasyStoryStage.Save();
		m_playedNormalStoryStage.Save();
		m_playedHardStoryStage.Save();

		m_training_mode.Save();
		m_gameGuideUIData.Save();
		m_specialSummonSlotInfo.Save();

		m_lastPlayGameTeam.Save();

		m_mainQuestTalk.Save();
		m_friendshipPointReceiveStatus.Save();
		// The hero quest talk is written under the equipped hero's HeroBaseID, and only when
		// App.Instance and an equipped hero both exist.
		if (App.Instance != null && App.Instance.m_equippedHero != null)
		{
			m_heroQuestTalk.Save(App.Instance.m_equippedHero.HeroBaseID);
		}

		{
			var fileName = Instance.SaveFilePath + "?tag=";
			// The key list is written even when empty, so keys dropped from the dictionary are not
			// loaded again later.
			ES2.Save(new List<int>(m_heroAwakenings.Keys), fileName + "heroAwakeningInsts");
			if (m_heroAwakenings.Count > 0)
			{
				foreach (var row in m_heroAwakenings)
				{
					row.Value.Save(row.Key);
				}
			}
		}
		{
			// Same layout for team data: the gameTeamDataInsts key list first, then each team
			// under its own TeamData_TeamUnits_<id> tag.
			var fileName = Instance.SaveFilePath + "?tag=";
			ES2.Save(new List<int>(m_gameTeamDatas.Keys), fileName + "gameTeamDataInsts");
			if (m_gameTeamDatas.Count > 0)
			{
				foreach (var row in m_gameTeamDatas)
				{
					row.Value.Save(row.Key);
				}
			}
		}
	}
	
	/// <summary>
	/// Replaces and loads the account list, settings and device status. Each is a new object, so a
	/// field with no stored tag falls back to its initializer default rather than keeping an
	/// earlier in-memory value.
	/// </summary>
	public void LoadDeviceData()
	{
		m_account = new PDBAccount();
		m_account.Load();

		// Built after m_account.Load, which may have set m_selected_uuid on the previous settings
		// object through CreateUser. This new object takes the stored selected_uuid instead, or
		// stays empty when none is stored.
		m_gameSetting = new PDBGameSetting();
		m_gameSetting.Load();

		m_deviceLocalStatus = new PDBDeviceLocalStatus();
		m_deviceLocalStatus.Load();
	}

	/// <summary>
	/// Reloads the account-scoped sections. Local status, difficulty and stage sections are rebuilt
	/// as new objects. The guide, summon slot, last team and friendship sections load into their
	/// existing objects and keep current values where no tag exists.
	/// </summary>
	public void LoadAccountData()
	{
		m_accountLocalStatus = new PDBAccountLocalStatus();
		m_accountLocalStatus.Load();

		m_playedStoryDifficulty = new PDBPlayedDifficulty(GAME_MODE.STORY_EP1);
		m_playedStoryDifficulty.Load();

		m_playedExplorerDifficulty = new PDBPlayedDifficulty(GAME_MODE.EXPLORER);
		m_playedExplorerDifficulty.Load();

		m_playedEasyStoryStage = new PDBPlayedStage(BattleStageLevel.Easy);
		m_playedEasyStoryStage.Load();

		m_playedNormalStoryStage = new PDBPlayedStage(BattleStageLevel.Normal);
		m_playedNormalStoryStage.Load();
		
		m_playedHardStoryStage = new PDBPlayedStage(BattleStageLevel.Hard);
		m_playedHardStoryStage.Load();

		m_gameGuideUIData.Load();
		m_specialSummonSlotInfo.Load();
	
		m_lastPlayGameTeam.Load();
		m_friendshipPointReceiveStatus.Load();
		
		{
			// Reads the stored hero id list, or an empty list when absent. It then rebuilds the
			// dictionary with one loaded PDBHeroAwakening per id, dropping any entries that were
			// in memory before.
			var fileName = Instance.SaveFilePath + "?tag=";
			List<int> heroInsts = new List<int>();
			if (ES2.Exists(fileName + "heroAwakeningInsts"))
			{
				heroInsts = ES2.LoadList<int>(fileName + "heroAwakeningInsts");
			}

			m_heroAwakenings = new Dictionary<int, PDBHeroAwakening>();
			foreach (int inst in heroInsts)
			{
				PDBHeroAwakening heroAwakening = new PDBHeroAwakening();
				heroAwakening.Load(inst);
				m_heroAwakenings.Add(inst, heroAwakening);
			}
		}
		
		{
			// Same rebuild for team data, one loaded PDBGameTeamData per stored team id.
			var fileName = Instance.SaveFilePath + "?tag=";
			List<int> gameTeamDataInsts = new List<int>();
			if (ES2.Exists(fileName + "gameTeamDataInsts"))
			{
				gameTeamDataInsts = ES2.LoadList<int>(fileName + "gameTeamDataInsts");
			}

			m_gameTeamDatas = new Dictionary<int, PDBGameTeamData>();
			foreach (int inst in gameTeamDataInsts)
			{
				PDBGameTeamData gameTeamData = new PDBGameTeamData();
				gameTeamData.Load(inst);
				m_gameTeamDatas.Add(inst, gameTeamData);
			}
		}
	}

	/// <summary>
	/// Swaps every game-progress section for a fresh default object in memory. The account list,
	/// settings, device status and m_accountLocalStatus are kept, and nothing is written until
	/// SaveAll runs.
	/// </summary>
	public void ResetAllGameData()
	{
		m_playedStoryDifficulty = new PDBPlayedDifficulty(GAME_MODE.STORY_EP1);
		m_playedExplorerDifficulty = new PDBPlayedDifficulty(GAME_MODE.EXPLORER);

		m_playedEasyStoryStage = new PDBPlayedStage(BattleStageLevel.Easy);
		m_playedNormalStoryStage = new PDBPlayedStage(BattleStageLevel.Normal);
		m_playedHardStoryStage = new PDBPlayedStage(BattleStageLevel.Hard);

		m_mainQuestTalk = new PDBQuestTalk();
		m_heroQuestTalk = new PDBQuestTalk();

		m_training_mode = new PDBTrainingMode();

		m_gameGuideUIData = new PDBGameGuideUIData();

		m_specialSummonSlotInfo = new PDBSpecialSummonSlotInfo();

		m_lastPlayGameTeam = new PDBLastPlayGameTeam();

		m_friendshipPointReceiveStatus = new PDBFriendshipPointReceiveStatus();

		m_heroAwakenings = new Dictionary<int, PDBHeroAwakening>();

		m_gameTeamDatas = new Dictionary<int, PDBGameTeamData>();
	}

	/// <summary>
	/// Sets one slot's flag and writes only that slot. For a hero seen for the first time it also
	/// rewrites heroAwakeningInsts, so LoadAccountData finds the new hero next time. slotIndex must
	/// be 0 to 4.
	/// </summary>
	public void SaveHeroAwakening(int heroSeq, int slotIndex, bool isFirstAwakening = false)
	{
		if (m_heroAwakenings.ContainsKey(heroSeq))
		{
			m_heroAwakenings[heroSeq].m_isFirstAwakening[slotIndex] = isFirstAwakening;
			m_heroAwakenings[heroSeq].Save(slotIndex, heroSeq);
		}
		else
		{
			PDBHeroAwakening newHeroAwakening = new PDBHeroAwakening();
			newHeroAwakening.m_isFirstAwakening[slotIndex] = isFirstAwakening;
			newHeroAwakening.Save(slotIndex, heroSeq);
			m_heroAwakenings.Add(heroSeq, newHeroAwakening);
			ES2.Save(new List<int>(m_heroAwakenings.Keys), Instance.SaveFilePath + "?tag=heroAwakeningInsts");
		}
	}

	/// <summary>
	/// Returns false for a hero with no entry; for a known hero, slotIndex must be 0 to 4.
	/// </summary>
	public bool IsFirstHeroAwakening(int heroSeq, int slotIndex)
	{
		if (m_heroAwakenings.ContainsKey(heroSeq))
		{
			return m_heroAwakenings[heroSeq].m_isFirstAwakening[slotIndex];
		}
		return false;
	}
	
	/// <summary>
	/// Converts each Guid key to its string form and stores the team right away, replacing any
	/// earlier unit set for that team. Two pairs with the same Guid make Dictionary.Add throw. A
	/// team seen for the first time is also added to gameTeamDataInsts so it loads back.
	/// </summary>
	public void SaveGameTeamDataList(GameTeamType teamType, List<KeyValuePair<Guid, bool>> teamUnitList)
	{
		Dictionary<string, bool> paredTeamUnitList = new Dictionary<string, bool>();
		
		int listCount = teamUnitList.Count;
		for (int index = 0; index < listCount; ++index)
		{
			paredTeamUnitList.Add(teamUnitList[index].Key.ToString(), teamUnitList[index].Value);
		}
		
		int teamTypeID = (int)teamType;
		if (m_gameTeamDatas.ContainsKey(teamTypeID))
		{
			m_gameTeamDatas[teamTypeID].m_teamUnits = paredTeamUnitList;
			m_gameTeamDatas[teamTypeID].Save(teamTypeID);
		}
		else
		{
			PDBGameTeamData newGameTeamData = new PDBGameTeamData();
			newGameTeamData.m_teamUnits = paredTeamUnitList;
			newGameTeamData.Save(teamTypeID);
			m_gameTeamDatas.Add(teamTypeID, newGameTeamData);
			ES2.Save(new List<int>(m_gameTeamDatas.Keys), Instance.SaveFilePath + "?tag=gameTeamDataInsts");
		}
	}
	
	/// <summary>
	/// Returns a new list of the stored (Guid string, bool) pairs, or null when the team has no
	/// entry, so callers must check for null.
	/// </summary>
	public List<KeyValuePair<string, bool>> GetGameTeamDataList(GameTeamType teamType)
	{
		var teamTypeID = (int)teamType;
		if (m_gameTeamDatas.ContainsKey(teamTypeID))
		{
			return m_gameTeamDatas[teamTypeID].m_teamUnits.ToList();
		}
		return null;
	}
	
	/// <summary>
	/// Resets the device-level sections in memory only; the file keeps its tags until the next
	/// save.
	/// </summary>
	public void ClearDeviceData()
	{
		m_account.Clear();
		m_gameSetting.Clear();
		m_deviceLocalStatus.Clear();
	}

	/// <summary>
	/// Resets the account sections in place. Hero awakening and team entries keep their keys with
	/// cleared values, so SaveAll still writes those key lists.
	/// </summary>
	public void ClearAccountData()
	{
		m_playedStoryDifficulty.Clear();
		m_playedExplorerDifficulty.Clear();
		m_playedEasyStoryStage.Clear();
		m_playedNormalStoryStage.Clear();
		m_playedHardStoryStage.Clear();
		m_heroQuestTalk.Clear();
		m_mainQuestTalk.Clear();

		m_gameGuideUIData.Clear();
		m_accountLocalStatus.Clear();

		m_specialSummonSlotInfo.Clear();
		m_lastPlayGameTeam.Clear();
		m_friendshipPointReceiveStatus.Clear();

		foreach (var data in m_heroAwakenings)
		{
			data.Value.Clear();
		}

		foreach (var data in m_gameTeamDatas)
		{
			data.Value.Clear();
		}
	}

	/// <summary>
	/// When the selected uuid differs from the one recorded last time, game data is reset and saved
	/// over, and then the current uuid is recorded. e.g. last "a" and selected "b": reset and
	/// SaveAll run, last becomes "b", and on the next call both match so nothing is reset.
	/// </summary>
	public void ResetSavedataUUIDChanged()
	{
		if (string.Equals(m_gameSetting.m_lastSelectedUUID, m_gameSetting.m_selected_uuid) == false)
		{
			ResetAllGameData();
			SaveAll();
		}

		m_gameSetting.m_lastSelectedUUID = m_gameSetting.m_selected_uuid;
		m_gameSetting.Save();		
	}

	/// <summary>
	/// An index at or past the array length is logged and ignored. Only the upper bound is checked,
	/// so the index must also be non-negative. A valid write is saved immediately.
	/// </summary>
	public void SetSpecialSummonSlotItemInfoID(int index, int itemInfoID)
	{
		if (index >= m_specialSummonSlotInfo.m_itemInfoIDList.Length)
		{
			Debug.LogError("Index가 슬롯 길이를 넘어갔습니다");
			return; 
		}

		m_specialSummonSlotInfo.m_itemInfoIDList[index] = itemInfoID;
		m_specialSummonSlotInfo.Save();
	}

	/// <summary>
	/// An index at or past the end logs an error and returns 0, the same value an empty slot holds.
	/// </summary>
	public int GetSpecialSummonSlotItemInfoID(int index)
	{
		if (index >= m_specialSummonSlotInfo.m_itemInfoIDList.Length)
		{
			Debug.LogError("Index가 슬롯 길이를 넘어갔습니다");
			return 0; 
		}

		return m_specialSummonSlotInfo.m_itemInfoIDList[index];
	}

	/// <summary>
	/// Rejects team types declared after Story3 in GameTeamType, relying on that enum's declared
	/// order. The type is saved only for STORY_EP1 or EXPLORER; any other mode leaves the stored
	/// teams unchanged.
	/// </summary>
	public void SetLastPlayGameTeam(GAME_MODE gameMode, GameTeamType teamType)
	{
		if (teamType > GameTeamType.Story3)
		{
			Debug.Log("팀 저장은 Story1,2,3, 밖에 안됩니다");
			return; 
		}

		if (gameMode == GAME_MODE.STORY_EP1)
		{
			m_lastPlayGameTeam.m_storyTeamType = (int)teamType;
			m_lastPlayGameTeam.Save();
		}
		else if (gameMode == GAME_MODE.EXPLORER)
		{
			m_lastPlayGameTeam.m_explorerTeamType = (int)teamType;
			m_lastPlayGameTeam.Save();
		}
	}
}
