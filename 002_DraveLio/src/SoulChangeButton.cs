/*
 * Tracks two soul gauges, power and mana, each counting points toward 100 and rolling every full
 * 100 into a whole set, and drives their UI. Points come from a once-per-second auto-charge
 * coroutine, from direct AddPowerPoint/AddManaPoint calls, or from an editor-only booster. Each
 * add tweens the gauge texture, and reaching 100 raises the set count, refreshes the labels and
 * has IngameUIMain recheck skill buttons. Set counts are capped by a value read through DB.GetInt,
 * and once a cap is reached further points are ignored. The static i is set in Awake and cleared
 * in OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class SoulChangeButton : MonoBehaviour
{
    public static SoulChangeButton i;

    public UITexture m_texturePower;        // 파워 게이지
    public UITexture m_textureMana;         // 마나 게이지

    public UILabel m_lbl_soul_power;
    public UILabel m_lbl_soul_mana;

    public GameObject m_effect_full_charge_power;
    public GameObject m_effect_full_charge_mana;

    public GameObject m_effect_soul_power_get;
    public GameObject m_effect_soul_mana_get;

    public GameObject m_delegateButton; // 버튼 또는 해당 이펙트에서 입력 받기 위해 필요

    public GameObject m_activeEffectObjectPower;    // 이펙트 오브젝트
    public GameObject m_activeEffectObjectMana;    // 이펙트 오브젝트

    public Transform m_targetBallPower;      // 이펙트가 날라갈 개별 포인트
    public Transform m_targetBallMana;      // 이펙트가 날라갈 개별 포인트

    /// <summary>
    /// Filled in Awake only when App.Instance exists and the scene is not CutScene_Tutorial1;
    /// otherwise it stays null, which OnCilckToggleFromUIToggle checks for.
    /// </summary>
    [HideInInspector]
    public UIToggle m_toggle;
    /// <summary>
    /// Fetched in Start only in the Game_Tutorial scene; the add methods read its
    /// m_soul_charge_multiple when GameMode is TUTORIAL.
    /// </summary>
    private GameTutorial m_gameTutorial;

    /// <summary>
    /// Points and sets are kept in TORRALOR wrapper types and are only read or written through
    /// get/set.
    /// </summary>
    TORRALOR.TorraLorFloat m_power_point = new TORRALOR.TorraLorFloat();
    TORRALOR.TorraLorFloat m_mana_point = new TORRALOR.TorraLorFloat();
    TORRALOR.TorraLorInt m_power_set = new TORRALOR.TorraLorInt();
    TORRALOR.TorraLorInt m_mana_set = new TORRALOR.TorraLorInt();

    public float PowerPoint
    {
        get { return m_power_point.get(); }
        set { m_power_point.set(value); }
    }

    public float ManaPoint
    {
        get { return m_mana_point.get(); }
        set { m_mana_point.set(value); }
    }

    public int PowerSet
    {
        get
        {
            return m_power_set.get();
        }
        set
        {
            // The value is stored first, then re-read and clamped: setting 7 when the limit is 5
            // leaves 5. No lower bound is applied.
            m_power_set.set(value);

            int max = DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power);
            if (m_power_set.get() > max) m_power_set.set(max);
        }
    }

    public int ManaSet
    {
        get
        {
            return m_mana_set.get();
        }
        set
        {
            // Same store-then-clamp as PowerSet, against d_limit_mana.
            m_mana_set.set(value);

            int max = DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_mana);
            if (m_mana_set.get() > max) m_mana_set.set(max);
        }
    }

    // Use this for initialization
	void Awake ()
    {
        i = this;

        // When this is skipped, the gauges, button and effect objects keep their authored state.
        if (App.Instance != null && App.Instance.SCENE != SCENE_STATE.CutScene_Tutorial1)
        {
            m_texturePower.fillAmount = 0.0f; // UI상 보이기 위해 꼭 0으로 초기화 해야함
            m_textureMana.fillAmount = 0.0f; // UI상 보이기 위해 꼭 0으로 초기화 해야함

            if (m_delegateButton != null) m_delegateButton.SetActive(false);
            m_toggle = GetComponent<UIToggle>();

            m_activeEffectObjectPower.SetActive(false);
            m_activeEffectObjectMana.SetActive(false);
        }
	}

    void OnDestroy()
    {
        i = null;
    }

    IEnumerator Start()
    {
        if(App.Instance.SCENE == SCENE_STATE.Game_Tutorial && m_gameTutorial == null)
        {
            m_gameTutorial = IngameBase.i.GetComponent<GameTutorial>();
        }

        UpdateSetPoint();

        // Plays the full-charge animation once for power and once for mana at startup.
        PlayFullChageEffect(true);
        PlayFullChageEffect(false);

        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// The Conditional attribute drops calls to this method from builds where UNITY_EDITOR is not
    /// defined; InvokeRepeating reaches it by name.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]    // 조건걸어 src를 처리
    void TempAddPoint()
    {
        AddPowerPoint();
        AddManaPoint();
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]    // 조건걸어 src를 처리
    public void EditorSoulBooster()
    {
        // Adds the default 1 point to each gauge every 0.1 s, after an initial 0.1 s delay.
        InvokeRepeating("TempAddPoint", 0.1f, 0.1f);
    }

    public void StartAutoCharge()
    {
        // A coroutine cannot start on an inactive object, so an inactive button skips auto-charge.
        if (!gameObject.activeSelf)
            return;
        
        // Started by name so EndAutoCharge can stop it with StopCoroutine(string).
        StartCoroutine("ResetStartAutoCharge");
    }

    public void EndAutoCharge()
    {
        StopCoroutine("ResetStartAutoCharge");
    }

    /// <summary>
    /// Rates are summed once, when the coroutine starts; changes to units or awaken bonuses count
    /// only after another StartAutoCharge.
    /// </summary>
    IEnumerator ResetStartAutoCharge()
    {
        float powerChargePerSeconds = 0;
        float manaChargePerSeconds = 0;

        var listUnit = UnitManager.i.GetListFromTag("Guardian", false);
        foreach(Unit u in listUnit)
        {
            if (u.m_isDependentUnit)
                continue;

            powerChargePerSeconds += u.ChargePowerPerSec;
            manaChargePerSeconds += u.ChargeManaPerSec;
        }

        var awaken_mgr = IngameBase.i.GetAwaken("Guardian");
        if(awaken_mgr != null)
        {
            powerChargePerSeconds += awaken_mgr.CHARGE_POWER_SEC_ADD;
            manaChargePerSeconds += awaken_mgr.CHARGE_MANA_SEC_ADD;

            // CHARGE_ALL_SEC_ADD goes to both rates.
            powerChargePerSeconds += awaken_mgr.CHARGE_ALL_SEC_ADD;
            manaChargePerSeconds += awaken_mgr.CHARGE_ALL_SEC_ADD;
        }

        if (App.Instance.m_isEnoughTeamPower)
        {
            // The bonus scales the total after awaken bonuses: 2 power per second from units plus
            // 0.5 from awaken becomes 2.5 × 1.3 = 3.25.
            powerChargePerSeconds *= 1.3f;
            manaChargePerSeconds *= 1.3f;
        }

        while (true)
        {
            yield return new WaitForSeconds(1.0f);      // 1초씩
            // A rate of 0 hits the val == 0 early return, so no tween is started that tick.
            AddPowerPoint(powerChargePerSeconds);
            AddManaPoint(manaChargePerSeconds);
        }
    }

    /// <summary>
    /// Example below the cap: point 95 and val 10 play the full-charge effect, give fromVal 0.95,
    /// raise point to 105 and toVal to 1.05, then drop point to 5 and add one PowerSet. If that set
    /// reaches the limit, point is zeroed and toVal becomes 1.
    /// </summary>
    public void AddPowerPoint(float val=1)
    {
        if (val == 0) return;
        // At the set cap the gauge is frozen and added points are discarded, not banked.
        if (PowerSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power)) return;

        if (App.Instance.GameMode == GAME_MODE.TUTORIAL)
        {
            val *= m_gameTutorial.m_soul_charge_multiple;
        }
        
        var maxVal = 100.0f;
        // The effect fires only on the add that crosses 100, not on one that starts at or above
        // it.
        if (m_power_point.get() < maxVal && (m_power_point.get() + val) >= maxVal)
        {
            PlayFullChageEffect(true);
        }

        var fromVal = m_power_point.get() / maxVal;
        m_power_point.set(m_power_point.get() + val);

        var toVal = m_power_point.get() / maxVal;
        if (m_power_point.get() >= maxVal)
        {
            // Subtracting 100 keeps the overflow: 105 becomes 5.
            m_power_point.set(m_power_point.get() - (int)maxVal);

            PowerSet += 1;
            if (PowerSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power))
            {
                m_power_point.set(0.0f);
                toVal = 1.0f;
            }

            if(App.Instance.SCENE == SCENE_STATE.Game_Tutorial)
            {
                // In the tutorial scene a MaxPowerCallback message is sent each time a set
                // completes.
                IngameBase.i.SendMessage("MaxPowerCallback");
            }

            UpdateSetPoint();
            IngameUIMain.Instance.CheckAvailAllSkillBtns();
        }

        // Stopping the running power tween first keeps two tweens from driving the fill at once.
        iTween.StopByName(gameObject, "powergage");
        var itHash = new Hashtable();
        itHash.Add("name", "powergage");
        itHash.Add("from", fromVal);
        itHash.Add("to", toVal);
        itHash.Add("time", 0.2f);
        itHash.Add("onupdate", "UpdateGaugePower");
        itHash.Add("oncompletetarget", gameObject);
        // CompleteGaugePower snaps the fill to the real state; after a rollover the tween ends at
        // 1.05, but the gauge then shows 0.05.
        itHash.Add("oncomplete", "CompleteGaugePower");
        itHash.Add("easetype", iTween.EaseType.easeOutSine);
        iTween.ValueTo(gameObject, itHash);
    }

    // 게이지 시작위치가 65% -> 87%  값의 범위(0.22f + 0.65f)
    float GetValueUIGage(float val)
    {
        // Worked values: 0 → 0.65, 0.5 → 0.76, 1 → 0.87. A rollover tween target of 1.05 maps to
        // about 0.881, just past the visible end.
        return 0.22000003f * val + 0.65f;
    }

    void UpdateGaugePower(float val)
    {
        m_texturePower.fillAmount = GetValueUIGage(val);
    }

    void CompleteGaugePower()
    {
        // At the cap the gauge is shown full whatever the stored point value is.
        if (PowerSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power))
        {
            m_texturePower.fillAmount = GetValueUIGage(1.0f);
        }
        else
        {
            var val = m_power_point.get() / 100.0f;
            m_texturePower.fillAmount = GetValueUIGage(val);
        }
    }

    /// <summary>
    /// Mirror of AddPowerPoint, going through the ManaPoint and ManaSet properties, with the same
    /// rollover, cap and tween rules, MaxManaCallback and its own tween name.
    /// </summary>
    public void AddManaPoint(float val=1)
    {
        if (val == 0) return;
        if (ManaSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_mana)) return;

        if (App.Instance.GameMode == GAME_MODE.TUTORIAL)
        {
            val *= m_gameTutorial.m_soul_charge_multiple;
        }

        var maxVal = 100.0f;
        if (ManaPoint < maxVal && (ManaPoint + val) >= maxVal)
        {
            PlayFullChageEffect(false);
        }

        var fromVal = ManaPoint / maxVal;
        ManaPoint += val;
        var toVal = ManaPoint / maxVal;
        if (ManaPoint >= maxVal)
        {
            ManaPoint -= (int)maxVal;

            ManaSet += 1;
            if (ManaSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_mana))
            {
                ManaPoint = 0.0f;
                toVal = 1.0f;
            }

            if(App.Instance.SCENE == SCENE_STATE.Game_Tutorial)
            {
                IngameBase.i.SendMessage("MaxManaCallback");
            }

            UpdateSetPoint();
            IngameUIMain.Instance.CheckAvailAllSkillBtns();
        }

        iTween.StopByName(gameObject, "managage");
        var itHash = new Hashtable();
        // A name distinct from powergage lets each gauge stop only its own tween.
        itHash.Add("name", "managage");
        itHash.Add("from", fromVal);
        itHash.Add("to", toVal);
        itHash.Add("time", 0.2f);
        itHash.Add("onupdate", "UpdateGaugeMana");
        itHash.Add("oncompletetarget", gameObject);
        itHash.Add("oncomplete", "CompleteGaugeMana");
        itHash.Add("easetype", iTween.EaseType.easeOutSine);
        iTween.ValueTo(gameObject, itHash);
    }

    void UpdateGaugeMana(float val)
    {
        m_textureMana.fillAmount = GetValueUIGage(val);
    }

    void CompleteGaugeMana()
    {
        if (ManaSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_mana))
        {
            m_textureMana.fillAmount = GetValueUIGage(1.0f);
        }
        else
        {
            var val = ManaPoint / 100.0f;
            m_textureMana.fillAmount = GetValueUIGage(val);
        }
    }

    public void UpdateSetPoint()
    {
        m_lbl_soul_power.text = PowerSet.ToString();
        m_lbl_soul_mana.text = ManaSet.ToString();
    }

    /// <summary>
    /// true selects the power effect and false the mana effect; Rewind before Play restarts the
    /// animation from its start even if it is still playing.
    /// </summary>
    public void PlayFullChageEffect(bool is_power_or_mana)
    {
        if (is_power_or_mana)
        {
            m_effect_full_charge_power.SetActive(true);
            m_effect_full_charge_power.animation.Rewind();
            m_effect_full_charge_power.animation.Play();
        }
        else
        {
            m_effect_full_charge_mana.SetActive(true);
            m_effect_full_charge_mana.animation.Rewind();
            m_effect_full_charge_mana.animation.Play();
        }
    }

    public void PlayGetSoulEffect(bool isPowerType)
    {
        if(isPowerType)
        {
            m_effect_soul_power_get.SetActive(true);
            m_effect_soul_power_get.animation.Rewind();
            m_effect_soul_power_get.animation.Play();
        }
        else
        {
            m_effect_soul_mana_get.SetActive(true);
            m_effect_soul_mana_get.animation.Rewind();
            m_effect_soul_mana_get.animation.Play();
        }
    }

    /// <summary>
    /// Public and never reset here, so only the first call after creation is swallowed.
    /// </summary>
    public bool m_isFirstTouch = true;
    public void OnCilckToggleFromUIToggle()
    {
        if (m_isFirstTouch)
        {
            m_isFirstTouch = false;
            return;
        }

        // Later calls pass the toggle's current value to SetAutoPlayState.
        if (IngameUIMain.Instance != null && m_toggle != null)
        {
            IngameUIMain.Instance.SetAutoPlayState(m_toggle.value, useCollider: true, isUserMsg: false);
        }
    }

    public void OnClickDisabledButton()
    {
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.PVP:
            case GAME_MODE.PVP_REVENGE:
            case GAME_MODE.ARENA:
            case GAME_MODE.FRIEND_BATTLE:
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0101"); // PVP게임이 시작됐습니다 \n 별 3개 클리어 조건이 없습니다 \n PvP(물)게임에서는 \n 변신 버튼을 누르거나, 주문을 사용하여 게임에서 이길 수 있습니다.
                break;
            case GAME_MODE.HERO_STORY:
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0103"); // 영웅유적게임이 시작됐습니다 \n 별 3개 클리어 조건이 없습니다 \n 변신 버튼을 누르거나, 주문을 사용하여 게임에서 이길 수 있습니다.
                break;
            case GAME_MODE.INFINITE_TOWER:
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0104"); // 무한탑게임이 시작됐습니다 \n 별 3개 클리어 조건이 없습니다 \n 변신 버튼을 누르거나, 주문을 사용하여 게임에서 이길 수 있습니다.
                break;
            default:
                // Reads the selected stage and takes the star-3 clear condition for the selected
                // difficulty.
                StoryStageInfo stage = App.Instance.GetStoryStageInfo(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel);

                int star3Condition = 0;
                // A level other than Easy, Normal or Hard leaves star3Condition at 0.
                switch(App.Instance.m_selectedStageLevel)
                {
                    case BattleStageLevel.Easy:
                        star3Condition = stage.clearStarCount;
                        break;
                    case BattleStageLevel.Normal:
                        star3Condition = stage.clearStarCount_normal;
                        break;
                    case BattleStageLevel.Hard:
                        star3Condition = stage.clearStarCount_hard;
                        break;
                }

                // Example: in STORY_EP1 on Hard, a clearStarCount_hard of 2 shows the message and
                // a value of 3 shows nothing.
                if(star3Condition != 3 && App.Instance.GameMode == GAME_MODE.STORY_EP1)
                {
                    IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0102");
                }
                break;
        }
    }
}
