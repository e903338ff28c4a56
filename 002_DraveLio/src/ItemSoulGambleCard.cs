#define ENABLE_DEBUG_LOG
using System.Text;
using UnityEngine;
using LitJson;
using HelperExtensions;

/// <summary>
/// 소울 뽑기 시 카드 한장에 대한 아이템 클래스.
/// </summary>
public class ItemSoulGambleCard : MonoBehaviour
{
    //============================================================
    // Variables.
    //============================================================

    // 소울리스트에 있는 유닛인지 여부.
    private bool m_isSoullist = false;
    
    // is all end gamble animation
    private bool m_isAllEndAnimation = false;

    // UnitInfo의 ID
    private int m_itemInfoID = 0;

    // 뽑힌 소울의 등급
    private int m_startRating = 0;

    //============================================================
    // Inspector.
    //============================================================

    // 뽑기 애니메이션.
    public Animation    m_cardOpenAni;
    // 카드 배경.
    public UISprite     m_cardBack;
    // 유닛 아이콘.
    public UITexture    m_icon;
    // 별 스프라이트.
    public UISprite     m_star;
    // 유닛 이름.
    public UILabel      m_name;

    public bool IsSoullist
    {
        get { return m_isSoullist; }
    }

    /// <summary>
    /// 데이터 아이템을 세팅해줍니다.
    /// </summary>
    public void Set(CardData cardData)
    {
        // 배경 이미지 세팅.
        if (m_cardBack != null)
        {
            m_cardBack.gameObject.SetActive(true);
            string spriteName = null;
            // The grade from the soul base table picks both the card background here and the
            // opening clip in PlayAnimation, so it must be set before either.
            m_startRating = TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, cardData.BaseID);
            // Grades outside 1..5 leave spriteName null, which clears the background sprite.
            switch (m_startRating)
            {
                case 1:
                    spriteName = "Card_normal";
                    break;
                case 2:
                    spriteName = "Card_rare";
                    break;
                case 3:
                    spriteName = "Card_unique";
                    break;
                case 4:
                    spriteName = "Card_legend";
                    break;
                case 5:
                    spriteName = "Card_Premium";
                    break;
            }
            m_cardBack.spriteName = spriteName;
            // Alpha is forced back to 1 because SkipAnimation or the open animation may have left
            // the card faded or hidden.
            m_cardBack.color = new Color(m_cardBack.color.r, m_cardBack.color.g, m_cardBack.color.b, 1f);
        }
        // 유닛 아이콘 이미지 세팅.
        if (m_icon != null)
        {
            m_icon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);
        }
        // 별 이미지 세팅.
        if (m_star != null)
        {
            m_star.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
        }
        // 유닛 이름 세팅.
        if (m_name != null)
        {
            m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, cardData.BaseID, true);
        }

        // Only a soul-list unit the player does not already own counts; once set true, this flag
        // is never reset by Set or Clear.
        if ((CardData.IsSoullist(cardData.BaseID) == true) && (App.Instance.IsAlreadyExistHero(cardData.BaseID) == false))
        {
            m_isSoullist = true;
        }

        m_isAllEndAnimation = false;
        // Clicking the card opens the explain popup only when this id is above zero.
        m_itemInfoID = (int)Util.GetUnitItemInfoID(cardData.BaseID);
    }

    /// <summary>
    /// 데이터 아이템을 세팅해제합니다.
    /// </summary>
    public void Clear()
    {
        // 배경 이미지 세팅해제.
        if (m_cardBack != null)
        {
            m_cardBack.spriteName = "Card_normal";
        }
        // 유닛 아이콘 이미지 세팅해제.
        if (m_icon != null)
        {
            m_icon.mainTexture = null;
        }
        // 별 이미지 세팅해제.
        if (m_star != null)
        {
            m_star.spriteName = null;
        }
        // 유닛 이름 세팅해제.
        if (m_name != null)
        {
            m_name.text = null;
        }
        // 별 텍스트 세팅해제.
        UILabel label = m_star.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = null;
        }
    }

    /// <summary>
    /// 애니메이션을 실행합니다.
    /// </summary>
    public void PlayAnimation()
    {
        string clipName = null;
        // Grades 1 and 2 share one clip and grades 3 to 5 share the other; any other grade passes
        // a null clip name to the loader.
        switch (m_startRating)
        {
            case 1:
            case 2:
                clipName = "cards_open_02";
                break;

            case 3:
            case 4:
            case 5:
                clipName = "cards_open_01";
                break;
        }

        SoundManager.PlaySFX(Util.LoadAudioClip(clipName, "Sounds/UISound"));

        // Rewind before Play so a card reused from an earlier draw restarts its open animation
        // from the start.
        m_cardOpenAni.Rewind();
        m_cardOpenAni.Play();
    }

    /// <summary>
    /// 애니메이션 실행 중인지 확인합니다.
    /// </summary>
    public bool IsPlaying()
    {
        return m_cardOpenAni.isPlaying;
    }

    /// <summary>
    /// 애니메이션을 스킵합니다.
    /// </summary>
    public void SkipAnimation()
    {
        if (m_cardBack != null)
        {
            m_cardBack.gameObject.SetActive(false);
        }
        // Jumping the effect clip to its end shows the final state at once instead of playing it
        // out.
        m_cardOpenAni["GambleRendererEffect"].normalizedTime = 1f;
    }

    /// <summary>
    /// 모든카드의 애님이 끝났을 때 설정합니다.
    /// </summary>
    public void SetAllEndGambleAni()
    {
        m_isAllEndAnimation = true;
    }

    /// <summary>
    /// 클릭하면 기사 세부팝업이 나옴
    /// </summary>
    public void OnClickCard()
    {

        // Details open only after every card has finished its reveal, so a tap during the draw
        // does nothing.
        if (m_isAllEndAnimation == true && m_itemInfoID > 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_itemInfoID);
        }
    }
}
