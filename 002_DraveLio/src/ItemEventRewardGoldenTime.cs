/*
 * Shows one golden-time reward: the item icon with a rating star or frame, its name and count, the
 * daily time window in which it can be claimed, and a claim button. Set maps the reward's index to
 * a slot in the day's schedule, builds the window from today's midnight, and enables the button
 * only inside that window. OnClickReward sends the claim for the GoldenTime expansion event and
 * guards against repeat requests.
 */
using UnityEngine;

/// <summary>
/// 골든타임 이벤트 보상 Unity 컴포넌트.
/// </summary>
public class ItemEventRewardGoldenTime : MonoBehaviour
{
    public UITexture m_texItemIcon;
    public UISprite m_sptRatingStar;
    public UISprite m_sptRatingFrame;
    public UILabel m_lblItemName;
    public UILabel m_lblItemCount;
    public UILabel m_lblTime;
    public UIButton m_btnReward;
    public GameObject m_objComplete;

    /// <summary>
    /// The index as passed in, sent unchanged with the reward request.
    /// </summary>
    private int m_itemIndex;
    private EventItemInfo m_itemInfo;

    /// <summary>
    /// 골든타임 보상 세팅.
    /// </summary>
    /// <param name="itemIndex">보상 Index.</param>
    /// <param name="itemInfo">보상 아이템 정보.</param>
    /// <param name="isAvailable">보상 수령 가능 여부.</param>
	public void Set(int itemIndex, EventItemInfo itemInfo, bool isAvailable)
    {
        m_itemIndex = itemIndex;
        m_itemInfo = itemInfo;

        // Wraps the index into the day's schedule. If there were 3 rewards per day, index 7 would
        // become slot 1.
        int rewardIndex = m_itemIndex % GameEvent.GoldenTimeRewardCountPerDay;

        m_objComplete.SetActive(false);

        int itemTableID = itemInfo.referenceIndex;
        m_texItemIcon.mainTexture = Util.LoadItemInfoIcon(itemTableID);
        ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemTableID, false));

        // Both start hidden, so only equipment shows a frame, and only equipment and souls show
        // stars.
        m_sptRatingStar.gameObject.SetActive(false);
        m_sptRatingFrame.gameObject.SetActive(false);

        if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
        {
            int equipmentTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemTableID);
            int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentTableIndex);
            m_sptRatingStar.gameObject.SetActive(true);
            m_sptRatingStar.spriteName = Util.GetIconStarSpriteName((int)rating);
            m_sptRatingFrame.gameObject.SetActive(true);
            m_sptRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
        }

        else if (itemType == ITEM_INFO_TYPE.SOUL)
        {
            int heroTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemTableID);
            // The grade is the last decimal digit of the hero table index, so 10053 gives 3.
            int grade = heroTableIndex % 10;
            m_sptRatingStar.gameObject.SetActive(true);
            m_sptRatingStar.spriteName = Util.GetIconStarSpriteName((int)grade);
        }

        m_lblItemName.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, itemTableID);
        m_lblItemCount.text = Util.GetNumberCommaString(itemInfo.itemCount);

        if (rewardIndex < GameEvent.GoldenTimeRewardHours.Length)
        {
            System.DateTime zeroTime = System.DateTime.Today;
            // Column 0 holds the start hour and column 1 the end hour. Both are added to today's
            // midnight.
            System.DateTime acceptStartTime = zeroTime.AddHours(GameEvent.GoldenTimeRewardHours[rewardIndex, 0]);
            System.DateTime acceptEndTime = zeroTime.AddHours(GameEvent.GoldenTimeRewardHours[rewardIndex, 1]);
            
            m_lblTime.text = string.Format("{0} ~ {1}", acceptStartTime.ToString("HH:mm"), acceptEndTime.ToString("HH:mm"));


            // A claimed reward shows the complete mark and never enables the button, whatever the
            // time.
            if (itemInfo.accept)
            {
                m_objComplete.SetActive(true);
                m_btnReward.isEnabled = false;
            }
            else if (isAvailable)
            {
                System.DateTime currentTime = System.DateTime.Now;
                // The window is half-open: for hours 12 and 14, the button is enabled at 13:59 and
                // disabled from 14:00.
                m_btnReward.isEnabled = (acceptStartTime <= currentTime && currentTime < acceptEndTime) ? true : false;
            }
            else
            {
                m_btnReward.isEnabled = false;
            }
        }
    }

    /// <summary>
    /// 받기 버튼.
    /// </summary>
	public void OnClickReward()
    {
        // Nothing is sent unless the event is still valid and no expansion reward request is in
        // progress. This flag is shared with the payback entry.
        if (GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.GoldenTime))
        {
            if (GameEvent.Instance.IsProgressExpansionEventReward == false)
            {
                PacketManager.Instance.gameClient.RequestExpansionEventReward(1/*server idx*/, (int)LocalizationManager.Instance.Language,
                                                                              ExpansionEventType.GoldenTime, (short)m_itemIndex);

                GameEvent.Instance.IsProgressExpansionEventReward = true;
            }
        }
    }

    public void OnClickItem()
    {
        if (m_itemInfo.referenceIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_itemInfo.referenceIndex);
        }
    }
}
