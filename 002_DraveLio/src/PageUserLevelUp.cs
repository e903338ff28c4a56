using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#if ENABLE_DEBUG_LOG
using Debug = DebugLogUtil;
#endif

/// <summary>
/// 유저 레벨업에 대한 정보를 표시하며 레벨업과 동시에 받을 수 있는 보상에 대한 정보를 확인한다..
/// </summary>
public class PageUserLevelUp : UIBasePage
{
    /// <summary>
    /// 레벨업에 대한 정보
    /// </summary>
    private UserLevelUpInfo m_levelUpInfo = null;

    /// <summary>
    /// 레벨업 애니메이션이 출력중에 있는지 여부
    /// </summary>
    private bool m_isPlayingAni = false;

    /// <summary>
    /// 레벨업 에니메이션 컴포넌트
    /// </summary>
    public Animation m_levelUpAni = null;

    /// <summary>
    /// 유저 현재 레벨
    /// </summary>
    public UILabel m_level = null;

    /// <summary>
    /// 보상으로 열린 컨텐츠 정보
    /// </summary>
    public UILabel m_openContents = null;

	//----------------------------------------------------
	// 프레임 관련 코드
	//----------------------------------------------------
	#region Frame

    public void Set( UserLevelUpInfo levelUpInfo )
    {
        // 레벨업 사운드 출력 (packet 받은 시점에서 출력하지 말고 레벨업 애니메이션이 시작됨을 인지했을 때 출력)
        m_isPlayingAni = true;

        m_levelUpInfo = levelUpInfo;
        
        SoundManager.PlaySFX(Util.LoadAudioClip("levelup01", "Sounds/UISound"));

        // 유저 레벨
        m_level.text = levelUpInfo.userLevel.ToString();

        // 열린 기능
        string strOpenContents = string.Empty;

        // 이전 레벨이 유효하지 않다면 확인하지 않는다. (첫 1회 실행시)
        if( App.Instance.m_userData.m_levelBefore > 0 )
        {
            for( int i = App.Instance.m_userData.m_levelBefore; i <= App.Instance.m_userData.Level; ++i )
            {
                string openContent = string.Empty;
                if( 1 == DB.GetInt( DF.TABLE.DB_exp, DF.DB_exp.contents_show, i ) )
                {
                    openContent = DB.GetString( DF.TABLE.DB_exp, DF.DB_exp.open_content, i );
                }

                if( openContent != string.Empty )
                {
                    CONTENTS_OPEN type = Util.GetEnumType<CONTENTS_OPEN>( openContent, true );
                    switch( type )
                    {
                        case CONTENTS_OPEN.STORY_EP1_2: // 에피소드2 스테이지 목록 요청
                        {
                            PacketManager.Instance.gameClient.RequestOwnStoryStageList();
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_contentsopen_story2_info" ) + "\n";
                            break;
                        }
                        case CONTENTS_OPEN.STORY_EP1_3: // 에피소드3 스테이지 목록 요청
                        {
                            PacketManager.Instance.gameClient.RequestOwnStoryStageList();
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_message_storyopen_02" ) + "\n";  // 'EPISODE.3' 이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.SOULGAMBLE:      // 소울 상점
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_02" ) + "\n";  // '소울 상점'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.SOULSPRING:      // 영혼 교환
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_03" ) + "\n";  // '영혼 교환'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.SHOP:            // 상점
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_04" ) + "\n";  // '상점'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.SPECIAL_WEEK_1:  // 특별 보상
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_05" ) + "\n";  // '특별 보상'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.GOLDMINE:        // 영혼석 채취
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_06" ) + "\n";  // '영혼석 채취'가 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.ARENA:           // 투기장
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_07" ) + "\n";  // '투기장'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.RESTAURANT:      // the Restaurant
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_08" ) + "\n";
                            break;
                        }
                        case CONTENTS_OPEN.SPECIAL_UNITY_1: // Reward Patronage
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_09" ) + "\n";
                            break;
                        }
                        case CONTENTS_OPEN.SOUL_PIECE:      // 자동 판매
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_10" ) + "\n";
                            break;
                        }
                        case CONTENTS_OPEN.SPECIAL_EXPLORER_1:  // 탐험
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_11" ) + "\n";  // '탐험'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.GUILD: // 길드
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_12" ) + "\n";  // '길드'외 '길드 레이드'이(가) 개방되었습니다.
                            break;
                        }
                        case CONTENTS_OPEN.SPECIAL_INFINITE: // 무한의 탑
                        {
                            strOpenContents += LocalizationManager.Instance.GetString( "SYS_town_levelup_13" ) + "\n";  // '무한의 탑'이(가) 개방되었습니다.
                            break;
                        }

                        default:
                        {
                            break;
                        }
                    }

                    // 타입 별로 첫 콘텐츠 개방옵저버가 반응함을 고려하여  중복된 open타입을 막는다.
                    switch( type )
                    {
                        case CONTENTS_OPEN.GOLDMINE:
                        case CONTENTS_OPEN.SHOP:
                        case CONTENTS_OPEN.SOULSPRING:
                        case CONTENTS_OPEN.ARENA:
                        case CONTENTS_OPEN.GUILD:
                        case CONTENTS_OPEN.SOUL_PIECE:
                        case CONTENTS_OPEN.SOULGAMBLE:
                        case CONTENTS_OPEN.SPECIAL_WEEK_1:
                        case CONTENTS_OPEN.SPECIAL_INFINITE:
                        case CONTENTS_OPEN.RESTAURANT:
                        case CONTENTS_OPEN.SPECIAL_EXPLORER_1:
                        case CONTENTS_OPEN.SPECIAL_UNITY_1:
                        {
                            App.Instance.m_openContentsTypeList.Add( type );
                            break;
                        }
                    }
                }
            }
        }

        //메인로비에  있을 경우에는  컨텐츠오픈  연출 선행후  갱신처리.
        if( sgs_PanelManager.Instance.IsActivedLobbyMainScreen() && App.Instance.m_openContentsTypeList.Count > 0 )
        {
            Lobby.Instance.ResetLobbyPosition();
        }

        // 열린 컨텐츠 정보
        // 스테미나 정보
        int beforeKeyLimit = App.Instance.m_userData.m_staminaBefore.stamina_key_Limit;
        int keyLimitUp = App.Instance.m_userData.StaminaInfo.stamina_key_Limit - App.Instance.m_userData.m_staminaBefore.stamina_key_Limit;
        int addKeyCount = App.Instance.m_userData.StaminaKey - App.Instance.m_userData.m_staminaBefore.stamina_key; // 열쇠 추가 갯수
        int beforeSwordLimit = App.Instance.m_userData.m_staminaBefore.stamina_sword_Limit;
        int swordLimitUp = App.Instance.m_userData.StaminaInfo.stamina_sword_Limit - App.Instance.m_userData.m_staminaBefore.stamina_sword_Limit;
        int addSwordCount = App.Instance.m_userData.StaminaSword - App.Instance.m_userData.m_staminaBefore.stamina_sword; // 검 추가 갯수

        // 스테미나 회복
        if ( strOpenContents.Length > 0 )
        {
            strOpenContents += "\n";
        }

        // "YOUR STAMINA IS NOW {0} LIMITED TO {1} POINTS.
        // YOU ARE AWARDED {2} KEYS!"
        strOpenContents += string.Format( LocalizationManager.Instance.GetString( "SYS_town_levelup_01" ),
                                          levelUpInfo.currentStaminaLimit - levelUpInfo.staminaLimitIncrement,
                                          levelUpInfo.currentStaminaLimit,
                                          levelUpInfo.rewardStamina );

        // 추가
        bool isPrefixEnter = false;
        if ( keyLimitUp > 0 || addKeyCount > 0 )
        {
            strOpenContents += "\n";
        }

        if ( keyLimitUp > 0 )
        {
            isPrefixEnter = true;
            strOpenContents += string.Format( LocalizationManager.Instance.GetString( "SYS_vip_keymax_01" ), beforeKeyLimit, ( beforeKeyLimit + keyLimitUp ) );
        }

        if ( addKeyCount > 0 )
        {
            if ( isPrefixEnter )
            {
                strOpenContents += "\n";
            }

            strOpenContents += string.Format( LocalizationManager.Instance.GetString( "SYS_vip_addkey_01" ), addKeyCount );
        }

        isPrefixEnter = false;
        if ( swordLimitUp > 0 || addSwordCount > 0 )
        {
            strOpenContents += "\n";
        }

        if ( swordLimitUp > 0 )
        {
            isPrefixEnter = true;
            strOpenContents += string.Format( LocalizationManager.Instance.GetString( "SYS_vip_swordmax_01" ), beforeSwordLimit, ( beforeSwordLimit + swordLimitUp ) );
        }

        if ( addSwordCount > 0 )
        {
            if ( isPrefixEnter )
            {
                strOpenContents += "\n";
            }

            strOpenContents += string.Format( LocalizationManager.Instance.GetString("SYS_vip_addsword_01"), addSwordCount );
        }

        // 열린 컨텐츠 정보 표시
        m_openContents.text = strOpenContents;

        // TopInfo이 현재 화면에 있다면 imagebundle 정보만 갱신
        GameObject[] topinfos = GameObject.FindGameObjectsWithTag( "PageTopInfo" );
        foreach( GameObject obj in topinfos )
        {
            PageTopInfo topInfo = obj.GetComponent<PageTopInfo>();
            if( topInfo != null )
                topInfo.UpdateUserDefaultData();
        }

        // 아레나, 길드레이드 pvptopinfo
        foreach(PagePvpTopInfo info in Object.FindObjectsOfType(typeof(PagePvpTopInfo)) as PagePvpTopInfo[])
        {
            info.OnShow();
        }        

        App.Instance.m_isUserLevelUp = false;
        App.Instance.m_userData.m_levelBefore = 0;

        StartCoroutine( CheckAnimation() );
    }

    /// <summary>
    /// 화면 확인 버튼 클릭 이벤트
    /// </summary>
    public void OnClickConfirm()
    {
        if( m_isPlayingAni )
        {
            return;
        }

        // 레벨업 화면을 숨김
        sgs_PanelManager.HideScreen( "UserLevelUP", "UserLevelUP" );
        if( App.Instance.m_isShowReviewView == true )
        {
            App.Instance.m_isShowReviewView = false;
            if( NMStatus.Instance.m_isEnableReviewView == true )
            {
                NMUiView.ShowGameReviewView( ( viewState ) =>
                {
                    Debug.Log( string.Format( "Game review view : {0}", viewState.ToString() ) );
                } );
            }
        }
    }

    IEnumerator CheckAnimation()
    {
        while( true )
        {
            yield return new WaitForEndOfFrame();
            
            if ( !m_levelUpAni.isPlaying )
            {
                m_isPlayingAni = false;
                yield break;
            }            
        }
    }

	#endregion

}
