/*
 * Plays the result of an enhancement. Set takes the card data before and after, draws the starting
 * experience bar, and then either jumps straight to the result (when Exp is unchanged) or plays
 * the bonus-multiplier animation followed by RunLevelUp. RunLevelUp fills the bar level by level
 * and then calls UpdateLevelUpComplete. That method fills in the stat comparison and the
 * level-milestone marks, then starts coroutines that wait for the completion animation and show
 * skill level-ups for active skill slots 0 and 1. The escape key stays blocked from Start until
 * OnHide. The unit model is created in AfterShow, or in Set if the page is already shown.
 */
using UnityEngine;
using System.Collections;

public class PageUnitEnhanceConfirm : UIBasePage
{
    /// <summary>
    /// True between AfterShow and OnHide; Set reads it to decide whether the model must be reloaded
    /// right away.
    /// </summary>
    bool m_isAlreadyShowed;

    /// <summary>
    /// Cleared in OnHide. Set replaces it only when given a non-null callback.
    /// </summary>
    EventDelegate m_onConfirm;
    /// <summary>
    /// Deleted before each new model is created, and again on hide.
    /// </summary>
    CharacterAnimation m_unitAniObject = null;

    CardData m_prevCardData;
    CardData m_resultCardData;
    /// <summary>
    /// True while the skill-up animation plays; while it is true, OnClickSkillUpClose can't close
    /// the skill-up view.
    /// </summary>
    bool m_isPlayingSkillUpAnimation;

    public UILabel m_name;
    public UITexture m_background;
    public GameObject m_okButton = null;
    public ParticleSystem m_levelUpEffect;
    public UILabel m_curLevel;
    public UILabel m_limitLevel;
    public UISlider m_expBar;
    public UILabel m_exp;

    public Transform m_backgroundTransform;

    public Animation m_levelUpComplete;
    public UILabel m_unitName;
    public UILabel m_infoCurLevel;
    public UILabel m_infoEnhancedLevel;
    public UILabel m_infoDiffLevel;
    public UILabel m_attackTypeName;
    public UILabel m_curAttack;
    public UILabel m_enhancedAttack;
    public UILabel m_diffAttack;
    public UILabel m_curPhysicalDefence;
    public UILabel m_enhancedPhysicalDefence;
    public UILabel m_diffPhysicalDefence;
    public UILabel m_curMagicalDefence;
    public UILabel m_enhancedMagicalDefence;
    public UILabel m_diffMagicalDefence;
    public UILabel m_curHealth;
    public UILabel m_enhancedHealth;
    public UILabel m_diffHealth;

    public Animation m_bonusMultiplyAnimation;
    public UILabel m_multipleValue1;
    public UILabel m_multipleValue2;
    public GameObject m_skillUpView;
    public Animation m_skillUpAnimation;
    public UITexture m_activeSkillIcon;
    public UISprite m_activeStackType;
    public UILabel m_activeStackCount;
    public UILabel m_skillName;
    public UILabel m_skillLevel;
    public UILabel m_skillNextLevel;

    public GameObject m_gridPanel;
    /// <summary>
    /// Index 0 to 3 match the level milestones 10, 20, 60 and 120. The gray-out loop indexes
    /// m_heroLevelLabel up to m_heroLevelEff.Length, so the label array needs at least as many
    /// entries.
    /// </summary>
    public GameObject[] m_heroLevelEff;
    public GameObject[] m_heroLevelLabel;

    public void Start()
    {
        // Released again in OnHide.
        App.Instance.m_isBlockedEscapeKey = true;
        m_isPlayingSkillUpAnimation = false;
    }

    public override void AfterShow()
    {
        base.AfterShow();

        // Runs before the flag is set, so a Set call made before the page is shown does not load
        // the model twice.
        LoadUnitAni();

        m_isAlreadyShowed = true;
    }

    public override void OnHide()
    {
        base.OnHide();

        m_isAlreadyShowed = false;

        if (m_unitAniObject != null)
        {
            UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);
        }

        m_onConfirm = null;

        App.Instance.m_isBlockedEscapeKey = false;
    }

    public void Set(CardData prevTarget, CardData resultTarget, int bonusMultiplyValue, EventDelegate.Callback confirmCallBack)
    {
        // 파티클 stop
        m_levelUpEffect.Stop();
        // Clears the level-up particle and skill-up view left over from an earlier run before
        // drawing the new one.
        m_skillUpView.SetActive(false);

        m_prevCardData = prevTarget;
        m_resultCardData = resultTarget;

        if(confirmCallBack != null)
        {
            m_onConfirm = new EventDelegate(confirmCallBack);
        }

        m_expBar.gameObject.SetActive(true);

        m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, resultTarget.BaseID, true);

		m_attackTypeName.text = resultTarget.GetStatusTitle(CardData.Status.Attack);

        int playerProperty = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, resultTarget.BaseID);
        m_background.mainTexture = Util.LoadBackgroundImage(Util.GetElementBackgroundName(playerProperty, false), "ui/image/background/Lobby/");

        m_curLevel.text = "Lv." + m_prevCardData.Level.ToString();
        m_limitLevel.text = m_resultCardData.LimitLevel.ToString();

        // The bar starts from the unit's experience before enhancement. For example, thresholds
        // 100 and 250 with Exp 130 give 30/150 = "20.0%".
        if (prevTarget.Level == prevTarget.LimitLevel)
        {
            m_exp.text = "MAX";
			m_expBar.value = 1f;
        }
        else
        {
			float needBeforeLevelExp = 0f;
			if (prevTarget.Level > 1)
				needBeforeLevelExp = Util.GetUnitLevelExp(prevTarget.Level-1);
			float needLevelExp = Util.GetUnitLevelExp(prevTarget.Level);
			float diffNeedExp = needLevelExp - needBeforeLevelExp;

			float nowLevel = prevTarget.Exp - needBeforeLevelExp;
			float perTo = nowLevel / diffNeedExp;
			m_exp.text = (perTo * 100).ToString("N1") + "%";
			m_expBar.value = perTo;
        }

        if (prevTarget.Exp == resultTarget.Exp)
        {
            // With no experience gained, all animation is skipped. This path also runs
            // StopAllCoroutines.
            OnClickSkipLevelUpAni();

        }
        else
        {
            // 보너스 획득량 체크해서 연출 해줌
            float multiple = bonusMultiplyValue * 0.01f; // 나누기 100

            if (multiple > 1)
            {
                m_bonusMultiplyAnimation.gameObject.SetActive(true);
                m_bonusMultiplyAnimation.Play();

                m_multipleValue1.text = "x" + multiple.ToString("N1");
                m_multipleValue2.text = "x" + multiple.ToString("N1");

                // 보너스 연출
                StartCoroutine(CheckBonusMultipleAni());
            }
            else
            {
                m_bonusMultiplyAnimation.gameObject.SetActive(false);
                m_bonusMultiplyAnimation.Stop();

                StartCoroutine(RunLevelUp());
            }
        }

        if (m_isAlreadyShowed)
        {
            // AfterShow won't run again for a page that is already shown, so the model is rebuilt
            // here for the new card.
            LoadUnitAni();
        }
    }

    void LoadUnitAni()
    {
        if (m_unitAniObject != null)
        {
            UnitAniForNGUI.Instance.Delete(m_unitAniObject, false);
        }

        // The model is created only when a UIOverModel sits on the same object; it supplies the
        // parent, placement and viewport.
        UIOverModel overModel = GetComponent<UIOverModel>();
        if (overModel != null)
        {
            m_unitAniObject = UnitAniForNGUI.Instance.Create(
                m_resultCardData.BaseID,
                m_resultCardData.PromotionID,
                overModel.m_unitAniParent,
                overModel.m_unitAniPos,
                overModel.m_unitAniRot,
                overModel.m_unitAniScale,
                overModel.m_viewportRect,
                false,
                false,
                false
                );
        }    
    }

    /// <summary>
    /// Checks at the end of each frame until the bonus animation stops, then starts the level-up
    /// run.
    /// </summary>
    IEnumerator CheckBonusMultipleAni()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (!m_bonusMultiplyAnimation.isPlaying)
            {
                StartCoroutine(RunLevelUp());
                break;
            }
        }
    }

    /// <summary>
    /// Goes from the old level up to the new one, animating one bar fill per level and waiting for
    /// each fill before moving on.
    /// </summary>
    IEnumerator RunLevelUp()
    {
        int curExp = m_resultCardData.Exp;
        int curLevel = m_resultCardData.Level;
        int level = m_prevCardData.Level;

        // 현재 경험치 기준 레벨만큼 계속 루프함
        while (level <= curLevel)
        {
            // 레벨 진화구간이 된 경우 레벨업 정지
            if (level == m_resultCardData.LimitLevel)
                break;

            // 여기서는 증강 전의 기본경험치양 증강 후의 보정된 경험치 양으로 계산함
            float beforeLevelMaxExp = 0f;
            if (level > 1)
            {
                beforeLevelMaxExp = Util.GetUnitLevelExp(level-1);
            }
            float curLevelMaxExp = Util.GetUnitLevelExp(level);

            // For every level below the final one, Exp is past the threshold, so perTo is 1 (a
            // full bar). Only the last level ends partly filled.
            float maxAddExp = curExp < curLevelMaxExp ? curExp : curLevelMaxExp;
            float len = curLevelMaxExp - beforeLevelMaxExp;
            float perFrom = (m_prevCardData.Exp - beforeLevelMaxExp) / len;
            float perTo = (maxAddExp - beforeLevelMaxExp) / len;

            // 경험치바 UP 연출
            yield return StartCoroutine(ExpUpAnimation(perFrom, perTo));

            // The effect, sound and label change play only when there is a next level to move to;
            // the label shows level+1.
            if (level < curLevel)
            {
                if (m_levelUpEffect.isPlaying)
                {
                    m_levelUpEffect.Stop();
                }

                m_levelUpEffect.Play();
                SoundManager.PlaySFX(Util.LoadAudioClip("ui_result", "Sounds/UISound"), false, 0f);
                m_curLevel.text = "Lv." + (level + 1).ToString();
            }

            level++;
        }

        UpdateLevelUpComplete();
    }

    /// <summary>
    /// Raises the bar by 1.25 per second of delta time after each fixed-update wait, so an
    /// empty-to-full fill takes about 0.8 s. The loop ends once the value reaches max; if min is
    /// already at or above max, it ends after one wait.
    /// </summary>
    IEnumerator ExpUpAnimation(float min, float max)
    {
        m_expBar.value = min;
        float speed = 1.25f;

        while (true)
        {
            yield return new WaitForFixedUpdate();

            if (m_expBar.value < max)
            {
                m_expBar.value += Time.deltaTime * speed;

                if (m_expBar.value > max)
                {
                    m_expBar.value = max;
                }

                m_exp.text = (m_expBar.value * 100).ToString("N1") + "%";
            }
            else
            {
                break;
            }
        }
    }

    public void OnClickSkipLevelUpAni()
    {
        // Cancels the bonus, bar and level-up coroutines, and any started by an earlier
        // UpdateLevelUpComplete, before showing the final state directly.
        StopAllCoroutines();
        UpdateLevelUpComplete();
    }

    public void OnConfirm()
    {
        // Clicks are ignored while the completion animation is still playing.
        if (m_levelUpComplete.isPlaying)
        {
            return;
        }

        if (m_onConfirm != null)
        {
            m_onConfirm.Execute();
        }

        // 배틀 튜토리얼 시퀀스
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEnhance)
        {
            PageTutorialUnitEnhance pageTutorialUnitEnhance = Util.GetPanelComponent<PageTutorialUnitEnhance>("UX03_UnitEnhance");

            if (pageTutorialUnitEnhance != null)
            {
                // Cancels a pending step-four call before moving the tutorial to step five.
                StopCoroutine("TutorialSeq");
                pageTutorialUnitEnhance.OnSetEnhanceSeqFive();
            }
        }
    }

    public void OnClickSkillUpClose()
    {
        if (!m_isPlayingSkillUpAnimation)
        {
            m_skillUpView.SetActive(false);
        }
    }

    void UpdateLevelUpComplete()
    {
        // Left-hand columns use the old card and right-hand columns the new one; the differences
        // are new minus old.
        m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_resultCardData.BaseID, true);

        m_infoCurLevel.text = m_prevCardData.Level.ToString();
        m_curAttack.text = Mathf.RoundToInt(m_prevCardData.m_status.Attack).ToString();
        m_curPhysicalDefence.text = Mathf.RoundToInt(m_prevCardData.m_status.PhysicalDefence).ToString();
        m_curMagicalDefence.text = Mathf.RoundToInt(m_prevCardData.m_status.MagicalDefence).ToString();
        m_curHealth.text = Mathf.RoundToInt(m_prevCardData.m_status.Health).ToString();

        m_infoEnhancedLevel.text = m_resultCardData.Level.ToString();
        m_enhancedAttack.text = Mathf.RoundToInt(m_resultCardData.m_status.Attack).ToString();
        m_enhancedPhysicalDefence.text = Mathf.RoundToInt(m_resultCardData.m_status.PhysicalDefence).ToString();
        m_enhancedMagicalDefence.text = Mathf.RoundToInt(m_resultCardData.m_status.MagicalDefence).ToString();
        m_enhancedHealth.text = Mathf.RoundToInt(m_resultCardData.m_status.Health).ToString();

        m_infoDiffLevel.text = Util.GetDiffStatusString(m_resultCardData.Level - m_prevCardData.Level);
        m_diffAttack.text = Util.GetDiffStatusString(m_resultCardData.m_status.Attack - m_prevCardData.m_status.Attack);
        m_diffPhysicalDefence.text = Util.GetDiffStatusString(m_resultCardData.m_status.PhysicalDefence - m_prevCardData.m_status.PhysicalDefence);
        m_diffMagicalDefence.text = Util.GetDiffStatusString(m_resultCardData.m_status.MagicalDefence - m_prevCardData.m_status.MagicalDefence);
        m_diffHealth.text = Util.GetDiffStatusString(m_resultCardData.m_status.Health - m_prevCardData.m_status.Health);

        // Rewinds first so the animation replays from the start on repeated calls.
        m_levelUpComplete.Rewind();
        m_levelUpComplete.Play();

        m_curLevel.text = "Lv." + m_resultCardData.Level.ToString();

        // Same bar maths as the preview page. For example, Level 5 with thresholds 400 and 600 and
        // Exp 450 gives 50/200 = "25.0%".
        if (m_resultCardData.Level == m_resultCardData.LimitLevel)
        {
			m_exp.text = "MAX";
			m_expBar.value = 1f;
        }
        else
        {
			float needBeforeLevelExp = 0f;
			if (m_resultCardData.Level > 1)
				needBeforeLevelExp = Util.GetUnitLevelExp(m_resultCardData.Level-1);
			float needLevelExp = Util.GetUnitLevelExp(m_resultCardData.Level);
			float maxAddExp = m_resultCardData.Exp < needLevelExp ? m_resultCardData.Exp : needLevelExp;
			float diffNeedExp = needLevelExp - needBeforeLevelExp;

			float nowLevel = maxAddExp - needBeforeLevelExp;
			float perTo = nowLevel / diffNeedExp;
			m_exp.text = (perTo * 100).ToString("N1") + "%";
			m_expBar.value = perTo;
        }

        // 1, x, x
        if (m_prevCardData.Level < 10 && m_resultCardData.Level >= 10)
        {
            m_heroLevelEff[0].SetActive(true);
        }
        else
        {
            m_heroLevelEff[0].SetActive(false);
        }

        // x, 2, x
        if (m_prevCardData.Level < 20 && m_resultCardData.Level >= 20)
        {
            m_heroLevelEff[1].SetActive(true);
        }
        else
        {
            m_heroLevelEff[1].SetActive(false);
        }

        // x, x, 3
        if (m_prevCardData.Level < 60 && m_resultCardData.Level >= 60)
        {
            m_heroLevelEff[2].SetActive(true);
        }
        else
        {
            m_heroLevelEff[2].SetActive(false);
        }

        // x, x, 4
        if (m_prevCardData.Level < 120 && m_resultCardData.Level >= 120)
        {
            m_heroLevelEff[3].SetActive(true);

            // Crossing 120 scrolls the grid by three cell heights. If no UIGrid is found, the
            // method returns early, so the label colours and the follow-up coroutines are skipped.
            UIGrid uiGrid = m_gridPanel.GetComponentInChildren<UIGrid>();
            if (uiGrid == null)
            {
                Debug.LogError("uiGridComponent가 null입니다");
                return;
            }

            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.Press(true);
                scrollView.MoveRelative(new Vector3(0f, uiGrid.cellHeight * 3f, 0f));
                scrollView.RestrictWithinBounds(scrollView.dragEffect == UIScrollView.DragEffect.None);
            }
        }
        else
        {
            m_heroLevelEff[3].SetActive(false);
        }

        // Counts the milestones reached. For example, level 25 gives 2: labels 0 and 1 turn white
        // and the rest gray.
        int curLevelEff = 0;

        if(m_resultCardData.Level < 10)
        {
            curLevelEff = 0;
        }
        else if (m_resultCardData.Level < 20)
        {
            curLevelEff = 1;
        }
        else if (m_resultCardData.Level < 60)
        {
            curLevelEff = 2;
        }
        else if (m_resultCardData.Level < 120)
        {
            curLevelEff = 3;
        }
        else
        {
            curLevelEff = 4;
        }

        for (int i = 0; i < curLevelEff; i++)
        {
            UILabel levelLabel = m_heroLevelLabel[i].transform.FindChild("Label_Lv").GetComponent<UILabel>();
            UILabel addStat = m_heroLevelLabel[i].transform.FindChild("Label").GetComponent<UILabel>();

            levelLabel.color = Color.white;
            addStat.color = Color.white;
        }

        for (int i = curLevelEff; i < m_heroLevelEff.Length; i++)
        {
            UILabel levelLabel = m_heroLevelLabel[i].transform.FindChild("Label_Lv").GetComponent<UILabel>();
            UILabel addStat = m_heroLevelLabel[i].transform.FindChild("Label").GetComponent<UILabel>();

            levelLabel.color = Color.gray;
            addStat.color = Color.gray;
        }

        // Started by name so they can later be stopped by name.
        StartCoroutine("SyncUnitAniPosition");
        StartCoroutine("CheckLevelUpCompleteAnimaiton");
    }

    /// <summary>
    /// Keeps the model synced until the completion animation ends. Then it shows the slot-0 skill
    /// level-up if that level changed, waits until the skill-up view is closed, and shows slot 1 if
    /// that level changed. While the tutorial step is active, each frame of waiting starts another
    /// TutorialSeq.
    /// </summary>
    IEnumerator CheckLevelUpCompleteAnimaiton()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (!m_levelUpComplete.isPlaying)
            {
                StopCoroutine("SyncUnitAniPosition");

                 // 액티브 스킬 레벨업 연출
                if (m_prevCardData.GetActiveSkillLevel(0) != m_resultCardData.GetActiveSkillLevel(0))
                {
                    yield return StartCoroutine(StartSkillLevelUp(1));
                }

                yield return StartCoroutine(HoldSkillUpViewDeactive());

                if (m_prevCardData.GetActiveSkillLevel(1) != m_resultCardData.GetActiveSkillLevel(1))
                {
                    yield return StartCoroutine(StartSkillLevelUp(2));
                }

                break;
            }

            // 배틀 튜토리얼 시퀀스
            if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEnhance)
            {
                StartCoroutine("TutorialSeq");
            }
        }
    }

    /// <summary>
    /// After one second, moves the tutorial to step four if its panel is found.
    /// </summary>
    IEnumerator TutorialSeq()
    {
        yield return new WaitForSeconds(1f);

        PageTutorialUnitEnhance pageTutorialUnitEnhance = Util.GetPanelComponent<PageTutorialUnitEnhance>("UX03_UnitEnhance");

        if (pageTutorialUnitEnhance != null)
        {
            pageTutorialUnitEnhance.OnSetEnhanceSeqFour();
        }
    }

    /// <summary>
    /// skillPos is 1-based: the table row is BaseID + skillPos, while the level lookup uses index
    /// skillPos - 1.
    /// </summary>
    IEnumerator StartSkillLevelUp(int skillPos)
    {
        yield return new WaitForEndOfFrame();

        m_isPlayingSkillUpAnimation = true;
        m_skillUpView.SetActive(true);
        m_activeSkillIcon.mainTexture = Util.LoadActiveSkillIcon(m_resultCardData.BaseID, skillPos);

        string skillIcon = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, m_resultCardData.BaseID + skillPos, false);
        
        // When the table gives no icon name, the icon, the stack sprite and the count are cleared.
        if (skillIcon != string.Empty)
        {
            m_activeSkillIcon.mainTexture = Util.LoadActiveSkillIcon(m_resultCardData.BaseID, skillPos);

            int costType = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, m_resultCardData.BaseID + skillPos);

            // The cost field holds the type in its hundreds and the count below 100. For example,
            // 203 gives count 3 and type 200, which shows the blue sprite; any other type shows
            // yellow.
            int cost = costType % 100;
            costType -= cost;
            string stackType = costType == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";

            m_activeStackType.spriteName = stackType;
            m_activeStackCount.text = cost.ToString();
        }
        else
        {
            m_activeSkillIcon.mainTexture = null;
            m_activeStackType.spriteName = null;
            m_activeStackCount.text = null;
        }

        m_skillName.text = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_resultCardData.BaseID + skillPos, true);
        m_skillLevel.text = m_prevCardData.GetActiveSkillLevel(skillPos - 1).ToString();
        m_skillNextLevel.text = m_resultCardData.GetActiveSkillLevel(skillPos - 1).ToString();

        m_skillUpAnimation.Rewind();
        m_skillUpAnimation.Play();

        SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false, 0f);
        yield return StartCoroutine(CheckSkillLevelUpAnimation());
    }

    /// <summary>
    /// Clears the playing flag once the skill-up animation stops, which makes the view closable
    /// again.
    /// </summary>
    IEnumerator CheckSkillLevelUpAnimation()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (!m_skillUpAnimation.isPlaying)
            {
                m_isPlayingSkillUpAnimation = false;
                break;
            }
        }
    }

    /// <summary>
    /// At the end of each frame, copies the background's world x into the model's local x, keeping
    /// its y and z. It runs until stopped by name or by StopAllCoroutines.
    /// </summary>
    IEnumerator SyncUnitAniPosition()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (m_unitAniObject != null)
            {
                m_unitAniObject.transform.localPosition = new Vector3(m_backgroundTransform.position.x, m_unitAniObject.transform.localPosition.y, m_unitAniObject.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Resumes only after the skill-up view is inactive. If the view was never opened, that takes
    /// one frame.
    /// </summary>
    IEnumerator HoldSkillUpViewDeactive()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (!m_skillUpView.activeInHierarchy)
            {
                break;
            }
        }
    }
}
