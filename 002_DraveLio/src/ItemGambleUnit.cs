/*
 * Shows a gamble soul unit by its icon and starting star rating, and on click finds the matching
 * soul item to open its explanation popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

public class ItemGambleUnit : MonoBehaviour {

	private int		m_baseID;

	public UITexture	m_icon;
	public UISprite		m_star;

	public void Set(int baseID)
	{
		m_baseID = baseID;
		m_icon.mainTexture = Util.LoadUnitIcon(baseID + 1);

		int initRating = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.start_rating, m_baseID);
		m_star.spriteName = Util.GetIconStarSpriteName(initRating, 0);
	}

	public void OnClickUnit()
	{
		int itemInfoIdx = 0;
		int initRating = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.start_rating, m_baseID);
		
		List<KeyValuePair<int, object>> itemInfoTable = DB.GetTable(DF.TABLE.DB_item_info).ToList();
		int itemInfoTableCount = itemInfoTable.Count;
		for(int i=0;i<itemInfoTableCount;i++)
		{
			List<object> row = itemInfoTable[i].Value as List<object>;

			ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetDecryptionValue<string>(row[(int)DF.DB_item_info.item_type]), true);
			if(type == ITEM_INFO_TYPE.SOUL)	// 소울
			{
				int baseID = DB.GetDecryptionValue<int>(row[(int)DF.DB_item_info.content]);	// CardBaseID
				// A soul item matches when its card base ID equals the unit base ID plus its start
				// rating, e.g. base 100 with start rating 3 looks for 103. With no match,
				// itemInfoIdx stays 0 and no popup opens.
				if(baseID == m_baseID + initRating)
				{
					itemInfoIdx = itemInfoTable[i].Key;	// itemInfoIdx
					break;
				}
			}
		}

		if(itemInfoIdx > 0)
		{
			PopupManager.Instance.InstItemExplainPopup(itemInfoIdx);
		}
	}
}
