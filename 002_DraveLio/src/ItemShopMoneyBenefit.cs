/*
 * Shows one VIP level's main benefit, greyed with no check mark when the level is above the user's
 * VIP level, and white with a checked level label otherwise.
 */
using UnityEngine;

public class ItemShopMoneyBenefit : MonoBehaviour {

	[SerializeField] public GameObject	m_vipChackMark;
	[SerializeField] public UILabel		m_vipChack;
	[SerializeField] public UILabel		m_vipMainBeneftLabel;

	public void Set( int level )
	{
		m_vipChack.text = "VIP " + level.ToString();
		
		m_vipMainBeneftLabel.text = LocalizationManager.Instance.GetString(Util.GetGridItemName("SYS_vip_mainbenefit", level));

		if ( level > App.Instance.m_userData.m_vipData.VipLevel )
		{
			m_vipChackMark.SetActive(false);
			m_vipMainBeneftLabel.color = Color.gray;
		}
		else
		{
			m_vipChackMark.SetActive(true);
			m_vipMainBeneftLabel.color = Color.white;

			// The level label is a child found by name under the check mark.
			UILabel label = m_vipChackMark.transform.FindChild("Label_VIPBenefitLevel").GetComponent<UILabel>();
			if(label != null)
				label.text = "VIP " + level.ToString();
		}
	}
}
