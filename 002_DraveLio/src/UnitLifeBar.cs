/*
 * Drives a unit's overhead health, delayed-damage and shield bars and its element icon, and for
 * Guardian units mirrors health onto sprites on that unit's skill button. Reset has to run first,
 * because it binds the unit and refills the bars. HPMax must be set before SetHP, since SetHP and
 * UpdateHPDamageBar both divide by it. SetHP moves the life bar at once, while an iTween value
 * tween drains the damage bar from the old HP to the new HP through UpdateHPDamageBar. The shield
 * keeps its own current and maximum values: InitShield fills them and SetShield drains them.
 */
using UnityEngine;
using System.Collections;

public class UnitLifeBar : MonoBehaviour 
{
    public tk2dUIProgressBar m_lifeBar;
    public tk2dUIProgressBar m_damageBar;
    public tk2dUIProgressBar m_shieldBar;
    public tk2dClippedSprite m_elementSprite;

    float m_hpMax;
    float m_shieldMax;
    float m_shield;    

    UISprite m_btnLifeBar;
    UISprite m_btnLifeBarDamage;    

    public Unit m_unit;

    public float HPMax
    {
        set {
            m_hpMax = value;            
        }
    }

    /// <summary>
    /// Clears the cached button sprites so that SetHP looks them up again for the new unit. Tags
    /// other than Guardian and Monster keep the current bar sprite.
    /// </summary>
    public void Reset(Unit unit)
    {
        m_unit = unit;
        m_btnLifeBar = null;
        m_btnLifeBarDamage = null;
        m_lifeBar.Value = 1f;
        m_damageBar.Value = 1f;
        if (unit.CompareTag("Guardian"))
        {
            m_lifeBar.slicedSpriteBar.SetSprite("lifeBarGreen");
        }
        else if (unit.CompareTag("Monster"))
        {
            m_lifeBar.slicedSpriteBar.SetSprite("lifeBarYellow");
        }
        SetShieldUI(false);

        //아이콘 초기화
        string icon = string.Empty;
        switch (Util.GetPropColor_Enum(m_unit.BASE_ID))
		{
            case PROPERTY_COLOR.Red:		icon = "icon_red";			break;
            case PROPERTY_COLOR.Blue:		icon = "icon_blue";			break;
            case PROPERTY_COLOR.Green:		icon = "icon_green";		break;
            case PROPERTY_COLOR.White:		icon = "icon_white";		break;
            case PROPERTY_COLOR.Dark:		icon = "icon_dark";			break;           
        }

        // A colour outside the five cases leaves the icon empty, and the element sprite is then
        // hidden.
        if(string.IsNullOrEmpty(icon) == false)
            m_elementSprite.SetSprite(icon);
        else
            m_elementSprite.enabled = false;
    }

    public void SetHP(float new_hp, bool play_anim = true, float old_hp = 0f)
    {
        // Stops any drain still running and puts the damage bar at old_hp, so a second hit
        // restarts the drain from that value instead of continuing the previous tween.
        iTween.Stop(m_damageBar.gameObject);
        UpdateHPDamageBar(old_hp);

     
        // The lookup runs only for Guardians and is retried on every call until a skill button is
        // found.
        if(m_btnLifeBar == null && m_unit.CompareTag("Guardian") == true)
        {
            IngameSkillBtns skillButton = IngameUIMain.Instance.GetSkillButtons(m_unit.UUID);
            if (skillButton != null)
            {
                m_btnLifeBar = skillButton.m_hpBar;

                m_btnLifeBarDamage = skillButton.m_hpBarDamage;
            }
        }
        
        // Example: with new_hp 30 and m_hpMax 120 the bar shows 0.25.
        float value = new_hp / m_hpMax;
        m_lifeBar.Value = value;

        if(m_btnLifeBar != null)
            m_btnLifeBar.fillAmount = value;
        // An old_hp of 0, the default, is taken to mean there is no previous value, so the damage
        // bar jumps straight to new_hp.
        if(play_anim && old_hp != 0f)
        {
            Hashtable has = new Hashtable();
            has.Add("from", old_hp);
            has.Add("to", new_hp);
            has.Add("time", 1f);
            has.Add("delay", 1f);
            has.Add("onupdate", "UpdateHPDamageBar");
            has.Add("onupdatetarget", base.gameObject);
            // After one second the tween animates from old_hp to new_hp over one second, passing
            // raw HP values rather than ratios to UpdateHPDamageBar on this object.
            iTween.ValueTo(m_damageBar.gameObject, has);
        }
        else
            UpdateHPDamageBar(new_hp);
    }
    /// <summary>
    /// Called by name from the tween's onupdate setting, so renaming it stops the drain animation.
    /// </summary>
    void UpdateHPDamageBar(float val)
    {
        float value = val / m_hpMax;
        if(m_damageBar != null)
            m_damageBar.Value = value;
        if(m_btnLifeBarDamage != null)
            m_btnLifeBarDamage.fillAmount = value;
    }

    void SetShieldUI(bool visible)
    {
        m_shieldBar.transform.parent.gameObject.SetActive(visible);
        m_shieldBar.gameObject.SetActive(visible);
    }

    public void InitShield(float max)
    {
        m_shieldMax = max;
        m_shield = max;

        Debug.Log("쉴드! 최대 " + m_shieldMax);

        SetShieldUI(true);
        m_shieldBar.Value = 1f;
    }

    public void SetShield(float val)
    {
        Debug.Log("쉴드 설정 : " + val);
        m_shield = val;
        // Example: with a maximum of 200 and val 50 the ratio is 0.25. The ratio is not used when
        // the shield is empty.
        float ratio = m_shield / m_shieldMax;

        // An empty shield zeroes both the current and maximum values and hides the bar until
        // InitShield runs again.
        if (m_shield <= 0)
        {            
            m_shield = 0;
            m_shieldMax = 0;

            m_shieldBar.Value = 0f;
            SetShieldUI(false);
            return;
        }
        else
        {
            SetShieldUI(true);
            m_shieldBar.Value = ratio;
        }
    }
}
