/*
 * Fills one skill slot in a unit view. An active skill gets an icon plus a stack sprite and a
 * count read from the active-skill table. A passive skill gets its icon, or, for an empty slot, a
 * combine button whose state shows whether combining is possible.
 */
using UnityEngine;

public class ItemUnitSkill : MonoBehaviour
{
	/* DEFINE COMPONENT */

    public UITexture m_icon;
    public UISprite m_stackType;
    public UILabel m_stackCount;

    public GameObject m_particleArea;
    public UIButton m_skillCombineView;

    public GameObject m_passiveSkillEnable;
    public GameObject m_passiveSkillPossibleInfo;

    /* DEFINE FUNCTIONS */

    public void SetActiveSkill(int seq, Soul_ActiveSkill_Pos activeSkillPos)
    {
		// The table row key is seq plus the 1-based slot position.
		int skillIndex = (int)activeSkillPos + 1;
		string decription_kor = DB.GetString( DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, seq + skillIndex );

		if( decription_kor != string.Empty )
		{
			m_icon.mainTexture = Util.LoadActiveSkillIcon( seq, skillIndex );
			
			int cost = DB.GetInt( DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, seq + skillIndex );

			// The cost splits into a hundreds part and a remainder. For example, 215 gives a count
			// of 15 and a part of 200, which picks the blue sprite; any other part picks yellow.
			int cost1000 = cost;
			cost %= 100;
			cost1000 = cost1000 - cost;

            string iconName = (cost1000 == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow");

			m_stackType.spriteName = iconName;
			m_stackCount.text      = cost.ToString();
		}
		else
		{
			m_icon.mainTexture = null;
			m_stackType.spriteName = null;
			m_stackCount.text      = null;
		}
	}

	public void SetPassiveSkill(int skillID, bool isPossibleSkillCombine)
	{
		// A skill id of 0 or less marks an empty passive slot.
		if( skillID <= 0 )
		{
			if( m_skillCombineView != null )
            {
                m_skillCombineView.gameObject.SetActive(true);

				m_skillCombineView.isEnabled = isPossibleSkillCombine;

                m_passiveSkillEnable.SetActive(isPossibleSkillCombine);
                m_passiveSkillPossibleInfo.SetActive(!isPossibleSkillCombine);
            }

			m_icon.mainTexture = null;
		}
		else
		{
			if( m_skillCombineView != null )
            {
                m_skillCombineView.gameObject.SetActive(false);

                m_passiveSkillEnable.SetActive(false);
                m_passiveSkillPossibleInfo.SetActive(false);
            }

			m_icon.mainTexture = Util.LoadPassiveSkillIcon(skillID);
		}
	}
}
