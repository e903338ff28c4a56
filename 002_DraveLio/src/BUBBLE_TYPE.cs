/// <summary>
/// Speech bubble placement read from a cut-scene talk's bubble_Type number.
/// </summary>
public enum BUBBLE_TYPE
{
	LEFT = 0,
	RIGHT,
	CENTERLEFT,
	CENTERRIGHT,
	BIGCENTERRIGHT,
	BIGCENTERRIGHT2,
}
