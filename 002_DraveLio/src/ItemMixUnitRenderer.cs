/*
 * Draws a unit cell for the unit mix screens in one of three ways: a hero-list entry from a key, a
 * card from CardData, or a needed material with its level, rating and promotion. Each of these set
 * methods first hides the check mark, and the click methods toggle it. For material cells the
 * texture color doubles as the ownership flag. SetMaterialList turns the texture grey for a
 * missing material, and OnClickMixListUnit reads that color to open the unit-source screen with
 * the stored material fields.
 */
using UnityEngine;

public class ItemMixUnitRenderer : MonoBehaviour
{

	public UITexture m_unitTex;
	public UISprite m_checkMark;
	public UISprite m_star;
	public UILabel m_level;

	public UISprite m_lock;

	private int m_materialBaseIndex;
	private int m_materialLevel;
	private int m_materialRating;
	private int m_materialPromotion;

	public ItemMixUnitRenderer() { }

	private void Awake()
	{
	}

	public void SetHeroList(int key, object row)
	{
		m_checkMark.gameObject.SetActive(false);
		// The icon uses the key's base index plus one. The stars come from the DB_soul_base
		// start_rating of that base index.
		m_unitTex.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(key) + 1);

		int rating = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, CardData.GetBaseIndex(key));

		m_star.spriteName = Util.GetIconStarSpriteName(rating);
	}

	public void OnClickMixUnit()
	{
		m_checkMark.gameObject.SetActive(true);
	}

	public void UnClickMixUnit()
	{
		m_checkMark.gameObject.SetActive(false);
	}

	public void SetMaterial(CardData cardData)
	{
		m_checkMark.gameObject.SetActive(false);

		// m_level and m_lock may be unassigned, so both are null-checked.
		if (m_level != null)
		{
			m_level.text = "Lv." + cardData.Level;
		}
		m_unitTex.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);

		m_star.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
		if (m_lock != null)
		{
			m_lock.gameObject.SetActive(cardData.IsLocked);
		}
	}

	public void OnClickMixMater()
	{
	}

	public void DialogOK()
	{
	}

	public void UnClickMixMater()
	{
		m_checkMark.gameObject.SetActive(false);
	}

	public void SetMaterialList(int key, int level, int rating, int promotion, bool isHave)
	{
		m_materialBaseIndex = CardData.GetBaseIndex(key);
		m_materialLevel = level;
		m_materialRating = rating;
		m_materialPromotion = promotion;

		m_checkMark.gameObject.SetActive(false);

		if (m_level != null)
		{
			m_level.text = "Lv." + level;
		}
		// The icon index is the base index plus the promotion value, so base 1200 with promotion 2
		// loads 1202.
		m_unitTex.mainTexture = Util.LoadUnitIcon(m_materialBaseIndex + m_materialPromotion);
		m_star.spriteName = Util.GetIconStarSpriteName(m_materialRating, m_materialPromotion);
		// Owned materials are drawn white and missing ones grey.
		if (isHave == true)
		{
			m_unitTex.color = Color.white;
		}
		else
		{
			m_unitTex.color = Color.grey;
		}
	}

	public void OnClickMixListUnit()
	{
		// A grey texture marks a missing material. The unit-source screen is opened first and then
		// filled with the fields saved by SetMaterialList, so that method must have run before
		// this click.
		if (m_unitTex.color == Color.grey)
		{

			Debug.Log("재료가 어디있나요?");

			sgs_PanelManager.ShowScreen("UnitGetInfo", "all", true, false, false, false, false);
			PageGetUnitMaterialList.Instance.SetMaterialList(m_materialBaseIndex, m_materialLevel, m_materialRating, m_materialPromotion);

		}
		else
		{
			if (!m_checkMark.gameObject.activeSelf)
			{
				Debug.Log("재료 아무것도 안할꺼거든요~?");
			}
		}
	}

	public void SetMaterialListCheck(bool check)
	{
		m_checkMark.gameObject.SetActive(check);
	}
}
