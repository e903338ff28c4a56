/// <summary>
/// Item friend.
/// Unit slot item for friends
/// </summary>

using UnityEngine;
using System;

public class ItemChatFriend : MonoBehaviour
{
    // Selected flag
    private bool m_isReceived;

    // Friend information
    private int m_index;
    private string m_userName;
    private string m_fenretoPID;
    private string m_userUUID;

    // Menu
    private FRIEND_MENU m_menuState;

    //  Components
    public UITexture m_unitIcon;
    public UILabel m_level;
    public UILabel m_nickName;
    public UILabel m_lastLogin;

    #region Properties
    /// <summary>
    /// Read-only view of the index given to the last Set call.
    /// </summary>
    public int Index
    {
        get
        {
            return m_index;
        }
    }
    #endregion

    /// <summary>
    /// Stores the menu state, the friendship point receivable flag, the name and the UUID from
    /// GameFriendData, then draws the icon, level and last login; m_fenretoPID is always reset to
    /// empty here.
    /// </summary>
    public void Set(FRIEND_MENU menuState, int index, GameFriendData data)
    {
        // Index
        m_index = index;
        m_menuState = menuState;

        m_isReceived = data.FriendshipPointReceivable;

        m_userName = data.FriendNickname;
        m_fenretoPID = string.Empty;
        m_userUUID = data.FriendUUID;

        SetProfileImage(data.FriendReferenceIndex);
        // The level is computed from the friend's town experience with UserData.CalculateLevel
        // rather than read directly, and it follows a localized label.
        m_level.text = LocalizationManager.Instance.GetString("UI_chatting_level_01") + UserData.CalculateLevel(data.FriendTownExperience).ToString();
        m_nickName.text = data.FriendNickname;
        SetLastLogin((int)data.FriendLastLoginMinutes);

        m_level.gameObject.SetActive(true);
    }

    private void SetLastLogin(int lastLoginMinutes)
    {
        TimeSpan ts = TimeSpan.FromMinutes(lastLoginMinutes);

        // Shows the raw minute count after a localized prefix, e.g. 90 minutes displays the prefix
        // followed by 90.
        m_lastLogin.text = LocalizationManager.Instance.GetString("UI_chatting_lastconnect_01") + lastLoginMinutes.ToString();

        m_lastLogin.gameObject.SetActive(true);
    }

    private void SetProfileImage(int referenceIndex)
    {
        // A missing texture component or a negative index only logs a warning and leaves the icon
        // as it was; index 0 is accepted and loads hero icon 1.
        if (m_unitIcon == null)
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] m_profileImage instance is null.");
            return;
        }

        if (referenceIndex < 0)
        {
            Debug.LogWarning("[ItemFriend-SetProfileImage] Reference index is invalid.");
            return;
        }

        m_unitIcon.mainTexture = Util.LoadHeroIcon(referenceIndex + 1, false);
        m_unitIcon.gameObject.SetActive(true);
    }
}
