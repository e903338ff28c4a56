/*
 * Lists guild members in a grid and drives the per-member management panel. SetMemberList rebuilds
 * the grid and clears any selection, while UpdateMemberInfo and DeleteMemberInfo change a single
 * row found by user UUID. OnClickMember stores the picked member's UUID and grade in the two
 * private fields and opens the panel. The grade, kick and visit handlers then act on those stored
 * values, so they depend on a prior OnClickMember. Each of those handlers closes the panel first,
 * and the grade and kick handlers re-check the viewer's own grade before sending.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildMemberListView : MonoBehaviour
{
	/// <summary>
	/// The selection set by OnClickMember. It is Empty/None after SetMemberList until a member is
	/// picked.
	/// </summary>
	private System.Guid m_clickedMemberUUID = System.Guid.Empty;
	private GuildMemberGrade m_clickedMemberGrade = GuildMemberGrade.None;

	public GameObject m_gridPanel = null;

	public UIButton m_exit = null;
	public UILabel m_curGuildMemberCount = null;
	public UILabel m_maxGuildMemberCount = null;

	public GameObject m_memberManage = null;

	public UILabel m_managerLabel = null;
	public UIButton m_gradeUp = null;
	public UILabel m_gradeLabel = null;
	public UIButton m_gradeDown = null;
	public UIButton m_kickOut = null;
	public UIButton m_visitMember = null;

	public void SetMemberList(List<GuildMemberInfo> guildMemberList, bool isPreview )
	{
		// A rebuilt list invalidates any earlier pick, so the panel is hidden and the selection
		// cleared before the grid is rebuilt.
		m_memberManage.SetActive(false);
		m_clickedMemberUUID = System.Guid.Empty;
		m_clickedMemberGrade = GuildMemberGrade.None;

		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		gridManager.Clear();

		// 등급, 경험치에 따른 내림차순 정렬
		guildMemberList.Sort((GuildMemberInfo cmp1, GuildMemberInfo cmp2) =>
		{
			// Uses the same ordering as the join request list: grade first, then exp, highest
			// first. The passed list is reordered in place.
			int value = 10 * cmp1.userGrade.CompareTo(cmp2.userGrade) + cmp1.userExp.CompareTo(cmp2.userExp);

			if (value > 0) return -1;
			else if (value < 0) return 1;
			else return 0;
		}
		);

		ItemGuildMemberInfo item;

		int gridIndex = 0;
		for (int i = 0, count = guildMemberList.Count; i < count; i++)
		{
			item = gridManager.Add(gridIndex++).GetComponent<ItemGuildMemberInfo>();
			item.Set(guildMemberList[i]);

			item.name = Util.GetGridItemName("guild_member_item", gridIndex);
		}

		gridManager.Reposition();

		UIScrollView scrollview = m_gridPanel.GetComponent<UIScrollView>();
		if (scrollview != null)
			scrollview.ResetPosition();

		// 버튼 비활성화
		m_exit.gameObject.SetActive(isPreview);
		// The current count is the list length. The cap shown is the fixed 30, also used by
		// GuildInfoView.
		m_curGuildMemberCount.text = guildMemberList.Count.ToString();
		m_maxGuildMemberCount.text = 30.ToString();
	}

	public void UpdateMemberInfo(GuildMemberInfo memberInfo)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		List<GridItem> itemList = gridManager.ITEMS;

		ItemGuildMemberInfo targetItem;

		for (int i = 0, count = itemList.Count; i < count; i++)
		{
			targetItem = itemList[i].GetComponent<ItemGuildMemberInfo>();

			if (targetItem != null && targetItem.UserUUID == memberInfo.userUUID)
			{
				// Only the row's content is refreshed and the list is not re-sorted, so a member
				// whose grade or exp changed keeps their old position.
				targetItem.Set(memberInfo);
				break;
			}
		}
	}

	public void DeleteMemberInfo(System.Guid userUUID)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		List<GridItem> itemList = gridManager.ITEMS;

		ItemGuildMemberInfo targetItem;

		for (int i = 0, count = itemList.Count; i < count; i++)
		{
			targetItem = itemList[i].GetComponent<ItemGuildMemberInfo>();

			if (targetItem != null && targetItem.UserUUID == userUUID)
			{
				gridManager.Remove(itemList[i]);
				break;
			}
		}

		// Repositioned to close the gap. The count is then taken from the remaining grid items,
		// not from a stored total.
		gridManager.Reposition();

		// 인원수 업데이트
		m_curGuildMemberCount.text = gridManager.ITEMS.Count.ToString();
	}

	public void OnClickExitPage()
	{
		PageGuild.Instance.ExitPreviewMode();
	}

	public void OnClickMember(System.Guid memberUUID, GuildMemberGrade memberGrade, string nickname)
	{
		m_clickedMemberUUID = memberUUID;
		m_clickedMemberGrade = memberGrade;

		m_memberManage.SetActive(true);

		// 내가 길드장일경우
		if( App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master)
		{
			m_gradeUp.gameObject.SetActive(true);
			m_gradeDown.gameObject.SetActive(true);
			m_kickOut.gameObject.SetActive(true);
			m_visitMember.gameObject.SetActive(true);

			// 선택한게 부길드장일 경우
			if(memberGrade == GuildMemberGrade.SubMaster)
			{
				m_gradeLabel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_14");
			}
			// 선택한게 일반길드원일 경우
			else if(memberGrade == GuildMemberGrade.NormalMember)
			{
				m_gradeLabel.text = LocalizationManager.Instance.GetString("SYS_guild_rule_13");
			}
		}
		// 내가 부길드장일 경우
		else if(App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
		{
			// A SubMaster can kick and visit but can't change grades.
			m_gradeUp.gameObject.SetActive(false);
			m_gradeDown.gameObject.SetActive(false);
			m_kickOut.gameObject.SetActive(true);
			m_visitMember.gameObject.SetActive(true);
		}
		// 내가 일반길드원일 경우
		else if(App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.NormalMember)
		{
			// A NormalMember can only visit. A viewer grade not covered by these branches leaves
			// the buttons as they were last set.
			m_gradeUp.gameObject.SetActive(false);
			m_gradeDown.gameObject.SetActive(false);
			m_kickOut.gameObject.SetActive(false);
			m_visitMember.gameObject.SetActive(true);
		}
	
		// NGUI color tags show the viewer's name and grade in black and the target's nickname in
		// orange, closed by [-]. The two strings fill the two slots of the localized format.
		string ownddInfoText = "[000000]" + App.Instance.m_userData.m_nickName + " " + Util.GetGuildMemberGradeText(App.Instance.m_ownGuildMemberInfo.userGrade);
		string targetddInfo = "[ff4f00]" + nickname + "[-]";
		m_managerLabel.text = string.Format(LocalizationManager.Instance.GetString("SYS_guild_mission_01"), ownddInfoText, targetddInfo);

	}

	public void OnClickGradeUp()
	{
		// The panel closes first whatever the outcome, including when the viewer isn't a Master
		// and nothing is sent.
		m_memberManage.SetActive(false);

		// 등급업은 길드장만 가능
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master)
		{
			// 부길드장으로 임명시에는 길드장 임명 요청인 GuildMasterAppoint 로 바꿔줌
			if(m_clickedMemberGrade == GuildMemberGrade.SubMaster)
			{
				PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.GuildMasterAppoint, m_clickedMemberUUID);
			}
			else
			{
				PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.GradeUp, m_clickedMemberUUID);
			}
		}
	}

	public void OnClickGradeDown()
	{
		m_memberManage.SetActive(false);

		// Only a Master can demote. A NormalMember has no lower grade.
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master)
		{
			// 타겟이 일반 길드원일시 등급을 내릴수 없음
			if (m_clickedMemberGrade == GuildMemberGrade.NormalMember)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_17", true);
			}
			else
			{
				PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.GradeDown, m_clickedMemberUUID);
			}
		}
	}

	public void OnClickKickOut()
	{
		m_memberManage.SetActive(false);

		// 길드장, 부길드장만 가능
		if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master ||
			App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster )
		{
			// 타겟이 길드장일 경우, 추방당하지 않음
			if(m_clickedMemberGrade == GuildMemberGrade.Master)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_15", true);
			}
			// 자신이 부길드장이고 타겟도 부길드장일 경우, 추방할 수 없음
			else if(App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster &&
					m_clickedMemberGrade == GuildMemberGrade.SubMaster)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_16", true);
			}
			else
			{
				// Reached when the target is not a Master and the case is not one SubMaster
				// kicking another.
				PacketManager.Instance.gameClient.RequestGuildMemberManage(GuildMemberManageAction.KickOut, m_clickedMemberUUID);
			}
		}
	}

	public void OnClickVisitMember()
	{
		m_memberManage.SetActive(false);

		// Visiting needs no grade check. It goes through the friend system with the selected UUID.
		App.Instance.m_friendSystem.RequestVisitFriendLobby(m_clickedMemberUUID);
	}

	public void OnClickCloseManage()
	{
		m_memberManage.SetActive(false);
	}
}
