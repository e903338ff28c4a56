/*
 * Shows an owned decoration's icon, description and remaining build time, and keeps the time
 * ticking with the UpdateDeco coroutine. Set finds the entry in App.Instance.OwnDecorationInfoList
 * with the same ItemIndex, and the coroutine reads that index every frame against
 * App.Instance.m_decorationTime.
 */
using UnityEngine;
using System.Collections;

public class ItemDecoration : MonoBehaviour
{
	private int m_decorationInfoListIndex = 0;
	public UITexture m_decoIcon;
	public UILabel m_decoDesc;
	public UILabel m_decoTime;

	public void OnDestroy()
	{
		// The coroutine is started by name, and Unity stops a name-started coroutine only by the
		// same name, so this string must match.
		StopCoroutine("UpdateDeco");
	}

	public void Set(int decorationIndex)
	{
		StopCoroutine("UpdateDeco");
		m_decorationInfoListIndex = 0;
		m_decoIcon.mainTexture = Util.LoadItemInfoIcon(decorationIndex);
		m_decoDesc.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_description, decorationIndex, true);

		// If several entries match, the last one decides both the label and the tracked index.
		for (int i = 0; i < App.Instance.OwnDecorationInfoList.Count; ++i)
		{
			if (decorationIndex == App.Instance.OwnDecorationInfoList[i].ItemIndex)
			{
				if (App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime > 0f)
				{
					// Every matching entry with time left stops the earlier named coroutine before
					// starting it again, so only one loop runs at a time.
					StopCoroutine("UpdateDeco");
					StartCoroutine("UpdateDeco");
					m_decorationInfoListIndex = i;

					// Remaining seconds are remainTimeToComplete minus m_decorationTime, e.g. 5000
					// minus 1275 gives 3725 seconds, shown as time text.
					System.TimeSpan ts = System.TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime);
					m_decoTime.text = Util.ConvertSecondsToTimeText((long)ts.TotalSeconds);
				}
				else
				{
					m_decoTime.text = "--";
					StopCoroutine("UpdateDeco");
				}
			}
		}
	}
	public IEnumerator UpdateDeco()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();
			if (App.Instance.OwnDecorationInfoList[m_decorationInfoListIndex].remainTimeToComplete - App.Instance.m_decorationTime > 0f)
			{
				System.TimeSpan time = System.TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[m_decorationInfoListIndex].remainTimeToComplete - App.Instance.m_decorationTime);
				m_decoTime.text = Util.ConvertSecondsToTimeText((long)time.TotalSeconds);
			}
			else
			{
				m_decoTime.text = "--";
				StopCoroutine("UpdateDeco");
			}
		}
	}
}
