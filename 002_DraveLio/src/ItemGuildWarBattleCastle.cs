using UnityEngine;

#if ENABLE_DEBUG_LOG
using Debug = DebugUtil;
#endif

/// <summary>
/// 
/// 길드전 1페이지 - 전투 입장 - castle 데이터 아이템
/// 
/// </summary>
public class ItemGuildWarBattleCastle : MonoBehaviour
{
	public GuildBattleDefenseStageInfo m_castleData;

	bool m_isInitialized = false;

	bool m_isFighting = false;
	bool m_isDestroyed = false;
	bool m_isAttackable = false;

	int m_castleIndex = -1;
	int m_userLevelValue = 0;
	
	string m_origSpriteName = null;

	UIButton m_castleButton = null;

	UISprite m_userInfo = null;
	UITexture m_heroIcon = null;
	UILabel m_userLevel = null;
	UILabel m_nickname = null;

	GameObject m_combatEffect = null;
	GameObject m_attackAbleMark = null;
	GameObject m_lock = null;
	GameObject m_hidden = null;
	GameObject m_destroy = null;

	#region getter

	public int CastleIndex
	{
		get { return m_castleIndex; }
	}

	public bool IsLock
	{
		get { return m_castleData.isLock; }
	}

	// 스파이.
	public bool IsVisionOn
	{
		get { return m_castleData.vision; }
	}

	// 전투 중
	public bool IsFighting
	{
		get { return m_isFighting; }
	}

	// 파괴됨
	public bool IsDestroyed
	{
		get { return m_isDestroyed; }
	}

	// 빈 성
	public bool IsEmpty
	{
		get { return m_castleData.defenceUserUUID == System.Guid.Empty; }
	}

	/// <summary>
	/// 파괴적 점수
	/// </summary>
	public int ClearPoint
	{
		get { return m_castleData.point; }
	}

	#endregion

	public void Initialize(int castleIndex)
	{
		if (m_isInitialized)
		{
			Debug.LogError("이미 초기화됐습니다.");

			return;
		}
		
		m_castleIndex = castleIndex;

		Transform castleUserInfo = transform.FindChild("Castle_UserInfo");

		if (castleUserInfo == null)
		{
			Debug.LogError("Castle_UserInfo 오브젝트를 찾을 수 없습니다");

			return;
		}

		m_userInfo = castleUserInfo.GetComponent<UISprite>();

		Transform combatEffect = castleUserInfo.FindChild("Combat_Effect");

		if (combatEffect == null)
		{
			Debug.LogError("Combat_Effect 오브젝트를 찾을 수 없습니다");

			return;
		}

		m_combatEffect = combatEffect.gameObject;

		Transform attackableMark = castleUserInfo.FindChild("AttackAbleMark");

		if (attackableMark == null)
		{
			Debug.LogError("AttackAbleMark 오브젝트를 찾을 수 없습니다");

			return;
		}

		m_attackAbleMark = attackableMark.gameObject;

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

		Transform labelNickname = textureUser.FindChild("Label_NickName");
		
		if (labelNickname == null)
		{
			Debug.LogError("Label_NickName 오브젝트를 찾을 수 없습니다");
			
			return;
		}
		
		m_nickname = labelNickname.GetComponent<UILabel>();

		Transform castleLock = transform.FindChild("Castle_Lock");
		
		if (castleLock != null)
		{
			m_lock = castleLock.gameObject;
		}

		Transform castleHidden = transform.FindChild("Castle_Hiden");
		
		if (castleHidden != null)
		{
			m_hidden = castleHidden.gameObject;
		}

		Transform castleDestroy = transform.FindChild("Castle_Destroy");

		if (castleDestroy != null)
		{
			m_destroy = castleDestroy.gameObject;
		}

		m_castleButton = m_userInfo.GetComponent<UIButton>();
		m_castleButton.onClick.Add(new EventDelegate(OnClickCastle));

		m_origSpriteName = m_castleButton.normalSprite;

		m_isInitialized = true;

		SetFighting(false);
	}

	public void SetData(GuildBattleDefenseStageInfo castleData)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");

			return;
		}

		if (m_lock != null)
		{
			m_lock.SetActive(castleData.isLock);
		}

		m_castleData = castleData;

		if (castleData.isLock == false)
		{
			if (castleData.defenceUserUUID != System.Guid.Empty)
			{
				m_attackAbleMark.SetActive(true);

				m_heroIcon.gameObject.SetActive(true);
				m_heroIcon.mainTexture = Util.LoadHeroIcon(castleData.DefenceHeroIndex + 1);
				
				m_userLevelValue = UserData.CalculateLevel(castleData.DefenceExp);

				m_userLevel.text = "Lv." + m_userLevelValue;
				m_nickname.text = castleData.defenceUserName;
			}
			else
			{
				m_attackAbleMark.SetActive(false);
				m_heroIcon.gameObject.SetActive(false);
			}
			
			SetFighting(castleData.attack_Condition > 0);
		}
		else
		{
			m_attackAbleMark.SetActive(false);
			m_heroIcon.gameObject.SetActive(false);

			SetFighting(false);
		}

		SetDestroyed(castleData.clear_status);
	}

	public void SetDestroyed(bool isDestroyed)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		m_isDestroyed = !IsLock && (isDestroyed || m_castleData.defenceUserUUID == System.Guid.Empty);

		if (m_hidden != null)
		{
			m_hidden.SetActive(!IsLock && !m_isDestroyed && !m_castleData.vision);
		}

		m_userInfo.gameObject.SetActive(!IsLock && !m_isDestroyed);
		m_destroy.SetActive(m_isDestroyed);
	}

	public void SetFighting(bool isFighting)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		m_combatEffect.SetActive(isFighting);
		m_isFighting = isFighting;
	}

	public void SetAttackable(bool isAttackable)
	{
		if (isAttackable)
		{
			m_attackAbleMark.SetActive(!IsEmpty);
		}
		else
		{
			m_attackAbleMark.SetActive(false);
		}

		m_isAttackable = m_attackAbleMark.activeSelf;
	}

	public void OnClickCastle()
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		if (m_castleData.defenceUserUUID == System.Guid.Empty)
		{
			return;
		}

		if (m_castleData.isLock)
		{
			return;
		}

		PageGuildWarBattleMap.Instance.RequestCastleDetailInfo(
			m_castleData.defenceUserUUID,
			m_castleData.defenceUserName,
			m_userLevelValue,
			m_castleData.DefenceTeamPower,
			m_castleData.vision,
			m_isAttackable && !m_isDestroyed && !m_isFighting,
			m_castleIndex
			);
	}
}
