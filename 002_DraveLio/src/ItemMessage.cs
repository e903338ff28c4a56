/*
 * Shows one mail with its attachment and remaining time, and starts receiving it. Set reads the
 * attachment's text and icon from the reward and item tables and stores the mail UUID, item id,
 * item type and count. OnClickReceive uses those stored values to check limits before it sends the
 * mail-confirm request. GetMailUUID, GetItemType and GetItemCount give other code the same stored
 * values.
 */
using System;
using UnityEngine;

public class ItemMessage : MonoBehaviour
{
	private Guid m_messageUUID;
	private int m_itemID;
	private int m_itemTypeID;
	private ITEM_INFO_TYPE m_itemType;
	private int m_itemCountValue;

	public UITexture m_senderIcon;
	public UISprite m_itemStar;
	public UISprite m_itemRatingFrame;
	public UILabel m_name;
	public UILabel m_itemName;
	public UITexture m_itemIcon;
	public UILabel m_itemCount;
	public UILabel m_remainTime;

	/// <summary>
	/// The mail's senderLogIndex is used as the DB_reward row that supplies the sender icon, the
	/// colors and the text templates.
	/// </summary>
	public void Set(UserMailInfo mailInfo)
	{
		m_messageUUID = mailInfo.uuid;

		m_name.text = mailInfo.senderName;

		// Both the id and the count must be positive. Otherwise an error is logged, the text and
		// icon are cleared, and the item fields keep whatever they held before.
		if (mailInfo.attachedItemId > 0 && mailInfo.attachedItemCount > 0)
		{
			int rewardIndex = (int)mailInfo.senderLogIndex;
			m_itemID = mailInfo.attachedItemId;
			m_itemTypeID = mailInfo.attachedItemId;

			m_senderIcon.mainTexture = Util.LoadNonUnitIcon("Other", DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.icon_name, rewardIndex, false), true);

			string defaultColor = DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.default_color, rewardIndex, false);
			string textColor = DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.text_color, rewardIndex, false);
			string contentColor = DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.content_color, rewardIndex, false);

			string text = DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.text, rewardIndex, true);

			// The colors are wrapped in brackets as NGUI color tags. The reward text is drawn in
			// textColor, and the color goes back to defaultColor after it.
			string rewardTextString = "[" + textColor + "]" + text + "[" + defaultColor + "]";

			string itemName = "[" + contentColor + "]" + DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_itemID, true) + "[" + defaultColor + "]";
			string count = Util.GetNumberCommaString(mailInfo.attachedItemCount);
			string rewardItemCountString = itemName + " " + count;

			string outputString = DB.GetString(DF.TABLE.DB_reward, DF.DB_reward.output_text, rewardIndex, true);
			// The output template gets the colored reward text as {0} and the colored item name
			// with its count as {1}.
			m_itemName.text = string.Format(outputString, rewardTextString, rewardItemCountString);

			m_itemIcon.gameObject.SetActive(true);
			// The rating frame is hidden and cleared here, and only the equipment branch turns it
			// back on. The count label is likewise hidden unless a branch below shows it.
			m_itemRatingFrame.gameObject.SetActive(false);
			m_itemRatingFrame.spriteName = null;
			m_itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, m_itemID, false));
			m_itemCountValue = mailInfo.attachedItemCount;
			m_itemCount.gameObject.SetActive(false);
			if (m_itemType == ITEM_INFO_TYPE.EQUIPMENT)
			{
				int equipmentID = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_itemID);
				m_itemIcon.mainTexture = Util.LoadEquipmentIcon(equipmentID);
				int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentID);
				m_itemStar.spriteName = Util.GetIconStarSpriteName(rating, 0);
				m_itemRatingFrame.gameObject.SetActive(true);
				m_itemRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
			}
			else if (m_itemType == ITEM_INFO_TYPE.SOUL)
			{
				int soulID = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_itemID);
				// Soul icons use the base index plus one. The star rating is the last decimal
				// digit of the soul id, so 10234 gives 4.
				m_itemIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(soulID) + 1);
				int rating = soulID % 10;
				m_itemStar.spriteName = Util.GetIconStarSpriteName(rating, 0);
			}
			else if (m_itemType == ITEM_INFO_TYPE.TOWER)
			{
				int towerID = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_itemID);
				m_itemIcon.mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(towerID) + 1);

				// Towers show no stars and show a count only when more than one is attached. The
				// final branch does the same.
				m_itemStar.gameObject.SetActive(false);

				if (m_itemCountValue > 1)
				{
					m_itemCount.gameObject.SetActive(true);
					m_itemCount.text = Util.GetNumberCommaString(m_itemCountValue);
				}
			}
			else
			{
				m_itemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);

				m_itemStar.gameObject.SetActive(false);

				if (m_itemCountValue > 1)
				{
					m_itemCount.gameObject.SetActive(true);
					m_itemCount.text = Util.GetNumberCommaString(m_itemCountValue);
				}
			}
		}
		else
		{
			Debug.LogError("RewardIndex가 0입니다.");
			m_itemName.text = null;
			m_itemIcon.gameObject.SetActive(false);
			m_itemIcon.mainTexture = null;
		}

		// Negative remaining seconds mean no expiry and show the unlimited text. With a day or
		// more, only the days are shown, so 90000 s gives 1 day. Below a day, hours appear when
		// non-zero and minutes always appear, so 3700 s gives 1 hour 1 minute.
		if (mailInfo.remainSeconds >= 0)
		{
			TimeSpan time = TimeSpan.FromSeconds(mailInfo.remainSeconds);
			string timeText = null;
			if (time.Days > 0)
			{
				timeText += time.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + "  ";
			}
			else
			{
				if (time.Hours > 0)
				{
					timeText += time.Hours.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_hours_01") + "  ";
				}
				timeText += time.Minutes.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_minute_01");
			}
			m_remainTime.text = timeText;
		}
		else
		{
			m_remainTime.text = LocalizationManager.Instance.GetString("SYS_ingame_unlimit_01");
		}
	}

	public void OnClickItem()
	{
		// Opens the explanation popup for the stored attachment id.
		PopupManager.Instance.InstItemExplainPopup(m_itemID);
	}

	public void OnClickReceive()
	{
		// For item ids 101, 102 and 103, a held count of 99 or more shows a limit message with the
		// item name and 99, and stops the receive.
		if (m_itemTypeID == 101 || m_itemTypeID == 102 || m_itemTypeID == 103)
		{
			ItemData item = App.Instance.GetItemData(m_itemTypeID);
			if (item != null)
			{
				if (item.ItemCount >= 99)
				{
					PopupManager.Instance.InstSimpleMessagePopup(
						string.Format(LocalizationManager.Instance.GetString("SYS_hammer_max_01"), HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_itemTypeID, true), 99)
						, false
					);
					return;
				}
			}
		}
		
		// Only when Util.IsItemFull returns false is input blocked and the confirm request sent.
		// Otherwise this method does nothing more.
		if (Util.IsItemFull(m_itemID, m_itemCountValue) == false)
		{
			PopupManager.Instance.InstInputBlockPopup(true);
			PacketManager.Instance.gameClient.RequestMailConfirm(m_messageUUID);
		}
	}

	public Guid GetMailUUID()
	{
		return m_messageUUID;
	}
	public ITEM_INFO_TYPE GetItemType()
	{
		return m_itemType;
	}
	public int GetItemCount()
	{
		return m_itemCountValue;
	}
}
