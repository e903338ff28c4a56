/*
 * Acts as the summon hub page and a relay to its summon sub-pages. On show it raises an input
 * block, applies the soul stone guide, and removes the block unless App.Instance.m_contentGuide is
 * true, then refreshes the top information. Sub-pages register through write-only properties;
 * PageSoulStoneNormal sets PageNormalSummon when shown and clears it when destroyed. The
 * forwarding methods pass results to the registered sub-page and do nothing, or return 0, when
 * none is registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class PageSoulStone : UIBasePage
{
    private static PageSoulStone m_this;
    public GameObject m_illustHolder;

    public GameObject m_specialSummonNew;

    /// <summary>
    /// Set by PageSoulStoneNormal itself; this stays null until that page has been shown.
    /// </summary>
    private PageSoulStoneNormal m_pageNormalSummon;
    public PageSoulStoneNormal PageNormalSummon
    {
        set
        {
            m_pageNormalSummon = value;
        }
    }
    private PageSoulStoneSpecial m_pageSpecialSummon;
    public PageSoulStoneSpecial PageSpecialSummon
    {
        set
        {
            m_pageSpecialSummon = value;
        }
    }
    public static PageSoulStone Instance
    {
        get { return m_this; }
    }

    void Awake()
    {
        m_this = this;

        // The NPC illustration is fixed and attached once in Awake, not on every show.
        var obj = Util.LoadHeroIllust("illust_npc_Priest_01", "ui/prefabs/DialogueCharacter/");
        if (obj != null)
        {
            Util.AttachToParent(obj.transform, m_illustHolder.transform);
        }
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();

        // The block stays up when m_contentGuide is still true after SetGuide.
        PopupManager.Instance.InstInputBlockPopup(false);

		Util.SetGuide(GUIDE_TYPE.SOULSTONE);

		if (App.Instance.m_contentGuide == false)
			PopupManager.Instance.DestroyInputBlockPopup(false);

        UpdateArcaneStone();
    }

    public override void OnHide()
    {
        base.OnHide();

        Lobby.Instance.ResetUnitAniViewport();
    }

    public void OnClickNPC()
    {
        // npc 일러스트 클릭 기능
        Util.ShowGuideInfo();
    }

    /// <summary>
    /// 영웅제작 페이지를 처음 오픈할 때와, 유닛 소환 또는 제작 했을 때 바로 갱신 합니다.
    /// </summary>
    public void UpdateArcaneStone()
    {
        Lobby.Instance.UpdateTopInfos();
        // The special summon marker is hidden on every refresh.
        m_specialSummonNew.SetActive(false);
    }

    // 일반 소환 버튼 처리
    public void OnClickNormalSummon()
    {
        sgs_PanelManager.ShowScreen("SoulStone_NormalSummon", "SoulStone_NormalSummon", true, false, false, false, false);
    }

    // 특별 소환 버튼 처리
    public void OnClickSpecialSummon()
    {
        PopupManager.Instance.InstSimpleMessagePopup("SYS_contentsopen_update_01");
    }

    public void OnClickMixUnit()
    {
        PopupManager.Instance.InstSimpleMessagePopup("SYS_contentsopen_update_01");
    }

    #region 일반소환
    // 마석을 조각 갱신할 때 사용
    public void UpdateNormalSummonList(List<SoulPieceInfo> soulPieceInfoList)
    {
        if(m_pageNormalSummon != null)
        {
            m_pageNormalSummon.UpdateNormalSummonList(soulPieceInfoList);
        }
    }

    // 마석 조각 제작 후 재 GUI 갱신
    public void SuccessBuildSoul(SoulPieceInfo currentPieceInfo, CardData createdUnit = null)
    {
        if (m_pageNormalSummon != null)
        {
            m_pageNormalSummon.SuccessBuildSoul(currentPieceInfo, createdUnit);
        }
    }
    #endregion

    #region 특별소환
    /// <summary>
    /// This overload takes SpecialSummonInfo and forwards to the special page's
    /// UpdateSpecialSummonInfo. The argument type decides which overload runs.
    /// </summary>
    public void UpdateNormalSummonList(SpecialSummonInfo specialSummonInfo)
    {
        if (m_pageSpecialSummon != null)
        {
            m_pageSpecialSummon.UpdateSpecialSummonInfo(specialSummonInfo);
        }
    }

    public void SuccessSpecialSummon(SpecialSummonInfo specialSummonInfo, int index, ItemResultInfo itemResultInfo)
    {                
        // Top information refreshes even when no special page is registered.
        UpdateArcaneStone();

        if (m_pageSpecialSummon != null)
        {
            m_pageSpecialSummon.SuccessSpecialSummon(specialSummonInfo, index, itemResultInfo);
        }        
    }

    public void OpenSpecialSummonSlot(int index, int evolutionID)
    {
        if (m_pageSpecialSummon != null)
        {            
            m_pageSpecialSummon.OpenSpecialSummonSlot(index, evolutionID);
        }
    }

    // 현재 오픈된 시즌 아이디 반환
    public int GetSpecialSummonSeasonID()
    {
        if (m_pageSpecialSummon != null)
        {
            return m_pageSpecialSummon.SpecialSummonSeasonID;
        }

        // 0 is returned when no special page is registered, and GetSpecialSummonRemainSec does the
        // same.
        return 0;
    }

    // 시즌 리셋 시간 반환
    public float GetSpecialSummonRemainSec()
    {
        if (m_pageSpecialSummon != null)
        {
            return m_pageSpecialSummon.RemainSecValue;
        }
        return 0;
    }

    // 시즌 리셋 성공
    public void SuccessResetSeason(SpecialSummonInfo specialSummonInfo)
    {
        UpdateArcaneStone();

        if (m_pageSpecialSummon != null)
        {
            m_pageSpecialSummon.SuccessResetSeason(specialSummonInfo);
        }
    }

    #endregion
}
