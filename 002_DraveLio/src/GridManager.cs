/*
 * Spawns prefab instances as children of this object, from a named pool or by plain instantiation,
 * and tracks each one by an integer key. Each instance gets a GridItem that forwards clicks to a
 * callback object. Add assigns keys and wires up the callback; Remove and Clear despawn or destroy
 * instances and drop their keys. Reposition asks the sibling UIGrid or UITable to lay out and can
 * recentre the result through Center. Layout completion is passed on to a callback set with
 * SetOnReposition.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class GridManager : MonoBehaviour
{
	private UIGrid m_grid;
	private UITable m_tableComponent;

	/// <summary>
	/// When non-empty, instances come from and go back to the pool of this name instead of being
	/// instantiated and destroyed.
	/// </summary>
	public string m_pool_name = string.Empty;

	public string m_callback_name = "OnClickItem";
	public bool m_center_alignment;

	public GameObject m_prefab;
	public GameObject m_callback_object;

	/// <summary>
	/// Anchor position captured on the first Center call; later centring offsets from it rather
	/// than from the already shifted position.
	/// </summary>
	Vector3 m_cached_grid_pos = new Vector3();
	bool m_grid_pos_cached = false;

    Dictionary<int, GridItem> m_items = new Dictionary<int, GridItem>();

	/// <summary>
	/// A UIGrid takes precedence over a UITable, and only the one found first gets the OnReposition
	/// hook.
	/// </summary>
	void Awake()
	{
		m_grid = GetComponent<UIGrid>();
		m_tableComponent = GetComponent<UITable>();
		if (m_grid != null)
			m_grid.onReposition = OnReposition;

		else if (m_tableComponent != null)
			m_tableComponent.onReposition = OnReposition;
	}

    /// <summary>
    /// Builds a fresh list on each call, while ITEMS_VALUES hands out the live dictionary itself.
    /// </summary>
    public List<GridItem> ITEMS { get { return new List<GridItem>(m_items.Values); } }
    public Dictionary<int, GridItem> ITEMS_VALUES { get { return m_items; } }
    public int Count { get { return m_items.Count; } }

    /// <summary>
    /// The name uses the count before adding, so with two items the new object is "child_2"; an
    /// empty name becomes "child".
    /// </summary>
    public GameObject AddSortName(string sort_name = "")
    {
        if (sort_name == string.Empty)
            sort_name = "child";
        int preCount = m_items.Count;
        GameObject obj = Add();
        obj.name =  sort_name + "_" + preCount;
        return obj;
    }
    public GameObject Add(string key)
    {
        // Convert.ToInt32 throws on a non-numeric string and turns null into key 0.
        return Add(System.Convert.ToInt32(key));
    }
    public GameObject Add(int key = -1)
    {
        // -1 means next key = current count, advanced past any key already in use.
        if(key == -1)
        {
            // Example: with keys {0, 1, 3}, the count is 3, which is taken, so the new key is 4.
            key = m_items.Count;
            while (m_items.ContainsKey(key))
                key++;
        }

        Transform trans = null;
        if (m_pool_name.Length > 0)
        {
            // The SpawnPool on this object is renamed to m_pool_name before the pool is looked up
            // by that name.
            SpawnPool pool = GetComponent<SpawnPool>();
            pool.poolName = m_pool_name;
            trans = PoolManager.Pools[m_pool_name].Spawn(m_prefab.transform);
        }
        else
        {
            trans = NGUITools.AddChild(gameObject, m_prefab).transform;
        }

        // Reparenting and resetting the local position and scale keep pooled instances from
        // carrying over their previous placement.
        trans.parent = transform;
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;

        var item = trans.GetComponent<GridItem>();
        // A prefab without a GridItem gets one added at runtime.
        if (item == null) item = trans.gameObject.AddComponent<GridItem>();
        item.Set(key, m_callback_object);
        item.m_func = m_callback_name;

        // An explicit key must not already be in use, because Dictionary.Add throws on a duplicate
        // after the instance has been spawned.
        m_items.Add(key, item);
        return trans.gameObject;
    }

    public void Reposition()
	{
		if (m_grid != null)
		{
			// The UIGrid lays out on its next update through repositionNow, while the UITable
			// repositions at once.
			m_grid.repositionNow = true;
		}
		else if (m_tableComponent != null)
		{
			m_tableComponent.Reposition();
		}

		if (m_center_alignment)
		{
			Center();
		}
	}

	public void Center()
	{
		// Caches the position on the first call as the anchor.
		if (!m_grid_pos_cached)
		{
			m_cached_grid_pos = transform.localPosition;
			m_grid_pos_cached = true;
		}

		UIGrid grid = GetComponent<UIGrid>();

		float cell_size = (grid.arrangement == UIGrid.Arrangement.Vertical) ? grid.cellHeight : grid.cellWidth;
		float offsetX = (cell_size * (transform.childCount - 1)) / 2.0f;

		if (grid.arrangement == UIGrid.Arrangement.Horizontal)
		{
			Vector3 pos = transform.localPosition;
			pos.x = ((m_cached_grid_pos + Vector3.left * offsetX) * transform.localScale.x).x;
			transform.localPosition = pos;
		}
		else
		{
			Vector3 pos = transform.localPosition;
			pos.y = ((m_cached_grid_pos + Vector3.down * offsetX) * transform.localScale.y).y;
			transform.localPosition = pos;
		}
	}

	/// <summary>
	/// A key whose stored item is already a destroyed or null object is left in the dictionary.
	/// </summary>
	public void Remove(int key)
	{
		if (m_items.ContainsKey(key))
		{
			var _item = m_items[key];
			if (_item != null)
			{
				// Pooled items are despawned and their keys removed from m_items.
				if (m_pool_name.Length > 0)
				{
					PoolManager.Pools[m_pool_name].Despawn(_item.transform);
					m_items.Remove(key);
				}
				else
				{
					Destroy(_item.gameObject);
					m_items.Remove(key);
				}
			}
		}
	}

	/// <summary>
	/// The loop breaks right after removing the entry, because changing the dictionary would
	/// invalidate the running enumerator.
	/// </summary>
	public void Remove(GridItem item)
	{
		foreach (var pair in m_items)
		{
			if (pair.Value == item)
			{
				if (m_pool_name.Length > 0)
				{
					PoolManager.Pools[m_pool_name].Despawn(item.transform);
					m_items.Remove(pair.Key);
				}
				else
				{
					Destroy(item.gameObject);
					m_items.Remove(pair.Key);
				}
				break;
			}
		}
	}

	public GameObject Get(int key)
	{
		if (m_items.ContainsKey(key))
		{
			return m_items[key].gameObject;
		}

		return null;
	}

	public void Clear(bool destroy_now = false)
	{
		if (m_pool_name.Length > 0)
		{
			// DespawnAll returns every instance the pool has spawned to the pool, not only the
			// ones this manager tracks.
			PoolManager.Pools[m_pool_name].DespawnAll();
		}
		else
		{
			foreach (var pair in m_items)
			{
				if (destroy_now)
				{
					// DestroyImmediate removes the objects within this frame, while Destroy defers
					// removal to the end of the frame.
					DestroyImmediate(pair.Value.gameObject);
				}
				else
				{
					Destroy(pair.Value.gameObject);
				}
			}
		}
		m_items.Clear();
	}

	public bool IsGridEmpty()
	{
		return m_items.Count == 0;
	}

	/// <summary>
	/// Grid 정렬지 호출
	/// </summary>
	public void OnGridSort(System.Comparison<Transform> customSort)
	{
		// The comparison is installed only when a UIGrid exists and its sorting is set to Custom;
		// otherwise the call does nothing.
		if (m_grid == null || !m_grid.sorting.Equals(UIGrid.Sorting.Custom))
			return;

		m_grid.onCustomSort = customSort;
	}

	public float CellWidth
	{
		// This needs a UIGrid, because m_grid is null when only a UITable is present.
		get { return m_grid.cellWidth; }
	}

	public float CellHeight
	{
		get { return m_grid.cellHeight; }
	}

	/// <summary>
	/// The grid or table calls this after laying out, and it forwards to the callback stored by
	/// SetOnReposition.
	/// </summary>
	public void OnReposition()
	{
		if (m_onRepositionCallBack != null)
			m_onRepositionCallBack();
	}

	System.Action m_onRepositionCallBack;
	public void SetOnReposition(System.Action onRepositionCallBack)
	{
		m_onRepositionCallBack = onRepositionCallBack;
	}
}
