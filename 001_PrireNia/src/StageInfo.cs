using System;

/// <summary>
/// Play count of one week/unity/special stage.
/// </summary>
public struct StageInfo
{
	public Int16 area_index;

	public Int16 stage_index;

	public Int16 play_count;
}
