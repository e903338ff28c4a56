/*
 * Converts an (x, y) position to an Atan2 angle and folds degree values into the 0 to 360 range.
 */
using UnityEngine;

public static class SpinUtils
{
	public static float Atan2ResultToDegree(float radian)
	{
		return DegreeAdjust(radian * Mathf.Rad2Deg);
	}

    public static float PositionToDegreeAngle(float positionY, float positionX)
	{
		return Atan2ResultToDegree(Mathf.Atan2(positionY, positionX));
	}
	
	public static float PositionToRadianAngle(float positionY, float positionX)
	{
        return Mathf.Atan2(positionY, positionX);
	}
	
	public static float DegreeAdjust(float degree)
	{
		// Example: -30 becomes 330, and 370 becomes 10 through the modulo.
		degree += ((degree < 0) ? 360 : 0);
		degree = degree % 360;
		return degree;
	}
}
