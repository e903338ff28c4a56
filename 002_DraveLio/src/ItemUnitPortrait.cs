/*
 * Shows one unit slot with a level label, unit icon, star sprite, optional health bar, leader
 * marker and bonus-experience marker. The slot is filled either from a CardData through
 * Set(CardData) or from raw ids and ratings through the int overloads. The getters read the held
 * card when there is one and otherwise fall back to the stored ints. Clear empties the slot,
 * IsEmpty and IsEqual test the held card, and a click opens the unit explanation popup only when a
 * card is held.
 */
using UnityEngine;

/// <summary>
/// 기본 유닛 이미지
/// </summary>
public class ItemUnitPortrait : MonoBehaviour
{
    // TYPE
    private CardData    m_cardData;
    private bool        m_isEnabled;

    // DATA
    private int                         m_baseID;
    /// <summary>
    /// Raw level stored by the int Set overload. Level reads it only when no card is held, but
    /// IsPossiblePromotionMaterial always reads it.
    /// </summary>
    private int                         m_levelValue;   // m_level은 UILabel Object
    private int                         m_evolutionRating;
    private int                         m_promotionRating;
    private int                         m_itemInfoID;

    // OBJECT
    public UILabel    m_level;
    public UITexture  m_icon;
    public UISprite   m_star;
    public UISlider   m_healthBar;
    public GameObject m_leader;
    public GameObject m_enhanceBonusExp;

    // GET
    public int BaseID           { get { if (m_cardData != null) return m_cardData.BaseID;            else return m_baseID;           } }
    public int Level            { get { if (m_cardData != null) return m_cardData.Level;             else return m_levelValue;       } }
    public int EvolutionRating  { get { if (m_cardData != null) return m_cardData.EvolutionRating;   else return m_evolutionRating;  } }
    public int PromotionRating  { get { if (m_cardData != null) return m_cardData.PromotionRating;   else return m_promotionRating;  } }

    // PROPERTY
    public CardData CardData    { set { m_cardData = value; } get { return m_cardData; } }
    public bool     IsEnabled
    {
        set
        {
            m_isEnabled = value;

            // Needs a UIButton on the same GameObject. A disabled slot gets gray for both the
            // default and hover colors, and an enabled one gets white for both.
            UIButton btn = GetComponent<UIButton>();

            btn.defaultColor = (m_isEnabled == true) ? Color.white : Color.gray;
            btn.hover        = (m_isEnabled == true) ? Color.white : Color.gray;
        }

        get
        {
            return m_isEnabled;
        }
    }

    public void Set(CardData cardData, bool isEqualProperty = false)
    {
        m_cardData = cardData;

        if (m_level != null) m_level.text = "Lv." + cardData.Level.ToString();

        // Card-based icons are looked up by the card's PromotionID, while the int overload uses
        // baseID + promotionRating instead.
        if (m_icon != null)  m_icon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);

        if (m_star != null)  m_star.spriteName  = Util.GetIconStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);

        // A card-based slot always hides the leader marker, and the bonus-experience marker
        // follows isEqualProperty.
        if (m_leader != null) m_leader.SetActive(false);

        if(m_enhanceBonusExp != null)
        {
            m_enhanceBonusExp.SetActive(isEqualProperty);
        }
    }

    public void Set(int baseID, int level, int promotionRating, int evolutionRating, bool isLeader = false)
    {
        m_baseID            = baseID;
        m_levelValue        = level;

        m_promotionRating   = promotionRating;
        m_evolutionRating   = evolutionRating;

        if(m_level != null) m_level.text = "Lv." + level.ToString();

        // The icon id is the sum of base id and promotion rating, so base 1000 with rating 2 loads
        // icon 1002.
        if (m_icon != null)  m_icon.mainTexture = Util.LoadUnitIcon(baseID + promotionRating);

        if (m_star != null)  m_star.spriteName  = Util.GetIconStarSpriteName(evolutionRating, promotionRating);

        if (m_leader != null) m_leader.SetActive(isLeader);

        if (m_enhanceBonusExp != null)
            m_enhanceBonusExp.SetActive(false);
    }

    public void Set(int baseID, int level, int promotionRating, int evolutionRating, int curHealthPer, bool isLeader = false)
    {
        Set(baseID, level, promotionRating, evolutionRating, isLeader);

        // At 0 percent health the icon turns gray, and any other value restores white. The bar
        // value is the percentage divided by 100, so 75 gives 0.75.
        if(curHealthPer == 0)
        {
            SetColor(Color.gray);
        }
        else
        {
            SetColor(Color.white);
        }

        if (m_healthBar != null)
        {
            // The bar is shown here and hidden again by Clear.
            m_healthBar.gameObject.SetActive(true);
            m_healthBar.value = curHealthPer / 100.0f;
        }
    }

    public void SetStar(int evolutionRating, int promotionRating = 0)
    {
        if (m_star != null)  m_star.spriteName = Util.GetIconStarSpriteName(evolutionRating, promotionRating);
    }

    public void SetPropertyIcon(int property)
    {
        if(m_icon != null)  m_icon.mainTexture = Util.LoadPropertyIcon((SoulProperty)property);
    }

    public void SetColor(Color color)
    {
        m_icon.color = color;
    }

	public void Clear()
	{
        // Dropping the card makes IsEmpty true and stops OnClickUnit from opening the popup, while
        // the stored int fields keep their values.
        m_cardData = null;

		if (m_level != null) m_level.text    = null;

		if (m_icon != null)  m_icon.mainTexture = null;

		if (m_star != null)  m_star.spriteName  = null;

        if (m_healthBar != null) m_healthBar.gameObject.SetActive(false);

		if (m_leader != null) m_leader.SetActive(false);

        if (m_enhanceBonusExp != null)
            m_enhanceBonusExp.SetActive(false);
	}

    public bool IsEmpty()
    {
        return m_cardData == null;
    }

    public bool IsEqual(CardData cardData)
    {
        // Cards are matched by UUID only, and with no card held the result is false.
        if (m_cardData == null)
            return false;

        return m_cardData.UUID == cardData.UUID;
    }

    /// <summary>
    /// 미리 셋팅된 값 기준으로 비교함(시각적 표현을 위해 필요)
    /// </summary>
    /// <param name="material"></param>
    public bool IsPossiblePromotionMaterial(CardData material)
    {
        bool isPossible = false;

        // Compares against the values stored by the int Set overload, not the held card. The base
        // id must be equal, and the level and both ratings must each be at least the stored value.
        // For example, stored level 10 accepts a level 12 material with the same base id and
        // ratings.
        if( material.BaseID == m_baseID
            && material.Level >= m_levelValue
            && material.EvolutionRating >= m_evolutionRating
            && material.PromotionRating >= m_promotionRating )
        {
            isPossible = true;
        }

        return isPossible;
    }

    #region CallBack Functions

    public void OnClickUnit()
    {
        if (m_cardData != null)
            PopupManager.Instance.InstTeamSettingUnitExplainPopup(m_cardData, false);
    }

    #endregion
}
