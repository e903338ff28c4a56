using UnityEngine;
using System;

/// <summary>
/// [길드전] 설정하기 부분에서 개별 성을 담당하는 Item의 역할을 합니다.
/// </summary>
public class ItemGuildWarSettingCastle : MonoBehaviour
{
    /// <summary>
    /// Shown only while the castle is unlocked and occupied; SetDeployedMode and
    /// SetEmptyCastleMode/SetLockMode switch exactly one of the three slot objects on.
    /// </summary>
    public UnitSlot DeployedMemberSlot;                 // 이 성에 배치된 길드회원 슬롯입니다.
    public GameObject EmptyMemberSlot;                  // 비어있는 슬롯입니다.
    public GameObject LockMemberSlot;                   // 비활성화된 슬롯입니다.

    private bool m_isLock;                              // 현재 배치 가능한 상태라면 false, 길드레벨등의 이유로 배치가 불가능하다면 true.
    private bool m_isSettingMode;                       // 현재 방어설정 모드인지를 체크합니다 true일 경우 성 클릭이 가능하지만, false일 경우 클릭되지않습니다.

    private int m_castleIndex;                          // 성번호 입니다. castleCount와 함께 사용하여 1~castleCount까지의 인덱스를 순차적으로 부여합니다.
    public int CastleIndex { get { return m_castleIndex; } private set { m_castleIndex = value; } }
    
    /// <summary>
    /// A locked castle reports Guid.Empty even if m_castleData still holds a member, so counts,
    /// exports and lookups in the territory skip locked castles.
    /// </summary>
    public Guid DeployedMemberUUID { get { return m_isLock ? Guid.Empty : m_castleData.userUUID; } }            // 이 성에 배치된 회원의 UUID입니다. 비활성화된 슬롯은 대상이 반드시 Guid.Empty를 리턴합니다.
    public bool IsLock { get { return m_isLock; } }
    public bool IsSettingMode { get { return m_isSettingMode; } }

    /// <summary>
    /// Starts as an empty record, so before any data arrives userUUID is Guid.Empty and the castle
    /// counts as empty.
    /// </summary>
    private GuildBattleDefenseReadyInfo m_castleData = new GuildBattleDefenseReadyInfo(); // 서버에서 보내주는 정보가 이 성에 대한 정보라면 이 정보를 덮어쓴다.
    
    /// <summary>
    /// 이 스크립트를 클래스화하면서 인스펙터에서 초기화할 시 버그가 발생하여, 인스펙터에서의 연결을 모두 지우고 부모 컴포넌트인 ItemGuildWarSettingTerritory에서 초기화하도록 유도합니다.
    /// </summary>
    public void Initialize( int castleIndex, int indexInterval )
    {
        // Without the deployed slot no buttons are wired and the castle stays in whatever slot
        // state the scene left it in.
        if(DeployedMemberSlot == null)
        {
            Debug.LogError("ItemGuildWarSettingCastle - DeployedMemberSlot is null");
            return;
        }

        CastleIndex = castleIndex;

        UIButton btnTemp;

        btnTemp = DeployedMemberSlot.GetComponent<UIButton>();
        
        // 이미 성이 배치되어있다면?
        if (btnTemp != null)
        {
            // All four handlers run on every click of the occupied slot, in this order, so each of
            // them has to decide by its own state whether to act.
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickSlot"));
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickHelp"));
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickReport"));
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickLate"));
        }
        
        // EmptyMemberSlot and LockMemberSlot are not null-checked and must be assigned before this
        // runs.
        btnTemp = EmptyMemberSlot.GetComponent<UIButton>();

        // 비어있는 성이라면?
        if (btnTemp != null)
        {
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickSlot"));
        }

        btnTemp = LockMemberSlot.GetComponent<UIButton>();

        // 누르면 안되는 성이라면?
        if (btnTemp != null)
        {
            btnTemp.onClick.Add(new EventDelegate(this, "OnClickSlot"));
        }

        // Each castle starts out shown as empty until SetLock, SetData or DeployMember changes it.
        SetEmptyCastleMode();
    }

    #region Set 함수들
    /// <summary>
    /// 현재성에 배치 가능 유무나, 건물 그러니까 성의 레벨을 셋팅합니다. 
    /// 길드레벨이 부족해 배치가 불가능하다길지, 배치가 안된 길드회원이 남질않아 이건무의미해졌다거나할 때를 생각해서 작성된 Set함수입니다.
    /// </summary>
    /// <param name="isLock"></param>
    public void SetLock( bool isLock )
    {
        m_isLock = isLock;

        if(m_isLock)
        {
            SetLockMode();
        }
        else
        {
            // On unlock the stored data decides the look: an empty record shows the empty slot,
            // otherwise the member is redrawn.
            if(m_castleData.userUUID == Guid.Empty)
            {
                SetEmptyCastleMode();
            }
            else
            {
                // The slot contents are refreshed and the deployed slot object is switched on.
                DeployedMemberSlot.Set(m_castleData);
                SetDeployedMode();
            }
        }
    }

    /// <summary>
    /// 현재 방어 세팅 모드인지를 설정합니다.
    /// </summary>
    /// <param name="isSettingMode"> true일경우 셋팅모드, false일경우 셋팅모드종료 </param>
    public void SetSettingMode( bool isSettingMode )
    {
        m_isSettingMode = isSettingMode;
    }
    

    /// <summary>
    /// [설정하기] 데이터
    /// </summary>
    /// <param name="data"></param>
    public void SetData( GuildBattleDefenseReadyInfo data )
    {
        // Data meant for a different castle is refused, so the caller must route it by stageIndex.
        if( CastleIndex != data.stageIndex)
        {
            Debug.LogError("해당 성번호가 아닙니다..");
            return;
        }

        // 유저 데이터가 다운로드 되어있지 않은 회원일경우
        if( CacheData.Instance.GuildMemberCache.GuildMemberDataExists(data.userUUID) == false )
        {
            CacheData.Instance.GuildMemberCache.GetGuildMember(data.userUUID, true,
                delegate
                {
                    SetData(data);
                    // The return value is handed back to the cache callback; this code always
                    // returns false.
                    return false;
                }
                );
            return;
        }

        // Slot visibility is left unchanged here; the caller switches modes separately.
        m_castleData = data;
        DeployedMemberSlot.Set(m_castleData);
    }

    /// <summary>
    /// 유저를 이 성으로 출정시킵니다.
    /// </summary>
    public bool DeployMember( GuildMemberInfo guildMemberData, bool isSoundOn = true )
    {
        // Locked castles refuse deployment, so a member can only be placed where IsLock is false.
        if (m_isLock)
        {
            Debug.LogError("비활성화된 칸을 선택하였습니다");
            return false;
        }

        m_castleData.userUUID = guildMemberData.useridx;
        m_castleData.accountLevel = guildMemberData.account_level;
        m_castleData.accountLeague = guildMemberData.account_league;
        m_castleData.cardTitle = guildMemberData.card_title;
        m_castleData.cardFrame = guildMemberData.card_frame;
        m_castleData.userNick = guildMemberData.usernick;
        m_castleData.gcode = guildMemberData.gcode;
        // The castle writes its own index into the record, so data exported later always matches
        // this castle.
        m_castleData.stageIndex = (short)CastleIndex;
        
        DeployedMemberSlot.Set(m_castleData);
        SetDeployedMode();

        if(isSoundOn == true)
        {
            Sound.Instance.PlayOneShotUI(DataStorageHub.SoundFilePath.SFXUIGuildAssignCard);
        }

        return true;
    }

    /// <summary>
    /// 유저를 이 성에서 출정 철수시킵니다.
    /// </summary>
    public void RetireMember()
    {
        if(m_isLock)
        {
            Debug.LogError("비활성화된 칸을 선택하였습니다");
            return;
        }

        // A fresh record replaces the old one instead of clearing fields, so no leftover member
        // data remains.
        m_castleData = new GuildBattleDefenseReadyInfo();
        DeployedMemberSlot.Set(m_castleData);
        SetEmptyCastleMode();
    }
    #endregion

    // 성이 배치되어있는 모습.
    private void SetDeployedMode()
    {
        DeployedMemberSlot.gameObject.SetActive(true);
        EmptyMemberSlot.gameObject.SetActive(false);
        LockMemberSlot.gameObject.SetActive(false);
    }

    // 현재 성에 배치된 사람이 없어 선택할 수 있는 모습.
    private void SetEmptyCastleMode()
    {
        DeployedMemberSlot.gameObject.SetActive(false);
        EmptyMemberSlot.gameObject.SetActive(true);
        LockMemberSlot.gameObject.SetActive(false);
    }

    // 길드레벨이 레벨미달로 사용할 수 없는 모습.
    private void SetLockMode()
    {
        DeployedMemberSlot.gameObject.SetActive(false);
        EmptyMemberSlot.gameObject.SetActive(false);
        LockMemberSlot.gameObject.SetActive(true);
    }

    /// <summary>
    /// 성 슬롯을 터치하면 여러 모드에 따른 행동을 취합니다.
    /// </summary>
    public void OnClickSlot()
    {
        // 방어세팅 모드 : PageGuildWarSetting.Instance.OnClickCastleInSettingMode을 호출합니다.
        if(m_isSettingMode == true)
        {
            // 현재 비우는 동작중이라면
            if(PageGuildWarSetting.Instance.IsRetireMode)
            {
                // 현재 성의 인덱스를 인자로 던집니다. LockMemberSlot 클릭시 false를 리턴하는 버그가 있음에 주의하세요.
                if ( PageGuildWarSetting.Instance.OnRetireCastle( CastleIndex ) == true )
                {
                    Debug.LogWarning("성에서 유저 철수 성공");
                }
                else
                {
                    Debug.LogError("성에서 유저 철수 실패");
                }
            }
            else
            {
                // 현재 성의 인덱스를 인자로 던집니다. LockMemberSlot 클릭시 false를 리턴하는 버그가 있음에 주의하세요.
                if ( PageGuildWarSetting.Instance.OnClickCastleInSettingMode( CastleIndex ) == true )
                {
                    Debug.LogWarning("성클릭성공");
                }
                else
                {
                    Debug.LogError("성클릭실패");
                }
            }
        }
        // 방어세팅 모드가 해제되어 있을 때는 개별 유저 정보를 보여줍니다.
        else
        {
            // Outside setting mode, locked and empty castles ignore the click; only an occupied
            // castle opens the member popup.
            if (m_isLock == true)
            {
                // Nothing
            }
            else if(m_castleData.userUUID == Guid.Empty)
            {
                // Nothing
            }
            else
            {
                PopupManager.Instance.InstGuildWarJoinMemberPopup(m_castleData);
            }
        }
    }

    /// <summary>
    /// 지원요청을 호출하는 함수입니다.
    /// </summary>
    public void OnClickHelp()
    {
        if ( PageGuildWarSetting.Instance.OnClickHelp( m_castleData.userUUID , m_castleData.cardIndex ) == true )
        {
            Debug.LogWarning("지원요청 성공");
        }
        else
        {
            Debug.LogError("지원요청 실패");
        }
    }

    /// <summary>
    /// 신고하기 팝업창을 호출하는 함수입니다.
    /// </summary>
    public void OnClickReport()
    {
        if(PageGuildWarSetting.Instance.OnClickReport(m_castleData.userUUID, m_castleData.userNick) == true)
        {
            Debug.LogWarning("신고하기 성공");
        }
        else
        {
            Debug.LogError("신고하기 실패");
        }
    }
    
    /// <summary>
    /// 무효처리를 호출하는 함수입니다.
    /// </summary>
    public void OnClickLate()
    {
        if ( PageGuildWarSetting.Instance.OnClickLate( m_castleData.userUUID, m_castleData.userNick ) == true )
        {
            Debug.LogWarning("무효처리 성공");
        }
        else
        {
            Debug.LogError("무효처리 실패");
        }
    }

    /// <summary>
    /// Adds a collider to all three slot objects so each can receive clicks; calling it again adds
    /// further colliders.
    /// </summary>
    public void AddBoxCollider( )
    {
        GameObject topChildItem;
        
        topChildItem = DeployedMemberSlot.gameObject;
        topChildItem.AddComponent<BoxCollider>();

        topChildItem = EmptyMemberSlot;
        topChildItem.AddComponent<BoxCollider>();

        topChildItem = LockMemberSlot;
        topChildItem.AddComponent<BoxCollider>();
    }
}
