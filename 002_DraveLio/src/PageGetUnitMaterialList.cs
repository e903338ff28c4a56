/*
 * Lists where a unit's material can be obtained. SetMaterialList shows the unit's icon, stars and
 * name, then reads the unit's DB_soul_gps row. That row holds up to four source-type columns, and
 * each one that is not None adds items to the grid through AddMaterialList. Main-stage sources
 * expand into one or two stage entries, ordered so that stages for which IsExistStoryStage returns
 * true come first. While shown, the page pauses the unit animation on UnitInfoPopUp, and it
 * resumes it on hide unless m_isMoveBtnClick is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageGetUnitMaterialList : UIBasePage
{
    private static PageGetUnitMaterialList m_this;

    /// <summary>
    /// When true at hide time, OnHide leaves the info popup's animation paused. AfterHide resets it
    /// to false, so it applies to one hide only.
    /// </summary>
    public bool m_isMoveBtnClick;

    public GameObject m_getMaterialList;

    public UITexture m_iconTex;
    public UISprite m_starSpr;
    public UILabel m_unitName;

    public static PageGetUnitMaterialList Instance
    {
        get
        {
            return m_this;
        }
    }

    void Awake()
    {
        m_this = this;
    }

    private void OnDestroy()
    {
        m_this = null;
    }

    /// <summary>
    /// Running key for grid items. It is reset to 0 on each SetMaterialList call, and each item is
    /// named from the counter after the increment, so names start at "1".
    /// </summary>
    private int index;

    /// <summary>
    /// Values are read from the table's source-type columns. None (0) means an empty slot. Only
    /// MainStage gets stage handling in AddMaterialList, and every other value adds a single item.
    /// </summary>
    public enum GETUNIT_TYPE
    {
        None = 0,
        MainStage,  // 메인스테이지
        WeekStage,  // 주간 스테이지
        SoulPeice,  // 유닛조각 상점
        SoulMix,    // 조합식
        Explorer,   // 탐험
        SecretShop, // 비밀상점
		ArenaShop,  // 아레나상점
        SpecialUnityStone, // 스페셜 유니티석
        SoulGamble,

        BossStage,
        Shop,
    }

    public override void OnShow()
    {
        base.OnShow();

        // The unit animation on the info popup is paused only if that popup is currently shown.
        // OnHide reverses this under the same check.
        if (sgs_PanelManager.IsShowedPanel("UnitInfoPopUp", "UnitInfoPopUp"))
        {
            PageUnitInfoPopup pageInfoPopup = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
            pageInfoPopup.SetActiveUnitAni(false);
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        
        if (!m_isMoveBtnClick)
        {
            if (sgs_PanelManager.IsShowedPanel("UnitInfoPopUp", "UnitInfoPopUp"))
            {
                PageUnitInfoPopup pageInfoPopup = Util.GetPanelComponent<PageUnitInfoPopup>("UnitInfoPopUp");
                pageInfoPopup.SetActiveUnitAni(true);
            }
        }
    }

    public override void AfterHide()
    {
        base.AfterHide();

        m_isMoveBtnClick = false;
    }

    public void SetMaterialList(int baseIndex, int level, int evolutionRating, int promotion)
    {
        GridManager gridManager =  m_getMaterialList.GetComponentInChildren<GridManager>();

        if (gridManager == null)
        {
            Debug.LogError("PageGetUnitMaterialList::SetMaterialList() - gridManager가 null입니다");
            return;
        }

        gridManager.Clear(false);
        index = 0;


        // The icon index is baseIndex plus promotion.
        m_iconTex.mainTexture = Util.LoadUnitIcon(baseIndex + promotion);
        m_starSpr.spriteName = Util.GetIconStarSpriteName(evolutionRating, promotion);


        var unitName = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, baseIndex, true);
        m_unitName.text = unitName.ToString();


        // Row layout as used here: column 0 is the first source type, columns 1–2 the first stage
        // pair, columns 3–4 an optional second stage pair, and columns 5–7 the further source
        // types. Cell values are decoded through GetDecryptionValue.
        List<object> row = DB.GetRow(DF.TABLE.DB_soul_gps, baseIndex);

        if(row[0] != null)
        {
            var getUnitType = (GETUNIT_TYPE)DB.GetDecryptionValue<int>(row[0]);
            if(getUnitType != GETUNIT_TYPE.None)
                AddMaterialList(DF.DB_soul_gps.type_1, row, gridManager, (getUnitType == GETUNIT_TYPE.MainStage) );
        }

        if (row[5] != null)
        {
            var getUnitType = (GETUNIT_TYPE)DB.GetDecryptionValue<int>(row[5]);
            if (getUnitType != GETUNIT_TYPE.None)
                AddMaterialList(DF.DB_soul_gps.type_2, row, gridManager, (getUnitType == GETUNIT_TYPE.MainStage));
        }

        if (row[6] != null)
        {
            var getUnitType = (GETUNIT_TYPE)DB.GetDecryptionValue<int>(row[6]);
            if (getUnitType != GETUNIT_TYPE.None)
                AddMaterialList(DF.DB_soul_gps.type_3, row, gridManager, (getUnitType == GETUNIT_TYPE.MainStage));
        }

        if (row[7] != null)
        {
            var getUnitType = (GETUNIT_TYPE)DB.GetDecryptionValue<int>(row[7]);
            if (getUnitType != GETUNIT_TYPE.None)
                AddMaterialList(DF.DB_soul_gps.type_4, row, gridManager, (getUnitType == GETUNIT_TYPE.MainStage));
        }

        // The scroll view is reset before the grid lays out the newly added items.
        UIScrollView scrollView = m_getMaterialList.GetComponent<UIScrollView>();
        if (scrollView != null)
            scrollView.ResetPosition();


        gridManager.Reposition();
    }

    public void AddMaterialList(DF.DB_soul_gps type, List<object> row, GridManager gridManager, bool stage)
    {
        if(stage)
        {

            // Two passes over the same stages. The first adds those for which IsExistStoryStage is
            // true, and the second adds the rest. For example, if only the second stage exists, it
            // is listed before the first. Each stage is added exactly once as long as the check
            // gives the same answer in both passes.
            bool existedTutorial = false;

            existedTutorial = App.Instance.IsExistStoryStage(DB.GetDecryptionValue<int>(row[1]), DB.GetDecryptionValue<int>(row[2]));

            if (existedTutorial)
            {
                ItemGetUnitMaterialList item = gridManager.Add(index++).GetComponent<ItemGetUnitMaterialList>();
                item.SetMaterialStageType1(row);
                item.name = (index).ToString();
            }

            // The second stage pair is optional and is checked only when column 3 holds a value.
            if(row[3] != null)
            {
                existedTutorial = App.Instance.IsExistStoryStage(DB.GetDecryptionValue<int>(row[3]), DB.GetDecryptionValue<int>(row[4]));
                
                if (existedTutorial)
                {
                    ItemGetUnitMaterialList item = gridManager.Add(index++).GetComponent<ItemGetUnitMaterialList>();
                    item.SetMaterialStageType2(row);
                    item.name = (index).ToString();
                }
            }

            existedTutorial = App.Instance.IsExistStoryStage(DB.GetDecryptionValue<int>(row[1]), DB.GetDecryptionValue<int>(row[2]));
            
            if (!existedTutorial)
            {
                ItemGetUnitMaterialList item = gridManager.Add(index++).GetComponent<ItemGetUnitMaterialList>();
                item.SetMaterialStageType1(row);
                item.name = (index).ToString();
            }

            if (row[3] != null)
            {
                existedTutorial = App.Instance.IsExistStoryStage(DB.GetDecryptionValue<int>(row[3]), DB.GetDecryptionValue<int>(row[4]));
                
                if (!existedTutorial)
                {
                    ItemGetUnitMaterialList item = gridManager.Add(index++).GetComponent<ItemGetUnitMaterialList>();
                    item.SetMaterialStageType2(row);
                    item.name = (index).ToString();
                }
            }
        }
        else
        {
            ItemGetUnitMaterialList item = gridManager.Add(index++).GetComponent<ItemGetUnitMaterialList>();
            // Non-stage items receive the column they came from, so the item can tell which source
            // slot it represents.
            item.SetMaterial(type, row);
            item.name = (index).ToString();
        }

    }
}
