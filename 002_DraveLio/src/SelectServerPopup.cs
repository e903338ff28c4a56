/*
 * Lists the selectable worlds on a fixed set of toggles, with one world shown per toggle up to the
 * smaller of the two counts. The saved world, or the country's default world, starts out checked.
 * Each toggle's name holds its world number; on confirm the number is read back from the name,
 * passed to the optional close callback, and the popup is destroyed.
 */
using UnityEngine;

public class SelectServerPopup : MonoBehaviour {
	
	#region PUBLIC_OBJECTS

	public UILabel m_lblTitle;
	public UILabel m_lblDesc;
	public UILabel m_lblBtnText;

	public UIToggle[] m_tglSevers;

	#endregion


	#region PRIVATE_OBJECTS

	private System.Action<int> m_closeCallBack;

	#endregion
	// Use this for initialization
	public void Awake () {

		var arrayCount = m_tglSevers.Length;

		for (var i = 0; i < arrayCount; i++)
		{
			var target = m_tglSevers[i];
			// All toggles are hidden first, so toggles beyond the world count stay invisible.
			target.gameObject.SetActive(false);
		}

		// 계정의 서버번호가 -1로 저장된 경우에는 국가별로 설정된 기본 서버
		var selectedWorldNumber = 1;
		// -1 means no world was saved yet, so the country's default world is used instead.
		if (PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber == -1)
		{
			// Non-mobile builds have no session country code and ask for the "GLOBAL" default.
			var country = (Application.isMobilePlatform) ? NMSession.GetInstance().GetCountryCode() : "GLOBAL";
			selectedWorldNumber = WorldInfoManager.Instance.GetDefaultWorldNumber(country);
		}
		else
		{
			selectedWorldNumber = PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber;
		}

		var worldInfoCount = WorldInfoManager.Instance.GetWorldInfoCountExceptSubmit();
		// With 5 worlds and 3 toggles, only the first 3 worlds are shown.
		var visableToggleCount = Mathf.Min(worldInfoCount, arrayCount);
		for (var i = 0; i < visableToggleCount; i++)
		{
			var worldInfo = WorldInfoManager.Instance[i];

			var target = m_tglSevers[i];
			target.gameObject.SetActive(true);
			// OnClickConfirm parses this name back into the world number.
			target.name = worldInfo.worldNumber.ToString();
			target.value = (worldInfo.worldNumber == selectedWorldNumber) ? true : false;

			var lblWorldName = target.GetComponentInChildren<UILabel>();
			lblWorldName.text = worldInfo.name;
		}
	}

	public void SetText(string title, string desc, string btnText)
	{
		m_lblTitle.text = title;
		m_lblDesc.text = desc;
		m_lblBtnText.text = btnText;
	}

	public void SetCloseCallBack(System.Action<int> CloseCallBack)
	{
		m_closeCallBack = CloseCallBack;
	}

	public void OnClickConfirm()
	{
		var selectedWorldNumber = -1;

		var arrayCount = m_tglSevers.Length;
		for (var i = 0; i < arrayCount; i++)
		{
			var target = m_tglSevers[i];
			// Hidden toggles are skipped, and the first checked toggle in array order wins.
			if (target.gameObject.activeInHierarchy && target.value)
			{
				selectedWorldNumber = System.Convert.ToInt32(target.name);
				break;
			}
		}

		// If no toggle is checked, world 1 is reported.
		if (selectedWorldNumber == -1)
			selectedWorldNumber = 1;

		if (m_closeCallBack != null)
			m_closeCallBack(selectedWorldNumber);

		PopupManager.Instance.DestroySelectServerPopup();
	}
}
