// Stand-in for NGUI (Tasharen Entertainment): grids, tables, scroll views, centring and NGUITools.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class UIGrid : UIWidgetContainer
{
	public delegate void OnReposition();
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Custom }

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.Alphabetic;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public OnReposition onReposition;
	public Comparison<Transform> onCustomSort;
	bool mReposition = true;

	// Lays the children out in the next Update.
	public bool repositionNow
	{
		set { if (value) mReposition = true; }
	}

	// Children in layout order: by name, hierarchy order (None) or onCustomSort (Custom).
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform child = t.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
		}
		if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.Compare(a.name, b.name));
		else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
		return list;
	}

	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index >= 0 && index < list.Count ? list[index] : null;
	}

	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		Reposition();
	}

	// Cells go along a line (x for Horizontal, down y for Vertical); maxPerLine > 0 starts a new line.
	public void Reposition()
	{
		mReposition = false;
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; ++i)
		{
			int pos = maxPerLine > 0 ? i % maxPerLine : i;
			int line = maxPerLine > 0 ? i / maxPerLine : 0;
			Transform t = list[i];
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * pos, -cellHeight * line, z)
				: new Vector3(cellWidth * line, -cellHeight * pos, z);
		}
		if (onReposition != null) onReposition();
	}

	void Update()
	{
		if (mReposition) Reposition();
	}
}

public class UITable : UIWidgetContainer
{
	public delegate void OnReposition();

	public int columns;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;
	public OnReposition onReposition;
	bool mReposition = true;

	// Children by name in rows of `columns` (0: one row); each cell as wide as its column's widest
	// child and as tall as its row's tallest, filled rightwards and downwards.
	public void Reposition()
	{
		mReposition = false;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
		}
		list.Sort((a, b) => string.Compare(a.name, b.name));
		int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[list.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
		}
		float y = 0f;
		for (int r = 0, i = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && i < list.Count; ++c, ++i)
			{
				Transform t = list[i];
				t.localPosition = new Vector3(x + padding.x - bounds[i].min.x, y - padding.y - bounds[i].max.y, t.localPosition.z);
				x += colWidth[c] + padding.x * 2f;
			}
			y -= rowHeight[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition();
	}

	void Update()
	{
		if (mReposition) Reposition();
	}
}

// Moving the content moves the scroll view's transform and shifts the panel's clip window the
// other way, so the window stays put while the content slides under it. Moves are instant.
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }
	public enum DragEffect { None, Momentum, MomentumAndSpring }
	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public UICenterOnChild centerOnChild;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;

	UIPanel mPanel;
	Bounds mBounds;
	bool mCalculatedBounds;
	bool mPressed;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				mPanel = GetComponent<UIPanel>();
				if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
			}
			return mPanel;
		}
	}

	// Bounds of the content in the scroll view's own space, worked out once per frame.
	public Bounds bounds
	{
		get
		{
			if (!mCalculatedBounds)
			{
				mCalculatedBounds = true;
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(transform, transform, false);
			}
			return mBounds;
		}
	}

	bool canMoveX { get { return movement != Movement.Vertical; } }
	bool canMoveY { get { return movement != Movement.Horizontal; } }

	public void InvalidateBounds()
	{
		mCalculatedBounds = false;
	}

	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		Vector2 co = panel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		panel.clipOffset = co;
	}

	// Press(true) starts a drag; Press(false) ends it: back inside the bounds, recentred, stopped.
	public void Press(bool pressed)
	{
		if (pressed)
		{
			mPressed = true;
			if (onDragStarted != null) onDragStarted();
			return;
		}
		if (!mPressed) return;
		mPressed = false;
		RestrictWithinBounds(dragEffect == DragEffect.None);
		if (onDragFinished != null) onDragFinished();
		if (centerOnChild != null) centerOnChild.Recenter();
		if (onStoppedMoving != null) onStoppedMoving();
	}

	public bool RestrictWithinBounds(bool instant)
	{
		Bounds b = bounds;
		Vector2 c = panel.clipCenter;
		Vector2 s = panel.clipSize;
		Vector3 offset = Vector3.zero;
		if (canMoveX) offset.x = Constrain(b.min.x, b.max.x, c.x - s.x * 0.5f, c.x + s.x * 0.5f);
		if (canMoveY) offset.y = Constrain(b.min.y, b.max.y, c.y - s.y * 0.5f, c.y + s.y * 0.5f);
		if (Mathf.Abs(offset.x) < 0.01f && Mathf.Abs(offset.y) < 0.01f) return false;
		MoveRelative(offset);
		return true;
	}

	// Shift that makes content [min, max] cover the area when larger than it, or stay inside it when smaller.
	static float Constrain(float min, float max, float areaMin, float areaMax)
	{
		bool larger = max - min > areaMax - areaMin;
		if (larger ? min > areaMin : min < areaMin) return areaMin - min;
		if (larger ? max < areaMax : max > areaMax) return areaMax - max;
		return 0f;
	}

	// 0 shows the left/top edge of the content, 1 the right/bottom edge.
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Bounds b = bounds;
		Vector2 c = panel.clipCenter;
		Vector2 s = panel.clipSize;
		Vector3 shift = Vector3.zero;
		if (canMoveX) shift.x = c.x - Mathf.Lerp(b.min.x + s.x * 0.5f, b.max.x - s.x * 0.5f, x);
		if (canMoveY) shift.y = c.y - Mathf.Lerp(b.max.y - s.y * 0.5f, b.min.y + s.y * 0.5f, y);
		MoveRelative(shift);
	}

	public void ResetPosition()
	{
		InvalidateBounds();
		SetDragAmount(0f, 0f, false);
	}

	public void UpdatePosition()
	{
		InvalidateBounds();
		RestrictWithinBounds(true);
	}

	void LateUpdate()
	{
		mCalculatedBounds = false;
	}
}

public class UICenterOnChild : MonoBehaviour
{
	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	// Centres the active child nearest to the middle of the scroll view's window.
	public void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv == null) return;
		Vector2 c = sv.panel.clipCenter;
		Transform best = null;
		float bestDist = float.MaxValue;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeInHierarchy) continue;
			Vector3 p = sv.transform.InverseTransformPoint(child.position);
			float dx = sv.movement == UIScrollView.Movement.Vertical ? 0f : p.x - c.x;
			float dy = sv.movement == UIScrollView.Movement.Horizontal ? 0f : p.y - c.y;
			float d = dx * dx + dy * dy;
			if (d < bestDist) { bestDist = d; best = child; }
		}
		if (best != null) CenterOn(best);
	}

	public void CenterOn(Transform target)
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv == null || target == null) return;
		Vector3 p = sv.transform.InverseTransformPoint(target.position);
		Vector2 c = sv.panel.clipCenter;
		sv.MoveRelative(new Vector3(
			sv.movement == UIScrollView.Movement.Vertical ? 0f : c.x - p.x,
			sv.movement == UIScrollView.Movement.Horizontal ? 0f : c.y - p.y, 0f));
		mCenteredObject = target.gameObject;
	}
}

public static class NGUITools
{
	// A copy of prefab under parent, at the parent's origin with unit scale.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
		}
		return go;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}
