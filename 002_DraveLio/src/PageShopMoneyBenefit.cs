/*
 * Shows the player's VIP status and lets them browse the benefits of each VIP level. Set fills the
 * level label and the experience bar against the next level's threshold. It builds a fixed grid of
 * sixteen level items, then opens the benefit text at the player's own level. The arrow handlers
 * move m_curVipBenefitLevel within 1 to 16 and refresh only the text and arrows. GetVipExplain
 * builds that text from the level's DB_VIP_Service row.
 */
using System.Collections.Generic;
using UnityEngine;
using DF;

public class PageShopMoneyBenefit : UIBasePage
{
	private static PageShopMoneyBenefit m_this;
	/// <summary>
	/// The VIP level whose benefits appear in the explain text. Set resets it to the player's
	/// level, and the arrow handlers only move it between 1 and 16.
	/// </summary>
	private int m_curVipBenefitLevel;

	public GameObject m_gridPanel;
	public UILabel m_vipLevel;
	public UISlider m_vipExpBar;
	public UILabel m_curVipExp;
	public UILabel m_nextVipExp;
	public UILabel m_vipBenefitLevel;
	public UILabel m_vipBenefitExplain;
	public UIButton m_vipLeftArrow;
	public UIButton m_vipRightArrow;

	private void Awake()
	{
		m_this = this;
	}

	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		Set();
	}

	public override void AfterShow()
	{
		base.AfterShow();
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void Set()
	{
		// Status 표시
		App.Instance.m_isVipLevelChange = false;

		// The browsed level restarts at the player's own level on every Set, so any level picked
		// with the arrows is lost.
		m_curVipBenefitLevel = App.Instance.m_userData.m_vipData.VipLevel;

		m_vipLevel.text = "VIP " + App.Instance.m_userData.m_vipData.VipLevel.ToString();

		// The threshold row is the next level, capped at 16: level 5 reads row 6, while levels 15
		// and 16 both read row 16.
		int level = ((App.Instance.m_userData.m_vipData.VipLevel + 1) > 16) ? (16) : (App.Instance.m_userData.m_vipData.VipLevel + 1);
		float expNextMax = DB.GetInt(TABLE.DB_VIP_Service, DB_VIP_Service.exp, level);
		float expCurMax = expNextMax;
		float expCur = App.Instance.m_userData.m_vipData.VipExp;

		m_curVipExp.text = Util.GetNumberCommaString(App.Instance.m_userData.m_vipData.VipExp);
		m_nextVipExp.text = Util.GetNumberCommaString((int)expNextMax) + " EXP";

		// The bar shows total VipExp over the next level's threshold, not progress within the
		// current level; e.g. 1,500 of 3,000 gives 0.5.
		float expRatio = expCur / expCurMax;
		m_vipExpBar.value = expRatio;

		// Grid 표시
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear(false);

		// Always sixteen items, keyed 1 to 16 but named with the zero-based index i - 1.
		for (int i = 1; i <= 16; ++i)
		{
			ItemShopMoneyBenefit item = gridManager.Add(i).GetComponent<ItemShopMoneyBenefit>();
			item.Set(i);
			item.name = Util.GetGridItemName("shop_benefit_item", i - 1);
		}

		// Reposition runs after all adds, and then the scroll view snaps back to its start so a
		// repeated Set doesn't keep an old offset.
		gridManager.Reposition();

		UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}

		// Explain 표시
		m_vipBenefitExplain.text = GetVipExplain();

		m_vipBenefitLevel.text = "VIP " + m_curVipBenefitLevel.ToString();

		// Arrows are hidden at the ends of the 1 to 16 range, matching the bounds the click
		// handlers check.
		if (m_curVipBenefitLevel >= 16)
		{
			m_vipRightArrow.gameObject.SetActive(false);
		}
		else
		{
			m_vipRightArrow.gameObject.SetActive(true);
		}

		if (m_curVipBenefitLevel <= 1)
		{
			m_vipLeftArrow.gameObject.SetActive(false);
		}
		else
		{
			m_vipLeftArrow.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Steps to the next level's benefits. Any step up brings back the left arrow, and reaching 16
	/// hides the right one.
	/// </summary>
	public void OnClickIncreaseVIPLevel()
	{
		if (m_curVipBenefitLevel < 16)
		{
			m_curVipBenefitLevel++;
			m_vipBenefitExplain.text = GetVipExplain();
			m_vipBenefitLevel.text = "VIP " + m_curVipBenefitLevel.ToString();
			m_vipLeftArrow.gameObject.SetActive(true);
		}

		if (m_curVipBenefitLevel >= 16)
		{
			m_vipRightArrow.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Steps to the previous level's benefits. Any step down brings back the right arrow, and
	/// reaching 1 hides the left one.
	/// </summary>
	public void OnClickDecreaseVIPLevel()
	{
		if (m_curVipBenefitLevel > 1)
		{
			m_curVipBenefitLevel--;
			m_vipBenefitExplain.text = GetVipExplain();
			m_vipBenefitLevel.text = "VIP " + m_curVipBenefitLevel.ToString();
			m_vipRightArrow.gameObject.SetActive(true);
		}

		if (m_curVipBenefitLevel <= 1)
		{
			m_vipLeftArrow.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Joins one localized line per shown benefit of m_curVipBenefitLevel. Columns 0 to 25 of the
	/// row are read, with column i named by DB_VIP_Service value i. Zero-valued columns and columns
	/// not listed in the switch add nothing.
	/// </summary>
	private string GetVipExplain()
	{
		List<object> listRow = DB.GetRow(TABLE.DB_VIP_Service, m_curVipBenefitLevel);
		List<object> prevListRow = DB.GetRow(TABLE.DB_VIP_Service, m_curVipBenefitLevel - 1);

		string vipExplain = string.Empty;
		for (int i = 0; i <= 25; ++i)
		{
			int curVal = DB.GetDecryptionValue<int>(listRow[i]);
			if (curVal == 0) continue;

			string benefitDesc = string.Empty;
			string key = ((DB_VIP_Service)i).ToString();
			// The text key is SYS_vip_benefit_ plus the enum name, e.g. SYS_vip_benefit_free_key.
			benefitDesc = LocalizationManager.Instance.GetString("SYS_vip_benefit_" + key);

			switch ((DB_VIP_Service)i)
			{
				case DB_VIP_Service.exp:
					benefitDesc = string.Format(benefitDesc, curVal);

					// For levels above 1, the exp text gets a trailing line break and is formatted
					// again with the previous level number.
					if (m_curVipBenefitLevel > 1)
					{
						benefitDesc += "\n";
						benefitDesc = string.Format(benefitDesc, m_curVipBenefitLevel-1);
					}

					break;
				case DB_VIP_Service.free_clear_ticket:
				case DB_VIP_Service.free_cheese:
				case DB_VIP_Service.free_key:
				case DB_VIP_Service.free_sword:
					{
						benefitDesc = string.Format(benefitDesc, curVal);
						break;
					}

				case DB_VIP_Service.stamina_buy_limit:
				case DB_VIP_Service.stamina_key_buy_limit:
				case DB_VIP_Service.stamina_sword_buy_limit:
				case DB_VIP_Service.store_unlock_limit:
				case DB_VIP_Service.secret_store_unlock_limit:
				case DB_VIP_Service.ruby_store_unlock_limit:
				case DB_VIP_Service.topaz_store_unlock_limit:
					{
						// Limit columns are compared with row 0, not with the previous level's row
						// read above. A limit equal to row 0's value adds no line.
						prevListRow = DB.GetRow(TABLE.DB_VIP_Service, 0);
						if (curVal != DB.GetDecryptionValue<int>(prevListRow[i]))
						{
							benefitDesc = string.Format(benefitDesc, curVal);
						}
						else
						{
							benefitDesc = string.Empty;
							continue;
						}
						break;
					}

				default:
					continue;
			}

			// Lines are joined with \n, with no break before the first one.
			if (vipExplain.Length > 0)
			{
				vipExplain += "\n";
			}

			vipExplain += benefitDesc;
		}
		

		return vipExplain;
	}
}
