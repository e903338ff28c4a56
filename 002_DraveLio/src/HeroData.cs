/*
 * Holds a hero's representative index, its highest soul promotion and an open or closed flag per
 * slot, each kept in TORRALOR wrappers. Slot flags are stored as bytes 0 or 1 and turned back into
 * bools on read.
 */
using System;
using System.Collections.Generic;


public class HeroData
{
	private TORRALOR.TorraLorInt m_heroRepIndex = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorInt m_highestSoulPromotion = new TORRALOR.TorraLorInt();
	private List<TORRALOR.TorraLorByte> m_slotStatusList;

    public bool m_isNewHero; // HeroListInfo에서 받아온 영웅이 아닐 경우 true

	public HeroData() { m_isNewHero = false; HeroBaseID = 0; HighestSoulPromotion = 0; }
	public HeroData( HeroInfo info )
	{
		// Heroes built from a HeroInfo are flagged as new; the parameterless constructor leaves
		// the flag false.
		m_isNewHero = true;
		
		HeroBaseID = info.heroRepIndex;
		HighestSoulPromotion = (int)info.highestSoulPromotion;

		// Without a slot list from the server the list stays null, and GetSlotStatusCount then
		// reports 0.
		if( null != info.slotStatusList )
		{
			m_slotStatusList = new List<TORRALOR.TorraLorByte>();

			foreach( bool isOpen in info.slotStatusList )
			{
				TORRALOR.TorraLorByte nmssByte = new TORRALOR.TorraLorByte();
				nmssByte.set( Convert.ToByte( isOpen ) );
				m_slotStatusList.Add( nmssByte );
			}
		}
	}

	//--------------------------------------------------------------------------------------
	public int HeroBaseID { get { return m_heroRepIndex.get(); } set { m_heroRepIndex.set( value ); } }
	public int HighestSoulPromotion { get { return m_highestSoulPromotion.get(); } set { m_highestSoulPromotion.set( value ); } }
	public int GetSlotStatusCount() { return (null != m_slotStatusList) ? m_slotStatusList.Count : 0; }

	//--------------------------------------------------------------------------------------
	public bool GetSlotStatus( int index )
	{
		// A null list or an out-of-range index reads as false instead of throwing.
		if( null == m_slotStatusList ) return false;
		if( index < 0 || index >= m_slotStatusList.Count ) { return false; }

		return Convert.ToBoolean( m_slotStatusList[index].get() );
	}
}
