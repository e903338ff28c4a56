/*
 * Fills a unit detail panel from one CardData. The tribe, type, description and first basic attack
 * come from lookups on the unit's BaseID. Stat rows go into two grids, basic stats in yellow and
 * special stats in red, and passive effects are appended as blue text. Each stat's value is its
 * default plus passive plus equipment amounts, and rows with nothing worth showing are skipped, so
 * the special section is hidden when none remain. After the grids are laid out, a coroutine lays
 * out the outer table again at the end of every frame.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using HelperExtensions;

public class UnitDetailInfoView : MonoBehaviour 
{
	/// <summary>
	/// NGUI color markup prefixes applied to row and effect text.
	/// </summary>
	const string YELLOW_COLOR = "[ffca7b]";
	const string RED_COLOR = "[fc8748]";
	const string BLUE_COLOR = "[82ffff]";
	
	/// <summary>
	/// Card last passed to Set; the stat helpers read it, so Set stores it before adding any row.
	/// </summary>
	private CardData m_cardData;
	public UILabel m_unitTribe = null;
	public UILabel m_unitTribeExplain = null;
	public UITable m_statusTable = null;
	public GridManager m_basicStatGridManager = null;
	public GameObject m_specialStatObject = null;
	public GridManager m_specialStatGridManager = null;
	public UILabel m_additionalEffectExplain = null;
	public UIScrollView m_scrollView = null;
	public UISprite m_type = null;
	public UILabel m_typeName = null;
	public UILabel m_info = null;
	public UITexture m_basicAttackIcon1 = null;
	public UILabel m_basicAttackName1 = null;
	public UILabel m_basicAttackExplain1 = null;
	public UITexture m_basicAttackIcon2 = null;
	public UILabel m_basicAttackName2 = null;
	public UILabel m_basicAttackExplain2 = null;
	
	public void Set(CardData cardData)
	{
		if (cardData == null)
			return;

		// Clearing first keeps the rows and effect text of a previous card from mixing with the
		// new one.
		m_basicStatGridManager.Clear(true);
		m_specialStatGridManager.Clear(true);
		m_additionalEffectExplain.text = null;
		m_cardData = cardData;
		
		// 종족
		m_unitTribe.text = Util.GetTribeString(cardData.BaseID);
		// 종족 설명
		m_unitTribeExplain.text = Util.GetTribeExplainString(cardData.BaseID);
		// 유닛 이야기
		m_info.text = DF.TABLE.DB_soul_base.GetString(DF.DB_soul_base.npcdesc, cardData.BaseID, true);
		// 유닛 타입
		m_type.spriteName = Util.GetTypeSpriteName(cardData.BaseID);
		// 유닛 타입명
		m_typeName.text = Util.GetJobString(cardData.BaseID);
		
		// 기본 공격
		int attack_id = cardData.BaseID + 1;
		// The basic attack row is keyed by BaseID + 1; Set never writes the second icon, name and
		// explain fields.
		m_basicAttackIcon1.mainTexture = Util.LoadNonUnitIcon("BasicAttack", DF.TABLE.DB_basic_attack.GetString(DF.DB_basic_attack.attack_icon, attack_id, true));
		m_basicAttackName1.text = DF.TABLE.DB_basic_attack.GetString(DF.DB_basic_attack.attack_sort, attack_id, true);
		m_basicAttackExplain1.text = DF.TABLE.DB_basic_attack.GetString(DF.DB_basic_attack.attack_explain, attack_id, true);
		
		// 기본스텟
		int iCount = 0;
		// The index increments even when AddInfoItemStatus skips a stat, so grid indices and item
		// names can have gaps; for example, a MaxHealth of zero leaves index 3 unused.
		AddInfoItemStatus(true, iCount++, CardData.Status.Attack, YELLOW_COLOR);
		AddInfoItemStatus(true, iCount++, CardData.Status.PhysicalDefence, YELLOW_COLOR);
		AddInfoItemStatus(true, iCount++, CardData.Status.MagicalDefence, YELLOW_COLOR);
		AddInfoItemStatus(true, iCount++, CardData.Status.MaxHealth, YELLOW_COLOR);
		AddInfoItemStatus(true, iCount++, CardData.Status.ChargePowerPerSec, YELLOW_COLOR, "%");
		AddInfoItemStatus(true, iCount++, CardData.Status.ChargeManaPerSec, YELLOW_COLOR, "%");
		
		// 특별스텟
		int iCountSP = 0;
		// Special stats mostly show as percentages; Heal becomes a flat amount derived from attack
		// inside AddInfoItemStatus.
		AddInfoItemStatus(false, iCountSP++, CardData.Status.Heal, RED_COLOR);
		AddInfoItemStatus(false, iCountSP++, CardData.Status.Recover, RED_COLOR, "%");
		AddInfoItemStatus(false, iCountSP++, CardData.Status.IgnoreDefence, RED_COLOR, "%");
		AddInfoItemStatus(false, iCountSP++, CardData.Status.GuardChance, RED_COLOR, "%");
		AddInfoItemStatus(false, iCountSP++, CardData.Status.BloodSucking, RED_COLOR, "%");
		AddInfoItemStatus(false, iCountSP++, CardData.Status.CriticalAttack, RED_COLOR, "%");
		AddInfoItemStatus(false, iCountSP++, CardData.Status.CriticalRate, RED_COLOR, "%");
		
		// 추가 효과
		AddInfoItemAddtionalPassive(m_cardData.GetTotalAdditionalPassive());
		
		// 기본스텟중 Grid 배치
		m_basicStatGridManager.Reposition();

		// 특별스텟중 Grid 배치
		if (m_specialStatGridManager.IsGridEmpty() == true)
		{
			// Hides the whole special block when every special stat was skipped.
			m_specialStatObject.SetActive(false);
		}
		else
		{
			m_specialStatObject.SetActive(true);
			m_specialStatGridManager.Reposition();			
		}
		
		// Stopping by name first keeps only one layout loop running when Set is called again.
		StopCoroutine("ResetPositionTable");		
		StartCoroutine("ResetPositionTable");
		m_scrollView.ResetPosition();
	}
	
	private void AddInfoItemStatus(bool isBasicStat, int index, CardData.Status type, string color, string measure = null)
	{
		float equipmentIncrease = m_cardData.GetEquipmentIncreaseStat(type);
		// The shown value sums default, passive and equipment amounts; equipmentIncrease is also
		// passed on to the row by itself.
		float count = m_cardData.GetDefaultStat(type) + m_cardData.GetPassiveIncreaseStat(type) + equipmentIncrease;
		bool isValidStat = true;
		if (type == CardData.Status.Heal)
		{
			float attackSum = m_cardData.GetDefaultStat(CardData.Status.Attack) + m_cardData.GetPassiveIncreaseStat(CardData.Status.Attack) + m_cardData.GetEquipmentIncreaseStat(CardData.Status.Attack);
			// Heal holds a percent of attack: a total attack of 200 with Heal 50 gives 200 * 0.5 =
			// 100.
			count = attackSum * (count * 0.01f);  // 비율을 곱해서 최종 회복량 계산
		}
		else if (type == CardData.Status.Recover || type == CardData.Status.CriticalAttack)
		{
			// 회복, 치명타 100% 가 기본이므로 이보다 높아야 유효
			if (count <= 100)
			{
				isValidStat = false;
			}
		}
		// Totals of zero or less add no row, and neither do Recover or CriticalAttack at 100 or
		// below. Heal is checked after conversion, so a total attack of 0 also hides it.
		if (count <= 0 || !isValidStat)
		{
			return;
		}
		ItemUnitDetailInfo Item = null;
		if (isBasicStat)
		{
			Item = m_basicStatGridManager.Add(index).GetComponent<ItemUnitDetailInfo>();
		}
		else
		{
			Item = m_specialStatGridManager.Add(index).GetComponent<ItemUnitDetailInfo>();
		}
		Item.SetStatus(type, m_cardData.GetStatusTitle(type), count, equipmentIncrease, color, measure);
		Item.name = Util.GetGridItemName("status_info_item", index);
	}
	
	private void AddInfoItemAddtionalPassive(Dictionary<int, float> addtionalEffects)
	{
		foreach (KeyValuePair<int, float> item in addtionalEffects)
		{
			int id = item.Key;
			float value = item.Value;
			
			// A newline goes between effects but not before the first, giving one line per passive
			// id.
			if (m_additionalEffectExplain.text.Length > 0)
			{
				m_additionalEffectExplain.text += "\n";
			}
			// Each passive id supplies its own format string, which is filled with the value as
			// rendered by Util.GetFloatString.
			string explain = string.Format(Util.GetPassiveSkillExplainFormat(id), Util.GetFloatString(value));
			m_additionalEffectExplain.text += BLUE_COLOR + explain;
		}
	}
	
	/// <summary>
	/// Loops until stopped, calling Reposition after each frame has been rendered.
	/// </summary>
	private IEnumerator ResetPositionTable()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			m_statusTable.Reposition();
		}
	}
}
