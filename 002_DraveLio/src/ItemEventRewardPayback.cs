/*
 * Shows one payback reward tier: the item with its rating marks, the tier level, the cumulative
 * spend the tier needs, and a progress bar toward it. Set reads the tier's target from
 * GameEvent.TargetAccmConsumeCount and compares it with the shared current count to decide whether
 * the claim button is enabled. OnClickReward sends the claim for the PayBack expansion event.
 */
using UnityEngine;

/// <summary>
/// 페이백 이벤트 보상 Unity 컴포넌트.
/// </summary>
public class ItemEventRewardPayback : MonoBehaviour
{
    public UITexture m_texItemIcon;
    public UISprite m_sptRatingStar;
    public UISprite m_sptRatingFrame;
    public UILabel m_lblRewardLevel;
    public UILabel m_lblAccumComsume;
    public UILabel m_lblItemName;
    public UILabel m_lblItemCount;
    public UILabel m_lblProgressCount;
    public UILabel m_lblTargetCount;
    public UISlider m_sliderProgress;
    public UIButton m_btnReward;
    public GameObject m_objComplete;

    /// <summary>
    /// The tier index as passed in, sent unchanged with the reward request.
    /// </summary>
    private int m_itemIndex;
    private EventItemInfo m_itemInfo;
    
    /// <summary>
    /// 페이백 보상 세팅.
    /// </summary>
    /// <param name="index">보상 Index.</param>
    /// <param name="itemInfo">보상 아이템 정보.</param>
	public void Set(int index, EventItemInfo itemInfo)
    {
        m_itemIndex = index;
        m_itemInfo = itemInfo;

        // Cleared first; only an accepted tier turns it back on below.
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

        // The zero-based index is shown one-based: index 0 reads "LV1".
        m_lblRewardLevel.text = "LV" + (index + 1);
        m_lblItemName.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, itemInfo.referenceIndex);
        m_lblItemCount.text = Util.GetNumberCommaString(itemInfo.itemCount);

        // Tiers past the end of the target table keep their previous labels, slider and button
        // state.
        if (index < GameEvent.TargetAccmConsumeCount.Length)
        {
            int targetAccmConsumeCount = GameEvent.TargetAccmConsumeCount[index];

            m_lblAccumComsume.text = Util.GetNumberCommaString(targetAccmConsumeCount);

            m_lblTargetCount.text = Util.GetNumberCommaString(targetAccmConsumeCount);
            m_lblProgressCount.text = Util.GetNumberCommaString(GameEvent.Instance.PaybackCurrecntCount);
            // Float division gives the fill ratio: 1500 spent of a 3000 target sets 0.5.
            m_sliderProgress.value = (float)GameEvent.Instance.PaybackCurrecntCount / (float)targetAccmConsumeCount;

            // A claimed tier is marked complete and is never enabled. Otherwise, reaching the
            // target enables the button.
            if (itemInfo.accept)
            {
                m_objComplete.SetActive(true);
                m_btnReward.isEnabled = false;
            }
            else if (GameEvent.Instance.PaybackCurrecntCount >= targetAccmConsumeCount)
            {
                m_btnReward.isEnabled = true;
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
        // Nothing is sent unless the PayBack event is still valid and no expansion reward request
        // is in progress. The flag is set right after sending.
        if (GameEvent.Instance.IsExpansionEventValid(ExpansionEventType.PayBack))
        {
            if (GameEvent.Instance.IsProgressExpansionEventReward == false)
            {
                PacketManager.Instance.gameClient.RequestExpansionEventReward(1/*server idx*/, (int)LocalizationManager.Instance.Language,
                                                                                ExpansionEventType.PayBack, (short)m_itemIndex);

                GameEvent.Instance.IsProgressExpansionEventReward = true;
            }
        }
    }

    public void OnClickItem()
    {
        // A referenceIndex of 0 opens no popup.
        if (m_itemInfo.referenceIndex != 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_itemInfo.referenceIndex);
        }
    }
}
