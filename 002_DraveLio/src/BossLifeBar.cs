/*
 * Drives a boss's on-screen life display: an HP slider with a percent label, a trailing damage
 * slider, a shield slider, an element icon and a buff icon grid. The HP bar takes a 0–1 rate,
 * while the damage bar takes raw HP and divides it by the value set through HPMax, so HPMax must
 * be set first. SetHP reads the unit's HP_MAX, so it needs a prior Reset with a non-null unit.
 */
using UnityEngine;
using System.Collections;

public class BossLifeBar : MonoBehaviour
{
	public UISlider m_lifeBar;
	public UISlider m_damageBar;
	public UISlider m_shieldBar;
	public GameObject m_skillTimeGaugeObject;
	public UISprite m_skillTimeGaugeChildCircle;
	public UILabel m_hp_percent_label;
	public UISprite m_elementSprite;
	public UIGrid m_boss_buff_grid;

	private float m_hpMax = 0;
	private float m_shieldMax = 0;
	private Unit m_unit;

	public float HPMax {
		set
		{
			m_hpMax = value;
		}
	}

	/*
	 * 敵インスタンス情報をセットしなおす。読み込み時間短縮のためインスタンスはバトル終了するまで破棄されない
	 */
	public void Reset(Unit unit)
	{
		if (unit == null)
		{
			return;
		}
		m_unit = unit;

		// HPバー、HPダメージバー、シールド、ゲージをリセット
		float hp_rate = unit.HP/unit.HP_MAX;
		UpdateHPBar(hp_rate);
		UpdateHPDamageBar(unit.HP);
		// Passing 0 hides the shield bar and clears its stored maximum.
		UpdateShieldBar(0);

		// Elementスプライトを変更
		string sprite_name = "";
		PROPERTY_COLOR monster_color = Util.GetPropColor_Enum(unit.BASE_ID);
		switch (monster_color)
		{
		case PROPERTY_COLOR.Red:
			sprite_name = "icon_red";
			break;
		case PROPERTY_COLOR.Blue:
			sprite_name = "icon_blue";
			break;
		case PROPERTY_COLOR.Green:
			sprite_name = "icon_green";
			break;
		case PROPERTY_COLOR.White:
			sprite_name = "icon_white";
			break;
		case PROPERTY_COLOR.Dark:
			sprite_name = "icon_dark";
			break;
		}
		// Colors outside these five cases leave the name empty, which hides the icon.
		m_elementSprite.gameObject.SetActive(!string.IsNullOrEmpty(sprite_name));
		if (m_elementSprite.gameObject.activeSelf)
		{
			m_elementSprite.spriteName = sprite_name;
		}
	}
	
	public void RunBossDie()
	{
		UpdateHPBar(0);
		UpdateHPDamageBar(0);
		UpdateShieldBar(0);

		Transform transform = m_boss_buff_grid.transform;
		int skill_count = transform.childCount;
		if (skill_count > 0) {
			for (int i = skill_count - 1; i >= 0; --i) {
				GameObject skillIcon = transform.GetChild(i).gameObject;
				// Deactivating first hides the icon this frame, since Destroy only takes effect
				// later.
				skillIcon.SetActive(false);
				UnityEngine.Object.Destroy(skillIcon);
			}
		}

		m_elementSprite.color = Color.gray;
	}
	
	/*
	 * back_animationStop
	 */
	public void StopAnimation(float rate)
	{
		iTween.Stop(m_damageBar.gameObject);
		UpdateHPDamageBar(rate);
	}

	public void InitShield(float max)
	{
		m_shieldMax = max;
		UpdateShieldBar(m_shieldMax);
	}

	/// <summary>
	/// UpdateShieldBar
	/// </summary>
	public void UpdateShieldBar(float value)
	{
		if (m_shieldBar != null)
		{
			if (value > 0)
			{
				// With no maximum set, the slider keeps its previous value but is still shown.
				if (m_shieldMax > 0)
				{
					m_shieldBar.value = value/m_shieldMax;
				}
				if (!m_shieldBar.gameObject.activeSelf)
				{
					m_shieldBar.gameObject.SetActive(true);
				}
			} else {
				m_shieldBar.value = 0;
				m_shieldMax = 0;
				m_shieldBar.gameObject.SetActive(false);
			}
		}
	}

	/// <param name="new_hp">HP</param>
	/// <param name="old_hp">DamageBarの戻る際の減り具合用</param>
	public void SetHP(float new_hp, bool play_anim = true, float old_hp = 0)
	{
		iTween.Stop(m_damageBar.gameObject);
		// Stopping any running tween and snapping to old_hp makes each new hit start its trail
		// from the pre-hit HP.
		UpdateHPDamageBar(old_hp);
		float rate = new_hp/m_unit.HP_MAX;

		UpdateHPBar(rate);
		// With HPMax 1000, old 800 and new 500, the damage bar waits 1s, then slides from 0.8 to
		// 0.5 over 1s; an old_hp of 0 skips the trail.
		if (play_anim && old_hp != 0)
		{
			Hashtable hashTable = new Hashtable();
			hashTable.Add("from", old_hp);
			hashTable.Add("to", new_hp);
			hashTable.Add("time", 1.0f);
			hashTable.Add("delay", 1.0f);
			hashTable.Add("onupdate", "UpdateHPDamageBar");
			hashTable.Add("onupdatetarget", this.gameObject);
			iTween.ValueTo(m_damageBar.gameObject, hashTable);
		}
		else
		{
			UpdateHPDamageBar(new_hp);
		}
	}

	/// <summary>
	/// UpdateHPBar
	/// </summary>
	public void UpdateHPBar(float rate)
	{
		if (m_lifeBar != null)
		{
			m_lifeBar.value = rate;
		}

		if (m_hp_percent_label != null)
		{
			// Flooring shows 0.999 as 99%, and the cap keeps rates above 1 at 100%.
			int percentage = Mathf.Min(100, Mathf.FloorToInt(rate * 100));
			m_hp_percent_label.text = string.Format("{0}%", percentage);
		}
	}

	/// <summary>
	/// UpdateDamageBar
	/// </summary>
	/// <param name="hp">HP</param>
	public void UpdateHPDamageBar(float hp)
	{
		float value = hp/m_hpMax;
		if (m_damageBar != null)
		{
			m_damageBar.value = value;
		}
	}
}
