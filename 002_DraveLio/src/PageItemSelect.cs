/*
 * Shows a grid of candidate item IDs, lets the player mark exactly one, and on confirmation asks
 * for a yes/no before handing the chosen ID to the caller's callback. SetCandidates must run
 * first, because it builds the grid entries and stores the callback that OnClickConfirm uses.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PageItemSelect : UIBasePage {

    public GameObject m_gridPanel;

    private List<int> m_candidates;
    private List<ItemItemSelect> m_items = new List<ItemItemSelect>();
    private Action<int> m_onConfirmCallback;

    public override void OnShow()
    {
        base.OnShow();
    }

    /// <summary>
    /// Each candidate becomes one grid entry named by its index. When candidates is null, the grid
    /// and the previous entries stay as they were.
    /// </summary>
    public void SetCandidates(List<int> candidates, Action<int> onConfirmCallback)
    {
        m_candidates = candidates;
        m_onConfirmCallback = onConfirmCallback;

        m_candidates = candidates;
        if (m_candidates != null)
        {
            m_gridPanel.gameObject.SetActive(true);

            GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
            gridManager.Clear();

			m_items.Clear();
			for( int i = 0, max = m_candidates.Count; i < max; i++ ) {
				int itemId = m_candidates[ i ];
                ItemItemSelect item = gridManager.Add(i).GetComponent<ItemItemSelect>();

                item.Set(itemId, OnSelectItemCallBack);
                item.name = i.ToString();
                m_items.Add(item);
            }
        }
    }

    /// <summary>
    /// Marks every entry whose ItemId matches and clears the rest, so duplicate IDs in the
    /// candidate list are selected together.
    /// </summary>
    void OnSelectItemCallBack(int itemId)
    {
		for( int i = 0, max = m_items.Count; i < max; i++ ) {
			ItemItemSelect item = m_items[ i ];
            item.Selected = (item.ItemId == itemId) ? true : false;
        }
    }

    /// <summary>
    /// Takes the first selected entry; an ID of 0 is treated as no selection and shows a prompt
    /// instead.
    /// </summary>
    public void OnClickConfirm()
    {
        int itemId = 0;

		for( int i = 0, max = m_items.Count; i < max; i++ ) {
			ItemItemSelect item = m_items[ i ];
			if( item.Selected ) {
				itemId = item.ItemId;
				break;
			}
        }

        if (itemId == 0) 
        {
            Util.ShowOkDialog("SYS_item_notselect_01");
        }
        else
        {
            Util.ShowOkCancelDialog(string.Format(LocalizationManager.Instance.GetString("SYS_item_selectconfirm_01"), DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, itemId)), () =>
            {
                if (m_onConfirmCallback != null)
                {
                    m_onConfirmCallback(itemId);
                    // On approval the callback runs before the page returns to its parent screen.
                    sgs_PanelManager.ShowParentScreen();
                }
            });
        }
    }
}
