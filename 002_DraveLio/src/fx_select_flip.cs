/*
 * Holds a flip mode and a character direction; fx_random_create mirrors its spawns when the
 * direction is Left.
 */
using UnityEngine;

public class fx_select_flip : MonoBehaviour {
	
	public enum m_selectFlipeEnum
	{
		None = 0,
		Scale = 1,
		Rotation = 2,
	};
	public m_selectFlipeEnum m_selectFlipe;
	
	public enum m_characterDirectionEnum
	{
		Right = 0,
		Left= 1,
	};

	public m_characterDirectionEnum m_characterDirection{get;set;}
	
	
}
