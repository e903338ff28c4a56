/*
 * Shows the result of one ticket clear in two views: a reward view filled by one of the two Set
 * overloads, for story or explorer stages, and a finish view shown by ActiveComplete with stamina
 * or keys before and after. Both overloads write the count and goods, then share SetRewardItem,
 * which fills the parallel icon, star, frame and amount arrays slot by slot. The explorer overload
 * also adds the earned pieces to the user's ArcaneStone.
 */
using UnityEngine;

public class ItemClearTicketReward : MonoBehaviour 
{
    public GameObject m_rewardView;
    public UILabel m_count;
    public UILabel m_exp;
    public UILabel m_gold;
    public UISprite m_expSprite;
    public UISprite m_goodsSprite;
    public UITexture[] m_reward;
    public UISprite[] m_star;
    public UISprite[] m_ratingFrame;
    public UILabel[] m_amountLabel;

    public GameObject m_finishView;
    public UISprite m_prevStaminaIcon;
    public UISprite m_curStaminaIcon;
    public UILabel m_prevStamina;
    public UILabel m_curStamina;

    public void Set(int clearCount, StoryStageClearByTicketInfo clearInfo)
    {
        // Each Set switches back to the reward view, so a reused row hides a finish view shown
        // earlier.
        m_rewardView.SetActive(true);
        m_finishView.SetActive(false);

        // 횟수
        m_count.text = string.Format(LocalizationManager.Instance.GetString("SYS_ingame_epnumber_01"), clearCount);

        // 금화
        m_goodsSprite.gameObject.SetActive(true);
        m_goodsSprite.spriteName = "goldIcon";
        m_gold.text = Util.GetNumberCommaString(clearInfo.ingameGold);

        // 경험치(추가)
        m_exp.text = Util.GetNumberCommaString(clearInfo.userExp);

        SetRewardItem(clearInfo.resultCard);
    }

    public void Set(int clearCount, ExplorerStageClearByTicketInfo clearInfo)
    {
        m_rewardView.SetActive(true);
        m_finishView.SetActive(false);

        // 횟수
        m_count.text = string.Format(LocalizationManager.Instance.GetString("SYS_ingame_epnumber_01"), clearCount);

        // 결정
        m_goodsSprite.gameObject.SetActive(true);
        m_goodsSprite.spriteName = "soulstoneIcon";

        m_gold.gameObject.SetActive(true);
        m_gold.text = Util.GetNumberCommaString(clearInfo.getStageMultiPiece);
        // This changes stored user data as a side effect, so calling this overload twice for one
        // result adds the amount twice.
        App.Instance.m_userData.ArcaneStone += clearInfo.getStageMultiPiece;

        // 경험치(제거)
        m_expSprite.gameObject.SetActive(false);

        SetRewardItem(clearInfo.resultCard);
    }

    /// <summary>
    /// Walks the list by position, so entry i always lands in slot i, and every reward array needs
    /// at least rewardList.Length entries or an IndexOutOfRangeException is thrown.
    /// </summary>
    private void SetRewardItem(ItemResultInfo[] rewardList)
    {
        int cnt = rewardList.Length;
        for (int i = 0; i < cnt; ++i)
        {
            // An itemId of 0 or less marks an empty slot, so its texture is cleared and its star
            // and frame are hidden.
            if (rewardList[i].itemId > 0)
            {
                switch (rewardList[i].type)
                {
                    case ItemType.Soul:
                        // Soul icons load at content + 1 while equipment uses content directly;
                        // both take their star sprite from ratingLevel.
                        m_reward[i].mainTexture = Util.LoadUnitIcon(rewardList[i].content + 1);
                        m_star[i].gameObject.SetActive(true);
                        m_star[i].spriteName = Util.GetIconStarSpriteName((int)rewardList[i].ratingLevel);
						m_ratingFrame[i].gameObject.SetActive(false);
                        break;
                    case ItemType.Equipment:
                        m_reward[i].mainTexture = Util.LoadEquipmentIcon(rewardList[i].content);
                        m_star[i].spriteName = Util.GetIconStarSpriteName((int)rewardList[i].ratingLevel);
						// 장비 아이콘 등급 프레임 추가 (클리어 상세 보상_스토리와 추가 보상(여러장) 적용됨)
						m_ratingFrame[i].gameObject.SetActive(true);
						m_ratingFrame[i].spriteName = Util.GetEquipmentRatingFrameName((int)rewardList[i].ratingLevel);
                        break;
                    case ItemType.SoulPiece:
                        string icon = DB.GetString( DF.TABLE.DB_item_info, DF.DB_item_info.item_icon, rewardList[i].itemId, true);
						// 소울 조각 등급 프레임
                        m_reward[i].mainTexture = Util.LoadNonUnitIcon("SoulPiece", icon, true);
                        m_amountLabel[i].text = Util.GetNumberCommaString( rewardList[i].itemCount );
                        m_star[i].gameObject.SetActive(false);
						m_ratingFrame[i].gameObject.SetActive(false);
                        break;
                    case ItemType.Item:
                    case ItemType.MATERIAL:
                    case ItemType.Gamble_Soul:
                        m_reward[i].mainTexture = Util.LoadItemInfoIcon(rewardList[i].itemId);
                        m_amountLabel[i].text = Util.GetNumberCommaString(rewardList[i].itemCount);
                        m_star[i].gameObject.SetActive(false);
						m_ratingFrame[i].gameObject.SetActive(false);
                        break;
					//	아이템 등급을 두지 않았다.
                    default:
                        m_reward[i].mainTexture = Util.LoadItemInfoIcon(rewardList[i].itemId);
                        m_amountLabel[i].gameObject.SetActive(false); 
                        m_star[i].gameObject.SetActive(false);
						m_ratingFrame[i].gameObject.SetActive(false);
                        break;
                }
            }
            else
            {
                m_reward[i].mainTexture = null;
                m_star[i].gameObject.SetActive(false);
				m_ratingFrame[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Swaps to the finish view. isStory picks the stamina icon and the current Stamina, otherwise
    /// the key icon and StaminaKey, next to the caller's earlier value, e.g. prevStamina 120 beside
    /// the user's value now.
    /// </summary>
    public void ActiveComplete(bool isStory, int prevStamina)
    {
        m_rewardView.SetActive(false);
        m_finishView.SetActive(true);

        string iconName = isStory ? "staminaIcon" : "keyIcon";
        m_prevStaminaIcon.spriteName = iconName;
        m_curStaminaIcon.spriteName = iconName;

        m_prevStamina.text = Util.GetNumberCommaString(prevStamina);

        if (isStory)
            m_curStamina.text = Util.GetNumberCommaString(App.Instance.m_userData.Stamina);
        else
            m_curStamina.text = Util.GetNumberCommaString(App.Instance.m_userData.StaminaKey);
    }
}
