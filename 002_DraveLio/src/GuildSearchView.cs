/*
 * Shows guild search results or recommendations in a grid and sends name searches from a text
 * input. Server results arrive through SetGuildInfoList, which places the guild the viewer applied
 * to first. The input's character limit starts at 12 and is raised to 20 while the text is
 * English-only.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildSearchView : MonoBehaviour
{
	private bool m_isOnlyEnglish = false;

	public UIInput m_guildNameInput = null;
	public GameObject m_gridPanel = null;

	public void Awake() {
		m_guildNameInput.characterLimit = 12;
	}

	public void SetGuildInfoList(List<GuildInfo> guildInfoList)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear();

		int gridIndex = 0;

		int count = guildInfoList.Count;

		// 내가 가입 신청한 길드가 있을 경우 그것이 상단으로 오게끔 한다.
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
		{
			for (int i = 0; i < count; i++)
			{
				if (guildInfoList[i].guildUUID == App.Instance.m_ownGuildMemberInfo.guildUUID)
				{
					ItemGuildInfoRecommend myGuildItem = gridManager.Add(gridIndex++).GetComponent<ItemGuildInfoRecommend>();
					myGuildItem.Set(guildInfoList[i], true);

					myGuildItem.name = Util.GetGridItemName("recommended_guild_item", gridIndex);
	
					// Removed from the caller's list so the loop below doesn't add it twice. The
					// list passed in is therefore changed.
					guildInfoList.RemoveAt(i);
					break;
				}
			}
		}

		// Recounted because the removal above may have shortened the list.
		count = guildInfoList.Count;
		ItemGuildInfoRecommend item;

		for (int i = 0; i < count; i++)
		{
			item = gridManager.Add(gridIndex++).GetComponent<ItemGuildInfoRecommend>();
			item.Set(guildInfoList[i]);

			item.name = Util.GetGridItemName("recommended_guild_item", gridIndex);
		}

		gridManager.Reposition();

		UIScrollView scrollview = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollview != null)
			scrollview.ResetPosition();
	}

	public void OnSubmitSearchGuild()
	{
		// Submitting an empty box does nothing, unlike OnClickSearchGuild, which then asks for the
		// recommended list. Names of 1 or 2 characters get a popup, and a search that is sent
		// clears the box.
		if (m_guildNameInput.value != null && m_guildNameInput.value.Length > 0)
		{
			if (m_guildNameInput.value.Length < 3)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_05", true);
				return;
			}

			PacketManager.Instance.gameClient.RequestGuildSearchByName(m_guildNameInput.value);
			m_guildNameInput.value = null;
			m_guildNameInput.UpdateLabel();
		}
	}

	public void OnClickSearchGuild()
	{
		if (m_guildNameInput.value != null && m_guildNameInput.value.Length > 0)
		{
			if(m_guildNameInput.value.Length < 3)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_05", true);
				return;
			}

			PacketManager.Instance.gameClient.RequestGuildSearchByName(m_guildNameInput.value);
			m_guildNameInput.value = null;
			m_guildNameInput.UpdateLabel();
		}
		else
		{
			PacketManager.Instance.gameClient.RequestGuildRecommendedList();
		}
	}

	/// <summary>
	/// 길드 검색 입력 이벤트
	/// </summary>
	public void OnChangeSearchGuildNameInputText()
	{
		// 영어 전용 문자열일 경우 글자수 제한을 늘리고 유니코드 문자가 존재할 경우 무시되게끔 한다.
		m_isOnlyEnglish = Util.IsUseOnlyEnglish(m_guildNameInput.value);
		m_guildNameInput.characterLimit = m_isOnlyEnglish ? 20 : 12;
	}
}
