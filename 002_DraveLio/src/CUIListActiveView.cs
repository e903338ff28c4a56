/*
 * Keeps only a window of rows in a scrolled NGUI list active, turning rows on and off as the list
 * moves vertically. SetInit must run first, because it clears the rows and records the scroll
 * object's start position, its movement type and the row size from m_Item's bounds. Rows are then
 * added with SetAdd and the first window is shown with SetActive. Each frame Update turns the
 * scroll offset into a first-row index and calls SetActiveViewY when that index changes.
 */
using UnityEngine;
using System.Collections.Generic;
public class CUIListActiveView:MonoBehaviour
{
    private UIScrollView.Movement m_scrollType;
    private Vector3 m_ItemListScrollPositionInit;
    private Vector3 m_ItemListScrollPosition;
    private Vector2 m_ItemSize;
    private int m_firstIndex;
    private int m_finalIndex;
    public GameObject m_ItemListScroll;
    public GameObject m_Item;
    public int m_activeCount;
    private List<GameObject> m_items = new List<GameObject>();
    public void Clear()
    {
        m_items.Clear();
    }
    /// <summary>
    /// Only vertical lists are tracked. The index is the offset of the position recorded on the
    /// previous frame from the start, minus one row, in whole rows: with 100-high rows and an
    /// offset of 350, (350 - 100) / 100 gives 2. Truncation toward zero turns small offsets into 0,
    /// and any index outside the row list is ignored.
    /// </summary>
    void Update () {
        if (m_items.Count <= 0 || m_ItemListScroll == null)
            return;

        int index = 0;
        Vector3 vv = m_ItemListScroll.transform.localPosition;
        if (m_scrollType == UIScrollView.Movement.Vertical) 
        {
            if (m_ItemListScrollPosition.y <= vv.y) 
            {
                float ymove = m_ItemListScrollPosition.y - m_ItemListScrollPositionInit.y - m_ItemSize.y; 
                index = (int)(ymove / (float)m_ItemSize.y);
            } 
            else  if (m_ItemListScrollPosition.y > vv.y) 
            {
                float ymove = m_ItemListScrollPosition.y - m_ItemListScrollPositionInit.y - m_ItemSize.y; 
                index = (int)(ymove / (float)m_ItemSize.y);
            }
            if (m_firstIndex != index) 
            {
                if (index >= 0 && index < m_items.Count)
                {
                    SetActiveViewY(index);
                }
            }
            // The current position is recorded for the next frame.
            m_ItemListScrollPosition = vv;
        }
    }
 
    public void SetInit()
    {
        if (m_ItemListScroll == null)
            return;
        m_items.Clear();
        m_ItemListScrollPositionInit = m_ItemListScroll.transform.localPosition;
        m_ItemListScrollPosition = m_ItemListScroll.transform.localPosition;
        UIScrollView sv = m_ItemListScroll.GetComponent<UIScrollView>();
        m_scrollType = sv.movement;

        // Row size is measured once from m_Item, and every row is stepped by that one size.
        Bounds itemBounds= NGUIMath.CalculateRelativeWidgetBounds(m_Item.transform, true);
        m_ItemSize = new Vector2(itemBounds.size.x, itemBounds.size.y);
        
        m_firstIndex = 0;
        m_finalIndex = m_activeCount;
    }
    public void SetAdd(GameObject activeObject)
    {
        m_items.Add(activeObject);
    }
    public void SetActive()
    {
        // The window end is capped at the last index. Rows from m_firstIndex up to and
        // including m_finalIndex are shown.
        m_finalIndex = m_firstIndex + m_activeCount < m_items.Count - 1 ? m_firstIndex + m_activeCount : m_items.Count - 1;

        for (int i = 0; i < m_items.Count; i++)
        {
            if (i >= m_firstIndex && i <= m_finalIndex)
            {
                m_items[i].SetActive(true);
            }
            else
            {
                m_items[i].SetActive(false);
            }
        }
        m_items[0].SetActive(true);
    }
    public void SetItemClear()
    {
        m_items.Clear();
    }
    /// <summary>
    /// Moves the window so it starts at index. Moving back, it turns on index through the new end
    /// and turns off the rows after it up to the old end. Moving forward, it turns off rows from
    /// two before the old start up to index and turns on the new window. With m_activeCount 5 and
    /// 20 rows, moving from 2 to 4 turns rows 0 to 3 off and 4 to 9 on, then turns rows 0, 3 and 2
    /// back on, leaving first 4 and final 9.
    /// </summary>
    public void SetActiveViewY(int index)
    {
        int finalIndex = index + m_activeCount < m_items.Count - 1 ? index + m_activeCount : m_items.Count - 1;
        GameObject item = null;
       
        if (m_firstIndex > index)
        {
            for (int i = index; i <= finalIndex; i++)
            {
                item = m_items[i];
                item.SetActive(true);
            }
            for (int i = finalIndex + 1; i <= m_finalIndex; i++)
            {
                item = m_items[i];
                item.SetActive(false);
            }
        }
        else if (m_firstIndex < index)
        {
            for (int i = m_firstIndex - 2 > 0 ? m_firstIndex - 2 : 0; i < index; i++)
            {
                item = m_items[i];
                item.SetActive(false);
            }
            for (int i = index; i <= finalIndex; i++)
            {
                item = m_items[i];
                item.SetActive(true);
            }
        }
        // Row 0 and the two rows just above the window stay active.
        m_items[0].SetActive(true);
        m_items[index - 1 > 0 ? index - 1 : 0].SetActive(true);
        m_items[index - 2 > 0 ? index - 2 : 0].SetActive(true);

        m_firstIndex = index > 0 ? index : 0;
        m_finalIndex = m_firstIndex + m_activeCount < m_items.Count - 1 ? m_firstIndex + m_activeCount : m_items.Count - 1;
    }
}
