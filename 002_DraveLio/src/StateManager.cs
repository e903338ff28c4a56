/// <summary>
/// Skill numbers a unit's state manager tries by state; CLEARED is the boss's third skill slot.
/// </summary>
public static class StateManager
{
	public enum STATE
	{
		CLEARED = 3,
	}
}
