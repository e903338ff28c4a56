/*
 * Runs the first tutorial cinematic as a chain of coroutines on CutSceneBase. Start stages the
 * characters, fills the skill-slot UI and polls the intro title animation; when it stops,
 * OnEndStartAni sets m_seq to 6 and starts CutScene04. Each CutSceneNN coroutine moves characters
 * from the shared m_allyCharacters and m_enemyCharacters lists between ZoneManager positions,
 * polls every frame until a move lands or an animation ends, then calls OnClickTalk; CutScene03
 * also waits on m_isSkill until OnClickSkill1 clears it. Escape and the skip buttons pause through
 * Time.timeScale, and each path that loads the lobby first records the cutscene as complete in
 * user data and through RequestTutorialSequenceUpdate.
 */
#define ENABLE_DEBUG_LOG
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CutSceneTutorial1 : CutSceneBase
{
    /// <summary>
    /// Intro title object shown by Start. While it is active, OnClickSceneSkip and
    /// OnClickCutSceneSkip return at once, and CheckTutorialStart watches the Animation in its
    /// children to know when the intro is over.
    /// </summary>
    public GameObject m_tutorialSceneAni;
    public UILabel m_tutorialLabel;
    /// <summary>
    /// Skip-confirm panel, filled with localized text in Start and then hidden. Update,
    /// OnClickContiue and OnClickSceneSkip flip its active state, and each flip also toggles
    /// Time.timeScale between 0 and 1.
    /// </summary>
    public GameObject m_skip_panel;

    /// <summary>
    /// Parent for the two magic-circle effects attached in CreateBuiltInPrefabs. CutScene04
    /// activates it; of its children only the action circle starts inactive, and CutScene05 enables
    /// that one.
    /// </summary>
    public GameObject m_foundationCutTwo;
    public GameObject m_foundationCutTwoEft2;
    /// <summary>
    /// Falling-dust effect: CreateBuiltInPrefabs instantiates it, Start hides it and CutScene07
    /// turns it on together with the camera shake.
    /// </summary>
    public GameObject m_cutTwoEft3;

    /// <summary>
    /// The soul button, skill button and guide label are hidden in Start and shown only while
    /// CutScene03 waits for a skill press.
    /// </summary>
    public GameObject m_SoulButton;
    public GameObject m_SkillButton;
    public UILabel m_skillGuide;
    /// <summary>
    /// Skill-slot roots, searched by child names such as Skill1/Texture_Skillicon. Start fills
    /// slots 0 to 3 from m_allyPromotions and slot 4 again from the first ally promotion, so the
    /// array needs at least five entries; CutScene03 shows every slot but the last.
    /// </summary>
    public GameObject[] m_SkillList;
    private GameObject m_background;
    private GameObject m_backgroundCollider;
    private GameObject m_foundataionCutTwoEft1;

    /// <summary>
    /// Promotion ids loaded in this order into m_allyCharacters, so indices 0 to 3 match ALLY.HERO
    /// to ALLY.ROCKSLY; the length also drives the skill-slot loop in Start and the reset loop in
    /// CutScene04.
    /// </summary>
    readonly int[] m_allyPromotions = { 6213, 6313, 6453, 6333 };
    /// <summary>
    /// Promotion ids loaded in this order into m_enemyCharacters at indices 0 to 3, matching
    /// ENEMY.Warrior to ENEMY.Giant; SetCharacter then appends the cn_moruk character at index 4
    /// for ENEMY.Mo.
    /// </summary>
    readonly int[] m_enemyPromotions = { 2233, 2273, 2313, 2323 };
    
    /// <summary>
    /// Set true by CutScene03 before each skill prompt; the coroutine spins on it every frame, and
    /// OnClickSkill1 is the only method that clears it.
    /// </summary>
    private bool m_isSkill = false;
    
    /// <summary>
    /// Index into m_allyCharacters through Ally(); the values follow the order in which
    /// SetCharacter adds characters, with GIRL at 4 being the cn_girl character added after the
    /// four promotions.
    /// </summary>
    private enum ALLY
    {
        HERO = 0,
        DARWIN,
        HEKATE,
        ROCKSLY,
        GIRL
    };

    /// <summary>
    /// Index into m_enemyCharacters through Enemy(); Warrior to Giant follow m_enemyPromotions, and
    /// Mo at 4 is the cn_moruk character SetCharacter adds after them.
    /// </summary>
    private enum ENEMY
    {
        Warrior,
        Rich,
        HellHound,
        Giant,
        Mo,
    };
    
   
    /// <summary>
    /// Sets up the scene in one pass: zone and app flags, the hidden skip panel, talk data, the
    /// intro title, all characters, background music and the skill-slot UI. The intro is then
    /// watched by CheckTutorialStart, which hands over to CutScene04.
    /// </summary>
    void Start()
    {
        // The zone type is set before SetCharacter, further down, reads the ZoneManager zone
        // transforms.
        ZoneManager.Instance.SetZoneType(INGAME_ZONE_TYPE.TUTORIAL);

        App.Instance.m_userData.m_ingameStart = true;
       
        //Skip Panel
        m_skip_panel.SetActive(false);
        // PageReport is optional on the panel; without it the panel is only hidden and keeps
        // whatever text it already has.
        var report = m_skip_panel.GetComponent<PageReport>();
        if (report != null)
        {
            report.SetData(LocalizationManager.Instance.GetString("SYS_tutorial_skipcheck_01"), null, null, true, LocalizationManager.Instance.GetString("UI_common_confirm_01"), LocalizationManager.Instance.GetString("UI_common_cancel_01"), true);
        }

        m_cutTwoEft3.SetActive(false);

        App.Instance.m_isBlockedEscapeKey = true;

        App.Instance.SCENE = SCENE_STATE.CutScene_Tutorial1;
        m_illustTalkObject.SetActive(false);
        ParseXmlTalk("CutSceneTutorial", "CutSceneSetXML/");

        
        m_tutorialSceneAni.SetActive(true);
        m_tutorialLabel.text = LocalizationManager.Instance.GetString("SYS_cinematic_tutorialtitle_01");
        SetCharacter();

        // Started by name, so it runs on this component and StopAllCoroutines here would also end
        // it.
        StartCoroutine("CheckTutorialStart");
       
        // Registers a one-clip connection named "Lobby" for the cinematic music and plays it at
        // once.
        SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Lobby", new AudioClip[] {
             Util.LoadAudioClip("cutScene1019_0910", "Sounds/bgm", false)
        }));
        SoundManager.PlayConnection("Lobby", false);
        m_SoulButton.SetActive(false);
        m_SkillButton.SetActive(false);
        m_skillGuide.gameObject.SetActive(false);

       
        // Fills skill slots 0 to 3, one per ally promotion, and hides each one; the same steps are
        // repeated below by hand for slot 4.
        int countSkillList = m_allyPromotions.Length;
        for (int idx = 0; idx < countSkillList; idx++)
        {
            UITexture unitIcon = m_SkillList[idx].transform.FindChild("Texture_Unit").GetComponent<UITexture>();
            if (unitIcon != null)
                unitIcon.mainTexture = Util.LoadUnitIcon(m_allyPromotions[idx]);

            // Integer division drops the last digit: 6213 / 10 = 621, times 10 gives 6210, and
            // that id is what the skill icon, cost and cost-type lookups receive.
            int soulId = m_allyPromotions[idx] / 10 * 10;
            UITexture skill1Icon = m_SkillList[idx].transform.FindChild("Skill1").transform.FindChild("Texture_Skillicon").GetComponent<UITexture>();
            if (skill1Icon != null)
                skill1Icon.mainTexture = Util.LoadActiveSkillIcon(soulId, 1);

            UILabel skill1Cost = m_SkillList[idx].transform.FindChild("Skill1").transform.FindChild("Label_SoulStack").GetComponent<UILabel>();
            if (skill1Cost != null)
                skill1Cost.text = Util.GetSkillCost(soulId, 1).ToString();

            UISprite skill1CostIcon = m_SkillList[idx].transform.FindChild("Skill1").transform.FindChild("Sprite_SoulYellowS").GetComponent<UISprite>();
            if (skill1CostIcon != null)
                skill1CostIcon.spriteName = Util.GetSkillCostType(soulId, 1) == SKILL_COST_TYPE.POWER ? "soul_YS" : "soul_BS";


            UITexture skill2Icon = m_SkillList[idx].transform.FindChild("Skill2").transform.FindChild("Texture_Skillicon").GetComponent<UITexture>();
            if (skill2Icon != null)
                skill2Icon.mainTexture = Util.LoadActiveSkillIcon(soulId, 2);

            UILabel skill2Cost = m_SkillList[idx].transform.FindChild("Skill2").transform.FindChild("Label_SoulStack").GetComponent<UILabel>();
            if (skill2Cost != null)
                skill2Cost.text = Util.GetSkillCost(soulId, 2).ToString();

            UISprite skill2CostIcon = m_SkillList[idx].transform.FindChild("Skill2").transform.FindChild("Sprite_SoulYellowS").GetComponent<UISprite>();
            if (skill2CostIcon != null)
                skill2CostIcon.spriteName = Util.GetSkillCostType(soulId, 2) == SKILL_COST_TYPE.POWER ? "soul_YS" : "soul_BS";

            // Slots stay hidden until CutScene03 shows them for each skill prompt.
            m_SkillList[idx].SetActive(false);
        }

        // Slot 4 gets the first ally promotion, 6213, the same unit as slot 0. CutScene03's loops
        // stop at Length - 1, so with five slots this one is not among those it shows.
        int darwinSlotIndex = 4;
        UITexture darwinUnitIcon = m_SkillList[darwinSlotIndex].transform.FindChild("Texture_Unit").GetComponent<UITexture>();
        if (darwinUnitIcon != null)
            darwinUnitIcon.mainTexture = Util.LoadUnitIcon(m_allyPromotions[0]);

        int darwinSoulId = m_allyPromotions[0] / 10 * 10;
        UITexture darwinSkill1Icon = m_SkillList[darwinSlotIndex].transform.FindChild("Skill1").transform.FindChild("Texture_Skillicon").GetComponent<UITexture>();
        if (darwinSkill1Icon != null)
            darwinSkill1Icon.mainTexture = Util.LoadActiveSkillIcon(darwinSoulId, 1);

        UILabel darwinSkill1Cost = m_SkillList[darwinSlotIndex].transform.FindChild("Skill1").transform.FindChild("Label_SoulStack").GetComponent<UILabel>();
        if (darwinSkill1Cost != null)
            darwinSkill1Cost.text = Util.GetSkillCost(darwinSoulId, 1).ToString();

        UISprite darwinSkill1CostIcon = m_SkillList[darwinSlotIndex].transform.FindChild("Skill1").transform.FindChild("Sprite_SoulYellowS").GetComponent<UISprite>();
        if (darwinSkill1CostIcon != null)
            darwinSkill1CostIcon.spriteName = Util.GetSkillCostType(darwinSoulId, 1) == SKILL_COST_TYPE.POWER ? "soul_YS" : "soul_BS";


        UITexture darwinSkill2Icon = m_SkillList[darwinSlotIndex].transform.FindChild("Skill2").transform.FindChild("Texture_Skillicon").GetComponent<UITexture>();
        if (darwinSkill2Icon != null)
            darwinSkill2Icon.mainTexture = Util.LoadActiveSkillIcon(darwinSoulId, 2);

        UILabel darwinSkill2Cost = m_SkillList[darwinSlotIndex].transform.FindChild("Skill2").transform.FindChild("Label_SoulStack").GetComponent<UILabel>();
        if (darwinSkill2Cost != null)
            darwinSkill2Cost.text = Util.GetSkillCost(darwinSoulId, 2).ToString();

        UISprite darwinSkill2CostIcon = m_SkillList[darwinSlotIndex].transform.FindChild("Skill2").transform.FindChild("Sprite_SoulYellowS").GetComponent<UISprite>();
        if (darwinSkill2CostIcon != null)
            darwinSkill2CostIcon.spriteName = Util.GetSkillCostType(darwinSoulId, 2) == SKILL_COST_TYPE.POWER ? "soul_YS" : "soul_BS";

        m_SkillList[darwinSlotIndex].SetActive(false);

    }

    /// <summary>
    /// Escape toggles pause: each key release flips Time.timeScale between 0 and 1 and flips the
    /// skip panel. While paused, WaitForSeconds and deltaTime-driven fades in the coroutines stall,
    /// but WaitForEndOfFrame loops keep polling every frame.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Any positive scale counts as running, so a scale of 0.5 also goes to 0, and the next
            // press restores 1 rather than 0.5.
            if (Time.timeScale > 0)
            { 
                Time.timeScale = 0;
            }
            else
            {  
                Time.timeScale = 1;
            }
     
            m_skip_panel.SetActive(!m_skip_panel.activeSelf);
        }
    }
    /// <summary>
    /// Instantiates the background, its collider and the cinema effects this scene reuses. The two
    /// magic circles are parented under m_foundationCutTwo, so they follow it and show only while
    /// it is active.
    /// </summary>
    public override void CreateBuiltInPrefabs()
    {
        m_background = Util.InstPrefab("Field_Volcano", "BackGrounds/Prefabs/");
        m_backgroundCollider = Util.InstPrefab("BackGroundCollider", "Prefabs/");

        m_cutTwoEft3 = Util.InstPrefab("fx_cinema_tutorial_fall_dust", "Prefabs/Effects/Cinema/");
        m_foundataionCutTwoEft1 = Util.InstPrefab("fx_cinema_tutorial_magic_circle_passive", "Prefabs/Effects/Cinema/");
        m_foundationCutTwoEft2 = Util.InstPrefab("fx_cinema_tutorial_magic_circle_action", "Prefabs/Effects/Cinema/");
        // The action circle starts hidden; CutScene05 enables it when the girl begins to rise.
        m_foundationCutTwoEft2.SetActive(false);

        Util.AttachToParent(m_foundataionCutTwoEft1.transform, m_foundationCutTwo.transform);
        Util.AttachToParent(m_foundationCutTwoEft2.transform, m_foundationCutTwo.transform);
    }

    /// <summary>
    /// Polls the intro title once per frame until its Animation stops, then calls OnEndStartAni
    /// once. If the title object is null, the routine ends at once and OnEndStartAni is not called
    /// from here; with no Animation in its children it logs an error and stops.
    /// </summary>
    private IEnumerator CheckTutorialStart()
    {
        if (m_tutorialSceneAni != null)
        {
            while (true)
            {
                // The Animation is fetched again after every frame wait, so the check follows
                // whichever Animation is in the children at that moment.
                yield return new WaitForEndOfFrame();
                Animation ani = m_tutorialSceneAni.GetComponentInChildren<Animation>();
                if (ani == null)
                {
                    Debug.LogError("CheckTutorialStart에 Animation이 없습니다.");
                    yield break;
                }


                if (!ani.isPlaying)
                {
                    OnEndStartAni();
                    break;
                }
            }

        }
    }
    /// <summary>
    /// Ends the intro: hides the title and the talk illustration, puts m_seq at 6 and starts
    /// CutScene04. Does nothing if the title object is null.
    /// </summary>
    public void OnEndStartAni()
    {
        if (m_tutorialSceneAni != null)
        {
            m_tutorialSceneAni.SetActive(false);
            m_illustTalkObject.SetActive(false);
            // 6 is the same value SkipCutScene sets before starting CutScene04, and SkipCutScene's
            // first branch keys on m_seq <= 6.
            m_seq = 6;
            StartCoroutine("CutScene04");
        }
    }
    

    /// <summary>
    /// Looks up by enum value; the cast relies on SetCharacter having filled the list in ALLY
    /// order.
    /// </summary>
    private CharacterAnimation Ally(ALLY ally)
    {
        return m_allyCharacters[(int)ally];
    }

    private CharacterAnimation Enemy(ENEMY enemy)
    {
        return m_enemyCharacters[(int)enemy];
    }


    #region UI
    /// <summary>
    /// Leaves the tutorial at once: records CutSceneComplete in user data and through
    /// RequestTutorialSequenceUpdate, clears the escape block, sets SCENE and loads the lobby.
    /// </summary>
    public void OnClickSkip()
    {
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.CutSceneComplete;
        PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.CutSceneComplete);
    
        App.Instance.m_isBlockedEscapeKey = false;
        App.Instance.SCENE = SCENE_STATE.Lobby;
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
    }

	/// <summary>
	/// The same toggle as Escape in Update: flips Time.timeScale between 0 and 1 and flips the skip
	/// panel, so calling it while paused resumes play and hides the panel.
	/// </summary>
	public void OnClickContiue()
	{
		if (Time.timeScale > 0)
		{ 
			Time.timeScale = 0;
		}
		else
		{  
			Time.timeScale = 1;
		}
		
		m_skip_panel.SetActive(!m_skip_panel.activeSelf);
	}

	/// <summary>
	/// An Escape-style toggle that is ignored while the intro title is still up, so this button
	/// cannot pause the game over the intro.
	/// </summary>
	public void OnClickSceneSkip()
	{
		if (m_tutorialSceneAni.activeSelf)
			return;
		
		if (Time.timeScale > 0)
		{ 
			Time.timeScale = 0;
		}
		else
		{  
			Time.timeScale = 1;
		}
		
		m_skip_panel.SetActive(!m_skip_panel.activeSelf);
	}
	
	
    /// <summary>
    /// Skips the current cutscene step, not the whole tutorial. It is ignored during the intro and
    /// while a skip is already running. It clears all speech bubbles, stops every coroutine on this
    /// component, including the running CutSceneNN, and lets SkipCutScene choose where to go from
    /// m_seq.
    /// </summary>
    public void OnClickCutSceneSkip()
    {
        if (m_tutorialSceneAni.activeSelf)
            return;

		Debug.Log ("CutSceneSkip : " +  m_seq);

        // m_isSkip stays true until SkipCutScene ends, so repeated presses during the fade are
        // dropped.
        if (m_isSkip)
            return;

        // Null entries are passed over; the bubbles are destroyed, but the list itself is left as
        // it is.
        int countBubbleText = m_charactersBubbleText.Count;
        for (int idx = 0; idx < countBubbleText; idx++)
        {
            if (m_charactersBubbleText[idx] != null)
            {
                Destroy(m_charactersBubbleText[idx]);
            }
        }

        // Stops the running CutSceneNN so it cannot keep moving characters while SkipCutScene
        // repositions them.
        StopAllCoroutines();
        m_isSkip = true;
        StartCoroutine("SkipCutScene");
    }
    /// <summary>
    /// Records completion first, waits for the fade, then branches on m_seq: at 6 or below it
    /// resumes play from CutScene04, from 7 to 16 it loads the lobby, and above 16 it only clears
    /// m_isSkip. Example: with m_seq 3 the first branch runs; with m_seq 10 the lobby loads.
    /// </summary>
    IEnumerator SkipCutScene()
    {
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.CutSceneComplete;
        PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.CutSceneComplete);
		
        // Runs SetFadeIn as a nested coroutine and resumes only after it finishes.
        yield return StartCoroutine("SetFadeIn");

        if (m_seq <= 6)
        {
            m_illustTalkObject.SetActive(false);
            m_seq = 6;
            // Cleared before starting CutScene04 because that coroutine reaches OnClickTalk
            // without yielding, inside this StartCoroutine call, and the OnClickTalk override
            // returns early while m_isSkip is set.
            m_isSkip = false;
            StartCoroutine("CutScene04");
        }
        else if (m_seq <= 16)
        {

            App.Instance.LoadLevel(SCENE_STATE.Lobby);
        }
        // Also reached after the lobby load call and when m_seq is above 16.
        m_isSkip = false;
    }
    /// <summary>
    /// Talk advances are dropped while a skip is in progress; otherwise the base handling runs.
    /// </summary>
    public override void OnClickTalk()
    {
        if (m_isSkip)
            return;

        base.OnClickTalk();
    }
    /// <summary>
    /// Bound to the skill button; clearing m_isSkill releases whichever CutScene03 skill prompt is
    /// waiting. A press while no prompt is open only sets a flag that is already false.
    /// </summary>
    public void OnClickSkill1()
    {
        m_isSkill = false;
    }
    #endregion

    /// <summary>
    /// Loads the four enemy promotions, then cn_moruk, then the four ally promotions, then cn_girl,
    /// and places each 10 units outside its zone: enemies to the right of m_zone_enemy, the rest to
    /// the left of m_zone_ally. The ALLY and ENEMY indices rely on this add order.
    /// </summary>
    public void SetCharacter()
    {
        int count = 0;

        foreach (int promiotion in m_enemyPromotions)
        {
            m_enemyCharacters.Add(LoadCharacter(promiotion));
            m_enemyCharacters[count].SetSpeed("stand", 1.0f);
            m_enemyCharacters[count].Play("stand", true);

            // count doubles as list index and zone index, so m_zone_enemy needs at least four
            // entries here.
            Vector3 pos = ZoneManager.Instance.m_zone_enemy[count].position;
            pos += Vector3.right * 10.0f;
            m_enemyCharacters[count].transform.position = pos;

            ++count;
        }


        // After the loop count is 4, so this character becomes ENEMY.Mo and stands beside ally
        // zone 4, facing right like the allies.
        m_enemyCharacters.Add(LoadCharacter("cn_moruk", 10));
        m_enemyCharacters[count].SetSpeed("stand", 1.0f);
        m_enemyCharacters[count].Play("stand", true);

        Vector3 posMaru = ZoneManager.Instance.m_zone_ally[count].position;
        posMaru += Vector3.left * 10.0f;
        m_enemyCharacters[count].transform.position = posMaru;
        m_enemyCharacters[count].LookTargetRight();

        ++count;

        count = 0;
        // count restarts at 0, so the allies fill indices 0 to 3 of their own list.
        foreach (int promotion in m_allyPromotions)
        {
            m_allyCharacters.Add(LoadCharacter(promotion));
            m_allyCharacters[count].SetSpeed("stand", 1.0f);
            m_allyCharacters[count].Play("stand", true);

            Vector3 pos = ZoneManager.Instance.m_zone_ally[count].position;
            pos += Vector3.left * 10.0f;
            m_allyCharacters[count].transform.position = pos;
            m_allyCharacters[count].LookTargetRight();
            ++count;
        }

        // count is 4 again after the loop, so the girl takes index 4 (ALLY.GIRL) and ally zone 4,
        // the same zone Mo was placed beside; m_zone_ally needs five entries.
        m_allyCharacters.Add(LoadCharacter("cn_girl", 10));
        GameObject effect = Util.InstPrefab("fx_cinema_tutorial_dark_smoke", "Prefabs/Effects/Cinema/");
        effect.transform.parent = m_allyCharacters[count].transform;
        effect.transform.localPosition = new Vector3(0.4f, 0f, 0.5f);
        // The smoke is a child of the girl, offset 0.4 right and 0.5 on z, and is stored under
        // "smoke" so CutScene05 can hide it.
        m_materialObject.Add("smoke", effect);

        m_allyCharacters[count].SetSpeed("sleep", 1.0f);
        m_allyCharacters[count].Play("sleep", true);
        Vector3 posGirl = ZoneManager.Instance.m_zone_ally[count].position;
        posGirl += Vector3.left * 10.0f;
        m_allyCharacters[count].transform.position = posGirl;
        m_allyCharacters[count].LookTargetRight();
        ++count;
    }
    /// <summary>
    /// Opening walk-in: Rich runs from ally zone 3 and Mo from ally zone 1 to 3 units left of enemy
    /// zones 0 and 2, with the girl carried 2 units above Rich. Once both arrive, Mo turns, laughs
    /// once and returns to stand; the routine then sets m_seq to 0 and calls OnClickTalk.
    /// </summary>
    IEnumerator CutScene01()
    {
        Enemy(ENEMY.Rich).transform.position = ZoneManager.Instance.m_zone_ally[3].position;
        Enemy(ENEMY.Rich).LookTargetRight();
        Enemy(ENEMY.Rich).Play("run", true);
        this.MoveTo(Enemy(ENEMY.Rich), ZoneManager.Instance.m_zone_enemy[0].transform.position + Vector3.left * 3.0f, 2.0f);

        Enemy(ENEMY.Mo).transform.position = ZoneManager.Instance.m_zone_ally[1].position;
        Enemy(ENEMY.Mo).LookTargetRight();
        this.MoveTo(Enemy(ENEMY.Mo), ZoneManager.Instance.m_zone_enemy[2].transform.position + Vector3.left * 3.0f, 2.0f);

        // The girl starts 2 units above Rich and 1 unit lower on z, and travels to the same offset
        // above Rich's target with the same 2.0 argument, so the two move together.
        Vector3 girlPos = Enemy(ENEMY.Rich).transform.position + Vector3.up * 2.0f;
        girlPos.z += -1.0f;
        Ally(ALLY.GIRL).transform.position = girlPos;
        Ally(ALLY.GIRL).LookTargetRight();

        girlPos = (ZoneManager.Instance.m_zone_enemy[0].transform.position + Vector3.up * 2.0f + Vector3.left * 3.0f);
        girlPos.z += -1.0f;
        this.MoveToNoneComplete(Ally(ALLY.GIRL), girlPos, 2.0f);

        // Vector3 == in Unity is approximate, so the loop exits once both characters are within a
        // tiny distance of their targets; the target expressions here must match those given to
        // MoveTo.
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (Enemy(ENEMY.Mo).transform.position == ZoneManager.Instance.m_zone_enemy[2].transform.position + Vector3.left * 3.0f
                && Enemy(ENEMY.Rich).transform.position == ZoneManager.Instance.m_zone_enemy[0].transform.position + Vector3.left * 3.0f)
                break;
        }


        //-------------------------------마루가 리치에게 말을 건다.----------------------------
        Enemy(ENEMY.Mo).LookTargetLeft();
       
		
        // WaitForSeconds uses scaled time, so this second lasts for as long as Escape keeps the
        // game paused.
        yield return new WaitForSeconds(1.0f);


        Enemy(ENEMY.Mo).Play("smile", false);
        SoundManager.PlaySFX(Util.LoadAudioClip("laughter_02", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (!Enemy(ENEMY.Mo).IsPlaying("smile"))
            {
                Enemy(ENEMY.Mo).SetSpeed("stand", 1.0f);
                Enemy(ENEMY.Mo).Play("stand", true);
                break;
            }
        }

        // m_seq is reset to 0 before OnClickTalk, which puts SkipCutScene in its first branch if a
        // skip comes next.
        m_seq = 0;
        OnClickTalk();

        yield break;
    }
    
    /// <summary>
    /// Mo's laugh line: a bubble nudged 0.8 right, a looping smile with laughter, then back to
    /// stand after 2.6 seconds, 0.1 longer than the 2.5 passed with the bubble, before OnClickTalk.
    /// </summary>
    IEnumerator CutScene0101()
    {
        Transform bubble = null;
        bubble = ShowBubbleText(Enemy(ENEMY.Mo), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_03"), true, 2.5f);
        bubble.localPosition = new Vector3(bubble.localPosition.x + 0.8f, bubble.localPosition.y, bubble.localPosition.z);
		
        Enemy(ENEMY.Mo).Play("smile", true);
        SoundManager.PlaySFX(Util.LoadAudioClip("laughter_02", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        yield return  new WaitForSeconds(2.6f);
       
        Enemy(ENEMY.Mo).SetSpeed("stand", 1.0f);
        Enemy(ENEMY.Mo).Play("stand", true);
        OnClickTalk();
    }

    //-------------------------------다크가 마루를 상대로 전투를 준비한다.-------------------
    IEnumerator CutScene02()
    {
        // Allies run back to their own zones while Mo and Rich head off to the right with the girl
        // carried above Rich. Only ally 0's arrival is checked; when it lands, all four allies are
        // set to stand and OnClickTalk is called.
        int i = 0;
        // Count - 1 leaves out the last entry, the girl, so this moves indices 0 to 3.
        for (i = 0; i < m_allyCharacters.Count - 1; i++)
        {
            m_allyCharacters[i].LookTargetRight();
            m_allyCharacters[i].Play("run", true);
            this.MoveTo(m_allyCharacters[i], ZoneManager.Instance.m_zone_ally[i].position, 4.0f);
        }

        Vector3 pos = ZoneManager.Instance.m_zone_enemy[2].position;
        pos += pos + Vector3.right * 10.0f;
        Enemy(ENEMY.Mo).LookTargetRight();
        this.MoveTo(Enemy(ENEMY.Mo), pos, 2.0f);
        
        

        pos = ZoneManager.Instance.m_zone_enemy[0].position;
        pos += pos + Vector3.right * 10.0f;
        Enemy(ENEMY.Rich).LookTargetRight();
        Enemy(ENEMY.Rich).Play("run", true);
        this.MoveTo(Enemy(ENEMY.Rich), pos , 2.0f);
        pos +=  Vector3.up *  2.0f;
        pos.z += -1.0f;
        Ally(ALLY.GIRL).LookTargetRight();
        this.MoveToNoneComplete(Ally(ALLY.GIRL), pos, 2.0f);


        // Other allies may still be moving when ally 0 lands; they are switched to stand
        // regardless.
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if(m_allyCharacters[0].transform.position == ZoneManager.Instance.m_zone_ally[0].position)
            {
                for (i = 0; i < m_allyCharacters.Count - 1; i++)
                {
                    m_allyCharacters[i].SetSpeed("stand", 1.0f);
                    m_allyCharacters[i].Play("stand", true);
                }

                break;
            }
        }

		OnClickTalk();
       
        yield break;
    }
    
    /// <summary>
    /// Skill tutorial: three summoned extras appear, and the player presses the skill button twice
    /// to trigger Rocksly's arrows and Darwin's strike. The extras die and fade, four more extras
    /// appear behind the party, the allies flee left and the hero runs right. After a fade it
    /// starts CutScene04 directly instead of calling OnClickTalk.
    /// </summary>
    IEnumerator CutScene03()
    {
        int i = 0;
        for (i = 0; i < m_allyCharacters.Count - 1; i++)
        {
            m_allyCharacters[i].LookTargetRight();
            m_allyCharacters[i].Play("run", true);
            this.MoveTo(m_allyCharacters[i], ZoneManager.Instance.m_zone_ally[i].position + Vector3.right * 3.0f, 2.0f);
        }

        // Three extras with promotion 2233, loaded hidden so they can pop in with the recall
        // effect once the allies stop.
        CharacterAnimation extraChar = LoadCharacter(2233);
        extraChar.gameObject.SetActive(false);

        CharacterAnimation extraChar1 = LoadCharacter(2233);
        extraChar1.gameObject.SetActive(false);

        CharacterAnimation extraChar2 = LoadCharacter(2233);
        extraChar2.gameObject.SetActive(false);

        // Registered in m_materialCharacter so CutScene04, which hides every entry there, also
        // clears them after a skip.
        m_materialCharacter.Add("char1", extraChar);
        m_materialCharacter.Add("char2", extraChar1);
        m_materialCharacter.Add("char3", extraChar2);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (m_allyCharacters[0].transform.position == ZoneManager.Instance.m_zone_ally[0].position + Vector3.right * 3.0f)
            {
                
                for (i = 0; i < m_allyCharacters.Count - 1; i++)
                {
                    m_allyCharacters[i].SetSpeed("stand", 1.0f);
                    m_allyCharacters[i].Play("stand", true);
                }
                extraChar.gameObject.SetActive(true);
                extraChar.Play("stand", true);
                // Placed 7.6 and 7.0 right of ally zones 0 and 1, and 9.5 right plus 0.6 up of
                // ally zone 1, each with its own recall effect at its position.
                extraChar.transform.position = ZoneManager.Instance.m_zone_ally[0].position + Vector3.right * 7.6f;
                GameObject warp = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
                warp.transform.position = extraChar.transform.position;
                warp.SetActive(true);

                extraChar1.gameObject.SetActive(true);
                extraChar1.Play("stand", true);
                extraChar1.transform.position = ZoneManager.Instance.m_zone_ally[1].position + Vector3.right * 7.0f;
                GameObject warp1 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
                warp1.transform.position = extraChar1.transform.position;
                warp1.SetActive(true);

                extraChar2.gameObject.SetActive(true);
                extraChar2.Play("stand", true);
                extraChar2.transform.position = ZoneManager.Instance.m_zone_ally[1].position + Vector3.right * 9.5f + Vector3.up * 0.6f;
                GameObject warp2 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
                warp2.transform.position = extraChar2.transform.position;
                warp2.SetActive(true);

                SoundManager.PlaySFX(Util.LoadAudioClip("2270_02_01", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
                break;
            }
        }

        yield return new WaitForSeconds(1.0f);

        Transform bubble = null;
        bubble = ShowBubbleText(Ally(ALLY.HERO), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_05"), true, 1.5f);
        bubble.localPosition = new Vector3(bubble.localPosition.x, 2.0f, bubble.localPosition.z);

        yield return new WaitForSeconds(1.6f);

        ShowBubbleText(Ally(ALLY.DARWIN), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_06"), true, 2.5f);

        yield return new WaitForSeconds(2.6f);

        ShowBubbleText(Ally(ALLY.ROCKSLY), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialskill_03"), true, 2.5f);

        yield return new WaitForSeconds(2.6f);

        ShowBubbleText(Ally(ALLY.DARWIN), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_07"), true, 2.5f);

        yield return new WaitForSeconds(2.6f);

        // First prompt: the UI and slots are shown, soul points are set to PowerSet 0 and ManaSet
        // 1, guide text 01 is shown, and the skill button is moved to local x 477 before waiting.
        m_SoulButton.SetActive(true);
        m_SkillButton.SetActive(true);
        m_skillGuide.gameObject.SetActive(true);
        // Length - 1 shows slots 0 to 3 of a five-slot array and leaves the last one hidden.
        for (int index = 0; index < m_SkillList.Length - 1; index++)
        {
            m_SkillList[index].SetActive(true);
        }
        // Unity's object truth test skips this block when the button has no SoulChangeButton; the
        // same reference is reused for the second prompt.
        SoulChangeButton soulChang = m_SoulButton.GetComponent<SoulChangeButton>();
        if (soulChang)
        {
            soulChang.PowerSet = 0;
            soulChang.ManaSet = 1;
            soulChang.UpdateSetPoint();
        }

        m_skillGuide.text = LocalizationManager.Instance.GetString("SYS_cinematic_tutorialskill_01");
        m_SkillButton.transform.localPosition = new Vector3(477.0f, m_SkillButton.transform.localPosition.y, m_SkillButton.transform.localPosition.z);
        // Blocks here, with one check per frame, until OnClickSkill1 clears the flag.
        m_isSkill = true;
        while (m_isSkill)
        {
            yield return new WaitForEndOfFrame();
        }

        m_SoulButton.SetActive(false);
        m_SkillButton.SetActive(false);
        m_skillGuide.gameObject.SetActive(false);
        for (int index = 0; index < m_SkillList.Length - 1; index++)
        {
            m_SkillList[index].SetActive(false);
        }

        // Darwin's z is saved, set to 20 for the arrow volley, and restored from darwin_Z
        // afterwards.
        float darwin_Z = Ally(ALLY.DARWIN).transform.position.z;
        Ally(ALLY.DARWIN).transform.position = new Vector3(Ally(ALLY.DARWIN).transform.position.x, Ally(ALLY.DARWIN).transform.position.y, 20f);
        Ally(ALLY.ROCKSLY).Play("skill1", false);
        SoundManager.PlaySFX(Util.LoadAudioClip("6330_01_01", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        SoundManager.PlaySFX(Util.LoadAudioClip("1203", "Sounds/voice_soulist/active_skill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        // 1.35 seconds into skill1, the three arrows are launched from 0.9 above Rocksly toward
        // 0.9 above each extra.
        yield return new WaitForSeconds(1.35f);

        GameObject skillArr1 = Util.InstPrefab("fx_bullet_skill_magicArrow", "Prefabs/Effects/Bullet/");
        skillArr1.transform.position = Ally(ALLY.ROCKSLY).transform.position + Vector3.up * 0.9f;
        this.ObjectMoveTo(skillArr1, extraChar.transform.position + Vector3.up * 0.9f, 10.0f);

        GameObject skillArr2 = Util.InstPrefab("fx_bullet_skill_magicArrow", "Prefabs/Effects/Bullet/");
        skillArr2.transform.position = Ally(ALLY.ROCKSLY).transform.position + Vector3.up * 0.9f;
        this.ObjectMoveTo(skillArr2, extraChar1.transform.position + Vector3.up * 0.9f, 10.0f);

        GameObject skillArr3 = Util.InstPrefab("fx_bullet_skill_magicArrow", "Prefabs/Effects/Bullet/");
        skillArr3.transform.position = Ally(ALLY.ROCKSLY).transform.position + Vector3.up * 0.9f;
        this.ObjectMoveTo(skillArr3, extraChar2.transform.position + Vector3.up * 0.9f, 10.0f);

        bool aniChar1 = false;
        bool aniChar2 = false;
        bool aniChar3 = false;

        // Chain effects are placed on each extra hidden, and each one is turned on as its arrow
        // lands.
        GameObject buffEffect1 = Util.InstPrefab("fx_target_buff_block_chain_bottom", "Prefabs/Effects/Buff/");
        buffEffect1.transform.position = extraChar.transform.position;
        buffEffect1.gameObject.SetActive(false);

        GameObject buffEffect2 = Util.InstPrefab("fx_target_buff_block_chain_bottom", "Prefabs/Effects/Buff/");
        buffEffect2.transform.position = extraChar1.transform.position;
        buffEffect2.gameObject.SetActive(false);

        GameObject buffEffect3 = Util.InstPrefab("fx_target_buff_block_chain_bottom", "Prefabs/Effects/Buff/");
        buffEffect3.transform.position = extraChar2.transform.position;
        buffEffect3.gameObject.SetActive(false);
        // Each flag lets an arrival fire once: hit animation, chain effect, arrow hidden and
        // sound. The loop ends when all three arrows have landed or when Rocksly's skill1
        // finishes, whichever comes first.
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (skillArr1.transform.position == extraChar.transform.position + Vector3.up * 0.9f && aniChar1 == false)
            {
                aniChar1 = true;
                extraChar.Play("hit", true);
                buffEffect1.SetActive(true);
                skillArr1.gameObject.SetActive(false);
                SoundManager.PlaySFX(Util.LoadAudioClip("bone_01", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
            }

            if (skillArr2.transform.position == extraChar1.transform.position + Vector3.up * 0.9f && aniChar2 == false)
            {
                aniChar2 = true;
                extraChar1.Play("hit", true);
                buffEffect2.SetActive(true);
                skillArr2.gameObject.SetActive(false);
                SoundManager.PlaySFX(Util.LoadAudioClip("bone_01", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
            }

            if (skillArr3.transform.position == extraChar2.transform.position + Vector3.up * 0.9f && aniChar3 == false)
            {
                aniChar3 = true;
                extraChar2.Play("hit", true);
                buffEffect3.SetActive(true);
                skillArr3.gameObject.SetActive(false);
                SoundManager.PlaySFX(Util.LoadAudioClip("bone_01", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
            }

            // Reads as aniChar1 && aniChar2 && (aniChar3 == true).
            if (aniChar1 && aniChar2 && aniChar3 == true)
                break;

            // Leaving here keeps any arrow that has not landed visible, and its chain effect stays
            // off.
            if (Ally(ALLY.ROCKSLY).IsPlaying("skill1") == false)
            {
                Ally(ALLY.ROCKSLY).SetSpeed("stand", 1.0f);
                Ally(ALLY.ROCKSLY).Play("stand", true);
                break;
            }
           
        }
        
        // Darwin's z comes back once the volley loop ends, before the rest of Rocksly's skill is
        // waited out.
        Ally(ALLY.DARWIN).transform.position = new Vector3(Ally(ALLY.DARWIN).transform.position.x, Ally(ALLY.DARWIN).transform.position.y, darwin_Z);

        // Covers the case where all arrows landed before skill1 ended; if the loop above already
        // left because skill1 ended, this exits on its first check.
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (Ally(ALLY.ROCKSLY).IsPlaying("skill1") == false)
            {
                Ally(ALLY.ROCKSLY).SetSpeed("stand", 1.0f);
                Ally(ALLY.ROCKSLY).Play("stand", true);
                break;
            }
        }

        extraChar.Play("stand", true);
        extraChar1.Play("stand", true);
        extraChar2.Play("stand", true);
       

        // A 1.1 second pause, then the second prompt with ManaSet 2, guide text 02 and the button
        // at local x -62.
        yield return new WaitForSeconds(1.1f);

        m_SoulButton.SetActive(true);
        m_SkillButton.SetActive(true);
        m_skillGuide.gameObject.SetActive(true);
        for (int index = 0; index < m_SkillList.Length - 1; index++)
        {
            m_SkillList[index].SetActive(true);
        }
        if (soulChang)
        {
            soulChang.PowerSet = 0;
            soulChang.ManaSet = 2;
            soulChang.UpdateSetPoint();
        }

        m_skillGuide.text = LocalizationManager.Instance.GetString("SYS_cinematic_tutorialskill_02");
        m_SkillButton.transform.localPosition = new Vector3(-62.0f, m_SkillButton.transform.localPosition.y, m_SkillButton.transform.localPosition.z);
        m_isSkill = true;
        while (m_isSkill)
        {
            yield return new WaitForEndOfFrame();
        }

        m_SoulButton.SetActive(false);
        m_SkillButton.SetActive(false);
        m_skillGuide.gameObject.SetActive(false);
        for (int index = 0; index < m_SkillList.Length - 1; index++)
        {
            m_SkillList[index].SetActive(false);
        }

        Ally(ALLY.DARWIN).Play("run", true);
        // Darwin runs to 4 right of ally zone 1 and starts skill1 on arrival; the strike effect is
        // created hidden and shown only after skill1 ends, at 7 right and 1.3 up of ally zone 0.
        MoveTo(Ally(ALLY.DARWIN), ZoneManager.Instance.m_zone_ally[1].position + Vector3.right * 4.0f, 3.0f);
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if(Ally(ALLY.DARWIN).transform.position == ZoneManager.Instance.m_zone_ally[1].position + Vector3.right * 4.0f)
            {
                Ally(ALLY.DARWIN).Play("skill1", false);
                SoundManager.PlaySFX(Util.LoadAudioClip("6310_01_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
                SoundManager.PlaySFX(Util.LoadAudioClip("1199", "Sounds/voice_soulist/active_skill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
                break;
            }
        }
        GameObject skill = Util.InstPrefab("fx_cinema_tutorial_darwin_skill", "Prefabs/Effects/Cinema/");
        skill.SetActive(false);
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (Ally(ALLY.DARWIN).IsPlaying("skill1") == false)
            {
                break;
            }
        }
        Ally(ALLY.DARWIN).Play("stand", true);
        skill.SetActive(true);
        skill.transform.position = ZoneManager.Instance.m_zone_ally[0].position + Vector3.right * 7.0f + Vector3.up * 1.3f;

        // 1.55 plus 0.1 seconds after the effect appears, the hits land: critical effects on all
        // three extras, die animations, and the chain effects removed.
        yield return new WaitForSeconds(1.55f);

        SoundManager.PlaySFX(Util.LoadAudioClip("5250_01_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        
        yield return new WaitForSeconds(0.1f);

        GameObject hit1 = Util.InstPrefab("fx_cinema_tutorial_hit_critical", "Prefabs/Effects/Cinema/");
        hit1.transform.position = extraChar.transform.position;
        hit1.SetActive(true);

        GameObject hit2 = Util.InstPrefab("fx_cinema_tutorial_hit_critical", "Prefabs/Effects/Cinema/");
        hit2.transform.position = extraChar1.transform.position;
        hit2.SetActive(true);

        GameObject hit3 = Util.InstPrefab("fx_cinema_tutorial_hit_critical", "Prefabs/Effects/Cinema/");
        hit3.transform.position = extraChar2.transform.position;
        hit3.SetActive(true);

        SoundManager.PlaySFX(Util.LoadAudioClip("bone_03", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        extraChar.Play("die", false);
        extraChar1.Play("die", false);
        extraChar2.Play("die", false);
        buffEffect1.SetActive(false);
        buffEffect2.SetActive(false);
        buffEffect3.SetActive(false);

        // Waits for extraChar1's die animation only, then fades all three extras together.
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (extraChar1.IsPlaying("die") == false)
            {
                SoundManager.PlaySFX(Util.LoadAudioClip("sound_mob_03", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
                float alpha = 1.0f;
                while (true)
                {
                    yield return new WaitForEndOfFrame();

                    if (alpha < 0.15f)
                    {
                        alpha = 0.0f;

                        extraChar.SetAlpha(alpha);
                        extraChar1.SetAlpha(alpha);
                        extraChar2.SetAlpha(alpha);

                        extraChar.gameObject.SetActive(false);
                        extraChar1.gameObject.SetActive(false);
                        extraChar2.gameObject.SetActive(false);

                        break;
                    }

                    // Alpha drops by 2 per second of scaled time. From 1.0 it passes below 0.15
                    // after about 0.43 seconds, around 26 frames at 60 fps, and is then forced to
                    // 0 and the extras are hidden. A pause holds the fade because deltaTime is 0.
                    alpha -= Time.deltaTime * 2.0f;
                    extraChar.SetAlpha(alpha);
                    extraChar1.SetAlpha(alpha);
                    extraChar2.SetAlpha(alpha);
                }
                break;
            }
        }

        // Allies 0 to 3 advance 8 right of their zones, with Darwin at index 1 going to 9 right;
        // only ally 0's arrival ends the wait.
        for (i = 0; i < m_allyCharacters.Count - 1; i++)
        {
            m_allyCharacters[i].LookTargetRight();
            m_allyCharacters[i].Play("run", true);

            if (i == 1)
            {
                this.MoveTo(m_allyCharacters[i], ZoneManager.Instance.m_zone_ally[i].position + Vector3.right * 9.0f, 2.0f);
            }
            else
            {
                this.MoveTo(m_allyCharacters[i], ZoneManager.Instance.m_zone_ally[i].position + Vector3.right * 8.0f, 2.0f);
            }
        }

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (m_allyCharacters[0].transform.position == ZoneManager.Instance.m_zone_ally[0].position + Vector3.right * 8.0f)
            {
                break;
            }
        }

        // Four more 2233 extras are recalled behind the party: 2 left of ally zones 0, 1 and 2,
        // and 2 above ally zone 2, all facing right. They go into m_materialCharacter under char7,
        // char4, char5 and char6, for the same reason as the first three.
        CharacterAnimation extraChar7 = LoadCharacter(2233);
        extraChar7.Play("stand", true);
        extraChar7.LookTargetRight();
        extraChar7.transform.position = ZoneManager.Instance.m_zone_ally[0].position + Vector3.left * 2.0f;
        GameObject warp7 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
        warp7.transform.position = extraChar7.transform.position;
        warp7.SetActive(true);

        CharacterAnimation extraChar4 = LoadCharacter(2233);
        extraChar4.Play("stand", true);
        extraChar4.LookTargetRight();
        extraChar4.transform.position = ZoneManager.Instance.m_zone_ally[1].position + Vector3.left * 2.0f;
        GameObject warp4 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
        warp4.transform.position = extraChar4.transform.position;
        warp4.SetActive(true);

        CharacterAnimation extraChar5 = LoadCharacter(2233);
        extraChar5.Play("stand", true);
        extraChar5.LookTargetRight();
        extraChar5.transform.position = ZoneManager.Instance.m_zone_ally[2].position + Vector3.left * 2.0f;
        GameObject warp5 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
        warp5.transform.position = extraChar5.transform.position;
        warp5.SetActive(true);

        CharacterAnimation extraChar6 = LoadCharacter(2233);
        extraChar6.Play("stand", true);
        extraChar6.LookTargetRight();
        extraChar6.transform.position = ZoneManager.Instance.m_zone_ally[2].position + Vector3.up * 2.0f;
        GameObject warp6 = Util.InstPrefab("fx_cinema_tutorial_recall", "Prefabs/Effects/Cinema/");
        warp6.transform.position = extraChar6.transform.position;
        warp6.SetActive(true);

        SoundManager.PlaySFX(Util.LoadAudioClip("2270_02_01", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        m_materialCharacter.Add("char7", extraChar7);
        m_materialCharacter.Add("char4", extraChar4);
        m_materialCharacter.Add("char5", extraChar5);
        m_materialCharacter.Add("char6", extraChar6);
        
        yield return new WaitForSeconds(0.2f);

        // Allies 0 to 3 turn to face them; surprise marks then pop 0.2 seconds apart over Darwin,
        // the hero, Hekate and Rocksly, and all four are hidden after 1.5 seconds.
        for (i = 0; i < m_allyCharacters.Count - 1; i++)
        {
            m_allyCharacters[i].LookTargetLeft();
        }

        yield return new WaitForSeconds(0.15f);

        GameObject exclamation_mark1 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark1.transform.parent = Ally(ALLY.DARWIN).transform;
        exclamation_mark1.transform.localPosition = new Vector3(0.0f, 2.2f, 1.0f);
        exclamation_mark1.SetActive(true);
        
        yield return new WaitForSeconds(0.2f);

        GameObject exclamation_mark2 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark2.transform.parent = Ally(ALLY.HERO).transform;
        exclamation_mark2.transform.localPosition = new Vector3(0.0f, 2.2f, 1.0f);
        exclamation_mark2.SetActive(true);
        
        yield return new WaitForSeconds(0.2f);

        GameObject exclamation_mark3 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark3.transform.parent = Ally(ALLY.HEKATE).transform;
        exclamation_mark3.transform.localPosition = new Vector3(0.0f, 2.2f, 1.0f);
        exclamation_mark3.SetActive(true);
        
        yield return new WaitForSeconds(0.2f);

        GameObject exclamation_mark4 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark4.transform.parent = Ally(ALLY.ROCKSLY).transform;
        exclamation_mark4.transform.localPosition = new Vector3(0.0f, 2.2f, 1.0f);
        exclamation_mark4.SetActive(true);

        yield return new WaitForSeconds(1.5f);

        exclamation_mark1.SetActive(false);
        exclamation_mark2.SetActive(false);
        exclamation_mark3.SetActive(false);
        exclamation_mark4.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        // The bubbles are placed at fixed local positions; each wait is 0.1 longer than the 1.5
        // passed with the bubble.
        bubble = ShowBubbleText(Ally(ALLY.DARWIN), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_08"), false, 1.5f);
        bubble.localPosition = new Vector3(-0.9f, 2.6f, bubble.localPosition.z);

        yield return new WaitForSeconds(1.6f);

        bubble = ShowBubbleText(Ally(ALLY.HERO), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_09"), false, 1.5f);
        bubble.localPosition = new Vector3(-0.7f, 2.0f, bubble.localPosition.z);

        yield return new WaitForSeconds(1.6f);

        // Starts at 1, so the hero stays behind while Darwin, Hekate and Rocksly run 8 left.
        for (i = 1; i < m_allyCharacters.Count - 1; i++)
        {
            m_allyCharacters[i].LookTargetLeft();
            m_allyCharacters[i].Play("run", true);
            this.MoveTo(m_allyCharacters[i], ZoneManager.Instance.m_zone_ally[i].position + Vector3.left * 8.0f, 1.0f);
        }

        //-------------------------------간다-------------------
        Ally(ALLY.HERO).LookTargetRight();
        Ally(ALLY.HERO).Play("run", true);
        // The hero runs to 5 right of enemy zone 7, so m_zone_enemy needs at least eight entries.
        this.MoveTo(Ally(ALLY.HERO), ZoneManager.Instance.m_zone_enemy[7].position + Vector3.right * 5.0f, 1.0f);

        yield return  StartCoroutine("SetFadeIn");

        // CutScene04 runs up to its OnClickTalk inside this call, before the four extras below are
        // hidden.
        StartCoroutine("CutScene04");
        extraChar7.gameObject.SetActive(false);
        extraChar4.gameObject.SetActive(false);
        extraChar5.gameObject.SetActive(false);
        extraChar6.gameObject.SetActive(false);
    }

    //-------------------------------컷씬 4-------------------
    IEnumerator CutScene04()
    {
        // Resets the stage for the second half and calls OnClickTalk without yielding, so it
        // finishes inside whichever StartCoroutine launched it. The extras are hidden, the allies
        // are stopped and put back 10 left of their zones, the enemies go to
        // m_zone_enemy_expansion, and the girl sleeps above Rich again.
        m_foundationCutTwo.SetActive(true);

        int i = 0;
        // Hides every extra registered so far, however far CutScene03 got before play arrived
        // here.
        foreach (KeyValuePair<string, CharacterAnimation> extraChar in m_materialCharacter)
        {
            extraChar.Value.gameObject.SetActive(false);
        }

        i = 0;
        // The promotion arrays only supply the counts; i indexes the character and zone lists.
        foreach (int promotion in m_allyPromotions)
        {
            Stop(m_allyCharacters[i]);

            m_allyCharacters[i].SetSpeed("stand", 1.0f);
            m_allyCharacters[i].Play("stand", true);

            Vector3 pos = ZoneManager.Instance.m_zone_ally[i].position;
            pos += Vector3.left * 10.0f;
            m_allyCharacters[i].transform.position = pos;
            m_allyCharacters[i].LookTargetRight();
            ++i;
        }

        i = 0;
        // Enemies keep their current animation; they are only stopped and moved.
        foreach (int promotion in m_enemyPromotions)
        {
            Stop(m_enemyCharacters[i]);

            Vector3 pos = ZoneManager.Instance.m_zone_enemy_expansion[i].position;
            m_enemyCharacters[i].transform.position = pos;
            ++i;
        }

        Stop(Enemy(ENEMY.Mo));
        Enemy(ENEMY.Mo).LookTargetRight();
        Enemy(ENEMY.Mo).SetSpeed("stand", 1.0f);
        Enemy(ENEMY.Mo).Play("stand", true);
        // i is 4 after the loop, so Mo goes to expansion zone 4.
        Enemy(ENEMY.Mo).transform.position = ZoneManager.Instance.m_zone_enemy_expansion[i].position;

        Stop(Ally(ALLY.GIRL));
        Ally(ALLY.GIRL).SetSpeed("sleep", 1.0f);
        Ally(ALLY.GIRL).Play("sleep", true);
        Ally(ALLY.GIRL).LookTargetRight();

        // The girl sits 2 above Rich's new position with z 0.1 lower, a smaller z offset than the
        // 1.0 used in CutScene01.
        Vector3 girlPos = Enemy(ENEMY.Rich).transform.position + Vector3.up * 2.0f;
        girlPos.z += -0.1f;
        Ally(ALLY.GIRL).transform.position = girlPos;



        OnClickTalk();
        yield break;
    }

    IEnumerator CutScene05()
    {
        // Rich carries the girl to expansion zone 5, sets her down and runs back to expansion zone
        // 1. The action magic circle fires, the smoke goes out and the girl rises. The four allies
        // then run in around ally zone 3, and the routine calls OnClickTalk once the hero arrives.
        Vector3 pos = ZoneManager.Instance.m_zone_enemy_expansion[5].position;
        Enemy(ENEMY.Rich).LookTargetRight();
        Enemy(ENEMY.Rich).Play("run", true);
        this.MoveTo(Enemy(ENEMY.Rich), pos, 2.0f);

        Vector3 girlPos = Enemy(ENEMY.Rich).transform.position + Vector3.up * 2.0f;
        girlPos.z += -0.1f;
        Ally(ALLY.GIRL).transform.position = girlPos;
        Ally(ALLY.GIRL).LookTargetRight();

        girlPos = ZoneManager.Instance.m_zone_enemy_expansion[5].position + Vector3.up * 2.0f;
        girlPos.z += -0.1f;
        this.MoveToNoneComplete(Ally(ALLY.GIRL), girlPos, 2.0f);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            // On Rich's arrival the girl is snapped to exactly 2 above the zone and then lowered
            // onto it.
            if (Enemy(ENEMY.Rich).transform.position == pos)
            {
                girlPos = ZoneManager.Instance.m_zone_enemy_expansion[5].position + Vector3.up * 2.0f;
                girlPos.z += -0.1f;
                Ally(ALLY.GIRL).transform.position = girlPos;

                girlPos = ZoneManager.Instance.m_zone_enemy_expansion[5].position;
                girlPos.z += -0.1f;
                this.MoveToNoneComplete(Ally(ALLY.GIRL), girlPos, 1.0f);
                break;
            }
        }

        while (true)
        {
            yield return new WaitForEndOfFrame();

            // girlPos now holds the lowered target, so this waits for the girl to touch down.
            if (Ally(ALLY.GIRL).transform.position == girlPos)
            {
                break;
            }
        }
        yield return new WaitForSeconds(0.1f);


        pos = ZoneManager.Instance.m_zone_enemy_expansion[1].position;
        Enemy(ENEMY.Rich).LookTargetLeft();
        Enemy(ENEMY.Rich).Play("run", true);
        this.MoveTo(Enemy(ENEMY.Rich), pos, 2.0f);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (Enemy(ENEMY.Rich).transform.position == pos)
            {
                break;
            }
        }

        yield return new WaitForSeconds(0.1f);

        SoundManager.PlaySFX(Util.LoadAudioClip("2230_02_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        m_foundationCutTwoEft2.SetActive(true);
        // Relies on the "smoke" entry that SetCharacter stores.
        m_materialObject["smoke"].SetActive(false);
        Ally(ALLY.GIRL).SetSpeed("rise_start", 0.0f);
        Ally(ALLY.GIRL).Play("rise_start", false);
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (Enemy(ENEMY.Mo).IsPlaying("rise_start") == false)
            {
                Ally(ALLY.GIRL).SetSpeed("rise_loop", 1.0f);
                Ally(ALLY.GIRL).Play("rise_loop", true);
                break;
            }
        }

        // Darwin, Hekate and Rocksly start at offsets from the hero's current spot (0.9 up, 0.9
        // down, 1.8 down) and run to the same offsets around ally zone 3, the first two also 0.9
        // left. Each keeps a fixed z of -0.4, -1.0 or -1.1 at both ends, so their depth order does
        // not change during the run.
        pos = Ally(ALLY.HERO).transform.position + Vector3.up * 0.9f;
        pos.z = -0.4f;
        Ally(ALLY.DARWIN).transform.position = pos;
        pos = ZoneManager.Instance.m_zone_ally[3].position + Vector3.up * 0.9f + Vector3.left * 0.9f;
        pos.z = -0.4f;
        Ally(ALLY.DARWIN).LookTargetRight();
        Ally(ALLY.DARWIN).Play("run", true);
        this.MoveTo(Ally(ALLY.DARWIN), pos, 3.0f);

        pos = Ally(ALLY.HERO).transform.position + Vector3.up * -0.9f;
        pos.z = -1.0f;
        Ally(ALLY.HEKATE).transform.position = pos;
        pos = ZoneManager.Instance.m_zone_ally[3].position + Vector3.up * -0.9f + Vector3.left * 0.9f;
        pos.z = -1.0f;
        Ally(ALLY.HEKATE).LookTargetRight();
        Ally(ALLY.HEKATE).Play("run", true);
        this.MoveTo(Ally(ALLY.HEKATE), pos, 3.0f);

        pos = Ally(ALLY.HERO).transform.position + Vector3.up * -1.8f;
        pos.z = -1.1f;
        Ally(ALLY.ROCKSLY).transform.position = pos;
        pos = ZoneManager.Instance.m_zone_ally[3].position + Vector3.up * -1.8f;
        pos.z = -1.1f;
        Ally(ALLY.ROCKSLY).LookTargetRight();
        Ally(ALLY.ROCKSLY).Play("run", true);
        this.MoveTo(Ally(ALLY.ROCKSLY), pos, 3.0f);

        // Only the hero's arrival is waited for.
        pos = ZoneManager.Instance.m_zone_ally[3].position;
        Ally(ALLY.HERO).LookTargetRight();
        Ally(ALLY.HERO).Play("run", true);
        this.MoveTo(Ally(ALLY.HERO), pos, 3.0f);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (Ally(ALLY.HERO).transform.position == pos)
            {
                Ally(ALLY.HERO).Play("stand", true);
                break;
            }
        }
        Enemy(ENEMY.Mo).LookTargetLeft();
        OnClickTalk();
        yield break;
    }

    IEnumerator CutScene06()
    {
        // Mo's attack: angry, then attack with a fireball wind-up and shot. The hero is hit, falls
        // and gets up while the others show surprise, then runs to Mo and lands three hits. Ends
        // with OnClickTalk once Mo's fall and the hero's skill1 are done.
        Enemy(ENEMY.Mo).Play("angry", false);
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (Enemy(ENEMY.Mo).IsPlaying("angry") == false)
            {
                Enemy(ENEMY.Mo).Play("attack", false);
                break;
            }
        }

        GameObject fireballready = Util.InstPrefab("fx_cinema_tutorial_fireball_start", "Prefabs/Effects/Cinema/");
        fireballready.transform.position = Enemy(ENEMY.Mo).transform.position + Vector3.up * 0.6f;

        yield return new WaitForSeconds(0.8f);
        fireballready.SetActive(false);
        GameObject fireball = Util.InstPrefab("fx_cinema_tutorial_fireball", "Prefabs/Effects/Cinema/");
        // The fireball starts 1.8 left of Mo and 0.65 up; 0.4 seconds later it is hidden and the
        // hit plays on the hero, with a camera shake.
        fireball.transform.position = new Vector3(Enemy(ENEMY.Mo).transform.position.x - 1.8f, Enemy(ENEMY.Mo).transform.position.y + 0.65f, Enemy(ENEMY.Mo).transform.position.z);
        fireball.SetActive(true);

        SoundManager.PlaySFX(Util.LoadAudioClip("5240_01_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        yield return new WaitForSeconds(0.4f);
        ShowBubbleText(Ally(ALLY.HERO), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_15"), true, 0.8f);
        BattleCamera.Instance.Shaking(0.5f, 1.0f, true);
        Ally(ALLY.HERO).Play("fall_start", false);
        SoundManager.PlaySFX(Util.LoadAudioClip("sound_ingame_powerfull", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        fireball.SetActive(false);
        GameObject fireballhit = Util.InstPrefab("fx_cinema_tutorial_fireball_hit", "Prefabs/Effects/Cinema/");
        fireballhit.transform.position = Ally(ALLY.HERO).transform.position + Vector3.up * 0.65f;
        fireballhit.SetActive(true);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (Ally(ALLY.HERO).IsPlaying("fall_start") == false)
            {
                Ally(ALLY.HERO).Play("fall_loop", true);
                break;
            }
        }

        // The body runs exactly once: Mo replays angry only if attack has finished, then the
        // routine waits 1.16 seconds either way before Mo stands.
        while (true)
        {
            if (Enemy(ENEMY.Mo).IsPlaying("attack") == false)
            {
                Enemy(ENEMY.Mo).Play("angry", false);
            }
            yield return new WaitForSeconds(1.16f);
            break;
        }
        Enemy(ENEMY.Mo).Play("stand", true);

        // Each mark is parented to its ally at local 2.2 up and -10 on z; the hero gets none here.
        GameObject exclamation_mark1 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark1.transform.position = Vector3.zero;
        exclamation_mark1.transform.parent = Ally(ALLY.DARWIN).transform;
        exclamation_mark1.transform.localPosition = new Vector3(0.0f, 2.2f, -10.0f);
        exclamation_mark1.SetActive(true);


        yield return new WaitForSeconds(0.2f);

        GameObject exclamation_mark3 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark3.transform.position = Vector3.zero;
        exclamation_mark3.transform.parent = Ally(ALLY.HEKATE).transform;
        exclamation_mark3.transform.localPosition = new Vector3(0.0f, 2.2f, -10.0f);
        exclamation_mark3.SetActive(true);


        yield return new WaitForSeconds(0.2f);

        GameObject exclamation_mark4 = Util.InstPrefab("fx_cinema_surprise", "Prefabs/Effects/Cinema/");
        exclamation_mark4.transform.position = Vector3.zero;
        exclamation_mark4.transform.parent = Ally(ALLY.ROCKSLY).transform;
        exclamation_mark4.transform.localPosition = new Vector3(0.0f, 2.2f, -10.0f);
        exclamation_mark4.SetActive(true);

        yield return new WaitForSeconds(1.0f);

        exclamation_mark1.SetActive(false);
        exclamation_mark3.SetActive(false);
        exclamation_mark4.SetActive(false);
        Ally(ALLY.HERO).Play("fall_end", false);

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if(Ally(ALLY.HERO).IsPlaying("fall_end") == false)
            {
                Ally(ALLY.HERO).Play("stand", false);

                Transform bubble = null;
                bubble = ShowBubbleText(Enemy(ENEMY.Mo), LocalizationManager.Instance.GetString("SYS_cinematic_tutorialdialog_16"), false, 0.8f);
                bubble.localPosition = new Vector3(-0.8f, bubble.localPosition.y, bubble.localPosition.z);
                break;
            }
        }

        yield return new WaitForSeconds(0.9f);

        Ally(ALLY.HERO).Play("run", true);
        // The target is read again each frame from Mo's position, 2 units to his left, so the loop
        // ends when the hero reaches that point.
        MoveTo(Ally(ALLY.HERO), Enemy(ENEMY.Mo).transform.position + Vector3.left * 2.0f, 4.0f);
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if(Ally(ALLY.HERO).transform.position == Enemy(ENEMY.Mo).transform.position + Vector3.left * 2.0f)
            {
                // Stops sounds still playing before the skill sounds start.
                SoundManager.StopSFX();

                Ally(ALLY.HERO).Play("skill1", false);
                SoundManager.PlaySFX(Util.LoadAudioClip("6210_02_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
                SoundManager.PlaySFX(Util.LoadAudioClip("1195", "Sounds/voice_soulist/active_skill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

                Enemy(ENEMY.Mo).Play("stand", false);
                Enemy(ENEMY.Mo).LookTargetLeft();
                break;
            }
           
        }

        // One critical-hit effect at Mo is reused for three beats: on for 0.1 seconds, then on for
        // 0.8 seconds, and left on the third time.
        GameObject hit = Util.InstPrefab("fx_cinema_ending1_hit_critical", "Prefabs/Effects/Cinema/");
        hit.transform.position = Enemy(ENEMY.Mo).transform.position;
        hit.SetActive(false);
        yield return new WaitForSeconds(0.15f);
        SoundManager.PlaySFX(Util.LoadAudioClip("sound_hit_music", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        ShowBubbleText(Enemy(ENEMY.Mo), LocalizationManager.Instance.GetString("SYS_cinematic_ending1_09"), false, 0.3f);
        Enemy(ENEMY.Mo).Play("fall_hit", false);
        hit.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        hit.SetActive(false);

        yield return new WaitForSeconds(0.15f);
        SoundManager.PlaySFX(Util.LoadAudioClip("5140_01_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        SoundManager.PlaySFX(Util.LoadAudioClip("sound_hit_music", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        ShowBubbleText(Enemy(ENEMY.Mo), LocalizationManager.Instance.GetString("SYS_cinematic_ending1_09"), false, 0.3f);
        Enemy(ENEMY.Mo).Play("fall_hit", false);
        hit.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        hit.SetActive(false);

        yield return new WaitForSeconds(0.1f);
        SoundManager.PlaySFX(Util.LoadAudioClip("5140_01_02", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        SoundManager.PlaySFX(Util.LoadAudioClip("sound_hit_music", "Sounds/SFX"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);
        ShowBubbleText(Enemy(ENEMY.Mo), LocalizationManager.Instance.GetString("SYS_cinematic_ending1_09"), false, 0.3f);
        Enemy(ENEMY.Mo).Play("fall_hit", false);
        hit.SetActive(true);
        // Each flag makes its branch fire once: Mo moves to a looping fall_start_move once
        // fall_start is not playing, and the hero goes to stand once skill1 ends; the loop exits
        // only after both.
        bool ani1 = false;
        bool ani2 = false;
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (Enemy(ENEMY.Mo).IsPlaying("fall_start") == false && ani1 == false)
            {
                ani1 = true;
                Enemy(ENEMY.Mo).Play("fall_start_move", true);
            }

            if (Ally(ALLY.HERO).IsPlaying("skill1") == false && ani2 == false)
            {
                ani2 = true;
                Ally(ALLY.HERO).Play("stand", false);
            }
            
            if(ani1 && ani2)
                break;
        }

        yield return new WaitForSeconds(1.0f);

        // One second after both, control returns through OnClickTalk.
        OnClickTalk();
        yield break;
    }

    IEnumerator CutScene07()
    {
        // Finale: camera shake, falling dust and warp effects on Mo and the girl. After one second
        // both are tinted to zero alpha and completion is recorded, and after the fade the lobby
        // loads.
        BattleCamera.Instance.Shaking(0.2f, 3.5f, true);

        m_cutTwoEft3.SetActive(true);
        GameObject warp = Util.InstPrefab("fx_cinema_tutorial_warp", "Prefabs/Effects/Cinema/");
        warp.transform.position = Enemy(ENEMY.Mo).transform.position;
        warp.SetActive(true);

        GameObject warp1 = Util.InstPrefab("fx_cinema_tutorial_warp", "Prefabs/Effects/Cinema/");
        warp1.transform.position = Ally(ALLY.GIRL).transform.position;
        warp1.SetActive(true);
        SoundManager.PlaySFX(Util.LoadAudioClip("5130_02_01", "Sounds/SFX_ActiveSkill"), false, 0, float.MaxValue, float.MaxValue, Vector3.zero);

        yield return new WaitForSeconds(1.0f);

        warp.SetActive(false);
        // White at zero alpha is passed to SetColor for both characters; only Mo's warp is
        // switched off before that.
        Color color = new Color(1.0f, 1f, 1f, 0.0f);
        Enemy(ENEMY.Mo).SetColor(color);
        Ally(ALLY.GIRL).SetColor(color);
        // The same pair of updates as in OnClickSkip and SkipCutScene, made before the fade.
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.CutSceneComplete;
        PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.CutSceneComplete);

        yield return  StartCoroutine("SetFadeIn");

        // SCENE is left to LoadLevel, unlike OnClickSkip, so the lobby sees this scene as the
        // last one; the Loading scene releases the escape block.
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
        yield break;
    }
}
