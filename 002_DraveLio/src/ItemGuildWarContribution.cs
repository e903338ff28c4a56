/*
 * Fills one row of the guild war contribution list from a GuildBattleMemberContributeData: hero
 * icon, name, level, grade, attack and defence team power, and total and current contribution
 * points.
 */
using UnityEngine;

public class ItemGuildWarContribution : MonoBehaviour {

	public UITexture	m_heroIcon;
	public UILabel	m_nickName;
	public UILabel	m_userLevel;
	public UILabel	m_userGrade;
	public UILabel	m_attackTeamPower;
	public UILabel	m_defenceTeamPower;
	public UILabel	m_totalContributePoint;
	public UILabel	m_currentContributePoint;

	public void Set(GuildBattleMemberContributeData contributeData)
	{
		m_heroIcon.mainTexture = Util.LoadHeroIcon(contributeData.userSoulRefIndex + 1);
		m_nickName.text = contributeData.userName;
		// The level shown is computed from the member's experience, and the hero icon uses the
		// soul reference index plus 1.
		m_userLevel.text = UserData.CalculateLevel(contributeData.userExp).ToString();
		m_userGrade.text = Util.GetGuildMemberGradeText(contributeData.userGrade);
		m_attackTeamPower.text = Util.GetNumberCommaString(contributeData.battleAttackTeamPower);
		m_defenceTeamPower.text = Util.GetNumberCommaString(contributeData.battleDefenceTeamPower);
		m_totalContributePoint.text = Util.GetNumberCommaString(contributeData.battleContriPoint);
		m_currentContributePoint.text = Util.GetNumberCommaString(contributeData.battleCurrentContirPoint);
	}
}
