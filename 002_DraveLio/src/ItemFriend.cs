/*
 * Drives one row of a friend list, filled from one of three sources: server friend info, game
 * friend data, or a social network profile with optional game friend data. Set stores the friend's
 * name, ids and row index, shows the profile image, level, name and last login, and chooses which
 * request, visit and friendship point buttons appear. Friendship point state lives in three flags
 * and a UTC resend time. SetFriendshipPointData starts a once-per-second ticker that refreshes the
 * buttons and stops itself once sending is allowed. Click handlers check local limits, then pass
 * the stored UUID, name and row index to the friend system.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections;

using UnityEngine;

public class ItemFriend : MonoBehaviour
{
	#region Variables.
	private bool isSendFriendshipPoint = false;                 // 친선도 전송 가능 구별 값 (receiveDate 시간이 현재 시각보다 느린 경우 true.)
    private bool isReceivableFriendshipPoint = false;           // 친선도 수령 가능 구별 값 (상대편의 친선도 전송 여부)
    private bool isReceivedFriendshipPoint = false;             // 친선도 수령 여부

	private int index;			// 본 Instance의 위치를 나타내는 정수값.

	private string userName;
	private string fenretoPID;
	/// <summary>
	/// The profile overload sets this to Guid.Empty when no game friend data is given.
	/// </summary>
	private System.Guid userUUID;
    /// <summary>
    /// UTC time from which a friendship point can be sent again. It is compared with the current
    /// UTC time on each tick.
    /// </summary>
    private DateTime remainDateTime;

    /// <summary>
    /// The game friend and profile overloads store an empty FriendInfo; only the first overload
    /// keeps the server object.
    /// </summary>
    private FriendInfo friendInfo;

    // etc..
    public UITexture m_profileImage;
    public UILabel m_level;
	public UILabel m_nickName;
	public UILabel m_lastLogin;
    
	public UIButton m_btnRequest;
	public UIButton m_btnRequestAccept;
	public UIButton m_btnRequestRefuse;
	public UIButton m_btnRemove;

    public UIButton m_btnSendFriendshipPoint;
    public UIButton m_btnReceiveFriendshipPoint;

    public UIButton m_btnVisitLobby;

    public UILabel m_resendRemainTime;
    public GameObject m_resendRemainTimeRoot;

    public GameObject m_isFriendMark;     // 이미 게임 친구 관계일 경우 ON..
	#endregion Variables.

	#region Properties.
	public int Index { get { return this.index; } }
	public bool IsSendFriendshipPoint { get { return this.isSendFriendshipPoint; } }
    public bool IsReceivableFriendshipPoint { get { return this.isReceivableFriendshipPoint; } }
	public string NickName { get { return this.userName; } }
	public System.Guid UserUUID { get { return this.userUUID; } }
    public FriendInfo FriendInfo { get { return this.friendInfo; } }
	#endregion Properties.
	
	#region Public functions.
    
    public void Set(int index, FriendInfo info, bool isFriend)
    {
        this.index = index;

        this.isReceivableFriendshipPoint = info.friendReceived;
        this.isReceivedFriendshipPoint = PrivateDBManager.Instance.m_friendshipPointReceiveStatus.
            IsReceivedFriendshipPoint(info.friendUUID.ToString());
        this.userName = info.friendNickname;
        this.fenretoPID = info.friendFenretoID;
        this.userUUID = info.friendUUID;
        // The server gives remaining seconds. Adding them to now and converting to UTC yields the
        // resend time; e.g. 600 seconds means sending reopens ten minutes from now.
        this.remainDateTime = System.DateTime.Now.AddSeconds((double)info.friendRemainTimeSecond).ToUniversalTime();
        this.friendInfo = info;

        this.SetProfileImage(info.friendReferenceIndex);
        this.m_level.text = "Lv. " + UserData.CalculateLevel(info.friendExp).ToString();
        this.m_nickName.text = info.friendNickname;
        this.SetLastLogin(info.friendLastLoginTimeMinutes);
        this.m_level.gameObject.SetActive(true);

        this.SetIsGameFriend(isFriend);
        this.SetRequestFriendButton(true);
        
        // Passing false for all three overwrites the flags stored above. Both friendship point
        // buttons and the resend timer are hidden, and no ticker starts.
        this.SetFriendshipPointSendReceiveButton( false, false, false, TimeSpan.FromSeconds(0.0));
    }

    public void Set(int index, GameFriendData info)
    {
        this.index = index;

        this.isReceivableFriendshipPoint = info.FriendshipPointReceivable;
        this.isReceivedFriendshipPoint = PrivateDBManager.Instance.m_friendshipPointReceiveStatus.
            IsReceivedFriendshipPoint(info.FriendUUID);
        this.userName = info.FriendNickname;
        this.fenretoPID = string.Empty;
        // FriendUUID is a string here, and the Guid constructor throws on a malformed value.
        this.userUUID = new System.Guid(info.FriendUUID);
        this.remainDateTime = info.FriendshipPointResend;
        this.friendInfo = new FriendInfo();

        this.SetProfileImage(info.FriendReferenceIndex);
        this.m_level.text = "Lv. " + UserData.CalculateLevel(info.FriendTownExperience).ToString();
        this.m_nickName.text = info.FriendNickname;
        this.SetLastLogin(info.FriendLastLoginMinutes);
        this.m_level.gameObject.SetActive(true);

        this.SetRequestFriendButton(true);

        // Computes whether sending is allowed from the resend time and may start the ticker.
        this.SetFriendshipPointData(this.remainDateTime, this.isReceivableFriendshipPoint, this.isReceivedFriendshipPoint);
    }

    public void Set(int index, NMFacebookProfile info, GameFriendData gameFriendData = null)
    {
        bool isGameFriend = (null != gameFriendData);

        this.index = index;

        // Without game friend data nothing can be received. This overload leaves the received flag
        // and resend time as they were.
        this.isReceivableFriendshipPoint = (isGameFriend) ? 
            gameFriendData.FriendshipPointReceivable : false;
        this.userName = info.Name;
        this.fenretoPID = info.PlayerID;
        this.userUUID = (isGameFriend) ? 
            new System.Guid(gameFriendData.FriendUUID) : System.Guid.Empty;
        this.friendInfo = new FriendInfo();

        this.SetProfileImage(info.GetProfileImageURL(true));
        if (false == isGameFriend)
        {
            this.m_nickName.text = info.Name;
            this.m_level.text = string.Empty;
            this.m_lastLogin.text = string.Empty;
        }
        else
        {
            this.m_nickName.text = string.Format("{0}({1})", info.Name, gameFriendData.FriendNickname);
            this.m_level.text = "Lv. " + UserData.CalculateLevel(gameFriendData.FriendTownExperience).ToString();
            this.SetLastLogin(gameFriendData.FriendLastLoginMinutes);
        }
        this.m_level.gameObject.SetActive(isGameFriend);
        this.m_lastLogin.gameObject.SetActive(isGameFriend);

        if (null != this.m_btnRequest)
        {
            // Non-friends get the request button and game friends get the visit button.
            this.m_btnRequest.gameObject.SetActive(false == isGameFriend);
        }
        if (null != this.m_btnVisitLobby)
        {
            this.m_btnVisitLobby.gameObject.SetActive(isGameFriend);
        }
    }

    public void SetFriendshipPointData(DateTime resendDateTime, bool isReceivable, bool isReceived)
    {
        // Cancels any running ticker first so repeated calls never stack two once-per-second
        // invokes.
        if (this.IsInvoking("UpdateFriendshipPointSendReceiveState"))
        {
            this.CancelInvoke("UpdateFriendshipPointSendReceiveState");
        }
        this.remainDateTime = resendDateTime.ToUniversalTime();
        this.isReceivableFriendshipPoint = isReceivable;
        this.isReceivedFriendshipPoint = isReceived;

        // A negative remainder means the resend time has passed; e.g. a resend time 30 seconds ago
        // gives -30 and allows sending.
        TimeSpan resendTime = this.remainDateTime - System.DateTime.Now.ToUniversalTime();
        this.isSendFriendshipPoint = (resendTime.TotalSeconds < 0) ? true : false;


        // Setup controls state.
        this.SetFriendshipPointSendReceiveButton(this.isSendFriendshipPoint,
            this.isReceivableFriendshipPoint, this.isReceivedFriendshipPoint,
            resendTime);

        if (false == this.isSendFriendshipPoint)
        {
            // Starts at once (0 s delay) and repeats every second until
            // UpdateFriendshipPointSendReceiveState finds sending allowed.
            this.InvokeRepeating("UpdateFriendshipPointSendReceiveState", 0f, 1f);
        }
    }

    public void OnClickInviteFriend()
	{
        // 50명이 초과할 경우, 친구 요청 불가..
		if (50 <= App.Instance.m_friendSystem.GameFriendCount)
		{
			Util.ShowOkDialog("UI_friend_error_11", null, true);
			return;
		}

		// Invites by social player id and name rather than UUID, because a non-friend profile row
		// holds Guid.Empty. The button is then disabled so it cannot be tapped twice.
		App.Instance.m_friendSystem.RequestRequestFacebookFriend(this.fenretoPID, this.userName, 0);
		if (null != this.m_btnRequest)
		{
			this.m_btnRequest.isEnabled = false;
		}
	}
	
	public void OnClickRemove()
	{
        // 아이템 더미를 삭제할 수 없는 경우..
        if (false == this.isSendFriendshipPoint)
        {
            // Removal is refused whenever sending is not yet allowed, that is, while the resend
            // time is still ahead.
            Util.ShowOkDialog("PACKETERROR_Friend_Point_ReceiveCantNotRemove", null, true);
            return;
        }

		// On confirmation the dialog's OK calls OnClickRemoveConfirm, which sends the removal
		// request.
		Util.ShowOkCancelDialog("UI_friend_error_12", this.OnClickRemoveConfirm, null, true);
	}

    

    // 친선도 증정.
    public void OnClickSendFriendshipPoint()
    {
        if (false == this.isSendFriendshipPoint)
        {
            return;
        }

        // 최대 친선도 수치에 도달했을 경우 전송 불가..
        if (999999999 < (App.Instance.m_userData.FriendshipPoint + 1))
        {
            // Sending checks one extra point against the cap of 999999999, so a total of 999999998
            // can still send.
            Util.ShowOkDialog("UI_friend_error_10", null, true);
            return;
        }
        App.Instance.m_friendSystem.RequestSendFriendshipPoint(
            this.userUUID, this.userName, this.index);
    }

    // 친선도 수령.
    public void OnClickReceiveFriendshipPoint()
    {
        // 상대편이 친선도 증정을 하지 않은 경우 수령 불가..
        if (false == this.isReceivableFriendshipPoint)
        {
            return;
        }

        // 최대 친선도 수치에 도달했을 경우 수령 불가..
        if (999999999 < (App.Instance.m_userData.FriendshipPoint + 2))
        {
            // Receiving checks two extra points, so at 999999998 the total would reach 1000000000
            // and is refused, even though sending is still allowed.
            Util.ShowOkDialog("UI_friend_error_10", null, true);
            return;
        }

        App.Instance.m_friendSystem.RequestRewardFriendshipPoint(
            this.userUUID, this.userName, this.index);
    }

    public void OnClickVisitFriendLobby()
    {
        App.Instance.m_friendSystem.RequestVisitFriendLobby(
            this.userUUID, false, this.userName, this.index);
    }

	public void OnClickRemoveConfirm()
	{
		App.Instance.m_friendSystem.RequestRemoveGameFriend(this.userUUID, this.userName, this.index);
	}

	public void OnClickRequestAccept()
	{
        // 50명이 초과할 경우, 친구 요청 불가..
        if (50 <= App.Instance.m_friendSystem.GameFriendCount)
        {
            // Accepting uses the same 50-friend cap as inviting but shows a different error key.
            Util.ShowOkDialog("PACKETERROR_Friend_FriendOver", null, true);
            return;
        }

		App.Instance.m_friendSystem.RequestAcceptFriendRequest(this.userUUID, this.userName, this.index);
		if (null != this.m_btnRequestAccept)
		{
			this.m_btnRequestAccept.isEnabled = false;
		}
	}
	
	public void OnClickRequestRefuse()
	{
		// Refusing needs no cap check, and its button is disabled right after the request.
		App.Instance.m_friendSystem.RequestRefuseFriendRequest(this.userUUID, this.userName, this.index);
		if (null != this.m_btnRequestRefuse)
		{
			this.m_btnRequestRefuse.isEnabled = false;
		}
	}
	
	public void OnClickRequest()
	{
        // 50명이 초과할 경우, 친구 요청 불가..
        if (50 <= App.Instance.m_friendSystem.GameFriendCount)
        {
            Util.ShowOkDialog("UI_friend_error_11", null, true);
            return;
        }

        // 요청 보내기..
        App.Instance.m_friendSystem.RequestFriendRequest(
            this.userUUID, this.userName, this.index);
        
        // 해당 버튼 OFF..
        if (null != this.m_btnRequest)
		{
			this.m_btnRequest.isEnabled = false;
		}
	}

	public void SetRequestFriendButton(bool isEnable)
	{
		if (null != this.m_btnRequest)
		{
			// Only toggles whether the request button can be pressed. Its visibility is set by
			// SetIsGameFriend and the profile overload.
			this.m_btnRequest.isEnabled = isEnable;
		}
	}
    
    public void SetIsGameFriend(bool isFriend)
    {
        if (null != this.m_isFriendMark)
        {
            // The friend mark follows isFriend, while the visit and request buttons below are
            // shown only when isFriend is false.
            this.m_isFriendMark.SetActive(isFriend);
        }
        if (null != this.m_btnVisitLobby)
        {
            this.m_btnVisitLobby.gameObject.SetActive(false == isFriend);
        }
        if (null != this.m_btnRequest)
        {
            this.m_btnRequest.gameObject.SetActive(false == isFriend);
        }
    }
	#endregion Public functions.

	#region Private functions.

    private void SetFriendshipPointSendReceiveButton(bool isSend, bool isReceivable, bool isReceived,
        TimeSpan resendRemainTime)
    {
        // Stores the flags first, because the ticker and the click handlers read them and the
        // button states below derive from them alone.
        this.isSendFriendshipPoint = isSend;
        this.isReceivableFriendshipPoint = isReceivable;
        this.isReceivedFriendshipPoint = isReceived;


        // 친선도 전송 버튼 활성/비활성 여부 설정.
        if (null != this.m_btnSendFriendshipPoint)
        {
            // The send button is both visible and enabled only once the resend time has passed.
            this.m_btnSendFriendshipPoint.isEnabled = this.isSendFriendshipPoint;
            this.m_btnSendFriendshipPoint.gameObject.SetActive(this.isSendFriendshipPoint);
        }
        if (null != this.m_btnReceiveFriendshipPoint)
        {
            // The receive button is visible while sending is blocked and nothing has been received
            // yet. It is enabled only if the friend has sent points.
            this.m_btnReceiveFriendshipPoint.isEnabled = (false == this.isSendFriendshipPoint && true == this.isReceivableFriendshipPoint);
            this.m_btnReceiveFriendshipPoint.gameObject.SetActive(false == this.isSendFriendshipPoint && false == this.isReceivedFriendshipPoint);
        }


        // 재전송 남은 시간..
        if (null != this.m_resendRemainTimeRoot && null != this.m_resendRemainTime)
        {
            // The remaining time shows only while sending is blocked and points were already
            // received.
            bool isActive = (false == this.isSendFriendshipPoint && true == this.isReceivedFriendshipPoint);
            this.m_resendRemainTimeRoot.SetActive(isActive);
            this.m_resendRemainTime.gameObject.SetActive(isActive);
            if (true == isActive)
            {
                // Shows whole hours if there are any, otherwise minutes with a floor of 1; e.g. 2
                // h 30 m shows 2 hours, and 40 s shows 1 minute.
                if (0 < resendRemainTime.Hours)
                {
                    this.m_resendRemainTime.text = string.Format(
                        LocalizationManager.Instance.GetString("SYS_arena_counttime_02"),
                        resendRemainTime.Hours);
                }
                else
                {
                    this.m_resendRemainTime.text = string.Format(
                        LocalizationManager.Instance.GetString("SYS_arena_counttime_01"),
                        (0 < resendRemainTime.Minutes) ? resendRemainTime.Minutes : 1);
                }
            }
        }
    }

    private void SetLastLogin(int lastLoginMinutes)
    {
        // Builds the minutes part, then prepends hours and days when they are non-zero; e.g. 1500
        // minutes reads 1 day 1 hour 0 minutes, and 45 reads 45 minutes.
        TimeSpan timeSpan = TimeSpan.FromMinutes(lastLoginMinutes);

        string timeString = timeSpan.Minutes.ToString() 
            + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");
        if (0 < timeSpan.Hours)
        {
            timeString = string.Format("{0}{1} {2}",
                timeSpan.Hours.ToString(),
                LocalizationManager.Instance.GetString("SYS_game_time_hours_02"),
                timeString);
        }
        if (0 < timeSpan.Days)
        {
            timeString = string.Format("{0}{1} {2}",
                timeSpan.Days.ToString(),
                LocalizationManager.Instance.GetString("SYS_game_time_day_01"),
                timeString);
        }

        this.m_lastLogin.text = string.Format("{0} {1}",
            LocalizationManager.Instance.GetString("UI_friend_lastconnect_01"),
            timeString);
    }

    private void SetProfileImage(string profileURL)
    {
        // The callback assigns the texture even when it is null and shows the image object either
        // way.
        Action<Texture> callback = (Texture imageTexture) =>
        {
            if (null == imageTexture)
            {
                Debug.LogWarning("[ItemFriend-SetProfileImage] Profile Image Texture is null.");
            }

            this.m_profileImage.mainTexture = imageTexture;
            this.m_profileImage.gameObject.SetActive(true);
        };

        if (null == this.m_profileImage)
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] m_profileImage instance is null.");
            return;
        }

        // An empty or null URL hides the image instead of starting a download.
        if (string.IsNullOrEmpty(profileURL))
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] Profile URL is invalid.");
            this.m_profileImage.gameObject.SetActive(false);
            return;
        }

        StartCoroutine(this.GetProfileImage(profileURL, callback));
    }

    private void SetProfileImage(int referenceIndex)
    {
        if (null == this.m_profileImage)
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] m_profileImage instance is null.");
            return;
        }

        // A negative index leaves the image as it was.
        if (referenceIndex < 0)
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] Reference index is invalid.");
            return;
        }

        // The hero icon is looked up by the card's base index plus one.
        this.m_profileImage.mainTexture = Util.LoadHeroIcon(
            (CardData.GetBaseIndex(referenceIndex) + 1), false);
        this.m_profileImage.gameObject.SetActive(true);
    }
    
    // 외부 이미지 로드..
    private IEnumerator GetProfileImage(string url, Action<Texture> imageTexture)
    {
        WWW www = new WWW(url);
        yield return www;
        // On a failed download the callback gets null, so the image is shown with no texture.
        if (null == www || null != www.error || false == www.isDone)
        {
            Debug.LogWarning("[PageFriend-GetImage] The www instance is invalid.");
            imageTexture(null);
            yield break;
        }

        imageTexture(www.texture);
    }

    // 'SendFriendshipPoint & ReceiveFriendshipPoint' 버튼 상태 갱신.
    private void UpdateFriendshipPointSendReceiveState()
    {
        // Repeats the UTC subtraction from SetFriendshipPointData every second, so the buttons and
        // the remaining time follow the clock.
        TimeSpan resendTime = this.remainDateTime - System.DateTime.Now.ToUniversalTime();

        this.SetFriendshipPointSendReceiveButton(
            (resendTime.TotalSeconds < 0) ? true : false,
            this.isReceivableFriendshipPoint,
            this.isReceivedFriendshipPoint,
            resendTime);

        // The ticker stops once sending is allowed;
        // otherwise it keeps ticking.
        if (this.isSendFriendshipPoint)
        {
            if (this.IsInvoking("UpdateFriendshipPointSendReceiveState"))
            {
                this.CancelInvoke("UpdateFriendshipPointSendReceiveState");
            }
        }
    }
    #endregion Private functions.
}
