/*
 * Shows a gather building at a given level: a gold mine, a spirit well, or an event well. It sets
 * the title, story, NPC illustration and background, then shows current production and storage
 * read from the DB_gather table. When the level is below the cap, it also shows next-level values.
 * The table row is identified by a per-type base plus the level. The level-up button passes that
 * same row id to PageGatherConfirm. Instance is set in Awake, and destroying the page re-runs the
 * lobby's auto-open check.
 */
using UnityEngine;

public class PageGather : UIBasePage
{
    /// <summary>
    /// Level cap. Both the next-level preview in Set and the check in OnClickLevelUp compare
    /// against it.
    /// </summary>
    private const int LIMIT_LEVEL = 10;

    public UILabel m_title;

    public UILabel m_story;

    public UILabel m_Level;
    public UILabel m_recoverySpeed;
    public UILabel m_storageVolum;

    public GameObject m_nextObject;
    public UILabel m_nextRecoverySpeed;
    public UILabel m_nextStorageVolum;

    public UILabel m_npcName;
    public UILabel m_npcJob;

	public UITexture m_back;
    
    private static PageGather m_this;

    private ItemType m_itemType;
    /// <summary>
    /// Percentage bonus from the decoration table, shown next to the recovery speed. It is assigned
    /// only in the Gold and Jewel branches of Set, so the event type keeps whatever value the
    /// previous Set call left.
    /// </summary>
    private int m_recoveryDecorationValue;

    /// <summary>
    /// Row key into DB_gather, equal to base plus level: for example, gold at level 3 is 103 and
    /// jewel at level 3 is 203. Taking m_levelID % 100 recovers the level, which holds while the
    /// level stays below 100.
    /// </summary>
    private int m_levelID;

    public GameObject m_illustHolder;
    private GameObject[] m_npcillusts;
    public static PageGather Instance
    {
        get
        {
            return m_this;
        }
    }

    void Awake()
    {
        m_this = this;

        // The holder stays hidden until Set runs. The two illustrations are loaded once: index 0
        // is shown for gold and index 1 for jewel.
        m_illustHolder.SetActive(false);

        m_npcillusts = new GameObject[2];

        m_npcillusts[0] = Util.LoadHeroIllust("illust_cd_ghoul_01", "ui/prefabs/DialogueCharacter/"); 
		m_npcillusts[1] = Util.LoadHeroIllust("illust_cg_hurst_01", "ui/prefabs/DialogueCharacter/");
        
        foreach(GameObject npc in m_npcillusts)
        {
            Util.AttachToParent(npc.transform, m_illustHolder.transform);
            npc.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        m_this = null;

        // The auto-open check runs only when a lobby instance exists at the moment this page is
        // destroyed.
        if(Lobby.Instance != null)
        {
            AutoShowScreen.Instance.CheckAutoOpenScreens();
        }

    }
    
    public override void OnShow()
    {
        base.OnShow();

        App.Instance.m_isContentsOpenBlockedEscapeKey = false;

        // Reads the type stored by Set, so Set has to run before the page is shown for the guide
        // and NPC labels to match the current building.
        switch (m_itemType)
        {
            case ItemType.Gold:            
                Util.SetGuide(GUIDE_TYPE.GOLDMINE);
                m_npcName.text = LocalizationManager.Instance.GetString("SYS_npc_goldgathername_01");
                m_npcJob.text = LocalizationManager.Instance.GetString("SYS_npc_goldgatherjob_01");
                break;
            case ItemType.Jewel:
                Util.SetGuide(GUIDE_TYPE.SOULSPRING);
                m_npcName.text = LocalizationManager.Instance.GetString("SYS_npc_jewelgathername_01");
                m_npcJob.text = LocalizationManager.Instance.GetString("SYS_npc_jewelgatherjob_01");
                break;
            case ItemType.UNKNOWN_EVENT_ITEM:                
                break;
        }
    }

    public override void AfterHide()
    {
        base.AfterHide();
    }

    public void Set(ItemType type , int level)
    {
        // All illustrations are hidden first so that only the one for the chosen type is turned
        // back on. The event type turns none of them on.
        foreach(GameObject npc in m_npcillusts)
            npc.SetActive(false);

        m_illustHolder.SetActive(true);

        m_itemType = type;

        // Per-type row base: 100 for gold, 200 for jewel and 400 for the event well. A type
        // outside the switch keeps 100.
        int diffLevelValue = 100;

        switch (type)
        {
            case ItemType.Gold:
                m_title.text = LocalizationManager.Instance.GetString("UI_lobby_goldmine_01");
                m_story.text = LocalizationManager.Instance.GetString("SYS_gather_goldime_02");
                diffLevelValue = 100;
                m_npcillusts[0].SetActive(true);
				m_back.mainTexture = (Texture)Util.LoadBackgroundImage("bg_piratenest_01", "ui/image/background/Lobby/");
                // A decoration level of 0 means no bonus. Otherwise the bonus is looked up in the
                // decoration table by that level, using slot 0 for gold and slot 1 for jewel.
                m_recoveryDecorationValue = (App.Instance.m_decorationLevel[0] != 0) ? DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, App.Instance.m_decorationLevel[0]) : 0;
                break;
            case ItemType.Jewel:
                m_title.text = LocalizationManager.Instance.GetString("UI_lobby_spiritwell_01");
                m_story.text = LocalizationManager.Instance.GetString("SYS_gather_spiritwell_02");
                diffLevelValue = 200;
                m_npcillusts[1].SetActive(true);
				m_back.mainTexture = (Texture)Util.LoadBackgroundImage("bg_createlake_01", "ui/image/background/Lobby/");
                m_recoveryDecorationValue = (App.Instance.m_decorationLevel[1] != 0) ? DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, App.Instance.m_decorationLevel[1]) : 0;
                break;
            case ItemType.UNKNOWN_EVENT_ITEM:
                m_title.text = LocalizationManager.Instance.GetString("SYS_gather_magicalwell_02");
                m_story.text = LocalizationManager.Instance.GetString("SYS_gather_magicalwell_03");
                diffLevelValue = 400;                
                break;
        }

        m_Level.text = "LV" + level.ToString();
        m_levelID = diffLevelValue + level;

        float recoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_levelID);
        float storageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, m_levelID);

        // The float values from the table are cast to int, dropping any fraction, before comma
        // formatting.
        m_recoverySpeed.text = Util.GetNumberCommaString((int)recoverySpeed) + " / " + LocalizationManager.Instance.GetString("UI_gather_producttime_01");

        if (m_recoveryDecorationValue != 0)
        {
            // The bracketed hex codes are NGUI color tags. The bonus percent is drawn in one
            // color, and the next tag sets the color for any text after it.
            m_recoverySpeed.text = m_recoverySpeed.text + "[ff1719](+" + m_recoveryDecorationValue.ToString() + "%)[ffdbb6]";
        }        

        m_storageVolum.text = LocalizationManager.Instance.GetString("UI_hero_sell_02") + " " + Util.GetNumberCommaString((int)storageVolum);
        
        // At or above the cap, the next-level panel is hidden. Otherwise the next row m_levelID +
        // 1 is read: for example, gold at level 9 reads row 109 and previews row 110.
        if(level >= LIMIT_LEVEL)
        {
            m_nextObject.SetActive(false);
        }
        else
        {   
            m_nextObject.SetActive(true);
            recoverySpeed = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.recovery_speed, m_levelID + 1);
            storageVolum = DB.GetFloat(DF.TABLE.DB_gather, DF.DB_gather.storage_volum, m_levelID + 1);
            m_nextRecoverySpeed.text = Util.GetNumberCommaString((int)recoverySpeed) + " / " + LocalizationManager.Instance.GetString("UI_gather_producttime_01");
            m_nextStorageVolum.text = LocalizationManager.Instance.GetString("UI_hero_sell_02") + " " + Util.GetNumberCommaString((int)storageVolum);
        }
    }

    public void OnClickLevelUp()
    {
        // The level comes back from the row id: 110 % 100 is 10, which reaches the cap, so a
        // max-level message is shown and the confirm screen never opens.
        if (m_levelID % 100 >= LIMIT_LEVEL)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_gather_maxlevel_01", true);
            return;
        }

        sgs_PanelManager.ShowScreen("GatherConfirm", "GatherConfirm", true, false, false, false, false);

        // The confirm page receives the same row id and derives both levels and the next row from
        // it. If the component is not found, Set is skipped.
        PageGatherConfirm pageConfirm = Util.GetPanelComponent<PageGatherConfirm>("GatherConfirm");

        if(pageConfirm != null)
        {
            pageConfirm.Set(m_itemType, m_levelID);
        }
    }

    public void OnClickNPC()
    {
        Util.ShowGuideInfo();
    }
}
