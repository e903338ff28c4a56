/*
 * Fills an arena opponent popup with the rival's name, rank, win count and honor icon, the icon
 * coming from the honor level derived from arena experience. It then orders the rival's units by
 * table priority and lays them into the portrait slots.
 */
using UnityEngine;

public class ArenaEnemyInfoPopup : MonoBehaviour
{
	public UILabel m_userName;
	public UILabel m_userRank;
	public UILabel m_userWinCount;
	public UITexture m_honorIcon;
	public ItemUnitPortrait[] m_unitList;

	
	public void SetData( ArenaUserSimpleInfo simpleInfo, OpponentInfo enemyOppInfo )
	{
		m_userName.text = simpleInfo.nickName;
		m_userRank.text = simpleInfo.rank.ToString();
		m_userWinCount.text = simpleInfo.winCnt.ToString();
		
		int honorLevel = Util.GetArenaHonorLevel( simpleInfo.arenaExp );
		string honorIconName = DB.GetString( DF.TABLE.DB_honor, DF.DB_honor.honor_icon, honorLevel, false );
		m_honorIcon.mainTexture = Util.LoadNonUnitIcon( "Title", honorIconName, false );
		
		// Sort works in place on the opponent's own list, ascending by unit_priority; a unit
		// without a reference index gets 100000, which puts it after every unit whose priority is
		// lower.
		enemyOppInfo.gameUnitInfoList.Sort( 
			( GameUnitInfo cmp1, GameUnitInfo cmp2 ) =>
			{
				int priority1 = 100000;
				if( cmp1.referenceIndex > 0 )
				{
					priority1 = DB.GetInt( DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.referenceIndex );
				}
				
				int priority2 = 100000;
				if( cmp2.referenceIndex > 0 )
				{
					priority2 = DB.GetInt( DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.referenceIndex );
				}
				
				return priority1.CompareTo( priority2 );
		    } 
		);
		
		int unitSlotCount = m_unitList.Length;
		int gameUnitCount = enemyOppInfo.gameUnitInfoList.Count;
		
		// With 5 slots and 3 units, slots 0 to 2 are filled and slots 3 and 4 are cleared; a slot
		// whose unit has no reference index is left as it was.
		for( int i = 0; i < unitSlotCount; i++ )
		{
			if( i < gameUnitCount )
			{
				GameUnitInfo gameUnitInfo = enemyOppInfo.gameUnitInfoList[ i ];
				
				if( gameUnitInfo.referenceIndex > 0 )
				{
					m_unitList[ i ].Set(
					    gameUnitInfo.referenceIndex,
					    CardData.CalculateLevel( gameUnitInfo.unitExp, (int)gameUnitInfo.unitRating ),
						(int)gameUnitInfo.unitPromotion,
						(int)gameUnitInfo.unitRating,
						( enemyOppInfo.leaderUnitUUID == gameUnitInfo.uuid ) 
					);
				}
			}
			else
			{
				m_unitList[ i ].Clear();
			}
		}
	}

	public void OnClickClose()
	{
		PopupManager.Instance.DestroyArenaEnemyInfoPopup();
	}
}
