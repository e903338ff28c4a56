/*
 * Fills one stat row of the unit detail view. The colour string is prefixed to the title and
 * value. Attack, both defences, max health and heal are rounded and comma-formatted, while other
 * stats show one decimal. A bonus appears in parentheses only when it rounds above zero.
 */
using UnityEngine;
using HelperExtensions;

/// <summary>
/// 유닛 상세 정보의 스텟 표시 아이템
/// </summary>
public class ItemUnitDetailInfo : MonoBehaviour 
{
	// 스테이터스 타입
	private CardData.Status m_statusType = CardData.Status.Attack;
	// 스테이터스 타이틀 텍스트
	public UILabel m_infoTitle;
	// 스테이터스 값 텍스트
	public UILabel m_infoValue;
	// 추가 스테이터스 값 텍스트
	public UILabel m_infoAddValue;
	
	/// <summary>
	/// 스테이터스 표시
	/// </summary>
	public void SetStatus(CardData.Status type, string title, float value, float addValue, string color, string measure = null)
	{
		m_statusType = type;
		
		m_infoTitle.text = color + title;
		
		// The sign is dropped, so a bonus of -2.6 still shows as "(+3)".
		addValue = Mathf.Abs(addValue);
		
		switch (type)
		{
		case CardData.Status.Attack:
		case CardData.Status.PhysicalDefence:
		case CardData.Status.MagicalDefence:
		case CardData.Status.MaxHealth:
		case CardData.Status.Heal:
			{
				m_infoValue.text = color + Util.GetNumberCommaString(Mathf.RoundToInt(value));
			}
			break;
		default:
			{
				m_infoValue.text = color + value.ToString("N1");
			}
			break;
		}

		// The unit suffix goes after the number; a null measure appends nothing.
		m_infoValue.text += measure;
		
		// A bonus of 0.5 or less rounds to 0, so the label is cleared rather than showing "(+0)".
		if (Mathf.Round(addValue) > 0)
		{
			switch (type)
			{
			case CardData.Status.Attack:
			case CardData.Status.PhysicalDefence:
			case CardData.Status.MagicalDefence:
			case CardData.Status.MaxHealth:
			case CardData.Status.Heal:
				{
					m_infoAddValue.text = string.Format("(+{0})", Util.GetNumberCommaString(Mathf.RoundToInt(addValue)));
				}
				break;
			default:
				{
					m_infoAddValue.text = string.Format("(+{0})", addValue.ToString("N1"));
				}
				break;
			}
		}
		else
		{
			m_infoAddValue.text = null;
		}
	}
}
