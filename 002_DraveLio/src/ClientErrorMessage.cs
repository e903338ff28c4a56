using UnityEngine;

/// <summary>
/// Single place that turns a server PacketError into a log line, a popup, or a disconnect.
/// </summary>
public static class ClientErrorMessage
{
    // 서버에서 에러가 발생했을 때 호출될 통합 메시지 처리 함수.
    public static void ServerErrorMessage( string functionName, PacketError error , bool isShowDialog = true )
    {
		Debug.Log( functionName + " : Error : " + error.ToString() );

        // 연결을 끊어야하는 에러 코드면 끊는다.
        if( IsCritical( error ) )
        {
            // Critical errors disconnect and show the reconnect-blocking popup, whatever
            // isShowDialog is set to.
            PacketManager.Instance.DisConnect( true );
            PopupManager.Instance.InstReconnectionBlockPopup( true, true );
            return;
        }

        // The ignore check comes after the critical check, so an error in both lists still causes
        // a disconnect.
        if ( IsIgnore( error ) ) 
        {
        	Debug.Log("팝업 예외처리항목 : " + error );
			return;
		}

        if ( isShowDialog )
        {
            // 특정 에러코드에 대하는 예외처리 추가.
            switch( error )
            {
                // After the message, the guild war map state is requested again so the screen can
                // catch up with the server.
                case PacketError.DoNotEnoughtGuildAssets: // 길드 참여인원 제한
                {
                    PopupManager.Instance.InstSimpleMessagePopup( GetErrorMessage( error ) );
                    if(PageGuildWarBattleMap.Instance != null)
                        PageGuildWarBattleMap.Instance.RequestGuildWarMapState();

                } break;
                case PacketError.NotExistGuildWarInfo:       // 길드 레이드 정보 없음
                {
                    if(PageGuildWarBattleMap.Instance != null)
                        PageGuildWarBattleMap.Instance.RequestGuildWarMapState();
                }break;
                case PacketError.CannotBattleAlreadyEnd:
                {
                    if(PageGuildWarBattleMap.Instance != null)
                        PageGuildWarBattleMap.Instance.AlreadyEndGuildWar();
                } break;

                case PacketError.StaminaKeyOver:                // 시나리오 스태미나가 가득참
                case PacketError.StaminaOver:
                case PacketError.StaminaSwordLow:
                case PacketError.StaminaOver_BecausePackageBuy:
                case PacketError.StaminaOver_BecauseKeyItem:
                case PacketError.StaminaSwordOver:
                case PacketError.StaminaSwordOver_BecausePackageBuy:
                case PacketError.StaminaSwordOver_BecauseKeyItem:
                case PacketError.StaminaKeyLow:
                {
                    PopupManager.Instance.InstSimpleMessagePopup( GetErrorMessage( error ) );
                    break;
                }

                case PacketError.GuildNotEnough_GuildCreate:    // 길드가 없음
                case PacketError.GuildNotEnough_GuildJoin:
                case PacketError.GuildNotEnough_GuildMember:
                {
                    PopupManager.Instance.InstSimpleMessagePopup( GetErrorMessage( error ) );
                    break;
                }
                // The donation screen is closed and the guild user info is requested again after
                // the limit error.
                case PacketError.EnoughtDonationToday:          // 기부 횟수 초과 : 메시지 출력후 길드 기부 화면을 닫아야한다.
                {
                    PopupManager.Instance.InstSimpleMessagePopup( GetErrorMessage( error ) );
                    sgs_PanelManager.HideScreen( "GuildDonation", "GuildDonation" );

                    // 유저 정보 갱신
                    PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
                    break;
                }

                default:
                {
                    // Any error code not listed above falls back to a plain OK dialog.
                    Util.ShowOkDialog( GetErrorMessage( error ));
                    break;
                }
            }
        }
    }


    // 서버에서 에러가 발생했을 때 호출될 통합 메시지 처리 함수.
    public static void ServerErrorMessage( string functionName, PacketError error, EventDelegate.Callback okCallBack, bool isShowDialog = true )
    {
        // This overload never checks IsCritical, so critical errors that go through it only show a
        // dialog and do not disconnect.
        Debug.Log( functionName + " : Error : " + error.ToString() );

        if( IsIgnore( error ) )
        {
            Debug.Log( "팝업 예외처리항목 : " + error );
            return;
        }

        if( isShowDialog )
        {
            string str = GetErrorMessage( error );
            Util.ShowOkDialog( str, okCallBack, false, true );
        }
    }

    private static string GetErrorMessage( PacketError error )
    {
        // Message keys follow the form "PACKETERROR_" plus the enum name.
        string resKey = "PACKETERROR_" + error.ToString();
        string message = LocalizationManager.Instance.GetString( resKey );
        // The localization lookup returns the key itself when the key is missing, and that is how
        // an unregistered message is detected.
        if (message == resKey)
        {
            // 등록되지 않은 서버 에러메시지 형식 변경
            // '알수 없는 오류'로 출력되지만 로그찍거나 팝업창을 출력하지 않았던 것을 개선
            string systemErrorText = LocalizationManager.Instance.GetString("SYS_system_error_01");
            // Unregistered errors show the generic text plus the numeric code, for example
            // "(code:42)".
            string codeText = string.Format("(code:{0})", (int)error);
            message = systemErrorText + codeText;
        }

        return message;
    }

    /// <summary>
    /// 무시할 에러
    /// 클라이언트에서 처리 할 경우 무시해주는 에러 이므로 밖으로 보내면 안된다.
    /// 서버에서 처리 하는 게 원칙이나 서버를 수정할 시간이 없으면 클라이언트에 해당 함수를 이용 해 처리하는게 좋다.
    /// </summary>
    private static bool IsIgnore( PacketError error )
    {
        switch ( error )
        {
            case PacketError.NotMatchPassword :            // 비밀번호 체크 실패
                return true;
        }

        return false;
    }
    /// <summary>
    /// 심각한 에러
    /// 팝업처리와 동시에 연결을 끊어버린다
    /// </summary>
    public static bool IsCritical( PacketError error )
    {
        switch ( error )
        {
            case PacketError.MismatchVersion:              // 버전정보가 불일치 : 업데이트 필요
            case PacketError.OutOfVersionUpdateMaintenance: // 버전정보가 불일치 : 업데이트 필요(긴급 점검 버전)
            case PacketError.MismatchAssetVersion:         // 에셋 버전정보가 불일치 : 업데이트 필요
            case PacketError.PacketHackDetected:           // 패킷 조작 감지 : 게임 악용으로 판단됨
            case PacketError.ItemHackDetected_InputCheat :
            case PacketError.ItemHackDetected_OutputCheat :
            {
                return true;
            }

            default:
            {
                return false;
            }
        }
    }
}
