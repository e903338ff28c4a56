/// <summary>
/// A skill holder that auto-play code can drive: selecting, playing, reserving or cancelling
/// waiting skills, toggling its button and swapping the held skill.
/// </summary>
public interface IAutoPlaySkillObject
{
	AUTO_PLAY_SKILL_GROUP_TYPE AutoPlaySkillGroupType { get; set; }

	bool ProcessSelected();
	void PlaySkill();
	void SetCancelWaitSkill();
	void SetForeceCancelWaitSkillsNow();
	void SetSkillButtonUI(bool isEnable);
	SkillWeakRef GetSkillObjectRef();
	void SetForceSkillObject(ActiveSkillObject activeSkillObject);
	bool IsExistReserved();
	void ClearWaitSkill();
}
