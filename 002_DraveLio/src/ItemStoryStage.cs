/*
 * Drives one story-stage button on the area map. Awake finds the On, Lock, boss badge, boss icon
 * and star background children by name, tags the object and hooks SelectStoryStage to the button's
 * click. SetStageData records whether the stage is open, whether it has a boss and its star count,
 * then toggles the matching sprites and rebuilds a StageStar prefab instance that shows up to
 * three stars. SetDifficulty picks Easy, Normal or Hard sprite names from the boss flag that
 * SetStageData stored, so it should be called after SetStageData. On click, an open stage is
 * handed to PageMapStory when the stars read for the lower level allow it; otherwise a message
 * popup says what must be cleared first.
 */
#define ENABLE_DEBUG_LOG
using System.Text;
using UnityEngine;

/// <summary>
/// 스토리 모드 지역 아이템 클래스.
/// </summary>
public class ItemStoryStage : MonoBehaviour
{

    //============================================================
    // Variables.
    //============================================================

    // 지역 ID.
    private int m_areaID = 0;

    // 스테이지 ID.
    private int m_stageID = 0;

    // 스테이지 활성화/비활성화 여부.
    private bool m_isEnable = false;

    // 보스유닛 여부
    private bool m_isExistBoss = false;

    // 스테이지별 별 프리팹
    private GameObject m_stageStarPrefab;

    // 별 갯수
    private int m_starCount = 0;

    //============================================================
    // Inspector.
    //============================================================

    // On 스프라이트.
    private UISprite m_spriteOn = null;
    // Lock 스프라이트.
    private UISprite m_spriteLock = null;

    // 보스 아이콘.
    private UITexture m_bossIcon = null;

    // 보스가 있다면 배경과 함께 띄우고, 아니라면 감춤.
    private GameObject m_bossBackground;

    // 스테이지 별 프리팹
    private GameObject m_spriteStarBackground;

    //============================================================
    // Properties.
    //============================================================
    
    public bool IsEnable
    {
        get { return m_isEnable; }
    }

    public int AreaID
    {
        get { return m_areaID; }
        set { m_areaID = value; }
    }

    public int StageID
    {
        get { return m_stageID; }
        set { m_stageID = value; }
    }

    public bool IsExistBoss
    {
        get { return m_isExistBoss; }
    }

    /// <summary>
    /// 현재 스테이지에서 획득한 별.
    /// </summary>
    public int StarCount
    {
        get { return m_starCount; }
    }


    //============================================================
    // Methods.
    //============================================================
    
    private void Awake()
    {
        tag = "ItemStoryStage";

        // Background.
        Transform trfBackground = transform.FindChild("Background");
        // Each missing child returns early and leaves the later fields null. The click handler,
        // which is hooked last, is then never attached.
        if (trfBackground == null)
        {
            Debug.LogError("Background 오브젝트를 찾지 못했습니다.");
            return;
        }

        // On.
        Transform trfSpriteOn = trfBackground.FindChild("Sprite_On");
        if (trfSpriteOn == null)
        {
            Debug.LogError("Sprite_On 오브젝트를 찾지 못했습니다.");
            return;
        }
        m_spriteOn = trfSpriteOn.gameObject.GetComponent<UISprite>();


        #region 보스유닛 표시 아이콘
        // Sprite_GetAbleUnit is a child of Sprite_On, so the boss badge stays hidden whenever the
        // On sprite is hidden, even after SetActive(true) on the badge.
        Transform trfIconReward = trfSpriteOn.FindChild("Sprite_GetAbleUnit");
        if (trfIconReward == null)
        {
            Debug.LogError("Sprite_GetAbleUnit 오브젝트를 찾지 못했습니다.");
            return;
        }
        m_bossBackground = trfIconReward.gameObject;
      
        Transform trfIconRewardText = trfIconReward.FindChild("Texture_Unit");
        if (trfIconRewardText == null)
        {
            Debug.LogError("Texture_Unit 오브젝트를 찾지 못했습니다.");
            return;
        }
        m_bossIcon = trfIconRewardText.gameObject.GetComponent<UITexture>();
        #endregion


        // Lock.
        Transform trfSpriteLock = trfBackground.FindChild("Sprite_Lock");
        if (trfSpriteLock == null)
        {
            Debug.LogError("Sprite_Lock 오브젝트를 찾지 못했습니다.");
            return;
        }
        m_spriteLock = trfSpriteLock.gameObject.GetComponent<UISprite>();

        // StageStar
        Transform trfStageStarBackground = trfBackground.FindChild("Sprite_StageStar");
        if (trfStageStarBackground == null)
        {
            Debug.LogError("Sprite_StageStar 오브젝트를 찾지 못했습니다.");
            return;
        }
        m_spriteStarBackground = trfStageStarBackground.gameObject;
        

        // Button.
        UIButton button = GetComponent<UIButton>();
        if (button != null)
        {
            // The handler is attached for open and locked stages alike; SelectStoryStage itself
            // branches on m_isEnable.
            button.onClick.Add(new EventDelegate(SelectStoryStage));
        }
    }

    /// <summary>
    /// 유닛 아이콘 텍스처 설정. (DB에서 참조)
    /// </summary>
    public void SetStageData(bool isEnable, int bossPromotionID, int starCount)
    {
        
        // A positive bossPromotionID marks the stage as having a boss; 0 or a negative value
        // clears the flag and hides the badge.
        m_isEnable = isEnable;
        m_isExistBoss = bossPromotionID > 0;
        m_starCount = starCount;

        // Background.
        m_spriteOn.gameObject.SetActive(isEnable);
        // On and Lock are always shown one at a time, driven by isEnable.
        m_spriteLock.gameObject.SetActive(!isEnable);

        // Boss.
        m_bossIcon.mainTexture = null;
        m_bossBackground.SetActive(m_isExistBoss);

        // Star Background. 
        m_spriteStarBackground.SetActive(true);


        // Star object.
        if (m_stageStarPrefab != null)
        {
            // The previous StageStar instance is destroyed first, so repeated calls do not stack
            // star objects under this button.
            GameObject.Destroy(m_stageStarPrefab);
            m_stageStarPrefab = null;
        }
        // Star
        m_stageStarPrefab = Util.InstPrefab("StageStar", "ui/prefabs/Lobby/Common/");
        if (m_stageStarPrefab == null)
        {
            Debug.LogError("StageStar가 생성되지 않았습니다.");
            // Returning here also skips the boss icon load at the end, so the icon stays cleared
            // even when the stage has a boss.
            return;
        }

        // Star 셋팅.
        //================================================
        m_stageStarPrefab.transform.parent = transform;
        m_stageStarPrefab.transform.localPosition = Vector3.zero;
        m_stageStarPrefab.transform.localScale = Vector3.one;

        // This Sprite_StageStar belongs to the new prefab instance and is separate from the one
        // Awake stored in m_spriteStarBackground.
        Transform trfStageStarBackground = m_stageStarPrefab.transform.FindChild("Sprite_StageStar");
        if (trfStageStarBackground == null)
        {
            Debug.LogError("Sprite_StageStar 오브젝트를 찾지 못했습니다.");
            return;
        }

        // Star i + 1 is shown while i is below starCount. With starCount 2, Sprite_Star1 and
        // Sprite_Star2 are active and Sprite_Star3 is hidden; 0 hides all three, and 3 or more
        // shows all three.
        for (int i = 0; i < 3; ++i)
        {
            Transform trfStageStar = trfStageStarBackground.FindChild("Sprite_Star" + (i + 1));
            if (trfStageStar == null)
            {
                Debug.LogError("Sprite_Star" +  (i + 1) + "오브젝트를 찾지 못했습니다.");
                return;
            }
            trfStageStar.gameObject.SetActive(i < starCount);
        }

        //================================================




        //==============================
        // 보스 유닛이 있으면 표시.
        if (m_isExistBoss)
        {
            // The texture was cleared near the top and is reloaded only when a boss exists, so a
            // stage that no longer has a boss shows no stale icon.
            m_bossIcon.mainTexture = Util.LoadUnitIcon(bossPromotionID);
        }
        //==============================
    }

    /// <summary>
    /// 난이도 설정.
    /// </summary>
    public void SetDifficulty(BattleStageLevel difficulty)
    {
        UIButton button = GetComponent<UIButton>();
        if (button != null)
        {
            string spriteName = null;
            string lockSpriteName = null;
            // Boss stages use the stageIconBoss and stageIconLock2 names, and other stages use
            // stageIcon and stageIconLock1. For example, Normal without a boss gives
            // stageIcon_Normal and stageIconLock1_Normal. Any other level leaves both names null.
            switch (difficulty)
            {
                case BattleStageLevel.Easy:
                    spriteName = m_isExistBoss ? "stageIconBoss_Easy" : "stageIcon_Easy";
                    lockSpriteName = m_isExistBoss ? "stageIconLock2_Easy" : "stageIconLock1_Easy";
                    break;

                case BattleStageLevel.Normal:
                    spriteName = m_isExistBoss ? "stageIconBoss_Normal" : "stageIcon_Normal";
                    lockSpriteName = m_isExistBoss ? "stageIconLock2_Normal" : "stageIconLock1_Normal";
                    break;

                case BattleStageLevel.Hard:
                    spriteName = m_isExistBoss ? "stageIconBoss_Hard" : "stageIcon_Hard";
                    lockSpriteName = m_isExistBoss ? "stageIconLock2_Hard" : "stageIconLock1_Hard";
                    break;
            }
            // All four button states share one sprite, so the icon does not change on hover, press
            // or disable.
            button.normalSprite = spriteName;
            button.hoverSprite = spriteName;
            button.pressedSprite = spriteName;
            button.disabledSprite = spriteName;
            m_spriteLock.spriteName = lockSpriteName;
        }
    }

    /// <summary>
    /// SpriteOn을 활성화.
    /// </summary>
    public void ActiveSpriteOn()
    {
        // Only open stages are toggled, so a locked stage keeps its On sprite hidden and its Lock
        // sprite stays the one shown.
        if (IsEnable)
        {
            m_spriteOn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// SpriteOn을 비활성화.
    /// </summary>
    public void DeactiveSpriteOn()
    {
        if (IsEnable)
        {
            m_spriteOn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Open stages play button01 and either select the stage or explain which lower-level stage is
    /// needed first. Locked stages play page01 and explain which earlier stage and levels must be
    /// cleared.
    /// </summary>
    public void SelectStoryStage()
    {
        if (m_isEnable)
        {
            SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

            BattleStageLevel currentDifficulty = App.Instance.m_selectedStageLevel;
            // On Easy, an open stage can be selected with no further check.
            if (currentDifficulty == BattleStageLevel.Easy)
            {
                // 쉬움 난이도의 스토리는 모두 spriteOn으로 되어 있으므로 이미 클리어한 스테이지는 맵에 표시 되고 있지 않음.(= 곧바로 스테이지 선택할 수 있음)
                PageMapStory.Instance.SelectStoryStage(m_areaID, m_stageID);
            }
            else
            // 보통/어려움 난이도 스토리 
            {
                int clearCount = 0;

                // 쉬움 난이도 스토리의 정보를 얻는다. 
                StoryStageInfo storyInfo = App.Instance.GetStoryStageInfo(m_areaID, m_stageID, BattleStageLevel.Easy);

                // 보통
                if (currentDifficulty == BattleStageLevel.Normal)
                {
                    // Normal needs stars on Easy: clearStarCount comes from the info fetched with
                    // BattleStageLevel.Easy.
                    clearCount = storyInfo.clearStarCount;

                }
                // 어려움
                else if (currentDifficulty == BattleStageLevel.Hard)
                {
                    // Hard reads clearStarCount_normal from that same Easy-level info record, not
                    // from a separate Normal-level fetch.
                    clearCount = storyInfo.clearStarCount_normal;
                }

                // 쉬움 난이도의 스테이지를 하나라도 클리어했으면 선택할수 있는 메시지 팝업으로 넘김 
                if (clearCount > 0)
                {
                    PageMapStory.Instance.SelectStoryStage(m_areaID, m_stageID);
                }
                else // 하나도 클리어하지 않았으면 팝업으로 안내메시지 출력 
                {
                    StringBuilder sb1 = new StringBuilder();
                    // Any clearCount above zero selects the stage. Zero builds two labels instead:
                    // the current level's name plus area-stage, and below that the same for the
                    // level one value lower.
                    sb1.Append(Util.GetDifficultyString(currentDifficulty));
                    sb1.Append(" ");
                    sb1.AppendFormat("{0}-{1}", m_areaID, m_stageID);

                    // 이전 난이도를 얻는다.
                    StringBuilder sb2 = new StringBuilder();
                    // The lower level is found by subtracting one from the enum value. For area 2
                    // stage 3, both labels end in 2-3 and differ only in the level name.
                    sb2.Append(Util.GetDifficultyString((BattleStageLevel)((int)currentDifficulty - 1)));
                    sb2.Append(" ");
                    sb2.AppendFormat("{0}-{1}", m_areaID, m_stageID);

                    // 메시지 출력.
                    string msg = string.Format(LocalizationManager.Instance.GetString("SYS_deungeon_adventure_03"), sb1.ToString(), sb2.ToString());
                    PopupManager.Instance.InstSimpleMessagePopup(msg,false);
                }

            }
        }
        else // 스테이지가 활성화되지 않았을 때 
        {
            SoundManager.PlaySFX(Util.LoadAudioClip("page01", "Sounds/UISound"));

            // 이 스테이지가 스토리 에리어의 첫번째 스테이지인지 체크
            StoryStageInfo info = App.Instance.GetStoryStageInfo(m_areaID, m_stageID, BattleStageLevel.Easy);

            // Names the stage just before this one. Stage 1 points to stage 10 of the previous
            // area, so area 3 stage 1 gives 2-10 and area 3 stage 4 gives 3-3.
            string prefix = m_stageID == 1 ?  (m_areaID - 1) + "-10"  : m_areaID + "-" + (m_stageID -1);
            string levelName = null;
            BattleStageLevel currentDifficulty = App.Instance.m_selectedStageLevel;
            // When the Easy-level info has area_index 0, the list starts with mode_01, adds
            // mode_02 for Normal or above and adds mode_03 for Hard. On Hard it therefore joins
            // all three with commas.
            if (info.area_index == 0)
            {
                levelName = LocalizationManager.Instance.GetString("SYS_stage_mode_01");
                if (currentDifficulty >= BattleStageLevel.Normal)
                {
                    levelName = levelName + ", " + LocalizationManager.Instance.GetString("SYS_stage_mode_02");
                }
                if (currentDifficulty == BattleStageLevel.Hard)
                {
                    levelName = levelName + ", " + LocalizationManager.Instance.GetString("SYS_stage_mode_03");
                }
            }
            else if (info.stageLevel == (int)BattleStageLevel.Easy)
            {
                // Reached when the info's stageLevel equals Easy's value: the list starts at
                // mode_02 and adds mode_03 only on Hard.
                levelName = LocalizationManager.Instance.GetString("SYS_stage_mode_02");
                if (currentDifficulty == BattleStageLevel.Hard)
                {
                    levelName = levelName + ", " + LocalizationManager.Instance.GetString("SYS_stage_mode_03");
                }
            }

            else
            {
                // In every other case, only the current level's name is used.
                levelName = Util.GetDifficultyString(currentDifficulty);
            }

            // 팝업의 메시지 내용수정 
            string msg = string.Format(LocalizationManager.Instance.GetString("SYS_stage_needclear_01"),levelName, prefix);
            // The level list and the previous-stage label fill the two placeholders of
            // SYS_stage_needclear_01.
            PopupManager.Instance.InstSimpleMessagePopup(msg,false);
        }
    }

    /// <summary>
    /// 보스몹 아이콘 표시 설정
    /// </summary>
    public void SetActiveBossIcon(bool isActive)
    {
        // Sets the badge directly, apart from m_isExistBoss, so it can show a badge on a stage
        // that SetStageData marked as having no boss.
        m_bossBackground.SetActive(isActive);
    }
}
