/*
 * Drives one unit's HUD slot: its portrait, two health bars, death label and up to two skill
 * buttons. Reset must run first; it stores the unit, gives the portrait its own material copy and
 * prepares or hides the skill buttons. The other methods then loop over whatever buttons are left
 * in m_skills.
 */
using UnityEngine;
using System.Collections.Generic;



public class IngameSkillBtns : MonoBehaviour
{
	[HideInInspector] public Unit m_unit;
	public List<IngameSkillButton> m_skills;
	public UITexture m_tex_face;
	public UISprite m_hpBar;
	public UISprite m_hpBarDamage;
	public UILabel m_labelDeath;
	public Material m_tex_material;


	public void Reset(Unit unit)
	{
		m_unit = unit;

		Object matRes = (Object)Util.LoadObject("IconMat", typeof(Material), "ui/");
		// The loaded material is cloned so that the gray shader Die applies lands on this slot's
		// copy rather than on the shared loaded asset.
		m_tex_material = Instantiate(matRes) as Material;
		m_tex_face.material = m_tex_material;
		m_tex_face.mainTexture = Util.LoadUnitIcon(unit.m_cd.PromotionID);

		m_hpBar.fillAmount = 1.0f;
		m_hpBarDamage.fillAmount = 1.0f;
		m_labelDeath.enabled = false;

		// Slot 0 is prepared only when skill 1 exists; otherwise it keeps its previous state and
		// stays in the list.
		if (unit.m_skill_mgr.Get(1))
		{
			m_skills[0].UNIT_SKILL_NUMBER = 1;
			m_skills[0].Reset(unit, this);
		}
		if (unit.m_skill_mgr.Get(2))
		{
			m_skills[1].UNIT_SKILL_NUMBER = 2;
			m_skills[1].Reset(unit, this);
		}
		else if( m_skills.Count > 1 )
		{
			// hide at all
			m_skills[ 1 ].gameObject.SetActive( false );
			// Dropping the second button from m_skills takes it out of every later loop, and it is
			// not put back, so any later Reset finds only one entry.
			m_skills.Remove( m_skills[ 1 ] );
		}
	}


	public void Die()
	{
		// Grays the portrait through the per-slot material, empties both bars and forwards Die
		// only to buttons still active.
		m_tex_material.shader = IngameUIMain.Instance.m_gray_shader;
		m_hpBar.fillAmount = 0.0f;
		m_hpBarDamage.fillAmount = 0.0f;
		m_labelDeath.enabled = true;

		foreach (IngameSkillButton button in m_skills)
		{
			if (button != null && button.gameObject.activeInHierarchy)
				button.Die();
		}
	}


	public void CheckAvail()
	{
		foreach (IngameSkillButton button in m_skills)
		{
			if(button.gameObject.activeInHierarchy)
				button.CheckAvail();
		}
	}


	public bool IsAdditionalInputState()
	{
		foreach (IngameSkillButton skill_btn in m_skills)
		{
			// Returns true as soon as any active button's linked skill object reports a held
			// skill.
			if (skill_btn.gameObject.activeInHierarchy && skill_btn.m_skill_obj_link.IS_SKILL_HOLDING)
				return true;
		}
		return false;
	}


	public bool IsPlaying()
	{
		foreach (IngameSkillButton button in m_skills)
		{
			// Unlike the other loops this ignores activeInHierarchy, so a hidden button whose
			// skill object is still playing still counts.
			if (button != null && button.m_skill_obj_link != null && button.m_skill_obj_link.m_is_playing)
				return true;
		}
		return false;
	}


	public void ResetOverloading()
	{
		foreach (IngameSkillButton button in m_skills)
		{
			if (button != null)
				button.ResetOverloadCooltime();
		}
	}
}
