/*
 * Shows a guild war buff icon and, when pressed, a skill explanation popup built from the buff's
 * passive skill.
 */
using UnityEngine;
using HelperExtensions;

public class ItemGuildWarBuff : MonoBehaviour {

	private int	m_buffID;

	public UITexture	m_icon;

	public void Set(int buffID)
	{
		m_buffID = buffID;

		int passiveSkillID = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.passive_id, m_buffID);
		
		m_icon.mainTexture = Util.LoadPassiveSkillIcon(passiveSkillID);
	}

	public void OnPressed()
	{
		// Both values come from the buff's row: the passive skill ID picks the name and text
		// format, and ap_per is inserted into that format. The popup is anchored on this object at
		// zero offset with grade 1.
		int passiveSkillID = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.passive_id, m_buffID);
		int	value = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.ap_per, m_buffID);

		string skillName = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, passiveSkillID);
		string workText = string.Format(Util.GetPassiveSkillExplainFormat(passiveSkillID, true), Util.GetFloatString(value));

		const int	EXPLAIN_GRADE = 1;
		PopupManager.Instance.InstSkillExplainPopup(gameObject.transform, Vector3.zero, skillName, workText, EXPLAIN_GRADE, false);
	}
}
