/*
 * Wraps a CardData for use as a tower, adding an enhance level and a cost derived from the card's
 * evolution rating; the id properties forward to the card.
 */
using UnityEngine;

/// <summary>
/// 타워 정보
/// </summary>
public class TowerData
{
    public CardData m_data;
	public int m_cost;
	public int m_enhance;
	
	//----------------------------------------------------------------------------------
	public TowerData(CardData data, int enhance)
	{
		m_data = data;
		// Cost rises by 2 per evolution rating from a base of 8: rating 0 gives 8, and rating 3
		// gives (3 + 4) × 2 = 14.
		m_cost = (m_data.EvolutionRating + 4) * 2;
		m_enhance = enhance;
	}
	
	//----------------------------------------------------------------------------------
	public string Inst { get { return m_data.UUID; } }
	public int BaseID	{ get { return m_data.BaseID;   } }
	public int EvolutionID { get { return m_data.EvolutionID; } }
	public int PromotionID { get { return m_data.PromotionID; } }
}
