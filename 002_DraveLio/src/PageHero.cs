/*
 * Drives the hero page. It shows the selected hero's illustration and name and switches among four
 * sub-views (awakening info, hero quests, main quests, training), keeping the matching tab toggle
 * on. SelectHero is the central refresh: it reloads the illustration when needed and, on the
 * awakening view, sets the five slot states, plays each slot's one-time unlock animation (recorded
 * through PrivateDBManager) and fills the ability texts. Opening the hero-change screen snapshots
 * the current hero. Changing then either requests equipping the new hero or restores the snapshot
 * on cancel. Hiding the page puts the equipped hero's animation back in the lobby.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PageHero : UIBasePage
{
    //---------------------------------------------
    // Variables.
    //---------------------------------------------
    private static PageHero m_this; 
    
    /// <summary>
    /// The illustration object currently attached under m_illustHolder. It is destroyed before any
    /// replacement is loaded.
    /// </summary>
    private GameObject m_illustObject = null;
    /// <summary>
    /// The hero being shown. LoadIllustAnimation compares base ID plus promotion with a requested
    /// ID to skip reloading, and DelayedShowHeroChange waits while this is 0.
    /// </summary>
    private int m_curHeroBaseID = 0;
    private int m_curPromotionRating = 0;

    /// <summary>
    /// Snapshot taken when the change screen opens. ChangeHero compares against it and
    /// CancelChangeHero restores it.
    /// </summary>
    private int m_prevHeroBaseID = 0;
    private int m_prevPromotionRating = 0;

    /// <summary>
    /// Starts null, so the SubViewChange call in Awake is never skipped by its equality check.
    /// </summary>
    private GameObject m_curSubView = null;

    public GameObject m_illustHolder = null;

    public UILabel m_name = null;

    /// <summary>
    /// Parallel five-entry arrays indexed by slot j, which matches the buff_id(j+1) fields.
    /// Background means the slot has a buff, animation is the unlock effect, and actived marks an
    /// unlocked slot.
    /// </summary>
    public GameObject[] m_awakeningBackgrounds = null;
    public GameObject[] m_awakeningAnimations = null;
    public GameObject[] m_awakeningActived = null;

    /// <summary>
    /// Shown only when slot five (index 4) is unlocked, either as the one-time animation or as the
    /// static state.
    /// </summary>
    public GameObject m_awakeningFullAni;
    public GameObject m_awakeningFullActived;

    public UIToggle m_awakenInfoTab;
    public UIToggle m_heroQuestTab;
    public UIToggle m_mainQuestTab;
    public UIToggle m_tranningTab;
    
    /// <summary>
    /// Marker that is on while any hero info is flagged new.
    /// </summary>
    public GameObject m_heroChangeNew;

    /// <summary>
    /// Clear markers for the three training stages, set by ShowBattleStageClear.
    /// </summary>
    public GameObject[] m_tranningClear;

    public UILabel[] m_abilityExplainList;
    public UISprite[] m_cleardAwakeningSlots = null;
    
    public GameObject m_heroAbilityView;
    public HeroQuestView m_heroQuestView;
    public MainQuestView m_mainQuestView;
    public GameObject   m_tranningView;

    public PageHeroChange m_pageHeroChange;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null while no page instance exists.
    /// PageHeroChange reads it.
    /// </summary>
    public static PageHero Instance
    {
        get { return m_this; }
    }

    public int CurHeroBaseID
    {
        get { return m_curHeroBaseID; }
    }    

    #region MonoBehaviour Methods.
    /// <summary>
    /// The awakening-info view is the default sub-view.
    /// </summary>
    void Awake()
    {
        m_this = this;

        SubViewChange(m_heroAbilityView);
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();

        // ShowBattleStageClear takes a status list of this kind for the three training stages.
        PacketManager.Instance.gameClient.RequestTutorialBattleStageCompleteStatus();
        
        SubViewChange(m_curSubView);

        // Always starts from the equipped hero at its highest soul promotion, without forcing a
        // load, so an illustration that is already current is kept.
        SelectHero(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HighestSoulPromotion);
        
        m_heroChangeNew.SetActive(false);

        // Stops at the first new hero. PageHeroChange.OnHide clears these flags and the marker.
        for (int j = 0, jj = App.Instance.m_heroInfoList.Count; j < jj; j++)
        {
            if (App.Instance.m_heroInfoList[j].m_isNewHero)
            {
                m_heroChangeNew.SetActive(true);
                break;
            }
        }

        // The reservation flag is cleared before it is acted on, so only one show opens the
        // training view.
        if (App.Instance.m_isReserveScreenHeroTrainingGround)
        {
            App.Instance.m_isReserveScreenHeroTrainingGround = false;            
            OnClickTranningView();
        }
    }

    public override void AfterShow()
    {
        base.AfterShow();

        if (App.Instance.m_isHeroAwakenSlotOpened)
        {
            App.Instance.m_isHeroAwakenSlotOpened = false;
        }
    }

    public override void OnHide()
    {
        base.OnHide();

        Lobby.Instance.ResetUnitAniViewport();

        // The lobby animation key is the same base ID plus highest soul promotion sum that keys
        // the illustrations.
        LobbyUnitConteManager.Instance.CreateHeroAni(App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion);
    }
    #endregion

    //---------------------------------------------
    public void SelectHero(int baseID, int promotionRating, bool illustForceLoad=false)
    {
        // An ID of 0 or less clears the illustration, name, slot backgrounds and animations.
        // m_curHeroBaseID keeps its previous value in that case.
        if (baseID > 0)
        {
            // new.
            LoadIllustAnimation(baseID + promotionRating, illustForceLoad);
            
            // text.
            m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, baseID);
            
            // grid.
            if (m_curSubView == m_heroAbilityView)
            {
                // find hero info
                HeroData data = App.Instance.GetHeroInfo(baseID);
                
                // isFull ends equal to whether slot five is unlocked: only j == 4 sets it true,
                // any locked or absent slot sets it false, and j == 4 is checked last.
                // isNeedFullAni is true only when slot five is unlocked for the first time.
                bool isFull = false;
                bool isNeedFullAni = false;
                
                for (int j = 0; j < 5; j++)
                {
                    // Builds the DB_hero field names buff_id1..buff_id5 and buff_val_1..buff_val_5
                    // from j. A null text means the hero has no buff in that slot, and the slot is
                    // hidden.
                    string desc = Util.GetHeroBuffText(baseID, Util.GetEnumType<DF.DB_hero>("buff_id" + (j + 1).ToString(), false), Util.GetEnumType<DF.DB_hero>("buff_val_" + (j + 1).ToString(), false));

                    if (desc != null)
                    {                        
                        m_awakeningBackgrounds[j].SetActive(true);
                        
                        // Without hero data every existing slot is treated as locked.
                        if (data != null && data.GetSlotStatus(j))
                        {
							// First sighting of this unlocked slot for this hero. The sound and
							// animation play, the actived state stays off until CheckAnimation
							// sees the animation end, and the slot is saved so later refreshes
							// take the static branch.
							if (PrivateDBManager.Instance.IsFirstHeroAwakening(data.HeroBaseID, j))
							{
                                // play sound
                                SoundManager.PlaySFX(Util.LoadAudioClip("reinforcement01", "Sounds/UISound"));

                                // change
								m_awakeningAnimations[j].SetActive(true);
								m_awakeningActived[j].SetActive(false);
								
								PrivateDBManager.Instance.SaveHeroAwakening(data.HeroBaseID, j);
                                
                                if (j == 4)
                                {
                                    isFull = true;
                                    isNeedFullAni = true;
                                }
                                
                                // The actived object is switched on only after the animation
                                // stops, so the animated and static states never show together.
                                StartCoroutine(CheckAnimation(m_awakeningAnimations[j].GetComponent<Animation>(), m_awakeningActived[j]));
							}
							else
							{
								// Already-seen unlocked slot: shown directly as actived, with no
								// animation.
								m_awakeningAnimations[j].SetActive(false);
								m_awakeningActived[j].SetActive(true);
								
                                if (j == 4)
                                {
                                    isFull = true;
                                    isNeedFullAni = false;
                                }
							}
                        }
						else
						{
                            // Locked slot: background only.
                            m_awakeningAnimations[j].SetActive(false);
                            m_awakeningActived[j].SetActive(false);
                            
                            isFull = false;	
						}
                    }
                    else
                    {
                        // No buff in this slot, so every part of it is hidden.
                        m_awakeningBackgrounds[j].SetActive(false);
                        m_awakeningAnimations[j].SetActive(false);
                        m_awakeningActived[j].SetActive(false);
                        
                        isFull = false;
                    }
                }

                // full
                if (isFull)
                {
                    // A first unlock of slot five plays the full animation, and otherwise the
                    // static full state is shown.
                    if (isNeedFullAni)
                    {
                        m_awakeningFullAni.SetActive(true);
                        m_awakeningFullActived.SetActive(false);
                    }
                    else
                    {
                        m_awakeningFullAni.SetActive(false);
                        m_awakeningFullActived.SetActive(true);
                    }
                }
                else
                {
                    m_awakeningFullAni.SetActive(false);
                    m_awakeningFullActived.SetActive(false);
                }

                // Fills the per-slot text and sprites. It looks the hero data up again on its own.
                SetHeroAbilityExplain(baseID);
            }

            // Updated only after LoadIllustAnimation ran, because that method compares the
            // requested ID against the previous hero's sum.
            m_curHeroBaseID = baseID;
            m_curPromotionRating = promotionRating;
        }
        else
        {
            // The current-hero fields are left unchanged here.
            DeleteIllustAnimation();
            m_name.text = null;
            
            for (int j = 0; j < 5; j++)
            {
                m_awakeningBackgrounds[j].SetActive(false);
                m_awakeningAnimations[j].SetActive(false);
            }
        }
    }    

    public void ChangeHero()
    {
        // Selection unchanged since the change screen opened, so the screen closes without an
        // equip request.
        if (m_prevHeroBaseID == m_curHeroBaseID)
        {
            sgs_PanelManager.HideLastScreen();
            return;
        }

        // The change screen stays open here. SuccessChangeHero is the path that closes it.
        PacketManager.Instance.gameClient.RequestHeroEquip(m_curHeroBaseID);
    }

    public void SuccessChangeHero()
    {
        sgs_PanelManager.HideLastScreen();
    }

    /// <summary>
    /// Reselects the snapshot hero. PageHeroChange.OnHide calls this when the change button was not
    /// used.
    /// </summary>
    public void CancelChangeHero()
    {
        SelectHero(m_prevHeroBaseID, m_prevPromotionRating);
    }

    public void OnClickHeroList()
    {
        // The coroutine is started by name so StopCoroutine(string) can cancel a pending one.
        // Rapid clicks therefore leave a single waiter, and the screen opens once.
        StopCoroutine("DelayedShowHeroChange");
        StartCoroutine("DelayedShowHeroChange");
    }
    
    IEnumerator DelayedShowHeroChange()
    {
        // Polls each fixed update until a hero has been selected.
        while (m_curHeroBaseID == 0)
        {
            yield return new WaitForFixedUpdate();
        }

        sgs_PanelManager.ShowScreen("HeroChange", "HeroChange", true, false, false);

        // Snapshot taken after the wait, so it always holds a selected hero ID.
        m_prevHeroBaseID = m_curHeroBaseID;
        m_prevPromotionRating = m_curPromotionRating;
    }
    
    public void OnClickAwakenInfo()
    {
        if (!m_heroAbilityView.activeInHierarchy)
        {
            SubViewChange(m_heroAbilityView);
            SelectHero(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HighestSoulPromotion, true);
        }
    }
    
    /// <summary>
    /// Each tab handler acts only when its view is inactive. It switches the view and reselects the
    /// equipped hero with a forced illustration reload. The two quest tabs also hide the change
    /// screen and initialize their view.
    /// </summary>
    public void OnClickHeroQuestView()
    {
        if (!m_heroQuestView.gameObject.activeInHierarchy)
        {
            sgs_PanelManager.HideScreen("HeroChange", "HeroChange", false, false, false);
            
            SubViewChange(m_heroQuestView.gameObject);
            SelectHero(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HighestSoulPromotion, true);
            m_heroQuestView.Initialize();
        }
    }

    public void OnClickMainQuestView()
    {
        if (!m_mainQuestView.gameObject.activeInHierarchy)
        {
            sgs_PanelManager.HideScreen("HeroChange", "HeroChange", false, false, false);
            
            SubViewChange(m_mainQuestView.gameObject);
            SelectHero(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HighestSoulPromotion, true);
            m_mainQuestView.Initialize();
        }
    }
    
    public void OnClickTranningView()
    {
        if (!m_tranningView.activeInHierarchy)
        {
            SubViewChange(m_tranningView);
            SelectHero(App.Instance.m_equippedHero.HeroBaseID, App.Instance.m_equippedHero.HighestSoulPromotion, true);
        }
    }

    //---------------------------------------------
    private void SubViewChange(GameObject activeView)
    {
        // Reselecting the current view does nothing, including leaving the tab toggles untouched.
        if (m_curSubView == activeView)
        {
            return;
        }
        
        m_curSubView = activeView;

        // Exactly one of the four views is left active, and the rest are turned off.
        m_heroAbilityView.SetActive(activeView == m_heroAbilityView);
        m_heroQuestView.gameObject.SetActive(activeView == m_heroQuestView.gameObject);
        m_mainQuestView.gameObject.SetActive(activeView == m_mainQuestView.gameObject);
        m_tranningView.SetActive(activeView == m_tranningView);

        // activeInHierarchy also depends on the page's parents. If none of the three views reports
        // active, the else branch selects the training tab.
        if (m_heroAbilityView.activeInHierarchy)
        {
            m_awakenInfoTab.value = true;
        }
        else if (m_heroQuestView.gameObject.activeInHierarchy)
        {
            m_heroQuestTab.value = true;
        }
        else if (m_mainQuestView.gameObject.activeInHierarchy)
        {
            m_mainQuestTab.value = true;
        }
        else
        {
            m_tranningTab.value = true;
        }
    }

    //---------------------------------------------
    public void OnPressedAwakeningSlot1()
    {
        // Ignored for a hidden slot and while its unlock animation plays. For a locked slot
        // (actived off), the value in ability_condition_id1 is used as a key into DB_quest for the
        // required hero level. The condition popup then opens at the slot sprite.
        if (m_awakeningBackgrounds[0].activeSelf)
        {
            if (m_awakeningAnimations[0].GetComponent<Animation>().isPlaying)
            {
                return;
            }
            
            if (!m_awakeningActived[0].activeSelf)
            {
                int requireHeroBaseID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.ability_condition_id1, m_curHeroBaseID);
                int requireLevel = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, requireHeroBaseID);

                PopupManager.Instance.InstHeroAwakeningConditionPopup(m_cleardAwakeningSlots[0].transform, Vector3.zero, requireHeroBaseID, requireLevel);
            }
        }
    }
    
    /// <summary>
    /// Same as slot one, for index 1 and ability_condition_id2.
    /// </summary>
    public void OnPressedAwakeningSlot2()
    {
        if (m_awakeningBackgrounds[1].activeSelf)
        {
            if (m_awakeningAnimations[1].GetComponent<Animation>().isPlaying)
            {
                return;
            }
            
            if (!m_awakeningActived[1].activeSelf)
            {
                int requireHeroBaseID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.ability_condition_id2, m_curHeroBaseID);
                int requireLevel = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, requireHeroBaseID);

                PopupManager.Instance.InstHeroAwakeningConditionPopup(m_cleardAwakeningSlots[1].transform, Vector3.zero, requireHeroBaseID, requireLevel);
            }
        }
    }
    
    /// <summary>
    /// Same as slot one, for index 2 and ability_condition_id3.
    /// </summary>
    public void OnPressedAwakeningSlot3()
    {
        if (m_awakeningBackgrounds[2].activeSelf)
        {
            if (m_awakeningAnimations[2].GetComponent<Animation>().isPlaying)
            {
                return;
            }
            
            if (!m_awakeningActived[2].activeSelf)
            {
                int requireHeroBaseID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.ability_condition_id3, m_curHeroBaseID);
                int requireLevel = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, requireHeroBaseID);

                PopupManager.Instance.InstHeroAwakeningConditionPopup(m_cleardAwakeningSlots[2].transform, Vector3.zero, requireHeroBaseID, requireLevel);
            }
        }
    }
    
    /// <summary>
    /// Same as slot one, for index 3 and ability_condition_id4.
    /// </summary>
    public void OnPressedAwakeningSlot4()
    {
        if (m_awakeningBackgrounds[3].activeSelf)
        {
            if (m_awakeningAnimations[3].GetComponent<Animation>().isPlaying)
            {
                return;
            }
            
            if (!m_awakeningActived[3].activeSelf)
            {
                int requireHeroBaseID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.ability_condition_id4, m_curHeroBaseID);
                int requireLevel = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, requireHeroBaseID);

                PopupManager.Instance.InstHeroAwakeningConditionPopup(m_cleardAwakeningSlots[3].transform, Vector3.zero, requireHeroBaseID, requireLevel);
            }
        }
    }
    
    /// <summary>
    /// Same as slot one, for index 4 and ability_condition_id5.
    /// </summary>
    public void OnPressedAwakeningSlot5()
    {
        if (m_awakeningBackgrounds[4].activeSelf)
        {
            if (m_awakeningAnimations[4].GetComponent<Animation>().isPlaying)
            {
                return;
            }
            
            if (!m_awakeningActived[4].activeSelf)
            {
                int requireHeroBaseID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.ability_condition_id5, m_curHeroBaseID);
                int requireLevel = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, requireHeroBaseID);

                PopupManager.Instance.InstHeroAwakeningConditionPopup(m_cleardAwakeningSlots[4].transform, Vector3.zero, requireHeroBaseID, requireLevel);
            }
        }
    }

    //---------------------------------------------
    public void ActiveMainHero()
    {        
        if (m_illustObject != null)
        {
            m_illustObject.SetActive(true);
        }
    }
    
    //---------------------------------------------
    public void DeactiveMainHero()
    {
        if (m_illustObject != null)
        {
            m_illustObject.SetActive(false);
        }
    }

    //---------------------------------------------
    public void LoadIllustAnimation(int promotionID, bool isForceLoad = false)
    {
        // && binds tighter, so a forced load always reloads. Otherwise the illustration reloads
        // only for a positive ID that differs from the current base ID plus promotion. For
        // example, current 10 + 2 with a request of 12 is skipped, while 13 reloads.
        if (isForceLoad || promotionID > 0 && m_curHeroBaseID + m_curPromotionRating != promotionID)        
        {
            // The old illustration is destroyed before loading, so a null prefab leaves the holder
            // empty and m_illustObject null.
            DeleteIllustAnimation();
            
            GameObject prefab = Util.LoadHeroIllust(promotionID);
            if (prefab != null)
            {
                m_illustObject = prefab;

                Util.AttachToParent(prefab.transform, m_illustHolder.transform);
            }
        }
    }

    //---------------------------------------------
    public void DeactiveHeroChangeNew()
    {
        m_heroChangeNew.SetActive(false);
    }

    //---------------------------------------------
    private void DeleteIllustAnimation()
    {
        if (m_illustObject != null)
        {
            Destroy(m_illustObject);
            m_illustObject = null;
        }
    }
    
    //---------------------------------------------
    private IEnumerator CheckAnimation(Animation ani, GameObject activated)
    {
        // A null Animation ends the coroutine without ever showing the actived object.
        if (ani != null)
        {
            while (true)
            {                
                // Checks every half second, so the actived object can appear up to 0.5 s after the
                // animation ends.
                yield return new WaitForSeconds(0.5f);
                
                if (!ani.isPlaying)
                {
                    activated.SetActive(true);
                    break;
                }
            }
        }
    }

    //---------------------------------------------
    private void SetHeroAbilityExplain(int baseID)
    {
        // Without hero data every slot is drawn as locked.
        HeroData data = App.Instance.GetHeroInfo(baseID);
        
        for (int j = 0; j < 5; j++)
        {
            // Each slot is re-enabled first, so a slot hidden for a previous hero reappears when
            // the new hero has that buff.
            m_cleardAwakeningSlots[j].gameObject.SetActive(true);
            
            string desc = Util.GetHeroBuffText(baseID, Util.GetEnumType<DF.DB_hero>("buff_id" + (j + 1).ToString(), false), Util.GetEnumType<DF.DB_hero>("buff_val_" + (j + 1).ToString(), false));

            if (desc != null)
            {
                string strSprite = null;
                
                // Unlocked slots get the [ffc000] NGUI colour prefix and sprite AwakeningN. Locked
                // ones get [777066] and AwakeningN_blank, for example Awakening3_blank for j = 2.
                if (data != null && data.GetSlotStatus(j))
                {
                    desc = "[ffc000]" + desc;
                    strSprite = "Awakening" + (j+1).ToString();
                    
                    m_cleardAwakeningSlots[j].spriteName = strSprite;
                }
                else
                {
                    desc = "[777066]" + desc;
                    strSprite = "Awakening" + (j+1).ToString() + "_blank";
                    
                    m_cleardAwakeningSlots[j].spriteName = strSprite;
                }
                
                // All four button states use the same sprite, so hovering or pressing does not
                // swap it away from the unlock state.
                UIButton btn = m_cleardAwakeningSlots[j].GetComponent<UIButton>();
                if (btn != null)
                {
                    btn.normalSprite = strSprite;
                    btn.hoverSprite = strSprite;
                    btn.pressedSprite = strSprite;
                    btn.disabledSprite = strSprite;
                }
            }
            else
            {
                // The null text also clears the label.
                desc = null;

                m_cleardAwakeningSlots[j].gameObject.SetActive(false);
            }

            m_abilityExplainList[j].text = desc;            
        }        
    }

    public void OnClickTrainingGroundStep1()
    {
        App.Instance.StartTrainingGround(TRAINING_GROUND_STEP.FIRST);
    }

    public void OnClickTrainingGroundStep2()
    {
        App.Instance.StartTrainingGround(TRAINING_GROUND_STEP.SECOND);
    }

    public void OnClickTrainingGroundStep3()
    {
        App.Instance.StartTrainingGround(TRAINING_GROUND_STEP.THIRD);
    }

    public void ShowBattleStageClear(List<bool> statusList)
    {
        // statusList must hold at least three entries, or indexing throws.
        int battleStageMax = 3;

        // activity
        bool isActive = m_tranningView.activeSelf;

        // The training view is switched on while the markers are set, then put back to its
        // previous active state.
        m_tranningView.SetActive(true);

        // step1, 2, 3
        for (int i = 0; i < battleStageMax; i++)
        {
            m_tranningClear[i].SetActive(statusList[i]);
        }        
       
        m_tranningView.SetActive(isActive);
    }
}
