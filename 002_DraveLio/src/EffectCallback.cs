/*
 * Relays an effect's shoot trigger to the skill object given to Reset.
 */
using UnityEngine;

public class EffectCallback : MonoBehaviour {

	private ActiveSkillObject m_active_skill_object = null;

	public void Reset(ActiveSkillObject active_skill_object){
		this.m_active_skill_object = active_skill_object;
	}
	
	public void Shoot(){
		// Without a bound skill object, Shoot does nothing.
		if (null != this.m_active_skill_object) {
			this.m_active_skill_object.ShootFight();
		}
	}
}
