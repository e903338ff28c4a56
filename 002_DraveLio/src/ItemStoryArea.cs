/*
 * Builds a story-mode area view from ten child stage buttons and an optional boss button, all
 * found by name in Awake, so Awake must run before any other method touches the stage list.
 * InitStageButton gives each stage its area and stage number, whether it is open, its star count
 * for the selected level and a value read from the stage result table, then passes these to
 * ItemStoryStage.SetStageData. SetDifficulty swaps sprites for the three levels it handles. The
 * effect methods toggle the On sprites, and GetTotalStarCount sums the stars stored by the last
 * InitStageButton call.
 */
#define ENABLE_DEBUG_LOG
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// 스토리 모드 지역 아이템 클래스.
/// </summary>
public class ItemStoryArea : MonoBehaviour
{
    //============================================================
    // Variables.
    //============================================================

    // 스테이지 버튼 리스트.
    private ItemStoryStage[] m_stageList = null;

    // 보스 버튼.
    private UIButton m_bossButton = null;
    // 보스 스프라이트 On 버튼.
    private UISprite m_bossSpriteOn = null;
    // 보스 스프라이트 Lock 버튼.
    private UISprite m_bossSpriteLock = null;

    // 지역 ID.
    private int m_areaID = 0;

    public int AreaID
    {
        get { return m_areaID; }
    }

    private void Awake()
    {
        // The ten slots map to children Button_Stage001 through Button_Stage010; slot i holds
        // stage number i + 1.
        m_stageList = new ItemStoryStage[10];
        int size = m_stageList.Length;
        for (int i = 0; i < size; ++i)
        {
            int index = i + 1;
            string objectName = null;
            // Numbers 1 to 9 get two leading zeros and 10 gets one, so i = 0 looks for
            // Button_Stage001 and i = 9 looks for Button_Stage010.
            if (index <= 9)
            {
                objectName = "Button_Stage00" + index;
            }
            else
            {
                objectName = "Button_Stage0" + index;
            }
            Transform trfStageButton = transform.FindChild(objectName);
            if (trfStageButton == null)
            {
                Debug.LogError("스테이지 버튼을 찾을 수 없습니다. - " + objectName);
                // Returning here leaves this slot and every later slot null and skips the boss
                // setup, so the later loops over m_stageList expect all ten children to exist.
                return;
            }
            ItemStoryStage stageButton = trfStageButton.GetComponent<ItemStoryStage>();
            if (stageButton == null)
            {
                Debug.LogError("스테이지 컴포넌트를 찾을 수 없습니다. - " + objectName);
                return;
            }

            m_stageList[i] = stageButton;
        }

        #region 보스 버튼

        // The boss button is optional: without a Button_Boss child, m_bossButton stays null and
        // the boss steps in SetDifficulty and the effect methods are skipped by their null checks.
        Transform trfBossButton = transform.FindChild("Button_Boss");
        if (trfBossButton != null)
        {
            UIButton bossButton = trfBossButton.GetComponent<UIButton>();
            if (bossButton == null)
            {
                Debug.LogError("버튼 컴포넌트를 찾을 수 없습니다. - Button_Boss");
                return;
            }

            Transform trfBackground = bossButton.transform.FindChild("Background");
            if (trfBackground == null)
            {
                Debug.LogError("Background 오브젝트를 찾지 못했습니다.");
                return;
            }

            // On
            Transform trfSpriteOn = trfBackground.FindChild("Sprite_On");
            if (trfSpriteOn == null)
            {
                Debug.LogError("Sprite_On 오브젝트를 찾지 못했습니다.");
                return;
            }
            m_bossSpriteOn = trfSpriteOn.gameObject.GetComponent<UISprite>();

            // Lock
            Transform trfSpriteLock = trfBackground.FindChild("Sprite_Lock");
            if (trfSpriteLock == null)
            {
                Debug.LogError("Sprite_Lock 오브젝트를 찾지 못했습니다.");
                return;
            }
            m_bossSpriteLock = trfSpriteLock.gameObject.GetComponent<UISprite>();


            // m_bossButton is assigned only after both sprite objects have been found, so the
            // later null checks on m_bossButton also stand in for checks on m_bossSpriteOn and
            // m_bossSpriteLock.
            m_bossButton = bossButton;
            m_bossButton.onClick.Add(new EventDelegate(OnClickBossButton));

            // 보스가 기사화 되었다면
            bool isActivatedBossPromotion = App.Instance.m_activatedBossPromotionID > 0;
            // On and Lock are shown one at a time: On when App.Instance.m_activatedBossPromotionID
            // is above zero, Lock otherwise. This value is read only once, here in Awake.
            m_bossSpriteOn.gameObject.SetActive(isActivatedBossPromotion);
            m_bossSpriteLock.gameObject.SetActive(!isActivatedBossPromotion);
        }

        #endregion
    }

    /// <summary>
    /// 스테이지 버튼을 초기화합니다.
    /// </summary>
    /// <param name="areaID">스토리 모드 지역 ID.</param>
    public void InitStageButton(int areaID)
    {
        // Stored so that GetStageButton can return null for lookups that ask for a different area.
        m_areaID = areaID;

        #region 보스유닛
        // 보스유닛 아이콘을 초기화한다.
        int bossPromotionChance = 0;
        // The result table is always the GAME_MODE.STORY_EP1 one, whatever the area, and the whole
        // table is scanned once for each stage below.
        DF.TABLE resultTable = Util.GetStageResultTable(GAME_MODE.STORY_EP1);
        int size = m_stageList.Length;
        for (int i = 0; i < size; ++i)
        {
            m_stageList[i].AreaID = areaID;
            m_stageList[i].StageID = i + 1;

            // Stage info is read for the level currently selected in App; a stage counts as open
            // only when both its area_index and stage_index are positive.
            StoryStageInfo info = App.Instance.GetStoryStageInfo(areaID, i + 1, App.Instance.m_selectedStageLevel);

            // 스테이지 열림/닫힘 여부 처리.
            bool isEnable = (info.area_index > 0 && info.stage_index > 0);

            //지역 설정 난이도별 획득 별 갯수.
            int starCount = 0;
            // Only Easy, Normal and Hard pick a star column; any other selected level leaves
            // starCount at 0.
            switch(App.Instance.m_selectedStageLevel)
            {
                case BattleStageLevel.Easy: { starCount = info.clearStarCount;} break;
                case BattleStageLevel.Normal: { starCount = info.clearStarCount_normal;} break;
                case BattleStageLevel.Hard: { starCount = info.clearStarCount_hard;} break;
            }
            // 모든 stage result 테이블 검색.

            var list = DB.GetTable(resultTable).Values.ToList<object>();
            int listCount = list.Count;
            for (int j = 0; j < listCount; ++j)
            {
                // Each table value is used as a row list: column 0 is a clear type, column 1 the
                // area ID and column 2 the stage ID, each decrypted with DB.GetDecryptionValue.
                System.Collections.Generic.List<object> resultTuple = list[j] as System.Collections.Generic.List<object>;

                // 현재 스테이지 구했는지 검색.
                long areaID2 = DB.GetDecryptionValue<int>(resultTuple[1]);
                long stageID = DB.GetDecryptionValue<int>(resultTuple[2]);
                // A null clear type is treated as 0, so such rows can still match below.
                long clearType = resultTuple[0] != null ? DB.GetDecryptionValue<int>(resultTuple[0]) : 0;

                // Only rows with clear type 0 are checked. The first of these that has this slot's
                // area and stage ID supplies column 5 (0 if null) and ends the scan.
                if (clearType == 0)
                {
                    // 스테이지 찾았는지 검색.
                    if (m_stageList[i].AreaID == areaID2 && m_stageList[i].StageID == stageID)
                    {
                        bossPromotionChance = resultTuple[5] != null ? DB.GetDecryptionValue<int>(resultTuple[5]) : 0;
                        break;
                    }
                }
            }

            // The column 5 value is passed as SetStageData's bossPromotionID, which shows the boss
            // badge and icon when that value is above zero.
            m_stageList[i].SetStageData(isEnable, bossPromotionChance, starCount);
        }
        #endregion
    }

    /// <summary>
    /// 난이도 설정.
    /// </summary>
    public void SetDifficulty(BattleStageLevel difficulty)
    {
        int size = m_stageList.Length;
        for (int i = 0; i < size; ++i)
        {
            m_stageList[i].SetDifficulty(difficulty);
        }

        // Boss Button.
        if (m_bossButton != null)
        {
            string spriteName = null;
            string lockSpriteName = null;

            // Levels other than Easy, Normal and Hard leave both names null, and the null names
            // are then assigned as they are.
            switch ((BattleStageLevel)difficulty)
            {
                case BattleStageLevel.Easy:
                    spriteName = "stageIconBoss_Easy";
                    lockSpriteName = "stageIconLock2_Easy";
                    break;

                case BattleStageLevel.Normal:
                    spriteName = "stageIconBoss_Normal";
                    lockSpriteName = "stageIconLock2_Normal";
                    break;

                case BattleStageLevel.Hard:
                    spriteName = "stageIconBoss_Hard";
                    lockSpriteName = "stageIconLock2_Hard";
                    break;
            }

            // All four button states get the same sprite, so the boss icon looks the same on
            // hover, press and disable.
            m_bossButton.normalSprite = spriteName;
            m_bossButton.hoverSprite = spriteName;
            m_bossButton.pressedSprite = spriteName;
            m_bossButton.disabledSprite = spriteName;

            m_bossSpriteLock.spriteName = lockSpriteName;
        }
    }

    /// <summary>
    /// Stage 버튼을 찾아 반환합니다.
    /// </summary>
    /// <returns>Stage 버튼.</returns>
    public ItemStoryStage GetStageButton(int areaID, int stageID)
    {
        // stageID is 1-based. Valid values are 1 to 10, mapping to slots 0 to 9: stage 4 returns
        // m_stageList[3] when areaID matches the area set by InitStageButton, and null otherwise.
        if (stageID < 1 || stageID > m_stageList.Length)
        {
            return null;
        }
        if (m_areaID == areaID)
        {
            return m_stageList[stageID - 1];
        }

        return null;
    }

    /// <summary>
    /// 보스 버튼을 반환합니다.
    /// </summary>
    public UIButton GetBossButton()
    {
        return m_bossButton;
    }

    /// <summary>
    /// 연출용 인 버튼을 활성화합니다.
    /// </summary>
    public void ActiveStageEffect()
    {
        // ItemStoryStage.ActiveSpriteOn acts only on open stages, so locked stages keep their On
        // sprite hidden.
        int size = m_stageList.Length;
        for (int i = 0; i < size; ++i)
        {
            m_stageList[i].ActiveSpriteOn();
        }
        // Unlike the stages, the boss On sprite is shown here whatever boss promotion state Awake
        // read.
        if (m_bossButton != null)
        {
            m_bossSpriteOn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 연출용 인 버튼을 비활성화합니다.
    /// </summary>
    public void DeactiveStageEffect()
    {
        int size = m_stageList.Length;
        for (int i = 0; i < size; ++i)
        {
            m_stageList[i].DeactiveSpriteOn();
        }
        if (m_bossButton != null)
        {
            m_bossSpriteOn.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// 보스 버튼을 클릭합니다.
    /// </summary>
    public void OnClickBossButton()
    {
        // 보스 몬스터가 기사로써 이미 저장되어 있다면
        if (App.Instance.m_activatedBossPromotionID > 0)
        {
            // 보스 이벤트페이지로 넘어감.
            sgs_PanelManager.ShowScreen("Boss", "all", true, true);
        }

    }

    /// <summary>
    /// 현재 스토리 에리어의 총 획득한 별 갯수.
    /// </summary>
    /// <returns></returns>
    public int GetTotalStarCount()
    {
        int starCount = 0; 
        // Adds up StarCount from all ten slots. Each count is the value given by the last
        // SetStageData call, so each stage adds 0 until InitStageButton has run.
        foreach (ItemStoryStage iss in m_stageList)
        {
            starCount += iss.StarCount; 
        }

        return starCount; 
    }
}
