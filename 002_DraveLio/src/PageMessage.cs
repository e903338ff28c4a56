using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Mailbox page (the Message screen). It asks for the mail on show and fills the grid with a row per
/// mail when the list arrives; each row receives its own mail, and the receive-all button the rest.
/// </summary>
public class PageMessage : UIBasePage
{
	public GameObject			m_gridPanel;
	
	public override void OnShow()
	{
		base.OnShow();
		
		PacketManager.Instance.gameClient.RequestMailList();
	}
	
	public void UpdateMailList(List<UserMailInfo> mailList)
	{
		GridManager gridManager		= m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		gridManager.Clear(false);
		
		for (int i = 0, j = 0, length = mailList.Count; i < length; i++)
		{
			ItemMessage item	= gridManager.Add(j++).GetComponent<ItemMessage>();
			item.Set(mailList[i]);
			
			item.name			= Util.GetGridItemName("message_item", j);
		}
		
		gridManager.Reposition();
		
		UIScrollView scrollView		= m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}
	
	/// <summary>
	/// The screen shows every category (its panel "all"), so the receive-all asks for them all; the reply
	/// removes the received rows and shows what they gave.
	/// </summary>
	public void OnClickReceiveAll()
	{
		PacketManager.Instance.gameClient.RequestMailConfirmAll(MailCategoryType.None);
	}
}
