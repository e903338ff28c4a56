/*
 * Shows one day of the newbie reward event: the day label, up to four reward icons from the
 * mission table, and a claim button, with debug logging for missing references. Set uses the
 * shared day and clear counts in GameEvent to highlight today and to decide whether the day is
 * claimed or claimable. OnClickReward sends the newbie claim under the same in-progress flag the
 * comeback entry uses. The four OnClickItem handlers open the explanation popup for each reward
 * column.
 */
using UnityEngine;

public class ItemEventRewardNewbie : MonoBehaviour
{

    private EtcMissionData m_missionData;

    public UITexture[] m_texItemIcon;
    public UISprite[] m_sptRatingStar;
    public UISprite[] m_sptRatingFrame;
    public UILabel[] m_lblItemCount;
    public UILabel m_lblDays;
    public UISprite m_sptActive;
    public UIButton m_btnReward;
    public GameObject m_objComplete;

    public void Set(int index, EtcMissionData missonData)
    {
        m_missionData = missonData;

        // These null checks only log. Execution continues, and the next line still reads the
        // field.
        if (m_lblDays == null)
        {
            Debug.Log("m_lblDays is null");
        }

        // index is zero-based, so index 0 shows the label for day 1.
        m_lblDays.text = LocalizationManager.Instance.GetString(Util.GetGridItemName("UI_event_day", index + 1));

        int dayCount = GameEvent.Instance.NewbieComebackDayCount;
        int clearCount = GameEvent.Instance.NewbieComebackClearCount;

        if (m_sptActive == null)
        {
            Debug.Log("m_lblDays is null");
        }

        // Only the current day is highlighted: index 2 lights up when dayCount is 3.
        m_sptActive.gameObject.SetActive(index == (dayCount - 1));

        if (m_objComplete == null)
            Debug.Log("m_objComplete is null");
        
        if (m_btnReward == null)
            Debug.Log("m_btnReward is null");

        // A received mission shows the complete mark and keeps the button disabled.
        if (m_missionData.completeStatus == AchievementCompleteStatus.RECEIVE)
        {
            m_objComplete.SetActive(true);
            m_btnReward.isEnabled = false;
        }

        else
        {
            // The button is enabled only when the day has been reached, index is at most
            // clearCount, and the mission is COMPLETE. With dayCount 3 and clearCount 1, index 1
            // can be enabled but index 2 cannot.
            m_btnReward.isEnabled = (index <= dayCount - 1) && (index <= clearCount) && (m_missionData.completeStatus == AchievementCompleteStatus.COMPLETE);
        }

        for (int i = 0; i < 4; ++i)
        {
            // Item id columns are two enum members apart, and each count column is offset the same
            // way, so slot 3 reads item_id + 6 and item_count + 6.
            int itemId = DB.GetInt(DF.TABLE.DB_mission, (DF.DB_mission)((int)DF.DB_mission.item_id + (i * 2)), m_missionData.missionID);

            // Slots with no item id are skipped and keep their previous state.
            if (itemId <= 0)
            {
                continue;
            }

            Debug.Log("index = " + i);

            if (m_texItemIcon[i] == null)
            {
                Debug.Log("m_texItemIcon is null");
            }

            if (m_sptRatingStar[i] == null)
            {
                Debug.Log("m_sptRatingStar is null");
            }

            if (m_sptRatingFrame[i] == null)
            {
                Debug.Log("m_sptRatingFrame is null");
            }

            if (m_lblItemCount[i] == null)
            {
                Debug.Log("m_lblItemCount is null");
            }

            m_texItemIcon[i].mainTexture = Util.LoadItemInfoIcon(itemId);
            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false));
            m_sptRatingStar[i].gameObject.SetActive(false);
            m_sptRatingFrame[i].gameObject.SetActive(false);
            // The star, frame and count are hidden first and shown again only when this item needs
            // them.
            m_lblItemCount[i].gameObject.SetActive(false);

            if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
            {
                int equipmentTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentTableIndex);
                m_sptRatingStar[i].gameObject.SetActive(true);
                m_sptRatingStar[i].spriteName = Util.GetIconStarSpriteName((int)rating);
                m_sptRatingFrame[i].gameObject.SetActive(true);
                m_sptRatingFrame[i].spriteName = Util.GetEquipmentRatingFrameName(rating);
            }

            else if (itemType == ITEM_INFO_TYPE.SOUL)
            {
                int heroTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
                // The star grade is the last decimal digit of the hero table index, so 10053 gives
                // 3.
                int grade = heroTableIndex % 10;
                m_sptRatingStar[i].gameObject.SetActive(true);
                m_sptRatingStar[i].spriteName = Util.GetIconStarSpriteName((int)grade);
            }

            int itemCnt = DB.GetInt(DF.TABLE.DB_mission, (DF.DB_mission)((int)DF.DB_mission.item_count + (i * 2)), m_missionData.missionID);

            if (itemCnt > 1)
            {
                m_lblItemCount[i].gameObject.SetActive(true);
                m_lblItemCount[i].text = string.Format("{0}", Util.GetNumberCommaString(itemCnt));
            }
        }
    }

    public void OnClickReward()
    {
        // Repeat taps do nothing while the shared flag is set. This method raises the flag after
        // sending.
        if (GameEvent.Instance.IsProgressNewbieComebackReward)
            return;

        PacketManager.Instance.gameClient.RequestNewbieReward(m_missionData.missionID);

        GameEvent.Instance.IsProgressNewbieComebackReward = true;
    }

    public void OnClickItem1()
    {
        int itemId = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, m_missionData.missionID);

        if (itemId != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemId);
        }
    }
    public void OnClickItem2()
    {
        int itemId = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id2, m_missionData.missionID);

        if (itemId != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemId);
        }
    }
    public void OnClickItem3()
    {
        int itemId = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id3, m_missionData.missionID);

        if (itemId != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemId);
        }
    }
    public void OnClickItem4()
    {
        int itemId = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id4, m_missionData.missionID);

        if (itemId != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(itemId);
        }
    }
}
