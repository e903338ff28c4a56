/*
 * Runs three scripted training battles as Unity coroutines, picked by StartMain. Each scenario
 * plays a title animation, clears the in-game UI and spawns units through GameTrainingGround with
 * stats from the fixed arrays. It then starts the battle and alternates between waiting on battle
 * conditions and guided pauses. The conditions include HP thresholds, a wiped-out enemy wave and
 * finished skills. Each guided pause dims the scene, zooms the UI camera, shows localized tooltips
 * and points a click icon at one skill button. Progress relies on shared flags such as
 * m_isWaitPressSkill and GameTrainingGround's m_isStealSkillButtonClick, which this class raises
 * or resets and then polls until other code flips them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class TrainingGroundUserScript : MonoBehaviour
{
    /// <summary>
    /// Per-unit stats in UNIT_STAT order: AP, HP, DP, SKILL. Only the first three reach
    /// SetTrainingGroundStat. The SKILL column is copied into the target unit's
    /// m_trainingGroundSkillDamage before a guided skill press, so in step 1 the enemy is armed to
    /// take 5000 against its 8000 HP.
    /// </summary>
    readonly float[] m_1stepPlayerStat = new float[4] { 500f, 10000f, 10f, 5000f }; //ap,hp,dp,skill
    readonly float[] m_1stepEnemyStat = new float[4] { 500f, 8000f, 10f, 2000f };
    /// <summary>
    /// In step 1_2 the player row goes to the newly created player unit. The sub-player row is
    /// applied to the step 1 player, which stays on as m_playerSubUnit.
    /// </summary>
    readonly float[] m_1_2stepPlayerStat = new float[4] { 300f, 10000f, 10f, 20000f };
    readonly float[] m_1_2stepSubPlayerStat = new float[4] { 500f, 10000f, 10f, 3000f };
    readonly float[] m_1_2stepEnemyStat = new float[4] { 500f, 15000f, 10f, 2000f };
    readonly float[] m_2stepPlayerStat = new float[4] { 400f, 4500f, 10f, 1250f };
    readonly float[] m_2stepEnemyStat = new float[4] { 200f, 8000f, 10f, 1500f };
    /// <summary>
    /// Step 3 rows. The shark row serves both shark units, and Ariato's SKILL value of 5000 is what
    /// each shark is armed to take from the guided skill.
    /// </summary>
    readonly float[] m_3StatAllyArteen = new float[4] { 400f, 4500f, 10f, 1250f };
    readonly float[] m_3StatAllyAriato = new float[4] { 400f, 4500f, 10f, 5000f };
    readonly float[] m_3StatAllyJoan = new float[4] { 400f, 4500f, 10f, 1500f };
    readonly float[] m_3StatEnemyBomb = new float[4] { 200f, 2500f, 10f, 1500f };
    readonly float[] m_3stepEnemyShark = new float[4] { 200f, 8000f, 10f, 1500f };

    /// <summary>
    /// Names the indices of the stat arrays above; the code itself indexes them with the literals 0
    /// to 3.
    /// </summary>
    enum UNIT_STAT
    {
        AP = 0,
        HP = 1,
        DP = 2,
        SKILL = 3,
    }

    /// <summary>
    /// Spawn anchors handed straight to CreateUnit, one or more per scenario stage.
    /// </summary>
    public Transform m_zoneS1Ally1Player;
    public Transform m_zoneS1Enemy1;
    public Transform m_zoneS1_2Ally1Player;
    public Transform m_zoneS1_2Enemy1;
    public Transform m_zoneS2Ally1Player;
    public Transform m_zoneS2Enemy1;
    public Transform m_zoneS3AllyJoan;
    public Transform m_zoneS3AllyArteen;
    public Transform m_zoneS3AllyArieto;
    public Transform m_zoneS3EnemyShark;
    public Transform m_zoneS3EnemyShark2;
    public Transform m_zoneS3EnemyBomb;

    public PageDialogue m_pageDialoguePrefab;
    /// <summary>
    /// Written with the skill the player is asked to press just before each guided wait; this class
    /// only writes it.
    /// </summary>
    public ActiveSkillObject m_reservedActiveSkill = null;
    public UISprite m_blindBattleScene;
    public GameObject m_tooltipObject;
    public UILabel m_labelTooltip;
    public GameObject m_clickIcon;
    public GameObject m_titleObject;
    public UILabel m_labelTitle;
    /// <summary>
    /// Reset to false before each guided press and then polled until true. Nothing in this class
    /// sets it true, so that wait ends only when other code does.
    /// </summary>
    public bool m_isWaitPressSkill { get; set; }

    /// <summary>
    /// True while a battle-talk dialogue is open. StartDialogue raises and polls it, and the
    /// EndDialogue callback clears it.
    /// </summary>
    bool m_isPlayingDialogue { get; set; }
    /// <summary>
    /// Units of the current scenario. In step 1_2 the step 1 player moves into m_playerSubUnit,
    /// while m_playerUnit and m_enemyUnit are replaced.
    /// </summary>
    Unit m_playerUnit = null;
    Unit m_playerSubUnit = null;
    Unit m_enemyUnit = null;
    /// <summary>
    /// Cached in Awake. The UI camera's GameObject is tweened for focus moves, and its Camera's
    /// orthographicSize is driven for zoom.
    /// </summary>
    GameObject m_uiCameraObject;
    Camera m_uiCamera;
    CameraAspectSetter m_cameraSetter;

    #region private method

    // Get skill object position.
    private Vector3 GetSkillPositionToUIEffectCamera(Unit unit, int numberSkill)
    {
        // Maps a skill button onto the effect camera's plane. The button's world position goes to
        // screen space through the in-game UI camera, then back to world space through the effect
        // camera, with z forced to 0. numberSkill is a skill manager index; in the calls here,
        // index 1 pairs with button slot 0 and index 2 with slot 1. Both cameras are looked up by
        // tag on every call.
        Vector3 positionBtn = unit.m_skill_mgr.Get(numberSkill).m_skill_btn_link.transform.position;
        Vector3 positionBtnScreen = GameObject.FindGameObjectWithTag("Camera_IngameUIMain").camera.WorldToScreenPoint(positionBtn);
        Vector3 positionResult = GameObject.FindGameObjectWithTag("Camera_EffectSpace").camera.ScreenToWorldPoint(positionBtnScreen);
        positionResult.z = 0;
        return positionResult;
    }
    #endregion

    #region unity method
    void Awake()
    {
        // Expects a camera tagged Camera_IngameUIMain that also carries a CameraAspectSetter. The
        // dimming sprite and the tooltip start hidden so the scenarios can fade and show them on
        // demand.
        m_uiCameraObject = GameObject.FindGameObjectWithTag("Camera_IngameUIMain");
        m_uiCamera = m_uiCameraObject.GetComponent<Camera>();
        m_cameraSetter = m_uiCamera.GetComponent<CameraAspectSetter>();
        m_blindBattleScene.enabled = false;
        m_tooltipObject.SetActive(false);
    }
    #endregion

    #region entry
    public IEnumerator StartMain(TRAINING_GROUND_STEP step)
    {
        // FIRST runs two scenarios back to back and starts the BGM between them. ScenarioStep1
        // ends by creating the units that ScenarioStep1_2 reads, so the two must stay in this
        // order. Any other step value does nothing.
        switch (step)
        {
            case TRAINING_GROUND_STEP.FIRST:
                yield return StartCoroutine(ScenarioStep1());
                IngameBase.i.PlayBGM();
                yield return StartCoroutine(ScenarioStep1_2());
                break;
            case TRAINING_GROUND_STEP.SECOND:
                yield return StartCoroutine(ScenarioStep2());
                break;
            case TRAINING_GROUND_STEP.THIRD:
                yield return StartCoroutine(ScenarioStep3());
                break;
            default:
                break;
        }
    }
    #endregion

    #region scenario public method

    IEnumerator StartDialogue(string xmlFileName)
    {
        // 이전 UI 저장; 먼저 기존 UI를 전부 끈다
        bool isEnablePauseButton = false;
        bool isEnableSkipButton = false;
        if (IngameUIMain.Instance.m_stopButton != null)
        {
            isEnablePauseButton = IngameUIMain.Instance.m_stopButton.gameObject.activeInHierarchy;
            IngameUIMain.Instance.m_stopButton.gameObject.SetActive(false);
        }
        if (IngameUIMain.Instance.m_buttonSkipTrainingGround != null)
        {
            isEnableSkipButton = IngameUIMain.Instance.m_buttonSkipTrainingGround.activeInHierarchy;
            IngameUIMain.Instance.m_buttonSkipTrainingGround.SetActive(false);
        }

        // Raised before the dialogue is started, so an early EndDialogue call is not overwritten
        // afterwards.
        m_isPlayingDialogue = true;
        // The battle stays paused for the whole talk and is resumed at the end. Callers that need
        // it paused afterwards call PauseBattle again.
        SkillTimeScaler.i.PauseBattle();
        // A fresh dialogue prefab is loaded and instantiated for each call and destroyed once the
        // talk ends.
        GameObject loadedPrefab = Resources.Load("ui/prefabs/Ingame/Dialogue_BattleTalk") as GameObject;
        GameObject GO_dialogue = Instantiate(loadedPrefab) as GameObject;
        PageDialogue talkPageDialogue = GO_dialogue.GetComponent<PageDialogue>();

        talkPageDialogue.gameObject.SetActive(true);
        talkPageDialogue.gameObject.transform.position = new Vector3(100f, 100f, 0f);

        // EndDialogue is the callback that clears m_isPlayingDialogue; the file name is passed
        // through unchanged.
        talkPageDialogue.StartBattleTalkDialogMode(xmlFileName, null, EndDialogue, true);

        while (m_isPlayingDialogue)
        {
            // Polled once a second, so the scenario may go on up to about a second after the talk
            // closes.
            yield return new WaitForSeconds(1f);
        }

        Destroy(talkPageDialogue.gameObject);

        if (IngameUIMain.Instance.m_stopButton != null)
        {
            if (isEnablePauseButton)
            {
                IngameUIMain.Instance.m_stopButton.gameObject.SetActive(true);
            }
            if (isEnableSkipButton)
            {
                IngameUIMain.Instance.m_buttonSkipTrainingGround.SetActive(true);
            }
        }

        SkillTimeScaler.i.ResumeBattle();
    }

    /// <summary>
    /// Completion callback handed to PageDialogue. Clearing the flag releases StartDialogue's
    /// polling loop.
    /// </summary>
    public void EndDialogue()
    {
        m_isPlayingDialogue = false;
    }

    ////////////
    //+camera zoom
    bool m_isCameraFocusing;

    /// <summary>
    /// iTween oncomplete target for the camera move; it ends the waits in StartFocusing and
    /// EndFocusing.
    /// </summary>
    void OnFinishCameraFocusing()
    {
        m_isCameraFocusing = false;
    }

    /// <summary>
    /// iTween onupdate target that applies each interpolated zoom value straight to the UI camera.
    /// </summary>
    void OnUpdateCameraZoom(float val)
    {
        m_uiCamera.orthographicSize = val;
    }
    //-camera zoom


    //+utile
    struct CameraFocusData
    {
        /// <summary>
        /// Target world position for the UI camera, plus an orthographic size that is multiplied by
        /// CameraSizeFactor before use.
        /// </summary>
        public Vector3 m_position;
        public float m_size;
    }
    //-utile
    //////////

    readonly Dictionary<string, CameraFocusData> m_cameraFocusList = new Dictionary<string, CameraFocusData>
    {
        {"base", new CameraFocusData{m_position = new Vector3(0, 50, -5), m_size = 4}},
        {"ui_power", new CameraFocusData{m_position = new Vector3(-5.74f, 47, -5), m_size = 2.5f}},
        {"ui_mana", new CameraFocusData{m_position = new Vector3(-5.74f, 47, -5), m_size = 2.5f}},
        {"ui_skill_1", new CameraFocusData{m_position = new Vector3(0, 47, -5), m_size = 2.5f}},
        {"ui_skill_2_1", new CameraFocusData{m_position = new Vector3(0, 47, -5), m_size = 2.5f}}
    };

    /// <summary>
    /// Fixed click-icon positions keyed by skill button name.
    /// </summary>
    readonly Dictionary<string, Vector3> m_clickIconPosition = new Dictionary<string, Vector3>
    {
        {"skill1", new Vector3(72, -320, 0)},
        {"skill2_2", new Vector3(341, -320, 0)},
        {"skill1_2", new Vector3(53, -320, 0)}
    };

    ///////////
    //+blindBattle
    void OnUpdateBlindBattle(float val)
    {
        // Receives the tweened alpha from StartBlind and EndBlind.
        m_blindBattleScene.alpha = val;
    }

    void OnFinishBlindBattle()
    {
        // Disables the sprite once the fade-out completes, so a fully transparent overlay is not
        // left enabled.
        m_blindBattleScene.enabled = false;
    }

    /// <summary>
    /// Fades the dimming sprite from 0 to 0.5 alpha over one second. It is enabled at alpha 0 first
    /// so it does not pop in. With no completion callback it stays at 0.5 until EndBlind.
    /// </summary>
    void StartBlind()
    {
        m_blindBattleScene.alpha = 0;
        m_blindBattleScene.enabled = true;
        Hashtable ht = new Hashtable();
        ht.Add("from", 0);
        ht.Add("to", 0.5f);
        ht.Add("time", 1);
        ht.Add("easetype", iTween.EaseType.linear);
        ht.Add("onupdate", "OnUpdateBlindBattle");
        ht.Add("onupdatetarget", gameObject);
        iTween.ValueTo(gameObject, ht);
    }

    void EndBlind()
    {
        // Fades from the current alpha, so a call during the fade-in still ends at 0 after half a
        // second. OnFinishBlindBattle then disables the sprite.
        Hashtable ht = new Hashtable();
        ht.Add("from", m_blindBattleScene.alpha);
        ht.Add("to", 0);
        ht.Add("time", 0.5f);
        ht.Add("easetype", iTween.EaseType.linear);
        ht.Add("onupdate", "OnUpdateBlindBattle");
        ht.Add("onupdatetarget", gameObject);
        ht.Add("oncomplete", "OnFinishBlindBattle");
        ht.Add("oncompletetarget", gameObject);
        iTween.ValueTo(gameObject, ht);
    }
    //-blindBattle
    ///////////

    IEnumerator StartFocusing(string nameCameraData)
    {
        // Moves the UI camera to a named entry and zooms it, both over one second with the same
        // easing, then waits frame by frame. Only the move's oncomplete clears the flag; the zoom
        // runs for the same length, so both finish together. The target size is the stored size
        // times CameraSizeFactor, so 2.5 with a factor of 1.2 becomes 3. An unknown name throws
        // KeyNotFoundException.
        m_isCameraFocusing = true;

        Hashtable ht = new Hashtable();
        ht.Add("position", m_cameraFocusList[nameCameraData].m_position);
        ht.Add("easetype", iTween.EaseType.easeInOutCubic);
        ht.Add("time", 1);
        ht.Add("oncomplete", "OnFinishCameraFocusing");
        ht.Add("oncompletetarget", gameObject);
        iTween.MoveTo(m_uiCameraObject, ht);

        ht = new Hashtable();
        ht.Add("from", m_uiCamera.orthographicSize);
        ht.Add("to", m_cameraFocusList[nameCameraData].m_size * m_cameraSetter.CameraSizeFactor);
        ht.Add("time", 1);
        ht.Add("easetype", iTween.EaseType.easeInOutCubic);
        ht.Add("onupdate", "OnUpdateCameraZoom");
        ht.Add("onupdatetarget", gameObject);
        iTween.ValueTo(gameObject, ht);

        while (m_isCameraFocusing)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator EndFocusing()
    {
        // Returns the camera to the base entry, (0, 50, -5) with size 4 times CameraSizeFactor, in
        // half the time StartFocusing takes.
        m_isCameraFocusing = true;

        Hashtable ht = new Hashtable();
        ht.Add("position", m_cameraFocusList["base"].m_position);
        ht.Add("easetype", iTween.EaseType.easeInOutCubic);
        ht.Add("time", 0.5f);
        ht.Add("oncomplete", "OnFinishCameraFocusing");
        ht.Add("oncompletetarget", gameObject);
        iTween.MoveTo(m_uiCameraObject, ht);

        ht = new Hashtable();
        ht.Add("from", m_uiCamera.orthographicSize);
        ht.Add("to", m_cameraFocusList["base"].m_size * m_cameraSetter.CameraSizeFactor);
        ht.Add("time", 0.5f);
        ht.Add("easetype", iTween.EaseType.easeInOutCubic);
        ht.Add("onupdate", "OnUpdateCameraZoom");
        ht.Add("onupdatetarget", gameObject);
        iTween.ValueTo(gameObject, ht);

        while (m_isCameraFocusing)
        {
            yield return new WaitForEndOfFrame();
        }
    }
    /// <summary>
    /// Raised by the scenarios to wait for any click and cleared in Update on a left press.
    /// StartTooltip also writes it.
    /// </summary>
    bool m_isWaitingClick = false;

    void Update()
    {
        // Any left-button press anywhere on screen ends a click wait.
        if (m_isWaitingClick && Input.GetMouseButtonDown(0))
        {
            m_isWaitingClick = false;
        }
    }

    /////////
    IEnumerator StartTooltip(string stringName, bool isWaitClick, float posY)
    {
        // Shows a localized tooltip at height posY, then after half a second may wait for a click.
        // With isWaitClick false it returns with the tooltip still showing, and the caller hides
        // it later. With isWaitClick true it waits for a left click, gives up after two seconds of
        // fixed steps, and then hides the tooltip.
        m_tooltipObject.transform.localPosition = new Vector3(0, posY, 0);
        m_labelTooltip.text = LocalizationManager.Instance.GetXmlString(stringName);
        m_tooltipObject.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        // Writing isWaitClick into m_isWaitingClick arms Update's click check. disableTooltip
        // keeps the original value because the shared flag is cleared by the click.
        bool disableTooltip = m_isWaitingClick = isWaitClick;
        float forceClickTime = 2f;

        while (m_isWaitingClick)
        {
            yield return new WaitForFixedUpdate();
            // Counts down in fixed-step time, so a click wait lasts at most about two seconds, for
            // example 100 steps at a fixedDeltaTime of 0.02.
            forceClickTime -= Time.fixedDeltaTime;
            if (forceClickTime < 0f)
            {
                break;
            }
        }

        if (disableTooltip)
        {
            m_tooltipObject.SetActive(false);
        }
    }

    /// <summary>
    /// 튜토리얼에서 선관에서 정의 되지 않은 스킬은 비활성화 시킵니다.
    /// </summary>
    /// <param name="enableSkill">enableSkill is actual reference of the skill object.</param>
    void SetButtonIgnoreDisable(ActiveSkillObject enableSkill)
    {
        // Disables both slots of each non-null button set except the slot whose linked skill
        // object is enableSkill, so only that skill stays pressable. Each set is read as having at
        // least two slots, and ClearButtonDisableAll undoes it.
        var btns = IngameUIMain.Instance.SkillButtons;

        for (int i = 0; i != btns.Count; ++i)
        {
            if ( btns[i] != null )
            {
                IngameSkillButton btn = btns[i].m_skills[0];
                btn.IsTrainingGroundSkillDisabled = (btn.m_skill_obj_link != enableSkill);

                IngameSkillButton btn2 = btns[i].m_skills[1];
                btn2.IsTrainingGroundSkillDisabled = (btn2.m_skill_obj_link != enableSkill);
            }
        }
    }
    void ClearButtonDisableAll()
    {
        // Lifts the training-ground disable flag from both slots of every non-null button set.
        var btns = IngameUIMain.Instance.SkillButtons;

        for (int i = 0; i != btns.Count; ++i)
        {
            if (btns[i] != null)
            {
                IngameSkillButton btn = btns[i].m_skills[0];
                btn.IsTrainingGroundSkillDisabled = false;

                IngameSkillButton btn2 = btns[i].m_skills[1];
                btn2.IsTrainingGroundSkillDisabled = false;
            }
        }
    }
    //////////
    //////////////////////////
    ///Scenario : Step #1/////
    //////////////////////////
    IEnumerator ScenarioStep1()
    {
        //+ Turn off skill button
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        //- Turn off skill button

        //+title
        m_titleObject.SetActive(true);
        // The same localized title goes to GameTrainingGround's label and to the animated label
        // here.
        GameTrainingGround.InstanceChild.m_title.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_01");
        m_labelTitle.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_01");
        // Waits, once per fixed step, until the title animation stops. If the title object has no
        // Animation, the loop is skipped and the title hides at once.
        Animation aniTitle = m_titleObject.GetComponent<Animation>();

        while (aniTitle)
        {
            yield return new WaitForFixedUpdate();
            if (!aniTitle.isPlaying) break;
        }
        m_titleObject.SetActive(false);
        //-title

        m_clickIcon.SetActive(false);

        //+게임초기화
        IngameUIMain.Instance.Clear();

        // Units are created after the UI clear, and the reset comes a second later.
        // SetSkillCostStep1 runs only after that, because it looks up buttons by the new player's
        // UUID.
        yield return StartCoroutine(CreateUnitsStep1());

        yield return new WaitForSeconds(1f);

        IngameUIMain.Instance.Reset();
        SetSkillCostStep1();

        GameTrainingGround.InstanceChild.PlayBattle();

        // Power and mana start at zero for the power lesson below.
        SoulChangeButton.i.ManaSet = 0;
        SoulChangeButton.i.PowerSet = 0;

        //대화01
        yield return StartCoroutine(StartDialogue("bt_training_101001"));


        //get damage
        while (true)
        {
            // Waits, checking every half second, until the player has lost more than 5 percent of
            // max HP; with the 10000 HP set here, that means below 9500.
            yield return new WaitForSeconds(0.5f);
            if (m_playerUnit.HP < m_playerUnit.HP_MAX * 0.95f)
            {
                break;
            }
        }

        //blind + ui_power enable
        SkillTimeScaler.i.PauseBattle();
        // Pauses and dims the battle before zooming to the power gauge.
        StartBlind();
        yield return StartCoroutine(StartFocusing("ui_power"));

        yield return StartCoroutine(StartTooltip("XML_training01_03", true, -240));

        // Adds one power point per fixed step until PowerSet reaches at least 1. Starting from 0,
        // this normally takes a single step.
        while (true)
        {
            yield return new WaitForFixedUpdate();

            SoulChangeButton.i.AddPowerPoint(1);
            if (SoulChangeButton.i.PowerSet >= 1)
            {
                break;
            }
        }

        yield return new WaitForSeconds(1f);


        //ui_skill1
        yield return StartCoroutine(StartFocusing("ui_skill_1"));
        yield return StartCoroutine(StartTooltip("XML_training01_04", true, -240));
        yield return StartCoroutine(EndFocusing());

        yield return StartCoroutine(StartTooltip("XML_training01_05", false, -100));
        // Points the click icon at the player's first skill button while the tooltip from the
        // previous call stays visible.
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_playerUnit, 1);
        m_clickIcon.SetActive(true);

        // Records the skill to press and arms the target's damage from the player's SKILL column.
        // Skill buttons are enabled only while waiting for the press.
        m_reservedActiveSkill = m_playerUnit.m_skill_mgr.Get(1);
        m_isWaitPressSkill = false;
        m_enemyUnit.m_trainingGroundSkillDamage = m_1stepPlayerStat[3];

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        while (!m_isWaitPressSkill)
        {
            yield return new WaitForFixedUpdate();
        }
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        m_tooltipObject.SetActive(false);
        m_clickIcon.SetActive(false);

        // Undims and resumes the battle so the pressed skill plays out.
        EndBlind();
        SkillTimeScaler.i.ResumeBattle();

        // Waits for the enemy wave to be wiped out, then for the finish action to end, before
        // clearing the UI and creating the step 1_2 units.
        while (!IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            yield return new WaitForFixedUpdate();
        }
        yield return StartCoroutine(StartTooltip("XML_training01_10", true, -100));
        yield return new WaitForSeconds(1f);

        while (IngameBase.i.m_isPlayingFinishAction)
        {
            yield return new WaitForFixedUpdate();
        }

        IngameUIMain.Instance.Clear();
        yield return StartCoroutine(CreateUnitsStep1_2());
    }

    IEnumerator CreateUnitsStep1()
    {
        m_playerUnit = GameTrainingGround.InstanceChild.CreateUnit(6210, 1, 10, "Guardian", m_zoneS1Ally1Player, 2f);
        yield return new WaitForEndOfFrame();
        m_enemyUnit = GameTrainingGround.InstanceChild.CreateUnit(2130, 1, 20, "Monster", m_zoneS1Enemy1, 1.5f);
        yield return new WaitForEndOfFrame();

        m_playerUnit.SetTrainingGroundStat(m_1stepPlayerStat[0], m_1stepPlayerStat[1], m_1stepPlayerStat[2]);
        m_enemyUnit.SetTrainingGroundStat(m_1stepEnemyStat[0], m_1stepEnemyStat[1], m_1stepEnemyStat[2]);

        // Both sides get the all-false AI setting here; step 3 later switches some of these flags
        // on.
        IngameBase.i.SetAI("Guardian", false, false, false);
        IngameBase.i.SetAI("Monster", false, false, false);

        // Marks the in-game session as started in the shared user data once the units exist.
        App.Instance.m_userData.m_ingameStart = true;
    }

    void SetSkillCostStep1()
    {
        // Sets the costs of both skill slots at once; a null lookup skips the step silently.
        var skillBtns = IngameUIMain.Instance.GetSkillButtons(m_playerUnit.UUID);
        if ( skillBtns != null )
        {
            skillBtns.m_skills[0].SetCostImmediately(1);
            skillBtns.m_skills[1].SetCostImmediately(2);
        }
    }

    //////////////////////////
    ///Scenario : Step #1_2///
    //////////////////////////
    IEnumerator ScenarioStep1_2()
    {
        // The units were created at the end of ScenarioStep1, so this step starts by resetting the
        // UI and setting costs for both player units.
        IngameUIMain.Instance.Reset();
        SetSkillCostStep1_2();

        //Turn off skill button
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        GameTrainingGround.InstanceChild.PlayBattle();

        SoulChangeButton.i.ManaSet = 0;
        SoulChangeButton.i.PowerSet = 0;

        // Waits until the sub unit, which is the previous player now on 10000 HP, falls below 80
        // percent, that is under 8000 HP.
        while (true) //wait subUser damage
        {
            yield return new WaitForFixedUpdate();
            if (m_playerSubUnit.HP < m_playerSubUnit.HP_MAX * 0.8f)
            {
                break;
            }
        }

        SkillTimeScaler.i.PauseBattle();
        yield return StartCoroutine(StartDialogue("bt_training_101002"));

        // Paused again because StartDialogue resumes the battle when it ends.
        SkillTimeScaler.i.PauseBattle();
        StartBlind();
        //ui_mana
        yield return StartCoroutine(StartFocusing("ui_mana"));
        yield return StartCoroutine(StartTooltip("XML_training01_07", true, -240));

        while (true)
        {
            yield return new WaitForFixedUpdate();
            // Adds one mana point per fixed step until ManaSet reaches 1, mirroring the step 1
            // power loop.
            SoulChangeButton.i.AddManaPoint(1);
            if (SoulChangeButton.i.ManaSet >= 1)
            {
                break;
            }
        }

        yield return new WaitForSeconds(1f);

        //ui_skill1
        yield return StartCoroutine(StartFocusing("ui_skill_1"));
        yield return StartCoroutine(StartTooltip("XML_training01_08", true, -240));
        yield return StartCoroutine(EndFocusing());

        yield return StartCoroutine(StartTooltip("XML_training01_09", false, -100));
        // This time the second skill is used: manager index 2, shown at button slot 1.
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_playerUnit, 2);
        m_clickIcon.SetActive(true);

        m_reservedActiveSkill = m_playerUnit.m_skill_mgr.Get(2);
        m_isWaitPressSkill = false;
        // The enemy is armed to take the new player's SKILL value, 20000, which exceeds the step
        // 1_2 enemy's 15000 HP.
        m_enemyUnit.m_trainingGroundSkillDamage = m_1_2stepPlayerStat[3];

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        while (!m_isWaitPressSkill)
        {
            yield return new WaitForFixedUpdate();
        }
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        m_tooltipObject.SetActive(false);
        m_clickIcon.SetActive(false);

        EndBlind();
        SkillTimeScaler.i.ResumeBattle();

        while (!IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(3f);

        yield return StartCoroutine(StartDialogue("bt_training_101003"));
    }

    IEnumerator CreateUnitsStep1_2()
    {
        // The step 1 player stays on the field as the sub unit. Only the references change; that
        // unit is not recreated.
        m_playerSubUnit = m_playerUnit;
        m_playerUnit = GameTrainingGround.InstanceChild.CreateUnit(1130, 1, 10, "Guardian", m_zoneS1_2Ally1Player, 2f);
        yield return new WaitForEndOfFrame();
        m_enemyUnit = GameTrainingGround.InstanceChild.CreateUnit(2130, 1, 20, "Monster", m_zoneS1_2Enemy1, 2f);
        yield return new WaitForEndOfFrame();

        m_playerUnit.SetTrainingGroundStat(m_1_2stepPlayerStat[0], m_1_2stepPlayerStat[1], m_1_2stepPlayerStat[2]);
        m_playerSubUnit.SetTrainingGroundStat(m_1_2stepSubPlayerStat[0], m_1_2stepSubPlayerStat[1], m_1_2stepSubPlayerStat[2]);
        m_enemyUnit.SetTrainingGroundStat(m_1_2stepEnemyStat[0], m_1_2stepEnemyStat[1], m_1_2stepEnemyStat[2]);

        IngameBase.i.SetAI("Guardian", false, false, false);
        IngameBase.i.SetAI("Monster", false, false, false);

        App.Instance.m_userData.m_ingameStart = true;
    }

    /// <summary>
    /// Sets costs for both the new player and the sub unit; each lookup is null-checked on its own.
    /// </summary>
    void SetSkillCostStep1_2()
    {
        var skillBtns = IngameUIMain.Instance.GetSkillButtons(m_playerUnit.UUID);
        if ( skillBtns != null )
        {
            skillBtns.m_skills[0].SetCostImmediately(2);
            skillBtns.m_skills[1].SetCostImmediately(1);
        }

        skillBtns = IngameUIMain.Instance.GetSkillButtons(m_playerSubUnit.UUID);
        if ( skillBtns != null)
        {
            skillBtns.m_skills[0].SetCostImmediately(2);
            skillBtns.m_skills[1].SetCostImmediately(2);
        }
    }

    IEnumerator ScenarioStep2()
    {
        //+ Turn off skill button
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        //- Turn off skill button

        //+title
        GameTrainingGround.InstanceChild.m_title.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_02");
        m_labelTitle.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_02");
        m_titleObject.SetActive(true);
        // UpdateSetPoint follows the direct writes to both counters.
        SoulChangeButton.i.PowerSet = 3; //기존 이전턴의 상태로 세팅
        SoulChangeButton.i.ManaSet = 1; //기존 이전턴의 상태로 세팅
        SoulChangeButton.i.UpdateSetPoint();

        Animation aniTitle = m_titleObject.GetComponent<Animation>();

        while (aniTitle)
        {
            yield return new WaitForFixedUpdate();
            if (!aniTitle.isPlaying) break;
        }
        m_titleObject.SetActive(false);
        //-title

        //+게임초기화
        IngameUIMain.Instance.Clear();

        yield return StartCoroutine(CreateUnitsStep2());

        yield return new WaitForSeconds(1f);

        IngameUIMain.Instance.Reset();
        SetSkillCostStep2();

        GameTrainingGround.InstanceChild.PlayBattle();

        yield return StartCoroutine(StartDialogue("bt_training_102001")); // start action!!

        while (true)
        {
            yield return new WaitForFixedUpdate();
            // Waits until the player drops below 93 percent of max HP, checked every fixed step;
            // with 4500 HP, that is under 4185.
            if (m_playerUnit.HP < m_playerUnit.HP_MAX * 0.93f)
            {
                break;
            }
        }

        SkillTimeScaler.i.PauseBattle();
        StartBlind();

        //Steal
        yield return StartCoroutine(StartTooltip("XML_training02_02", false, -100));
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_playerUnit, 1);
        m_clickIcon.SetActive(true);

        m_reservedActiveSkill = m_playerUnit.m_skill_mgr.Get(1);
        m_isWaitPressSkill = false;
        
        // Steal press: the enemy's damage is armed, the steal-click flag is raised and slot 1 is
        // disabled, so only slot 0 can be pressed. The loop ends when other code clears
        // m_isStealSkillButtonClick, and the flags are reset here afterwards.
        m_enemyUnit.m_trainingGroundSkillDamage = m_2stepPlayerStat[3];
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;
        IngameSkillBtns skillBtns = IngameUIMain.Instance.GetSkillButtons(m_playerUnit.UUID);
        skillBtns.m_skills[1].IsTrainingGroundSkillDisabled = true;

        while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
        {
            yield return new WaitForFixedUpdate();
        }
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
        skillBtns.m_skills[1].IsTrainingGroundSkillDisabled = false;

        m_tooltipObject.SetActive(false);
        m_clickIcon.SetActive(false);

        yield return StartCoroutine(StartFocusing("ui_power"));
        // After the press, the power gauge is zoomed and its label is set to 2 by hand. The effect
        // object is toggled off and then on so it is enabled again even if it was already active.
        SoulChangeButton.i.m_lbl_soul_power.text = "2";
        SoulChangeButton.i.m_activeEffectObjectPower.SetActive(false);
        SoulChangeButton.i.m_activeEffectObjectPower.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        yield return StartCoroutine(EndFocusing());

        EndBlind();
        SkillTimeScaler.i.ResumeBattle();

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        // The skill is fired by code through the button's Run, with the enable flag raised only
        // around the call.
        m_playerUnit.m_skill_mgr.Get(1).m_skill_btn_link.Run(false);
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        // Waits for the player's skills to finish, then arms the player to take the enemy's SKILL
        // value, 1500.
        while (m_playerUnit.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }
        m_playerUnit.m_trainingGroundSkillDamage = m_2stepEnemyStat[3];

        //play #2 steal, spine trigger
        Time.timeScale = 0.5f;
        // The enemy's skill 1 plays at half speed. The scenario waits until other code clears
        // m_isWaitSpinePauseTrigger, raised here, then restores normal time scale and pauses.
        m_enemyUnit.m_skill_mgr.Play(1);

        GameTrainingGround.InstanceChild.m_isWaitSpinePauseTrigger = true;
        while (GameTrainingGround.InstanceChild.m_isWaitSpinePauseTrigger)
        {
            yield return new WaitForFixedUpdate();
        }
        Time.timeScale = 1f;
        SkillTimeScaler.i.PauseBattle();
        StartBlind();

        yield return StartCoroutine(StartTooltip("XML_training02_03", false, -100));
        // The second steal press targets slot 1, so slot 0 is disabled this time.
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_playerUnit, 2);
        m_clickIcon.SetActive(true);

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;
        skillBtns.m_skills[0].IsTrainingGroundSkillDisabled = true;

        while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
        {
            yield return new WaitForFixedUpdate();
        }
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
        skillBtns.m_skills[0].IsTrainingGroundSkillDisabled = false;
        m_tooltipObject.SetActive(false);
        m_clickIcon.SetActive(false);

        // Focuses the ui_power entry although the mana label changes. Both entries hold the same
        // position and size, so the framing is identical.
        yield return StartCoroutine(StartFocusing("ui_power"));
        SoulChangeButton.i.m_lbl_soul_mana.text = "0";
        SoulChangeButton.i.m_activeEffectObjectMana.SetActive(false);
        SoulChangeButton.i.m_activeEffectObjectMana.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        yield return StartCoroutine(EndFocusing());

        EndBlind();
        SkillTimeScaler.i.ResumeBattle();

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        IngameSkillButton btnSkill2 = m_playerUnit.m_skill_mgr.Get(2).m_skill_btn_link;
        // Fires the second skill by code, with the same brief enable as for the first.
        btnSkill2.Run(false);
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        while(m_playerUnit.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(StartDialogue("bt_training_102002"));

        //need sp
        SkillTimeScaler.i.PauseBattle();
        // Three click tooltips play in a row under the zoomed skill view before the camera
        // returns.
        yield return StartCoroutine(StartFocusing("ui_skill_1"));
        yield return StartCoroutine(StartTooltip("XML_training02_08", true, -240));
        yield return StartCoroutine(StartTooltip("XML_training02_09", true, -240));
        yield return StartCoroutine(StartTooltip("XML_training02_10", true, -240));
        yield return StartCoroutine(EndFocusing());
        yield return StartCoroutine(StartTooltip("XML_training02_11", false, -100));
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_playerUnit, 1);
        m_clickIcon.SetActive(true);

        m_reservedActiveSkill = m_playerUnit.m_skill_mgr.Get(1);
        m_isWaitPressSkill = false;

        // The third press repeats the first steal pattern on slot 0, and the power label is then
        // set to 0.
        m_enemyUnit.m_trainingGroundSkillDamage = m_2stepPlayerStat[3];
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;
        skillBtns.m_skills[1].IsTrainingGroundSkillDisabled = true;

        while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
        {
            yield return new WaitForFixedUpdate();
        }
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
        skillBtns.m_skills[1].IsTrainingGroundSkillDisabled = false;

        m_tooltipObject.SetActive(false);
        m_clickIcon.SetActive(false);

        yield return StartCoroutine(StartFocusing("ui_power"));
        SoulChangeButton.i.m_lbl_soul_power.text = "0";
        SoulChangeButton.i.m_activeEffectObjectPower.SetActive(false);
        SoulChangeButton.i.m_activeEffectObjectPower.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        yield return StartCoroutine(EndFocusing());

        EndBlind();
        SkillTimeScaler.i.ResumeBattle();

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        m_playerUnit.m_skill_mgr.Get(1).m_skill_btn_link.Run(false);
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        while (m_playerUnit.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }

        // Ends the same way as the other steps: wave wiped out, a three-second pause, then the
        // closing dialogue.
        while (!IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(3f);

        yield return StartCoroutine(StartDialogue("bt_training_102003"));
    }

    IEnumerator CreateUnitsStep2()
    {
        // Same creation pattern as step 1 with other arguments and anchors; stats come from the
        // step 2 rows.
        m_playerUnit = GameTrainingGround.InstanceChild.CreateUnit(6210, 1, 15, "Guardian", m_zoneS2Ally1Player, 3f);
        yield return new WaitForEndOfFrame();
        m_enemyUnit = GameTrainingGround.InstanceChild.CreateUnit(5320, 1, 15, "Monster", m_zoneS2Enemy1, 2.5f);
        yield return new WaitForEndOfFrame();

        m_playerUnit.SetTrainingGroundStat(m_2stepPlayerStat[0], m_2stepPlayerStat[1], m_2stepPlayerStat[2]);
        m_enemyUnit.SetTrainingGroundStat(m_2stepEnemyStat[0], m_2stepEnemyStat[1], m_2stepEnemyStat[2]);

        IngameBase.i.SetAI("Guardian", false, false, false);
        IngameBase.i.SetAI("Monster", false, false, false);

        App.Instance.m_userData.m_ingameStart = true;
    }

    void SetSkillCostStep2()
    {
        // Both slots cost 1 in this step.
        var skillBtns = IngameUIMain.Instance.GetSkillButtons(m_playerUnit.UUID);
        if ( skillBtns != null)
        {
            skillBtns.m_skills[0].SetCostImmediately(1);
            skillBtns.m_skills[1].SetCostImmediately(1);
        }
    }

    //////////////////////////
    ///Scenario : Step #3/////
    //////////////////////////
    IEnumerator CreateUnitsStep3(int step)
    {
        // Creates units in stages. Stage 1 spawns two allies and two enemies, stage 2 adds a
        // second shark, stage 3 adds the Ariato ally, and any other value spawns nothing. Every
        // call then resets AI for both sides and sets Joan's slot costs to 3 and 2. Stage 1 must
        // have run first, because m_unitAllyJoan is read on every call.
        switch ( step )
        {
            case 1:
                m_unitAllyJoan = GameTrainingGround.InstanceChild.CreateUnit(6440, 1, 10, "Guardian", m_zoneS3AllyJoan, 2f);
                m_unitAllyJoan.SetTrainingGroundStat(m_3StatAllyJoan[0], m_3StatAllyJoan[1], m_3StatAllyJoan[2]);
                m_unitAllyArteen = GameTrainingGround.InstanceChild.CreateUnit(5220, 1, 10, "Guardian", m_zoneS3AllyArteen, 2f);
                m_unitAllyArteen.SetTrainingGroundStat(m_3StatAllyArteen[0], m_3StatAllyArteen[1], m_3StatAllyArteen[2]);
                m_unitEnemyBomb = GameTrainingGround.InstanceChild.CreateUnit(2210, 3, 20, "Monster", m_zoneS3EnemyBomb, 1.5f);
                m_unitEnemyBomb.SetTrainingGroundStat(m_3StatEnemyBomb[0], m_3StatEnemyBomb[1], m_3StatEnemyBomb[2]);
                m_unitEnemyShark = GameTrainingGround.InstanceChild.CreateUnit(4210, 3, 20, "Monster", m_zoneS3EnemyShark, 1.5f);
                m_unitEnemyShark.SetTrainingGroundStat(m_3stepEnemyShark[0], m_3stepEnemyShark[1], m_3stepEnemyShark[2]);
                break;
            case 2:
                m_unitEnemyShark2 = GameTrainingGround.InstanceChild.CreateUnit(4210, 3, 20, "Monster", m_zoneS3EnemyShark2, 1.5f);
                m_unitEnemyShark2.SetTrainingGroundStat(m_3stepEnemyShark[0], m_3stepEnemyShark[1], m_3stepEnemyShark[2]);
                break;
            case 3:
                m_unitAllyAriato = GameTrainingGround.InstanceChild.CreateUnit(3250, 3, 10, "Guardian", m_zoneS3AllyArieto, 2f);
                m_unitAllyAriato.SetTrainingGroundStat(m_3StatAllyAriato[0], m_3StatAllyAriato[1], m_3StatAllyAriato[2]);
                break;
            default:
                break;
        }
        yield return new WaitForEndOfFrame();
        IngameBase.i.SetAI("Guardian", false, false, false);
        IngameBase.i.SetAI("Monster", false, false, false);

        var btns = IngameUIMain.Instance.GetSkillButtons(m_unitAllyJoan.UUID);
        if ( btns != null )
        {
            btns.m_skills[0].SetCostImmediately(3);
            btns.m_skills[1].SetCostImmediately(2);
        }

        App.Instance.m_userData.m_ingameStart = true;
    }

    /// <summary>
    /// Step 3 units, filled in by the CreateUnitsStep3 stages and read by ScenarioStep3.
    /// </summary>
    Unit m_unitAllyJoan = null;
    Unit m_unitAllyArteen = null;
    Unit m_unitAllyAriato = null;
    Unit m_unitEnemyShark = null;
    Unit m_unitEnemyShark2 = null;
    Unit m_unitEnemyBomb = null;

    IEnumerator ScenarioStep3()
    {
        //+ Turn off skill button
        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
        //- Turn off skill button

        //+title
        m_titleObject.SetActive(true);
        GameTrainingGround.InstanceChild.m_title.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_03");
        m_labelTitle.text = LocalizationManager.Instance.GetString("UI_hallofhero_training_03");
        Animation aniTitle = m_titleObject.GetComponent<Animation>();

        while (aniTitle)
        {
            yield return new WaitForFixedUpdate();
            if (!aniTitle.isPlaying) break;
        }
        m_titleObject.SetActive(false);
        //-title

        m_clickIcon.SetActive(false);

        //+게임초기화
        IngameUIMain.Instance.Clear();

        yield return StartCoroutine(CreateUnitsStep3(1));

        yield return new WaitForSeconds(1f);

        IngameUIMain.Instance.Reset();
        // The property guide button is shown right after the reset.
        IngameUIMain.Instance.m_propertyGuide.SetActive(true);

        GameTrainingGround.InstanceChild.PlayBattle();

        SoulChangeButton.i.ManaSet = 0;
        // Step 3 opens with power 2 and mana 0.
        SoulChangeButton.i.PowerSet = 2;
        SoulChangeButton.i.UpdateSetPoint();

        yield return StartCoroutine(StartDialogue("bt_training_103001")); // start action!!

        //condition
        SkillTimeScaler.i.PauseBattle();

        // Same button-to-effect-plane conversion as GetSkillPositionToUIEffectCamera, applied here
        // to the property guide button.
        Vector3 positionBtnWorld = IngameUIMain.Instance.m_propertyGuide.transform.position;
        Vector3 positionBtnScreen = GameObject.FindGameObjectWithTag("Camera_IngameUIMain").camera.WorldToScreenPoint(positionBtnWorld);
        Vector3 positionResult = GameObject.FindGameObjectWithTag("Camera_EffectSpace").camera.ScreenToWorldPoint(positionBtnScreen);
        positionResult.z = 0;

        IngameUIMain.Instance.m_propertyGuide.GetComponent<UIButton>().enabled = true;
        IngameUIMain.Instance.m_propertyGuide.SetActive(true);
        m_clickIcon.transform.position = positionResult;
        m_clickIcon.SetActive(true);
        // Started without waiting, so the tooltip shows while the property-button wait below runs.
        StartCoroutine(StartTooltip("XML_training03_03", false, -100));

        // Hooks the guide press to IngameUIMain's training handler and clears its release
        // handlers. The scenario then waits until other code clears m_isWaitPropertyButtonClick.
        IngameUIMain.Instance.m_propertyGuide.GetComponent<UIButton>().onPressed.Add(new EventDelegate(IngameUIMain.Instance.OnClickGuideTrainingGround));
        IngameUIMain.Instance.m_propertyGuide.GetComponent<UIButton>().onUnpressed.Clear();

        GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick = true;

        while (GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick)
        {
            yield return new WaitForFixedUpdate();
        }

        m_tooltipObject.SetActive(false);
        IngameUIMain.Instance.m_propertyGuide.GetComponent<UIButton>().enabled = false;

        // The explanation panel stays up, with the battle paused, until a left click clears
        // m_isWaitingClick through Update.
        IngameUIMain.Instance.m_propertyGuideExplain.SetActive(true);
        m_clickIcon.SetActive(false);

        SkillTimeScaler.i.PauseBattle();
        m_isWaitingClick = true;

        while (m_isWaitingClick)
        {
            yield return new WaitForFixedUpdate();
        }

        IngameUIMain.Instance.m_propertyGuideExplain.SetActive(false);
        SkillTimeScaler.i.ResumeBattle();

        yield return new WaitForSeconds(2f);

        SkillTimeScaler.i.PauseBattle();

        // Marks the bomb enemy with an arrow prefab parented to it, 3 units above and scaled to
        // 0.01. It follows the bomb until it is destroyed after the press.
        Transform targetArrow = Util.InstPrefab("TrainingTargetIcon", "Prefabs/IngameCustom/", false).transform;
        targetArrow.parent = m_unitEnemyBomb.transform;
        targetArrow.localPosition = new Vector3(0, 3f);
        targetArrow.localScale = new Vector3(0.01f, 0.01f, 0.01f);

        yield return StartCoroutine(StartTooltip("XML_training03_04", true, -100));
        StartBlind();

        yield return StartCoroutine(StartTooltip("XML_training03_05", false, -100));
        m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_unitAllyJoan, 2);
        m_clickIcon.SetActive(true);

        m_reservedActiveSkill = m_unitAllyJoan.m_skill_mgr.Get(2);
        m_isWaitPressSkill = false;

        // The bomb is armed to take Joan's SKILL value, 1500, against its 2500 HP.
        m_unitEnemyBomb.m_trainingGroundSkillDamage = m_3StatAllyJoan[3];

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
        GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;

        {   //scope
            var btns = IngameUIMain.Instance.GetSkillButtons(m_unitAllyJoan.UUID);
            // Only Joan's slot 1 skill stays pressable; all other slots are disabled.
            SetButtonIgnoreDisable(btns.m_skills[1].m_skill_obj_link);

            while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
            {
                yield return new WaitForFixedUpdate();
            }
            // Unity's object test is false for a destroyed object, so the destroy is skipped if
            // the arrow no longer exists.
            if (targetArrow)
            {
                Destroy(targetArrow.gameObject);
            }

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
            GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
            ClearButtonDisableAll();

            m_tooltipObject.SetActive(false);
            m_clickIcon.SetActive(false);
            EndBlind();
            SkillTimeScaler.i.ResumeBattle();

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
            // After the flags are reset and the battle resumes, the skill is run by code through
            // the button.
            btns.m_skills[1].Run(false);
        }

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        while (m_unitAllyJoan.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }


        // The next stage starts only once the bomb enemy is dead.
        while (!m_unitEnemyBomb.DEATH)
        {
            yield return new WaitForFixedUpdate();
        }

        ////////step 2
        yield return StartCoroutine(CreateUnitsStep3(2));
        // After the extra shark spawns, monsters get the AI setting with the first two flags on;
        // guardians get the same after Ariato joins.
        IngameBase.i.SetAI("Monster", true, true, false);

        yield return new WaitForSeconds(2f);

        yield return StartCoroutine(StartDialogue("bt_training_103002"));

        yield return StartCoroutine(CreateUnitsStep3(3));
        IngameBase.i.SetAI("Guardian", true, true, false);

        yield return new WaitForFixedUpdate();

        IngameUIMain.Instance.Reset();

        // Power is raised to 5 before the Ariato presses.
        SoulChangeButton.i.PowerSet = 5;
        SoulChangeButton.i.UpdateSetPoint();

        yield return new WaitForSeconds(2f);

        {
            // Polls every half second until Ariato's slot 0 reports available. The guided press
            // then follows Joan's pattern, with the first shark armed to take 5000.
            var btns = IngameUIMain.Instance.GetSkillButtons(m_unitAllyAriato.UUID);
            while (true)
            {
                if (btns.m_skills[0].IsAvail(false, false))
                {
                    break;
                }
                yield return new WaitForSeconds(0.5f);
            }

            SkillTimeScaler.i.PauseBattle();
            yield return StartCoroutine(StartTooltip("XML_training03_08", true, -100));
            StartBlind();
            m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_unitAllyAriato, 1);
            m_clickIcon.SetActive(true);

            m_reservedActiveSkill = m_unitAllyAriato.m_skill_mgr.Get(1);
            m_isWaitPressSkill = false;

            m_unitEnemyShark.m_trainingGroundSkillDamage = m_3StatAllyAriato[3];

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
            GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;
            SetButtonIgnoreDisable(btns.m_skills[0].m_skill_obj_link);

            while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
            {
                yield return new WaitForFixedUpdate();
            }

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
            GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
            ClearButtonDisableAll();

            m_tooltipObject.SetActive(false);
            m_clickIcon.SetActive(false);
            EndBlind();
            SkillTimeScaler.i.ResumeBattle();

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
            btns.m_skills[0].Run(false);
        }

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        // Waits for Joan's skill manager to stop playing before the next round.
        while (m_unitAllyJoan.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(3f);
        {
            // Repeats the Ariato press against the second shark, this time without a tooltip.
            var btns = IngameUIMain.Instance.GetSkillButtons(m_unitAllyAriato.UUID);
            while (true)
            {
                if (btns.m_skills[0].IsAvail(false, false))
                {
                    break;
                }
                yield return new WaitForSeconds(0.5f);
            }

            SkillTimeScaler.i.PauseBattle();
            StartBlind();
            m_clickIcon.transform.position = GetSkillPositionToUIEffectCamera(m_unitAllyAriato, 1);
            m_clickIcon.SetActive(true);

            m_reservedActiveSkill = m_unitAllyAriato.m_skill_mgr.Get(1);
            m_isWaitPressSkill = false;

            m_unitEnemyShark2.m_trainingGroundSkillDamage = m_3StatAllyAriato[3];

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
            GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = true;
            SetButtonIgnoreDisable(btns.m_skills[0].m_skill_obj_link);

            while (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
            {
                yield return new WaitForFixedUpdate();
            }

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;
            GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
            ClearButtonDisableAll();

            m_tooltipObject.SetActive(false);
            m_clickIcon.SetActive(false);
            EndBlind();
            SkillTimeScaler.i.ResumeBattle();

            GameTrainingGround.InstanceChild.m_isEnabledSkillButton = true;
            btns.m_skills[0].Run(false);
        }

        GameTrainingGround.InstanceChild.m_isEnabledSkillButton = false;

        while (m_unitAllyJoan.m_skill_mgr.IsPlaying())
        {
            yield return new WaitForFixedUpdate();
        }

        // Closes the same way as the other steps: wave wiped out, three seconds, then the final
        // dialogue.
        while (!IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(3f);

        yield return StartCoroutine(StartDialogue("bt_training_103003"));
    }
    #endregion
}
