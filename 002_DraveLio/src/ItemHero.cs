/*
 * Shows one hero icon in the hero list and forwards a click to PageHero with the stored hero
 * sequence, promotion value and ownership.
 */
using UnityEngine;

public class ItemHero : MonoBehaviour
{
	private int m_heroSeq;
	private int m_promotionRating;
	private bool m_isOwn;

	public UITexture m_icon;
	public UISprite m_new;

	public void Set(int heroSeq, int promotionID, bool isOwn, bool isNew)
	{
		m_heroSeq = heroSeq;
		m_promotionRating = promotionID;
		m_isOwn = isOwn;
		// The icon index is the hero sequence plus the promotion value passed in.
		m_icon.mainTexture = Util.LoadHeroIcon(m_heroSeq + m_promotionRating);
		m_new.gameObject.SetActive(isNew);
		// Unowned heroes get gray button colors, and the UIButton is optional. An owned hero
		// leaves the button's colors as they are.
		if (isOwn == false)
		{
			UIButton btn = GetComponent<UIButton>();
			if (btn != null)
			{
				btn.defaultColor = Color.gray;
				btn.hover = Color.gray;
				btn.pressed = Color.gray;
				btn.disabledColor = Color.gray;
			}
		}
	}

	public void SelectHero()
	{
		// Ownership is handed to the hero change page before the selection is made.
		PageHero.Instance.m_pageHeroChange.SetIsOwnHero(m_isOwn);
		PageHero.Instance.SelectHero(m_heroSeq, m_promotionRating);

		// During the hero-change tutorial step, this advances the tutorial panel if the panel can
		// be found.
		if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart))
		{
			PageTutorialSoulListChange tutorialChange = Util.GetPanelComponent<PageTutorialSoulListChange>("UX16_SoulistChange2");
			if (tutorialChange != null)
			{
				tutorialChange.OnSetSoulChangeSeqTwo();
			}
		}
	}
}
