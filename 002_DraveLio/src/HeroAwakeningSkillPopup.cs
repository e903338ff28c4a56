/*
 * Positions an explanation panel at a local position with unit scale and fills it either with the
 * DB_trans description formatted with a level or with a passive buff description formatted with
 * its value.
 */
using UnityEngine;

public class HeroAwakeningSkillPopup : MonoBehaviour
{
	public UILabel m_explain;

	public void SetTransData( Vector3 localPos, int transID, int level )
	{
		transform.localPosition = localPos;
		transform.localScale = Vector3.one;		
		
		int explainID = DB.GetInt( DF.TABLE.DB_trans, DF.DB_trans.trans_desc, transID );
		string explain = Util.GetQuestString( explainID );
		m_explain.text = string.Format( explain, level );
	}
	
	public void SetSkillData( Vector3 localPos, int buffSeq, int buffValue )
	{
		transform.localPosition = localPos;
		transform.localScale = Vector3.one;
		m_explain.text = string.Format( Util.GetPassiveSkillExplainFormat( buffSeq, true ), Util.GetFloatString( buffValue ) );
	}
}
