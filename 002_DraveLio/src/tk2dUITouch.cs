/*
 * A value copy of one touch, built from a Unity Touch or from separate values such as a mouse
 * pointer's. Its fields are read-only outside the constructors.
 */
using UnityEngine;


public struct tk2dUITouch
{
	/// <summary>
	/// Fixed fingerId for a touch built from the mouse pointer rather than a finger.
	/// </summary>
	public const int MOUSE_POINTER_FINGER_ID = 9999;

	/// <summary>
	/// Calling this() first sets every auto-property to its default, which a struct constructor
	/// needs before it can assign them.
	/// </summary>
	public tk2dUITouch(TouchPhase _phase, int _fingerId, Vector2 _position, Vector2 _deltaPosition, float _deltaTime) : this()
	{
		phase = _phase;
		fingerId = _fingerId;
		position = _position;
		deltaPosition = _deltaPosition;
		deltaTime = _deltaTime;
	}

	/// <summary>
	/// Copies the phase, id, position, movement and time fields that this struct keeps from the
	/// Touch.
	/// </summary>
	public tk2dUITouch(Touch touch) : this()
	{
		phase = touch.phase;
		fingerId = touch.fingerId;
		position = touch.position;
		deltaPosition = touch.deltaPosition;
		deltaTime = touch.deltaTime;
	}
	
	public TouchPhase		phase			{ get; private set; }
	public int				fingerId		{ get; private set; }
	public Vector2			position		{ get; private set; }
	public Vector2			deltaPosition	{ get; private set; }
	public float			deltaTime		{ get; private set; }
	
	/// <summary>
	/// Joins phase, fingerId, position, deltaPosition and deltaTime with commas, in that order.
	/// </summary>
	public override string ToString()
	{
		return phase.ToString() + "," + fingerId + "," + position + "," + deltaPosition + "," + deltaTime;
	}
}
