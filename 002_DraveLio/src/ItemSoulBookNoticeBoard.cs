/*
 * Shows one guide-board post, or in button mode only a button for loading more posts, and routes
 * recommend, delete and load actions to callbacks given by the caller. A recommendation passes
 * checks on authorship, on the App-wide list of already recommended posts, a confirmation dialog
 * and a cap of 20 before its callback runs. SetRecommendCount updates the shown count and adds the
 * post to that list.
 */
using UnityEngine;
using System;

public class ItemSoulBookNoticeBoard : MonoBehaviour 
{
    /// <summary>
    /// Each receives the post's board index; a null callback is skipped when its action fires.
    /// </summary>
    Action<long> m_recommendNoticeCallBack;
    Action<long> m_deleteNoticeCallBack;
    Action m_getNoticeCallBack;

    long m_boardIndex;
    Guid m_userUUID;

    [SerializeField] public GameObject m_noticeView;
    [SerializeField] public GameObject m_getNoticeButton;
    [SerializeField] public UISprite m_bestNotice;
    [SerializeField] public UILabel m_userLevel;
    [SerializeField] public UILabel m_userName;
    [SerializeField] public UILabel m_noticeText;
    [SerializeField] public UILabel m_recommendCount;
    [SerializeField] public GameObject m_deleteButton;
    

    /// <summary>
    /// When isGetNoticeButton is true only the views and callbacks change; the notice argument is
    /// not read in that mode.
    /// </summary>
    public void Set(GuideBoardData notice, Action<long> recommendNoticeCallBack, Action<long> deleteNoticeCallBack, Action getNoticeCallBack = null, bool isGetNoticeButton = false)
    {
        // 콜백 메소드
        m_noticeView.SetActive(!isGetNoticeButton);
        m_getNoticeButton.SetActive(isGetNoticeButton);
        m_recommendNoticeCallBack = recommendNoticeCallBack;
        m_deleteNoticeCallBack = deleteNoticeCallBack;
        m_getNoticeCallBack = getNoticeCallBack;

        if (isGetNoticeButton == false)
        {
            m_boardIndex = notice.boardIndex;
            m_userUUID = notice.userUUID;
            m_bestNotice.gameObject.SetActive(notice.best);
            m_userLevel.text = "Lv." + notice.userLevel.ToString();
            m_userName.text = notice.userName;
            m_noticeText.text = notice.boardText.ToString();
            m_recommendCount.text = System.Convert.ToString(notice.goodCount);
            // The delete button shows only on the user's own posts.
            m_deleteButton.SetActive(App.Instance.m_userData.m_uuid == m_userUUID ? true : false);
        }
    }

    /// <summary>
    /// Adding the index here makes later taps on this post show the already-recommended message.
    /// </summary>
    public void SetRecommendCount(int recommendCount)
    {
        m_recommendCount.text = System.Convert.ToString(recommendCount);
        // 추천 공지사항 인덱스 리스트에 등록
        App.Instance.m_recommendedNoticeIndexList.Add(m_boardIndex);
    }

    // 추천하기 버튼 클릭
    public void OnClickRecommendNotice()
    {
        if (App.Instance.m_userData.m_uuid == m_userUUID)
        {
            // 내가 적은 공지사항은 추천할 수 없습니다.
            PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_10", true);
        }
        else
        {
            if (App.Instance.m_recommendedNoticeIndexList.Contains(m_boardIndex))
            {
                // 이미 추천한 공지사항임
                PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_09", true);
            }
            else
            {
                Util.ShowOkCancelDialog("SYS_noticeboard_string_06", new EventDelegate.Callback(RecommendNotice), null, true, true, null, null, true);
            }
        }
    }

    void RecommendNotice()
    {
        // The number of recommendations already used comes from the user's VIP data; at 20 or more
        // the callback does not run.
        if (App.Instance.m_userData.m_vipData.GuideBoardGoodCount >= 20)
        {
            // 공지사항을 추천할 수 있는 횟수를 모두 사용했습니다. 다른 공지사항을 추천해 주시기 바랍니다.
            PopupManager.Instance.InstSimpleMessagePopup("SYS_noticeboard_string_03", true);
        }
        else
        {
            if (m_recommendNoticeCallBack != null)
                m_recommendNoticeCallBack(m_boardIndex);
        }
    }

    public void OnClickDeleteNotice()
    {
        // Deletion is offered only on the user's own posts; taps on other posts do nothing.
        if (App.Instance.m_userData.m_uuid == m_userUUID)
        {
            // 회원님이 적으신 글을 삭제하시겠습니까?
            Util.ShowOkCancelDialog("SYS_noticeboard_string_07", new EventDelegate.Callback(DeleteNotice), null, true, true, null, null, true);
        }
    }

    void DeleteNotice()
    {
        if (m_deleteNoticeCallBack != null)
            m_deleteNoticeCallBack(m_boardIndex);
    }

    /// <summary>
    /// Runs the load callback if one was given.
    /// </summary>
    public void OnClickGetNotice()
    {
        if (m_getNoticeCallBack != null)
            m_getNoticeCallBack();
    }
}
