/*
 * Static helpers for battle code. They decide colour-property advantage between two units and flag
 * which buff effect types get special handling. They also clear a unit's active-skill effects,
 * strip buffs tied to one unit from every unit, and parent effect transforms to unit bones.
 * AttachObjectToUnit picks a bone from a suffix in the effect name and hands off to
 * AttachObjectToUnitBone, which either parents the object to a bone follower or only sets its
 * local position.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class IngameUtil
{
    private const string strPatternTop = "_top";
    private const string strPatternMiddle = "_middle";
    private const string strPatternBottom = "_bottom";
    private const string strPatternShadow = "_shadow";

    public IngameUtil()
    {
    }

    /// <summary>
    /// Reads each unit's colour from its BASE_ID and defers to the enum overload; a null on either
    /// side means no advantage.
    /// </summary>
    public static bool IsEffectiveProperty(Unit _from_unit, Unit _unit)
    {
        if ((_from_unit == null) || (_unit == null))
        {
            return false;
        }
        PROPERTY_COLOR prop_from = Util.GetPropColor_Enum(_from_unit.BASE_ID);
        PROPERTY_COLOR prop_unit = Util.GetPropColor_Enum(_unit.BASE_ID);
        return IsEffectiveProperty(prop_from, prop_unit);
    }

    /// <summary>
    /// Advantage only runs one way: Red beats Green, Green beats Blue, Blue beats Red, and Dark and
    /// White beat each other. For example, Red against Green is true but Green against Red is
    /// false, and same-colour pairs are false.
    /// </summary>
    public static bool IsEffectiveProperty(PROPERTY_COLOR from_unit_prop, PROPERTY_COLOR unit_prop)
    {
        return ((from_unit_prop == PROPERTY_COLOR.Red) && (unit_prop == PROPERTY_COLOR.Green))
            || ((from_unit_prop == PROPERTY_COLOR.Green) && (unit_prop == PROPERTY_COLOR.Blue))
            || ((from_unit_prop == PROPERTY_COLOR.Blue) && (unit_prop == PROPERTY_COLOR.Red))
            || ((from_unit_prop == PROPERTY_COLOR.Dark) && (unit_prop == PROPERTY_COLOR.White))
            || ((from_unit_prop == PROPERTY_COLOR.White) && (unit_prop == PROPERTY_COLOR.Dark));
    }

    /// <summary>
    /// Only the unique id 0x429 returns true; every other id falls to the default branch and
    /// returns false.
    /// </summary>
    public static bool CheckStopSkillForImmunity(int unique_id)
    {
        switch (unique_id)
        {
            case 0x429:
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// TIMEBOMB is the only type that returns true here; HasConstRunTime and CalcDamageFuncBuff use
    /// the same switch shape for the same single type.
    /// </summary>
    public static bool PauseEffectWhenPause(BUFF_EFFECT_TYPE buff_type)
    {
        switch (buff_type)
        {
            case BUFF_EFFECT_TYPE.TIMEBOMB:
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each extra effect back to ParticlePlayer's spawn reset, then empties both effect
    /// lists. A null unit or a unit with no activated skill returns without doing anything.
    /// </summary>
    public static void RemoveExtraEffect(Unit unit)
    {
        if (unit == null)
        {
            return;
        }
        ActiveSkillObject activated_skill = unit.m_skill_mgr.m_activated_skill;
        if (activated_skill == null)
        {
            return;
        }
        foreach (Transform component in activated_skill.extra_eff_list)
        {
            if (component == null)
            {
                continue;
            }
            ParticlePlayer.i.ResetSpawn(component);
        }
        activated_skill.extra_eff_list.Clear();
        // particle_eff_list is only emptied; its entries are not passed to ResetSpawn.
        activated_skill.particle_eff_list.Clear();
    }

    /// <summary>
    /// Scans every unit from UnitManager, not just the given one, so buffs of this type linked to
    /// that unit are removed wherever they sit. Null units and units without a buff manager are
    /// skipped.
    /// </summary>
    public static void RemoveBuffByUnit(BUFF_GOB_TYPE buff_gob_type, Unit unit)
    {
        List<Unit> listAllInOne = UnitManager.i.GetListAllInOne();
        if ((listAllInOne != null) && (listAllInOne.Count > 0))
        {
            foreach (Unit _unit in listAllInOne)
            {
                if (_unit == null)
                {
                    continue;
                }
                UnitBuffManager unitBuffManagerComp = _unit.UnitBuffManagerComp;
                if (unitBuffManagerComp != null)
                {
                    unitBuffManagerComp.RemoveByUnit(buff_gob_type, unit);
                }
            }
        }
    }

    public static bool HasConstRunTime(BUFF_EFFECT_TYPE buff_type)
    {
        switch (buff_type)
        {
            case BUFF_EFFECT_TYPE.TIMEBOMB:
                break;

            default:
                return false;
        }
        return true;
    }

    public static bool CalcDamageFuncBuff(BUFF_EFFECT_TYPE buff_type)
    {
        switch (buff_type)
        {
            case BUFF_EFFECT_TYPE.TIMEBOMB:
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true only when a bone follower with this name exists; the object is then parented to
    /// it at zero local offset. Missing arguments log an error and return false.
    /// </summary>
    public static bool AttachObjectToUnitBone(Unit unit, string bone_name, Transform obj_transform)
    {
        if (((unit == null) || (unit.m_characterAnimation == null)) || (string.IsNullOrEmpty(bone_name) || (obj_transform == null)))
        {
            Debug.LogError("Fatal Error : Cannot Attach Effect to Bone");
            return false;
        }
        Transform transform = unit.m_characterAnimation.FindBoneFollowerByName(bone_name);
        if (transform)
        {
            obj_transform.parent = transform;
            obj_transform.localPosition = Vector3.zero;
            return true;
        }
        // Fallback keeps the current parent and copies the bone position into localPosition, so it
        // is taken relative to whatever the object is already under; the call still returns false.
        Vector3 vector = unit.m_characterAnimation.FindBonePositionByName(bone_name, false);
        obj_transform.localPosition = vector;
        return false;
    }

    /// <summary>
    /// Suffixes are matched case-insensitively anywhere in the name and tested in order top,
    /// middle, bottom, shadow. A name holding both "_top" and "_bottom" therefore goes to the top
    /// bone.
    /// </summary>
    public static void AttachObjectToUnit(Unit unit, string effectName, Transform obj_transform, string default_bone = null)
    {
        if (((unit == null) || string.IsNullOrEmpty(effectName)) || (obj_transform == null))
        {
            Debug.LogError("Fatal Error : Can not Attach Effect");
            return;
        }
        if (Regex.IsMatch(effectName, "_top", RegexOptions.IgnoreCase))
        {
            string bone_name = "fx_spawn_top";
            // Units linked as a stage boss use the head bone in place of the top bone.
            if (unit.IS_LINKED_AS_STAGE_BOSS)
            {
                bone_name = "fx_spawn_head";
            }
            AttachObjectToUnitBone(unit, bone_name, obj_transform);
        }
        else if (Regex.IsMatch(effectName, "_middle", RegexOptions.IgnoreCase))
        {
            AttachObjectToUnitBone(unit, "fx_spawn_center", obj_transform);
        }
        else if (Regex.IsMatch(effectName, "_bottom", RegexOptions.IgnoreCase))
        {
            AttachObjectToUnitBone(unit, "fx_spawn_bottom", obj_transform);
        }
        else if (Regex.IsMatch(effectName, "_shadow", RegexOptions.IgnoreCase))
        {
            if (unit.m_shadow != null)
            {
                obj_transform.parent = unit.m_shadow.transform;
                // Negates the shadow's own local z inside the shadow's space; for example, a
                // shadow at z 0.5 puts the effect at z -0.5.
                obj_transform.localPosition = new Vector3(0f, 0f, unit.m_shadow.transform.localPosition.z * -1f);
            }
        }
        else if (!string.IsNullOrEmpty(default_bone))
        {
            AttachObjectToUnitBone(unit, default_bone, obj_transform);
        }
    }
}
