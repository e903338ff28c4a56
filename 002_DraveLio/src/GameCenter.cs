/*
 * Links the game's achievements to the platform achievement services on Android and iOS.
 * Initialize loads the achievement table into a list that maps each GameCenterAchievementType to
 * its Google and Apple ids, then authenticates once. ReportAchievement turns a cleared
 * AchievementData into a GameCenterAchievementType, looks up the id for the current platform, and
 * reports it through NativeUtil. When the report succeeds, it requests the reward from the server.
 * m_isInitialized becomes true only after a successful authentication, and reporting and the UI
 * calls do nothing until then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// One table row: the achievement type plus its store id on each platform.
/// </summary>
public class GameCenterAchievementData
{
	public int id;
	public GameCenter.GameCenterAchievementType type;
	public string appleGameCenterId;
	public string googlePlayGameServiceId;
}

public class GameCenter
{
    /// <summary>
    /// Member order matters. ReportAchievement adds level minus one to a Lv1 value, so each group
    /// must stay as three consecutive members, Lv1 to Lv3.
    /// </summary>
    public enum GameCenterAchievementType
	{
		None = 0,
		
		GetGold_Lv1,
		GetGold_Lv2,
		GetGold_Lv3,
		
		MonsterClear_Lv1,
		MonsterClear_Lv2,
		MonsterClear_Lv3,
		
		GetNormalUnit_Lv1,
		GetNormalUnit_Lv2,
		GetNormalUnit_Lv3,
		
		GetPromoteUnit_First_Lv1,
		GetPromoteUnit_First_Lv2,
		GetPromoteUnit_First_Lv3,
		
		GetPromoteUnit_Second_Lv1,
		GetPromoteUnit_Second_Lv2,
		GetPromoteUnit_Second_Lv3,
		
		EnchaceSkill_Lv1,
		EnchaceSkill_Lv2,
		EnchaceSkill_Lv3,
		
		EnchaceEqipment_Lv1,
		EnchaceEqipment_Lv2,
		EnchaceEqipment_Lv3,
		
		ArenaWinCount_Lv1,
		ArenaWinCount_Lv2,
		ArenaWinCount_Lv3,
		
		UserLevel_Lv1,
		UserLevel_Lv2,
		UserLevel_Lv3,
		
		GoldMine_Lv1,
		GoldMine_Lv2,
		GoldMine_Lv3,
		
		GoldBox_Lv1,
		GoldBox_Lv2,
		GoldBox_LV3,
		
		DiamondSpring_Lv1,
		DiamondSpring_Lv2,
		DiamondSpring_Lv3,
		
		DiamondBox_Lv1,
		DiamondBox_Lv2,
		DiamondBox_Lv3,
		
		Max
	}
	
	#region Property
	public bool IsInitialized
	{
		get { return m_isInitialized; }
	}
	#endregion
	
	#region Interface
	public void Initialize(Action initCallBack = null)
	{
		// On non-mobile platforms nothing loads and m_isInitialized stays false, so every other
		// member does nothing.
		if(Application.isMobilePlatform == false)
		{
			return;
		}
		
		// The table is reloaded on every call, even after authentication has succeeded.
		m_achievementDatas.Clear();
		m_requestedAchievementTypes.Clear();
		
		foreach(KeyValuePair<int, object> data in DB.GetTable(DF.TABLE.DB_gamecenter_achievement))
		{
			var row = data.Value as List<object>;
			var gData = new GameCenterAchievementData();
			gData.id = data.Key;
			gData.type = (GameCenterAchievementType)DB.GetDecryptionValue<int>(row[(int)DF.DB_gamecenter_achievement.mission_type]);
			gData.googlePlayGameServiceId = DB.GetDecryptionValue<string>(row[(int)DF.DB_gamecenter_achievement.google_id]);
			gData.appleGameCenterId = DB.GetDecryptionValue<string>(row[(int)DF.DB_gamecenter_achievement.apple_id]);
			m_achievementDatas.Add(gData);
		}

		// Authentication runs only while not initialized. A call after a failed attempt retries
		// and replaces the callback, and after success the passed callback is ignored.
		if(m_isInitialized == false)
		{
			m_initCallBack = initCallBack;
			Debug.Log("[GameCenter] GameCenter initialize");
			
			if(Application.platform == RuntimePlatform.Android)
			{
				// On Android no platform sign-in call is made here. The result depends only on
				// whether the session holds a GooglePlus channel ID, and OnAuthenticate runs
				// synchronously.
				if(string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus)))
				{
					OnAuthenticate(false);
				}
				else
				{
					OnAuthenticate(true);
				}
			}
			else if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
				// On iOS the result arrives later through the OnAuthenticate callback.
				Social.localUser.Authenticate(OnAuthenticate);
			}
		}
	}
	
	public void Signout()
	{
		if(m_isInitialized)
		{
			
		}
	}
	
	// 업적 달성
	public void ReportAchievement(AchievementData achievementData)
	{
		if(Application.isMobilePlatform == false)
		{
			return;
		}
		
		if(m_isInitialized == false)
		{
			return;
		}
		
		if(achievementData.completeStatus != AchievementCompleteStatus.Clear)
		{
			return;
		}
		
		// The range check relies on GameCenter_1 to GameCenter_9 being contiguous values of
		// AchievementType.
		if((int)achievementData.type < (int)AchievementType.GameCenter_1 || (int)achievementData.type > (int)AchievementType.GameCenter_9)
		{
			return;
		}
		
		if(achievementData.achievementLevel < 1 || achievementData.achievementLevel > 3)
		{
			return;
		}
		
		GameCenterAchievementType achievementType = GameCenterAchievementType.None;
		switch(achievementData.type)
		{
			case AchievementType.GameCenter_1:
			{
				achievementType = GameCenterAchievementType.GetGold_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_2:
			{
				achievementType = GameCenterAchievementType.MonsterClear_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_3:
			{
				achievementType = GameCenterAchievementType.GetNormalUnit_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_4:
			{
				achievementType = GameCenterAchievementType.GetPromoteUnit_First_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_5:
			{
				achievementType = GameCenterAchievementType.GetPromoteUnit_Second_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_6:
			{
				achievementType = GameCenterAchievementType.EnchaceSkill_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_7:
			{
				achievementType = GameCenterAchievementType.EnchaceEqipment_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_8:
			{
				achievementType = GameCenterAchievementType.ArenaWinCount_Lv1;
			}
				break;
				
			case AchievementType.GameCenter_9:
			{
				achievementType = GameCenterAchievementType.UserLevel_Lv1;
			}
				break;
		}
		
		if(achievementType != GameCenterAchievementType.None)
		{
			// Example: GameCenter_2 at level 3 gives MonsterClear_Lv1 (4) plus 2, which is 6,
			// MonsterClear_Lv3.
			achievementType = (GameCenterAchievementType)((int)achievementType + (int)(achievementData.achievementLevel-1));
			Debug.Log("[GameCenter] ReportAchievement");
			Debug.Log("Type = " + achievementType.ToString());
			// If the table has no row for this type, nothing is reported.
			GameCenterAchievementData data = m_achievementDatas.Find((GameCenterAchievementData d)=>{ return d.type == achievementType; });
			if(data != null)
			{
				var gcId = string.Empty;
				if(Application.platform == RuntimePlatform.Android)
				{
					gcId = data.googlePlayGameServiceId;
				}
				else if(Application.platform == RuntimePlatform.IPhonePlayer)
				{
					gcId = data.appleGameCenterId;
				}
				// On a mobile platform other than Android or iOS, gcId stays empty and nothing is
				// reported.
				if(gcId.Length > 0)
				{
					Debug.Log("Achievement id = " + gcId);
					// An id that is already pending is skipped, so repeated reports don't send
					// duplicate reward requests. The entry is removed only on success, so after a
					// failure that id is skipped until Initialize clears the dictionary.
					if(m_requestedAchievementTypes.ContainsKey(gcId) == false)
					{
						m_requestedAchievementTypes.Add(gcId, achievementData.type);
						NativeUtil.Instance.AchievementReport(gcId, (success, achievementId)=>{
							if(success)
							{
								Debug.Log("[GameCenter] ReportProgress succeeded");
								if(m_requestedAchievementTypes.ContainsKey(gcId))
								{
									// The reward request sends the game's AchievementType, not the
									// platform type.
									PacketManager.Instance.gameClient.RequestAchievementReward(m_requestedAchievementTypes[gcId]);
									m_requestedAchievementTypes.Remove(gcId);
								}
							}
							else
							{
								Debug.Log("[GameCenter] ReportProgress failed");
							}
						});
					}
				}
			}
		}
	}
	
	public void ShowAchievementUI()
	{
		if(m_isInitialized)
		{
			NativeUtil.Instance.ShowAchivementUI();
		}
	}
	
	public void ShowLeaderboardUI()
	{
		if(m_isInitialized)
		{
			NativeUtil.Instance.ShowLeaderboardUI();
		}
	}
	#endregion
	
	#region Event Handler
	private void OnAuthenticate(bool success)
	{
		if(success)
		{
			Debug.Log("[GameCenter] Social authenticate succeeded");
			// Both the initialized flag and the callback are set only on success.
			m_isInitialized = success;
			if(m_initCallBack != null)
			{
				m_initCallBack();
			}
		}
		else
		{
			Debug.Log("[GameCenter] Social authenticate failed");
		}
	}
	#endregion
	
	#region System
	/// <summary>
	/// The shared instance comes from FPSingleton. The constructor is private, so other classes
	/// cannot create their own.
	/// </summary>
	public static GameCenter Instance
	{
		get
		{
			return FPSingleton<GameCenter>.Instance;
		}
	}
	
	private GameCenter()
	{
	}
	#endregion
	
	#region Member Variable
	private bool m_isInitialized;
	private Action m_initCallBack;
	private List<GameCenterAchievementData> m_achievementDatas = new List<GameCenterAchievementData>();
	/// <summary>
	/// Pending reports, keyed by platform achievement id, with the AchievementType to claim the
	/// reward for.
	/// </summary>
	private Dictionary<string, AchievementType> m_requestedAchievementTypes = new Dictionary<string, AchievementType>();
	#endregion
}
