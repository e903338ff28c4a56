/*
 * Holds a Unit through a WeakReference, so UnitRef returns null once it is collected.
 */
using UnityEngine;

public class UnitWeakRef
{
	private System.WeakReference m_unitRef = null;

	//기존의 Unit.GetTarget()함수를 대체
	public Unit UnitRef
	{
		get
		{
			return (m_unitRef.Target as Unit);
		}
	}

	public UnitWeakRef(Unit unit)
	{
		m_unitRef = new System.WeakReference(unit);
	}
}
