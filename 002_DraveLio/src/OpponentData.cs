/*
 * Turns an OpponentInfo from the server into client data. Ranker info, leader uuid and the
 * gathered gold and jewel amounts are copied, and each unit becomes an enemy-side CardData. Hero
 * slot flags are kept as 0/1 bytes behind index-checked accessors. GameTeamSlotDeepData wraps one
 * team slot's position, deploy flag and unit in the same way.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class OpponentData {
    public int m_currentGatherGold;					// 골드 수입량
	public int m_currentGatherJewel;				// 보석 수입량

	public RankerInfo m_rankerInfo;
    public List<CardData> m_gameUnits = new List<CardData>();
    public List<GameTeamSlotDeepData> m_gameTeamTowers = new List<GameTeamSlotDeepData>();
	private List<TORRALOR.TorraLorByte> m_currentHeroSlotStatus = new List<TORRALOR.TorraLorByte>();
	public Guid m_leaderUUID;

	//--------------------------------------------------------------------------------------
	public OpponentData(OpponentInfo info) {
		m_rankerInfo = info.rankerInfo;
		m_leaderUUID = info.leaderUnitUUID;
		m_currentGatherGold = info.currentGatherGold;
		m_currentGatherJewel = info.currentGatherJewel;

        // A null unit list leaves m_gameUnits empty, not null.
        if( null != info.gameUnitInfoList ) {
	        foreach( GameUnitInfo unitInfo in info.gameUnitInfoList ) {
	            CardData unit = new CardData( CardData.PLAYER_TYPE.ENEMY_PLAYER, unitInfo, false );
	            m_gameUnits.Add( unit );
	        }
		}

		// The slot list starts empty, so a missing currentHeroSlotStatus gives a count of 0 and
		// every read returns false.
		if( null != info.currentHeroSlotStatus ) {
			foreach( bool isOpen in info.currentHeroSlotStatus )
			{
				TORRALOR.TorraLorByte nmssByte = new TORRALOR.TorraLorByte();
				nmssByte.set( Convert.ToByte( isOpen ) );
				m_currentHeroSlotStatus.Add( nmssByte );
			}
		}
	}

	//--------------------------------------------------------------------------------------
	public int CurrentHeroSlotStatusCount { get { return m_currentHeroSlotStatus.Count; } }

	//--------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------
	public bool GetCurrentHeroSlotStatus( int index )
	{
		if( index < 0 || index >= m_currentHeroSlotStatus.Count ) { return false; }

		return Convert.ToBoolean( m_currentHeroSlotStatus[index].get() );
	}

	//--------------------------------------------------------------------------------------
	public void SetCurrentHeroSlotStatus( int index, bool value )
	{
		// Out-of-range writes are ignored. The list never grows after construction, so only slots
		// received in the constructor can change.
		if( index < 0 || index >= m_currentHeroSlotStatus.Count ) {
			return;
		}

		m_currentHeroSlotStatus[index].set( Convert.ToByte( value ) );
	}
}

//--------------------------------------------------------------------------------------
//--------------------------------------------------------------------------------------
public class GameTeamSlotDeepData {
	
    public CardData m_gameUnit;
	private TORRALOR.TorraLorShort m_slotPosition = new TORRALOR.TorraLorShort();
	private TORRALOR.TorraLorByte m_isDeploy = new TORRALOR.TorraLorByte();

	//--------------------------------------------------------------------------------------
	public GameTeamSlotDeepData( GameTeamSlotDeepInfo info ) {
	    SlotPosition = info.slotPosition;
	    IsDeploy = info.isDeploy;
        // The slot's unit is built as an ENEMY_PLAYER card.
        m_gameUnit = new CardData( CardData.PLAYER_TYPE.ENEMY_PLAYER, info.gameUnitInfo, false );
	}

	//--------------------------------------------------------------------------------------
	public short SlotPosition {
		get { return m_slotPosition.get();  }
		set { m_slotPosition.set( value ); }
	}
	public bool IsDeploy {
		// Stored as byte 0 or 1 and turned back into a bool on read.
		get  { return Convert.ToBoolean( m_isDeploy.get() ); }
		set  { m_isDeploy.set( Convert.ToByte( value ) ); }
	}
}
