/*
 * Fills one arena title row from a table row read through DB.GetDecryptionValue: slot 0 is the
 * experience, 1 a name key, 2 the icon, 4 the skill value.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemArenaTitle : MonoBehaviour
{
	public UILabel m_level;				// 칭호 레벨
	public UITexture m_honorIcon;		// 칭호 아이콘
	public UILabel m_honor;				// 칭호 이름
	public UILabel m_honorSkill;		// 칭호 스킬 이름
	public UILabel m_honorExp;			// 칭호 경험치

	public void Set( List<object> item, int level )
	{
		// Shown one-based, so a level of 0 is displayed as 1.
		level++;

		m_level.text = level.ToString();
		m_honorIcon.mainTexture = Util.LoadNonUnitIcon( "Title", DB.GetDecryptionValue<string>(item[2]), false );
		m_honor.text = LocalizationManager.Instance.GetString(DB.GetDecryptionValue<string>(item[1]));
		m_honorSkill.text = string.Format( LocalizationManager.Instance.GetString("SYS_message_honorskill_01"), DB.GetDecryptionValue<int>(item[4]) );
		m_honorExp.text = Util.GetNumberCommaString(DB.GetDecryptionValue<int>(item[0]));
	}
}
