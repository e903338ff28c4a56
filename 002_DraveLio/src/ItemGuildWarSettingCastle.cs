using UnityEngine;
using HelperExtensions;

#if ENABLE_DEBUG_LOG
using Debug = DebugUtil;
#endif

/// <summary>
/// 
/// 길드전 2페이지 - 멤버 선정 - castle 데이터 아이템
/// 
/// </summary>
public class ItemGuildWarSettingCastle : MonoBehaviour
{
	System.Guid m_deployedMemberUUID;

	bool m_isInitialized = false;
	bool m_isSettingMode = false;
	bool m_isLock = false;

	int m_castleIndex = -1;
	int m_castleCount = 0;

	GameObject m_userInfo = null;
	UITexture m_heroIcon = null;
	UILabel m_userLevel = null;
	UILabel m_nickname = null;

	GameObject m_arrow = null;
	GameObject m_lock = null;

	UILabel m_openLockPrice;

	#region getter

	public int CastleIndex
	{
		get { return m_castleIndex; }
	}

	public System.Guid DeployedMemberUUID
	{
		get { return m_deployedMemberUUID; }
	}
	public bool IsLock
	{
		get { return m_isLock; }
	}

	#endregion

	public void Initialize(int castleIndex, int castleCount)
	{
		if (m_isInitialized)
		{
			Debug.LogError("이미 초기화됐습니다.");

			return;
		}

		m_castleIndex = castleIndex;
		m_castleCount = castleCount;
		m_deployedMemberUUID = System.Guid.Empty;

		Transform castleUserInfo = transform.FindChild("Castle_UserInfo");

		if (castleUserInfo == null)
		{
			Debug.LogError("Castle_UserInfo 오브젝트를 찾을 수 없습니다");

			return;
		}

		m_userInfo = castleUserInfo.gameObject;

		Transform textureUser = castleUserInfo.FindChild("Texture_User");
		
		if (textureUser == null)
		{
			Debug.LogError("Texture_User 오브젝트를 찾을 수 없습니다");
			
			return;
		}
		
		m_heroIcon = textureUser.GetComponent<UITexture>();
		
		Transform labelLevel = textureUser.FindChild("Label_Lv");
		
		if (labelLevel == null)
		{
			Debug.LogError("Label_Lv 오브젝트를 찾을 수 없습니다");
			
			return;
		}
		
		m_userLevel = labelLevel.GetComponent<UILabel>();
		
		Transform labelId = castleUserInfo.FindChild("Label_Id");
		
		if (labelId == null)
		{
			Debug.LogError("Label_Id 오브젝트를 찾을 수 없습니다");
			
			return;
		}
		
		m_nickname = labelId.GetComponent<UILabel>();

		Transform castleArrow = transform.FindChild("Sprite_Arrow");

		if (castleArrow == null)
		{
			Debug.LogError("Sprite_Arrow 오브젝트를 찾을 수 없습니다");

			return;
		}

		m_arrow = castleArrow.gameObject;

		Transform castleLock = transform.FindChild("Castle_Lock");
		
		if (castleLock != null)
		{
			m_lock = castleLock.gameObject;
			
			Transform labelPrice = castleLock.FindChild("Label_Price");
			
			if (labelPrice != null)
			{
				m_openLockPrice = labelPrice.gameObject.GetComponent<UILabel>();
			}
		}

		gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickCastle));

		m_userInfo.SetActive(false);
		m_arrow.SetActive(false);

		m_isInitialized = true;
	}

	public void SetData(GuildBattleDefenseReadyInfo castleData)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");

			return;
		}

		SetLock(castleData.isLock);
	}

	public void SetSettingMode(bool isSettingMode)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		m_isSettingMode = isSettingMode;
		
		if (m_isLock == false)
		{
			m_arrow.SetActive(isSettingMode);
		}
	}

	public void SetLock(bool isLock)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		m_isLock = isLock;
		
		if (m_lock != null)
		{
			m_lock.SetActive(m_isLock);

			if (m_isLock)
			{
				string key = "Extand_" + m_castleCount;

				int idx = (int)Util.GetEnumType<GuildBattle_Contents>(key, false);
				
				m_openLockPrice.text = Util.GetNumberCommaString(DF.TABLE.DB_guild_battle_contents_cost.GetInt(DF.DB_guild_battle_contents_cost.price, idx));
			}
		}
	}

	public void OnClickCastle()
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		if (m_isSettingMode)
		{
			PageGuildWarMemberSetting.Instance.OnSelectCastle(m_castleIndex, m_deployedMemberUUID);
		}
		else if (m_isLock)
		{
			string key = "Extand_" + m_castleCount;
			
			int idx = (int)Util.GetEnumType<GuildBattle_Contents>(key, false);
			
			int price = DF.TABLE.DB_guild_battle_contents_cost.GetInt(DF.DB_guild_battle_contents_cost.price, idx);
			
			if (price > App.Instance.m_ownGuildInfo.guildMoney)
			{
				PopupManager.Instance.InstSimpleMessagePopup("GuildWar_LackGuildMoney", true);
				
				return;
			}
			
			string okMessage = string.Format(LocalizationManager.Instance.GetString("GuildWar_OpenCastle"), Util.GetNumberCommaString(price));

			Util.ShowOkCancelDialog(
				okMessage,
				RequestOpenCastle,
				null
				);
		}
		else if (m_deployedMemberUUID != System.Guid.Empty)
		{
			PageGuildWarMemberSetting.Instance.OnClickMember(m_deployedMemberUUID);
		}
		else
		{
			PageGuildWarMemberSetting.Instance.OnClickCloseDetailInfo();
		}
	}

	public void DeployMember(GuildMemberInfo memberInfo, bool isAutoDeploy = false)
	{
		if (m_isSettingMode || isAutoDeploy)
		{
			PageGuildWarMemberSetting.Instance.SetDisableMember(memberInfo.userUUID, true);

			m_deployedMemberUUID = memberInfo.userUUID;

			m_userInfo.SetActive(true);
			m_heroIcon.mainTexture = Util.LoadHeroIcon(memberInfo.userSoulRefIndex + 1);
			m_userLevel.text = "Lv." + UserData.CalculateLevel(memberInfo.userExp);
			m_nickname.text = memberInfo.userName;
		}
	}

	public void RetireMember()
	{
		PageGuildWarMemberSetting.Instance.SetDisableMember(m_deployedMemberUUID, false);
		
		m_deployedMemberUUID = System.Guid.Empty;
		
		m_userInfo.SetActive(false);
	}

	/// <summary>
	/// 성 열기 요청
	/// </summary>
	private void RequestOpenCastle()
	{
		PacketManager.Instance.gameClient.RequestGuildBattleOpenSlot(App.Instance.m_ownGuildInfo.guildUUID, (short)m_castleIndex);
	}
}
