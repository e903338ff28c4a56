/*
 * Shows one day of the comeback reward event: the day label, the mission title, up to four reward
 * icons from the mission table, and a claim button. Set uses the shared day and clear counts in
 * GameEvent to decide whether the day is today, already claimed, or claimable. OnClickReward sends
 * the claim request and raises a shared in-progress flag, so repeat taps send nothing more. The
 * four OnClickItem handlers open the item explanation popup for each reward slot.
 */
using UnityEngine;

public class ItemEventRewardComeback : MonoBehaviour
{

    /// <summary>
    /// Set by Set and read by the click handlers for the mission id.
    /// </summary>
    private EtcMissionData m_missionData;

    public UITexture[] m_texItemIcon;
    public UISprite[] m_sptRatingStar;
    public UISprite[] m_sptRatingFrame;
    public UILabel[] m_lblItemCount;
    public UILabel m_lblDays;
    public UILabel m_lblMissionName;
    public UISprite m_sptActive;
    public UIButton m_btnReward;
    public GameObject m_objComplete;

    public void Set(int index, EtcMissionData missonData)
    {
        m_missionData = missonData;

        m_lblDays.text = LocalizationManager.Instance.GetString(Util.GetGridItemName("UI_event_day", index + 1));
        m_lblMissionName.text = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_title, m_missionData.missionID);

        int dayCount = GameEvent.Instance.NewbieComebackDayCount;
        int clearCount = GameEvent.Instance.NewbieComebackClearCount;

        // Only the current day is highlighted. index is zero-based and dayCount is one-based, so
        // index 2 lights up on day 3.
        m_sptActive.gameObject.SetActive(index == (dayCount - 1));

        if (m_missionData.completeStatus == AchievementCompleteStatus.RECEIVE)
        {
            m_objComplete.SetActive(true);
            m_btnReward.isEnabled = false;
        }

        else
        {
            // The button is claimable only when the day has been reached, index is at most
            // clearCount, and the mission is COMPLETE. With dayCount 3 and clearCount 1, index 1
            // can be enabled but index 2 cannot.
            m_btnReward.isEnabled = (index <= dayCount - 1) && (index <= clearCount) && (m_missionData.completeStatus == AchievementCompleteStatus.COMPLETE);
        }


        if (m_missionData.completeStatus == AchievementCompleteStatus.RECEIVE)
        {
            m_objComplete.SetActive(true);
            m_btnReward.isEnabled = false;
        }
        else
        {
            m_btnReward.isEnabled = (index <= dayCount - 1) && (index <= clearCount) && (m_missionData.completeStatus == AchievementCompleteStatus.COMPLETE);
        }

        // Reward columns are read by enum offset. Item id members sit two apart, so slot 2 reads
        // item_id + 4 and takes its count from item_count + 4.
        for (int i = 0; i < 4; ++i)
        {
            int itemId = DB.GetInt(DF.TABLE.DB_mission, (DF.DB_mission)((int)DF.DB_mission.item_id + (i * 2)), m_missionData.missionID);

            // Slots with no item id are skipped and left as they are.
            if (itemId <= 0)
            {
                continue;
            }

            m_texItemIcon[i].mainTexture = Util.LoadItemInfoIcon(itemId);
            ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId, false));
			m_sptRatingStar[i].gameObject.SetActive(false);
			m_sptRatingFrame[i].gameObject.SetActive(false);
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

            // A count label appears only when there is more than one of the item.
            if (itemCnt > 1)
            {
                m_lblItemCount[i].gameObject.SetActive(true);
                m_lblItemCount[i].text = string.Format("{0}", Util.GetNumberCommaString(itemCnt));
            }
        }
    }

    public void OnClickReward()
    {
        // The flag is shared with the newbie reward entry and stays set after a request, so
        // further taps here do nothing until it is cleared.
        if (GameEvent.Instance.IsProgressNewbieComebackReward)
            return;

        PacketManager.Instance.gameClient.RequestComebackReward(m_missionData.missionID);

        GameEvent.Instance.IsProgressNewbieComebackReward = true;
    }

    public void OnClickItem1()
    {
        // Each item handler reads its own item column directly. An id of 0 opens no popup.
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
