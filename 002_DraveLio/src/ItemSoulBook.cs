/*
 * Shows one soul's name and three portraits, one per promotion 1 to 3. Each button is coloured
 * white if the soul is owned and has reached that promotion, grey otherwise. Each OnClickPromotion
 * handler passes its promotion number, with the stored base ID and starting rating, to
 * PageSoulBook.
 */
using UnityEngine;

public class ItemSoulBook : MonoBehaviour {

	int m_baseID;
	int m_evolutionRating;

    [SerializeField] public UILabel			m_name;
	[SerializeField] public ItemUnitPortrait[] m_unitPortraits;
    
    public void Set(int baseID, bool isContained, int highestPromotion)
    {
        m_baseID = baseID;

		m_evolutionRating = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, baseID);
		
		m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, baseID, true);

		// m_unitPortraits needs at least three entries. For example, an owned soul with
		// highestPromotion 2 gets white buttons for promotions 1 and 2 and a grey one for 3.
		for(int i=0; i<3 ; ++i)
		{
			int promotionVal = i + 1;

			// 타이틀, 랭크
			m_unitPortraits[i].Set(m_baseID, 0, promotionVal, m_evolutionRating, false);

			// This starts false and is set true only for promotions the soul has reached, which get the white colours.
			bool containedCheck = false;

            if (isContained)
            {
                if (promotionVal <= highestPromotion)
                    containedCheck = true;
            }

			UIButton btn = m_unitPortraits[i].GetComponent<UIButton>();
			if(btn != null)
			{
				if(containedCheck)
				{
					btn.defaultColor = Color.white;
					btn.hover		 = Color.white;
					btn.pressed		 = Color.white;
					btn.disabledColor= Color.white;
				}
				else
				{
					btn.defaultColor = Color.gray;
					btn.hover		 = Color.gray;
					btn.pressed		 = Color.gray;
					btn.disabledColor= Color.gray;
				}
			}
		}
    }

	public void OnClickPromotion1()
	{
		PageSoulBook.Instance.OnSelectSoulBookItem(m_baseID, m_evolutionRating, 1);
	}
	
	public void OnClickPromotion2()
	{
		PageSoulBook.Instance.OnSelectSoulBookItem(m_baseID, m_evolutionRating, 2);
	}

	public void OnClickPromotion3()
	{
		PageSoulBook.Instance.OnSelectSoulBookItem(m_baseID, m_evolutionRating, 3);
	}
}
