/// <summary>
/// Shows one unit card as a mercenary candidate, with its icon, level, star sprite and a mark if
/// already registered. Set must run before clicks. OnClickSelect forwards the stored index and card
/// data to PageRegistMercenaryPopup when that popup exists.
/// </summary>
public class ItemRegistMercenary : UnityEngine.MonoBehaviour
{
	public UITexture m_unitIcon;

	public UILabel m_unitLevel;

	public UISprite m_unitStar;

	public UnityEngine.GameObject m_registedMark;

	private bool m_isRegisteredMercenary;

	private int m_index;

	private CardData m_cardData;

	public bool IsRegisteredMercenary
	{
		get
		{
			return this.m_isRegisteredMercenary;
		}
	}

	public int Index
	{
		get
		{
			return this.m_index;
		}
	}

	public void Set(int index, CardData cardData, bool isRegisteredMercenary)
	{
		this.m_index = index;
		this.m_cardData = cardData;
		this.m_isRegisteredMercenary = isRegisteredMercenary;
		this.m_unitIcon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);
		// A unit at level 7 shows as "Lv. 7".
		this.m_unitLevel.text = string.Format("Lv. {0}", cardData.Level);
		this.m_unitStar.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
		this.SetRegisted(this.m_isRegisteredMercenary);
	}

	public void SetRegisted(bool isRegisted)
	{
		this.m_isRegisteredMercenary = isRegisted;
		this.m_registedMark.SetActive(isRegisted);
	}

	public void OnClickSelect()
	{
		// Units already registered ignore clicks. SetRegisted can change this later without a full
		// Set.
		if (this.m_isRegisteredMercenary)
		{
			return;
		}
		if (PageRegistMercenaryPopup.Instance != null)
		{
			PageRegistMercenaryPopup.Instance.OnClickSelectUnit(this.m_index, this.m_cardData);
		}
	}
}
