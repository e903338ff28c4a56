/*
 * Confirmation popup for registering a unit as a mercenary. SetData stores the card's UUID as a
 * Guid and fills the icon, level, stars, name, attack-type icon and rounded total stats. OK sends
 * the stored Guid in a submit request and closes the popup at once, without waiting for a reply.
 * Cancel and the escape key only close it. SetData must run before OK, so that the Guid sent
 * belongs to the card on display.
 */
using System;
using DF;

public class PageRegistConfirmMercenaryPopup : UIBasePage
{
    Guid m_unitUUID;

    public UITexture m_unitIcon;
    public UILabel m_unitLevel;
    public UISprite m_unitStar;
    public UILabel m_unitName;
    public UISprite m_unitAttackType;
    public UILabel m_unitAttackValue;
    public UILabel m_unitPhysicalDefValue;
    public UILabel m_unitMagicalDefValue;
    public UILabel m_unitHealthValue;

    public void Start() {

    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Escape goes through the cancel path, so it closes the popup without submitting.
    /// </summary>
    public override void OnEscape()
    {
        OnClickRegistCancel();
    }

    public void SetData(CardData cardData) {
        m_unitUUID = new Guid(cardData.UUID);

        int unitID = cardData.BaseID;

        m_unitIcon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);
        // Example: level 12 shows as "Lv. 12".
        m_unitLevel.text = string.Format("Lv. {0}", cardData.Level);
        m_unitStar.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
        m_unitName.text = DB.GetString(TABLE.DB_soul_base, DB_soul_base.npcname, unitID);
        // Picks the physical or the magical icon from the card's attack type.
        m_unitAttackType.spriteName = cardData.IsPhysicalAttackType() ? "Icon_PhysicalAttack" : "Icon_MagicalAttack";
        // Math.Round rounds halves to the nearest even number by default, so 12.5 becomes 12 and
        // 13.5 becomes 14 before comma grouping, for example 1234 shows as "1,234".
        m_unitAttackValue.text = Util.GetNumberCommaString((int)Math.Round(cardData.GetTotalStat(CardData.Status.Attack)));
        m_unitPhysicalDefValue.text = Util.GetNumberCommaString((int)Math.Round(cardData.GetTotalStat(CardData.Status.PhysicalDefence)));
        m_unitMagicalDefValue.text = Util.GetNumberCommaString((int)Math.Round(cardData.GetTotalStat(CardData.Status.MagicalDefence)));
        m_unitHealthValue.text = Util.GetNumberCommaString((int)Math.Round(cardData.GetTotalStat(CardData.Status.MaxHealth)));
    }


    public void OnClickRegistOK() {
        PacketManager.Instance.gameClient.RequestMercenarySubmit(m_unitUUID);
        // Closes the same screen as cancel, right after the request is sent.
        sgs_PanelManager.HideScreen("MercenaryRegistrationPopup", "MercenaryRegistration");
    }

    public void OnClickRegistCancel() {
        sgs_PanelManager.HideScreen("MercenaryRegistrationPopup", "MercenaryRegistration");
    }
}
