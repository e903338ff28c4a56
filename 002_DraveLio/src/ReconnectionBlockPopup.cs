/*
 * Drives the reconnection block, which shows either a reconnect view or a restart view at a time.
 * The reconnect button either reconnects at once or first checks the connection and a server
 * notice. PopupManager sets the view and checkNotice right after loading the prefab. The button
 * handlers then run coroutines on this component and hide the reconnect view once they decide.
 */
using UnityEngine;
using System;

public class ReconnectionBlockPopup : MonoBehaviour
{
	bool m_checkNotice = false;
	AppControlFileParser m_appControlFileParser = null;

	public GameObject m_reconnectionObject = null;
	public GameObject m_restartObject = null;
	public GameObject m_reconnectingObject = null;
	
	public Transform Parent{
		get { return transform.parent;}
		set	{ transform.parent = value;}
	}

	/// <summary>
	/// Turning one view on turns the other off, while turning it off leaves the other as it is.
	/// </summary>
	public void SetActiveReconnectionObject(bool isActive){
		m_reconnectionObject.SetActive(isActive);
		if(isActive){
			m_restartObject.SetActive(false);
		}
	}

	public void SetActiveRestartObject(bool isActive){
		m_restartObject.SetActive(isActive);
		if(isActive){
			m_reconnectionObject.SetActive(false);
		}
	}

	public void SetCheckNotice(bool checkNotice){
		m_checkNotice = checkNotice;
		// The notice parser is created only when notices are checked, and it is reused on later
		// calls.
		if( m_checkNotice && m_appControlFileParser == null ) m_appControlFileParser = new AppControlFileParser();
	}

	public void OnClickReconnection(){

		// 체크할 필요 없으므로 바로 연결
		if( UnityEngine.Application.internetReachability == NetworkReachability.NotReachable || !m_checkNotice ){
			PacketManager.Instance.ReConnectToGameServer();
			SetActiveReconnectionObject(false);
			return;
		}

		// 인터넷에 연결되어 있으면 서버 인게임 -> 공지시간대인지 체크
		Action<bool> connectionCallback = delegate(bool isConnected){
			// When the connection check fails it still reconnects, and only the notice lookup is
			// skipped.
			if(isConnected){
				Debug.Log("[ReconnectionBlockPopup] ImmediateCheckConnection connected");

				string noticeMessage = null; 
				string noticeStartDateTime = null; 
				string noticeEndDateTime = null; 

				// The parser reports the notice through this callback into the captured locals.
				// The completion callback below reads them, so a notice is shown only if it
				// arrived before completion.
				Action<string, string, string> noticeParsingCallBack = delegate(string message, string startDate, string endDate) {
					noticeMessage = message;
					noticeStartDateTime = startDate;
					noticeEndDateTime = endDate;
				};

				Action<bool> appControlFileCallBack = delegate(bool isSucceed) {
					if(true == isSucceed){
						// An empty notice or a failed parse both lead to a reconnect. A notice
						// message instead shows an OK dialog whose button restarts the app.
						if(string.IsNullOrEmpty(noticeMessage)){
							if(null != m_reconnectingObject) m_reconnectingObject.SetActive(true);
							PacketManager.Instance.ReConnectToGameServer();
						}else{
							m_reconnectingObject.SetActive(false);
							Util.ShowOkDialog(noticeMessage, new EventDelegate.Callback(OnClickRestart));
							Debug.LogWarning("[ReconnectionBlockPopup-OnClickReconnection] Need notice.");
						}
					}else{
						Debug.LogWarning("[ReconnectionBlockPopup-OnClickReconnection] Notice parsing failed.");
						if(null != m_reconnectingObject) m_reconnectingObject.SetActive(true);
						PacketManager.Instance.ReConnectToGameServer();
					}
					
					SetActiveReconnectionObject(false);
				};

				StartCoroutine(m_appControlFileParser.ParseNotice(appControlFileCallBack, noticeParsingCallBack));
			}else{
				Debug.Log("[ReconnectionBlockPopup] ImmediateCheckConnection not connected");
				if(null != m_reconnectingObject) m_reconnectingObject.SetActive(true);
				PacketManager.Instance.ReConnectToGameServer();
				SetActiveReconnectionObject(false);
			}
		};

		StartCoroutine(App.Instance.m_connectionChecker.ImmediateCheckConnection(connectionCallback));
	}

	public void OnClickRestart(){
		SetActiveReconnectionObject(false);
		App.Instance.ReStart();
	}

	/// <summary>
	/// Cancel behaves the same as restart.
	/// </summary>
	public void OnClickCancel(){
		SetActiveReconnectionObject(false);
		App.Instance.ReStart();
	}
}
