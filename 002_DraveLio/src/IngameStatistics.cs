/*
 * Collects per-unit combat totals during a battle and shows them as animated bar charts in a
 * popup. Units are registered by UUID through AddUnit. The Add methods then accumulate damage
 * dealt and taken, healing given and received, and skill uses against that key. Show rebuilds two
 * grids sorted by the chosen stat, with bosses in the first grid and other units in the second.
 * Each row's bar is filled by a coroutine relative to the largest value among all units.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class IngameStatistics : MonoBehaviour
{
    /// <summary>
    /// Holds display data copied from a unit at registration, plus running totals that start at
    /// zero and only the Add methods increase.
    /// </summary>
    public class UnitInfo
    {
        public int Seq;
        public string m_tag;
        public int m_evolution_rating;
        public int m_promotion_rating;
        public int m_level;
        public Texture2D m_tex_face;

        public float m_damage_to;
        public float m_damage_from;
        public float m_heal_to;
        public float m_heal_from;
        public int m_skill_count;
    }

    public enum RESULT_TYPE
    {
        DAMAGE_TO = 0,
        DAMAGE_FROM,
        HEAL_TO,
        HEAL_FROM,
        SKILL_COUNT,
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before the component wakes and
    /// after it is destroyed.
    /// </summary>
    static IngameStatistics Inst;
    public GameObject m_ui_main;
    public GridManager[] m_grids;
    public UIButton[] m_tabs;
    public UIToggle m_toggleDamageTo;
    /// <summary>
    /// Keyed by the unit's UUID. Show walks every entry, so a unit appears in the charts only after
    /// AddUnit.
    /// </summary>
    public Dictionary<string, UnitInfo> m_units = new Dictionary<string, UnitInfo>();

    public static IngameStatistics Instance
    {
        get { return Inst; }
    }

    void Awake()
    {
        Inst = this;
        // UI 위치 및 카메라 설정
        if (m_ui_main != null)
        {
            m_ui_main.SetActive(false);
            GameObject l_obj_camera = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
            // The popup is reparented to that camera and reset to local origin and unit scale, and
            // it stays hidden until ShowToggle.
            m_ui_main.transform.parent = l_obj_camera.transform;
            m_ui_main.transform.localPosition = Vector3.zero;
            m_ui_main.transform.localScale = Vector3.one;
        }
    }

    void OnDestroy()
    {
        Inst = null;
    }

    public void AddUnit(Unit unit)
    {
        // A UUID already present keeps its first record and totals. The duplicate is only logged,
        // and not at all once the game is finished.
        if (!m_units.ContainsKey(unit.UUID))
        {
            UnitInfo info = new UnitInfo();

            info.Seq = unit.BASE_ID;
            info.m_tag = unit.tag;
            info.m_evolution_rating = unit.EVOLUTION_RATING;
            // Keeps the last decimal digit of the promotion ID, e.g. 1023 gives 3. Show passes it
            // with the evolution rating to pick the star sprite.
            info.m_promotion_rating = unit.PROMOTION_ID % 10;
            info.m_level = unit.LEVEL;
            info.m_tex_face = Util.LoadUnitIcon(unit.m_cd.PromotionID);
            m_units.Add(unit.UUID, info);
        }
        else
        {
            if(IngameBase.i.IsFinishedGame == false)
            {
                Debug.Log("전투 통계중 중복유닛 추가 시도 = " + unit.NAME);
            }
        }
    }
    /// <summary>
    /// Values for a key that was never registered are dropped silently, so anything recorded before
    /// AddUnit is lost.
    /// </summary>
    public void AddDamageTo(string inst, float val)
    {
        if (m_units.ContainsKey(inst))
            m_units[inst].m_damage_to += val;
    }
    public void AddDamageFrom(string inst, float val)
    {
        if (m_units.ContainsKey(inst))
            m_units[inst].m_damage_from += val;
    }
    public void AddHealTo(string inst, float val)
    {
        if (m_units.ContainsKey(inst))
            m_units[inst].m_heal_to += val;
    }
    public void AddHealFrom(string inst, float val)
    {
        if (m_units.ContainsKey(inst))
            m_units[inst].m_heal_from += val;
    }
    public void AddSkillCount (string inst, int val)
    {
        if (m_units.ContainsKey(inst))
            m_units[inst].m_skill_count += val;
    }

    public void ShowToggle()
    {
        // Flips visibility. Only when opening does it reset the tab toggle to damage dealt, redraw
        // and play the click sound.
        m_ui_main.SetActive(!m_ui_main.activeInHierarchy);
        if (m_ui_main.activeInHierarchy == true)
        {
            m_toggleDamageTo.value = true;
            Show(RESULT_TYPE.DAMAGE_TO);
            SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound", false));
        }
    }

    public void ShowDamageTo()
    {
        if (m_ui_main.activeInHierarchy == true)
            Show(RESULT_TYPE.DAMAGE_TO);
    }
    public void ShowDamageFrom()
    {
        if (m_ui_main.activeInHierarchy == true)
            Show(RESULT_TYPE.DAMAGE_FROM);
    }
    public void ShowHealTo()
    {
        if (m_ui_main.activeInHierarchy == true)
            Show(RESULT_TYPE.HEAL_TO);
    }
    public void Show(RESULT_TYPE type)
    {
        // Both grids are emptied first, so repeated calls rebuild the rows instead of appending to
        // them.
        m_grids[0].Clear(false);
        m_grids[1].Clear(false);

        // Largest value of the chosen stat across all units. It starts at zero, so it stays zero
        // when no unit has a positive value.
        float world_max = 0;

        foreach (var e in m_units)
        {
            float c = 0.0f;
            switch (type)
            {
                case RESULT_TYPE.DAMAGE_FROM: c = e.Value.m_damage_from; break;
                case RESULT_TYPE.DAMAGE_TO: c = e.Value.m_damage_to; break;
                case RESULT_TYPE.HEAL_FROM: c = e.Value.m_heal_from; break;
                case RESULT_TYPE.HEAL_TO: c = e.Value.m_heal_to; break;
                case RESULT_TYPE.SKILL_COUNT: c = e.Value.m_skill_count; break;
            }
            if (world_max < c)
                world_max = c;
        }

        // A copy of the values is sorted, so the dictionary is unchanged. Negating CompareTo gives
        // descending order, and List.Sort does not keep equal values in a fixed order.
        var units = m_units.Values.ToList();

        switch (type)
        {
            case RESULT_TYPE.DAMAGE_FROM: units.Sort(delegate (UnitInfo cmp1, UnitInfo cmp2) { return -1 * cmp1.m_damage_from.CompareTo(cmp2.m_damage_from); }); break;
            case RESULT_TYPE.DAMAGE_TO: units.Sort(delegate (UnitInfo cmp1, UnitInfo cmp2) { return -1 * cmp1.m_damage_to.CompareTo(cmp2.m_damage_to); }); break;
            case RESULT_TYPE.HEAL_FROM: units.Sort(delegate (UnitInfo cmp1, UnitInfo cmp2) { return -1 * cmp1.m_heal_from.CompareTo(cmp2.m_heal_from); }); break;
            case RESULT_TYPE.HEAL_TO: units.Sort(delegate (UnitInfo cmp1, UnitInfo cmp2) { return -1 * cmp1.m_heal_to.CompareTo(cmp2.m_heal_to); }); break;
            case RESULT_TYPE.SKILL_COUNT: units.Sort(delegate (UnitInfo cmp1, UnitInfo cmp2) { return -1 * cmp1.m_skill_count.CompareTo(cmp2.m_skill_count); }); break;
        }

        // In these modes, level and stars are shown for every unit, not only for bosses.
        bool hasMaxLevel = App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE || App.Instance.GameMode == GAME_MODE.GUILDWAR;

        foreach (UnitInfo info in units)
        {
            GameObject obj = null;
            // Units tagged Guardian, in any letter case, go to the first grid; all others go to
            // the second.
            bool boss = info.m_tag.Equals("Guardian", StringComparison.OrdinalIgnoreCase);
            if (boss)
            {
                obj = m_grids[0].AddSortName(string.Empty);
            }
            else
            {
                obj = m_grids[1].AddSortName(string.Empty);
            }
            obj.GetComponent<UITexture>().mainTexture = info.m_tex_face;
            obj.GetComponent<UIProgressBar>().value = 0f;
            obj.GetComponentInChildren<UILabel>().text = "0";

            bool showSubInfo = boss || hasMaxLevel;

            Transform o = obj.transform.FindChild("Label_Level");
            if (o != null)
            {
                o.gameObject.SetActive(showSubInfo);
                if (o.gameObject.activeSelf)
                {
                    UILabel oo = o.GetComponent<UILabel>();
                    if (oo != null)
                        oo.text = "Lv. " + info.m_level;
                }
            }
            Transform t = obj.transform.FindChild("Sprite_star");
            if (t != null)
            {
                t.gameObject.SetActive(showSubInfo);
                if (t.gameObject.activeSelf)
                {
                    UISprite tt = t.GetComponent<UISprite>();
                    if (tt != null)
                        tt.spriteName = Util.GetIconStarSpriteName(info.m_evolution_rating, info.m_promotion_rating);
                }
            }

            // local_max holds this unit's own value of the chosen stat. The bar fills to that
            // value divided by world_max.
            float local_max = 0.0f;

            switch (type)
            {
                case RESULT_TYPE.DAMAGE_FROM: local_max = info.m_damage_from; break;
                case RESULT_TYPE.DAMAGE_TO: local_max = info.m_damage_to; break;
                case RESULT_TYPE.HEAL_FROM: local_max = info.m_heal_from; break;
                case RESULT_TYPE.HEAL_TO: local_max = info.m_heal_to; break;
                case RESULT_TYPE.SKILL_COUNT: local_max = info.m_skill_count; break;
            }

            // 애니메이션
            StartCoroutine(RunAnimateBar(obj.GetComponent<UIProgressBar>(), obj.GetComponentInChildren<UILabel>(), local_max, world_max, true));
        }

        m_grids[0].Reposition();
        m_grids[1].Reposition();
    }

    IEnumerator RunAnimateBar(UIProgressBar bar, UILabel lbl_val, float local_max, float world_max, bool usingLocalMax = false)
    {
        // The target fraction is local_max / world_max. Each step adds deltaTime times that
        // fraction, clamped at the target, so the bar arrives after about one second of summed
        // deltaTime whatever the values. With world_max 1000 and local_max 400, the target is 0.4,
        // and halfway through the bar is at 0.2. A zero local_max gives a target of 0, or NaN if
        // world_max is also zero, and in either case the loop never runs and the row stays at 0.
        while (bar.value < local_max / world_max)
        {
            float val = Time.deltaTime * local_max;
            bar.value += val / world_max;
            if (bar.value > local_max / world_max)
                bar.value = local_max / world_max;

            if (!usingLocalMax)
            {
                lbl_val.text = (local_max * bar.value).ToString("#0");
            }
            else
            {
                // Show always passes true. This expression reduces to bar.value * world_max, so in
                // the example above the label reads 200 at 0.2 and 400 at 0.4.
                lbl_val.text = (((local_max * bar.value) * world_max) / local_max).ToString("#0");
            }
            yield return new WaitForFixedUpdate();
        }
    }

 }
