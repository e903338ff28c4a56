using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A vertical NGUI list that keeps only enough cells for the visible rows and reuses them while
/// the list scrolls. The owner supplies the row count (OnGetItemCount) and fills a cell for a row
/// index (OnUpdateItem); set both, then call Init whenever the data changes.
/// </summary>
public class CUIListView : MonoBehaviour
{
	public delegate int GetItemCountDelegate();
	public delegate void UpdateItemDelegate(int index, GameObject go);

	public GetItemCountDelegate OnGetItemCount;
	public UpdateItemDelegate OnUpdateItem;

	/// <summary>
	/// The scrolled object the cells are children of (the one with the UIScrollView).
	/// </summary>
	public GameObject m_ItemListScroll;
	/// <summary>
	/// Template cell; it is hidden and copied for every pooled cell.
	/// </summary>
	public GameObject m_Item;
	/// <summary>
	/// Rows that fit in the view. Two more cells are kept so rows never pop in at the edges.
	/// </summary>
	public int m_viewCount = 5;

	private List<GameObject> m_cells = new List<GameObject>();
	private float m_itemHeight;
	private Vector3 m_scrollStart;
	private int m_firstIndex = -1;
	private int m_itemCount;

	public void Init()
	{
		if (m_ItemListScroll == null || m_Item == null || OnGetItemCount == null)
			return;

		m_Item.SetActive(false);
		Bounds itemBounds = NGUIMath.CalculateRelativeWidgetBounds(m_Item.transform, true);
		m_itemHeight = itemBounds.size.y > 0f ? itemBounds.size.y : 1f;
		m_scrollStart = m_ItemListScroll.transform.localPosition;

		m_itemCount = OnGetItemCount();
		int cellCount = Mathf.Min(m_itemCount, m_viewCount + 2);
		while (m_cells.Count < cellCount)
		{
			GameObject cell = NGUITools.AddChild(m_ItemListScroll, m_Item);
			m_cells.Add(cell);
		}
		for (int i = 0; i < m_cells.Count; ++i)
		{
			m_cells[i].SetActive(i < cellCount);
		}

		m_firstIndex = -1;
		Refresh(GetFirstIndex());
	}

	void Update()
	{
		if (m_firstIndex < 0 || m_ItemListScroll == null)
			return;

		int first = GetFirstIndex();
		if (first != m_firstIndex)
			Refresh(first);
	}

	/// <summary>
	/// The row at the top of the view, from how far the list has been scrolled up.
	/// </summary>
	private int GetFirstIndex()
	{
		float moved = m_ItemListScroll.transform.localPosition.y - m_scrollStart.y;
		int first = (int)(moved / m_itemHeight) - 1;
		int maxFirst = Mathf.Max(0, m_itemCount - m_cells.Count);
		return Mathf.Clamp(first, 0, maxFirst);
	}

	private void Refresh(int first)
	{
		m_firstIndex = first;
		for (int i = 0; i < m_cells.Count; ++i)
		{
			int index = first + i;
			if (index >= m_itemCount || !m_cells[i].activeSelf)
				continue;

			Vector3 pos = m_Item.transform.localPosition;
			pos.y -= index * m_itemHeight;
			m_cells[i].transform.localPosition = pos;
			if (OnUpdateItem != null)
				OnUpdateItem(index, m_cells[i]);
		}
	}
}
