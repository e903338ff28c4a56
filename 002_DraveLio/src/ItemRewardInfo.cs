/*
 * Shows one reward icon in one of three modes: an item with its count (Set), an enemy unit
 * (SetEnemy) or a hero awakening unlock (SetOpenHeroAwaken). Each mode stores an item id or an
 * awakening index and hooks OnClickReward to the UIButton on the same object, if there is one. On
 * click, an item id above 0 wins: the item is selected on the inventory page when that page
 * exists, otherwise its explanation popup opens. Failing that, an awakening index opens the hero
 * awakening popup with buff values from the hero table. Clear marks the slot empty, and clicks do
 * nothing until it is set again.
 */
using UnityEngine;
using DF;

public class ItemRewardInfo : MonoBehaviour
{
    public UITexture    m_icon          = null;
    public UISprite     m_rating        = null;
    public UISprite     m_ratingFrame   = null;
    public UILabel      m_rewardValue   = null;
    public GameObject m_bossMark = null;
    public UILabel m_level = null;
    
    public int ItemInfoID { get { return m_itemInfoID; } }

    /// <summary>
    /// Set true by Clear; while true, OnClickReward returns at once.
    /// </summary>
    private bool m_isEmpty = false;
    private int m_itemInfoID = 0;
    /// <summary>
    /// Non-zero only after SetOpenHeroAwaken; every other setter resets it to 0.
    /// </summary>
    private int m_openHeroAwakenIndex = 0;
    private int m_itemCount;

    /// <summary>
    /// Set
    /// </summary>
    /// <remarks>
    /// IESL1cvs에서 reward_data에 item_info_id가 있지만, 기존 코드의 Util Set를 이용해 itemInfoID를 받는것으로 변경.
    /// </remarks>
    /// <param name="itemInfoID"></param>
    public void Set(int itemInfoID, int itemCount = 0)
    {
        // An id of 0 or below clears the slot instead. The old m_itemInfoID remains, but the empty
        // flag blocks clicks.
        if (itemInfoID <= 0)
        {
            Clear();
            return;
        }

        m_isEmpty = false;

        m_itemInfoID = itemInfoID;
        m_icon.mainTexture = Util.LoadItemInfoIcon(m_itemInfoID);

        m_itemCount = itemCount;
        m_openHeroAwakenIndex = 0;

        // The count label starts blank; only the currency and default branches fill it again.
        if (m_rewardValue != null)
            m_rewardValue.text = null;

        ITEM_INFO_TYPE itemType     = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(TABLE.DB_item_info, DB_item_info.item_type, itemInfoID, false), true);
        // The content column is read for every type. SOUL takes its rating from the last digit,
        // and EQUIPMENT uses it as the key into the equipment table.
        int equipment_type_id       = DB.GetInt(TABLE.DB_item_info, DB_item_info.content, m_itemInfoID);
        int itemRating              = 0;

        if (m_bossMark != null) {
            m_bossMark.SetActive(false);
        }

        if (m_level != null) {
            m_level.gameObject.SetActive(false);
        }

        switch (itemType)
        {
            case ITEM_INFO_TYPE.SOUL :
                    // For example, a content value of 10234 gives 10234 % 10 = 4, the four-star
                    // sprite.
                    itemRating = equipment_type_id % 10;

                    if (m_rating != null)
                    {
                        m_rating.gameObject.SetActive(true);
                        m_rating.spriteName = Util.GetIconStarSpriteName(itemRating);
                    }

                    if (m_ratingFrame != null)
                        m_ratingFrame.gameObject.SetActive(false);
                break;

            case ITEM_INFO_TYPE.EQUIPMENT :
                    itemRating = DB.GetInt(TABLE.DB_equipment, DB_equipment.rating, equipment_type_id);

                    if (m_rating != null)
                        m_rating.spriteName = Util.GetIconStarSpriteName(itemRating);

                    if (m_ratingFrame != null)
                    {
                        m_ratingFrame.gameObject.SetActive(true);
                        m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(itemRating);
                    }
                break;

            // Currency shows no stars or frame. Its count appears only above 1: a count of 1 or 0
            // leaves the label blank, and 1500 shows comma-formatted.
            case ITEM_INFO_TYPE.GOLD :
            case ITEM_INFO_TYPE.GEM :
            case ITEM_INFO_TYPE.RUBY :
                    if (m_rating != null)
                        m_rating.gameObject.SetActive(false);

                    if (m_ratingFrame != null)
                        m_ratingFrame.gameObject.SetActive(false);

                    // 젬, 보석, 골드는 get 수량 알려줌
                    if (m_rewardValue != null)
                        m_rewardValue.text = (itemCount <= 1) ? null: Util.GetNumberCommaString(itemCount);
                break;

            // Other types follow the same count rule as currency.
            default:
                if (m_rating != null)
                    m_rating.gameObject.SetActive(false);

                if (m_ratingFrame != null)
                    m_ratingFrame.gameObject.SetActive(false);

                if (m_rewardValue != null)
                    m_rewardValue.text = (itemCount <= 1) ? null : Util.GetNumberCommaString(itemCount);
                break;
        }

        // The click handler is hooked up here so OnClickReward runs with the values just stored.
        UIButton button = GetComponent<UIButton>();
        if (button != null)
            EventDelegate.Add(button.onClick, OnClickReward);
    }

    /// <summary>
    /// SetEnemy
    /// </summary>
    /// <remarks>
    /// enemy_promotionID로 아이콘을 로딩합니다.
    /// 적 레이팅 정보는 여러 경로가 있는 문제가 있어 표시하지 않습니다.
    /// card_id(baseID)로 itemInfoID구해서 해당 아이템 설명 팝업 띄웁니다.
    /// </remarks>
    /// <param name="enemyPromotionID"></param>
    public void SetEnemy(int enemyPromotionID, int level = 0, bool isBoss = false)
    {
        m_isEmpty = false;

        // 유닛 아이콘입니다.
        m_icon.mainTexture = Util.LoadUnitIcon(enemyPromotionID);

        // 적의 레이팅은 표시 안합니다.
        m_rating.gameObject.SetActive(false);
        
        if (m_ratingFrame != null) {
            m_ratingFrame.gameObject.SetActive(false);
        }

        if (m_bossMark != null) {
            m_bossMark.SetActive(isBoss);
        }

        if (m_level != null) {
            if (level > 0) {
                m_level.gameObject.SetActive(true);
                m_level.text = "Lv." + level;
            }
            else {
                m_level.gameObject.SetActive(false);
            }
        }

        // The enemy promotion id is reduced to its base card id and then mapped to an item id, so
        // clicking an enemy opens that unit's item handling like an item reward.
        int baseID = CardData.GetBaseIndex(enemyPromotionID);
        m_itemInfoID = Util.GetUnitItemInfoID(baseID);
        m_openHeroAwakenIndex = 0;

        UIButton button = GetComponent<UIButton>();
        if (button != null)
            EventDelegate.Add(button.onClick, OnClickReward);
    }

    /// <summary>
    /// SetOpenHeroAwaken
    /// </summary>
    /// <remarks>해금되는 히어로 각성에 대한 정보를 설정합니다.</remarks>
    /// <param name="openAwakenIndex"></param>
    public void SetOpenHeroAwaken(int openAwakenIndex)
    {
        // Clear hides the stars, frame, count, boss mark and level first. The empty flag is then
        // lifted because this mode has content.
        Clear();

        m_isEmpty = false;

        // The item id is 0 so that OnClickReward reaches the awakening branch.
        m_itemInfoID = 0;
        m_openHeroAwakenIndex = openAwakenIndex;

        // The icon name follows the index; index 2 loads "reward_awaken2".
        m_icon.mainTexture = Util.LoadNonUnitIcon("Item", "reward_awaken" + openAwakenIndex, false);

        UIButton button = GetComponent<UIButton>();
        if (button != null)
            EventDelegate.Add(button.onClick, OnClickReward);
    }

    public void SetItemCount(int itemCount)
    {
        m_itemCount = itemCount;

        // Uses the same blank-at-1-or-below rule as Set.
        if(m_rewardValue != null)
            m_rewardValue.text = (m_itemCount <= 1) ? null : Util.GetNumberCommaString(itemCount);
    }

    /// <summary>
    /// Ids are not reset here; only m_isEmpty stops clicks on a cleared slot.
    /// </summary>
    public void Clear()
    {
        m_isEmpty = true;

        m_icon.mainTexture      = null;

        m_rating.gameObject.SetActive(false);
        m_ratingFrame.gameObject.SetActive(false);

        if (m_rewardValue != null)
            m_rewardValue.text = null;

        if (m_bossMark != null)
            m_bossMark.SetActive(false);

        if (m_level != null) {
            m_level.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// OnClickReward
    /// </summary>
    /// <remarks>
    /// Ownership Type으로 정리되어 있습니다. ( 아이템 - 재화 - 몹 )
    /// 성가문의 경우 몹을 터치해선 안되므로 GetComponent UIToggle로 예외처리 하였습니다.
    /// </remarks>
    public void OnClickReward()
    {
        if (m_isEmpty)
            return;

        if (m_itemInfoID > 0)
        {
            // If a UIToggle is present, it is switched on so the slot shows as selected.
            UIToggle uitg = GetComponent<UIToggle>();

            if (uitg != null)
                GetComponent<UIToggle>().value = true;

            if (PageInventory.Instance)
                PageInventory.Instance.SelectItem(m_itemInfoID, m_itemCount);
            else
                PopupManager.Instance.InstItemExplainPopup(m_itemInfoID);
        }
        else if (m_openHeroAwakenIndex > 0)
        {
            // These defaults remain for indexes outside 1 to 5.
            DB_hero        awake_buff_id  = DB_hero.buff_id1;
            DB_hero        awake_buff_val = DB_hero.buff_val_1;

            // For example, index 3 reads buff_id3 and buff_val_3.
            switch (m_openHeroAwakenIndex)
            {
                case 1:
                    awake_buff_id    = DB_hero.buff_id1;
                    awake_buff_val   = DB_hero.buff_val_1;
                    break;
                case 2:
                    awake_buff_id    = DB_hero.buff_id2;
                    awake_buff_val   = DB_hero.buff_val_2;
                    break;
                case 3:
                    awake_buff_id    = DB_hero.buff_id3;
                    awake_buff_val   = DB_hero.buff_val_3;
                    break;
                case 4:
                    awake_buff_id    = DB_hero.buff_id4;
                    awake_buff_val   = DB_hero.buff_val_4;
                    break;
                case 5:
                    awake_buff_id    = DB_hero.buff_id5;
                    awake_buff_val   = DB_hero.buff_val_5;
                    break;
            }

            // Both buff columns are read from the hero table row of the currently equipped hero's
            // base id.
            PopupManager.Instance.InstHeroAwakenExplainPopup(App.Instance.m_equippedHero.HeroBaseID,
                m_openHeroAwakenIndex, DB.GetInt(TABLE.DB_hero, awake_buff_id, App.Instance.m_equippedHero.HeroBaseID),
                                        DB.GetFloat(TABLE.DB_hero, awake_buff_val, App.Instance.m_equippedHero.HeroBaseID));
        }
    }
}
