/*
 * Hero selection list opened from PageHero. On show it registers itself on PageHero.Instance,
 * rebuilds the hero grid from the hero table and, during the hero-change tutorial, advances the
 * tutorial. OnChangeHero forwards to PageHero.ChangeHero and sets a flag. Hiding without that flag
 * makes PageHero restore the hero shown before the list opened. Hiding also clears every hero's
 * new flag and the new marker, then has the lobby recheck its hero button.
 */
using System.Linq;

using System.Collections.Generic;
using UnityEngine;

public class PageHeroChange : UIBasePage 
{
    //---------------------------------------------
    // Variables.
    //---------------------------------------------    
    private bool m_isClickedChangeHero = false;

    public GameObject m_gridPanel = null;
    public UIButton m_change;

    #region UIBasePage Overrides.
    public override void OnShow()
    {
        base.OnShow();

        // Lets PageHero reach this page through its m_pageHeroChange field.
        PageHero.Instance.m_pageHeroChange = this;
        
        UpdateList();
        m_isClickedChangeHero = false;

        // While the hero-change tutorial condition holds, the tutorial panel moves to its first
        // step.
        if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart) == true)
        {
            PageTutorialSoulListChange page = Util.GetPanelComponent<PageTutorialSoulListChange>("UX16_SoulistChange2");
            if(page != null)
                page.OnSetSoulChangeSeqOne();
        }
    }

    public override void AfterShow()
    {
        base.AfterShow();
    }

    public override void OnHide()
    {
        base.OnHide();

        // Closing without pressing change reverts PageHero to its snapshot hero.
        if (!m_isClickedChangeHero)
        {
            PageHero.Instance.CancelChangeHero();
        }

        // Every hero's new flag is cleared once the list has been seen, and PageHero's marker is
        // switched off.
        for (int j = 0, jj = App.Instance.m_heroInfoList.Count; j < jj; j++)
        {
            App.Instance.m_heroInfoList[j].m_isNewHero = false;
        }
        
        PageHero.Instance.DeactiveHeroChangeNew();
        
        Lobby.Instance.CheckHeroButtonState();
    }
    #endregion

    public void OnChangeHero()
    {
        // In the tutorial, the tutorial panel moves to its third step and the end condition is
        // recorded before the change request.
        if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart) == true)
        {
            PageTutorialSoulListChange page = Util.GetPanelComponent<PageTutorialSoulListChange>("UX16_SoulistChange2");
            if (page != null)
                page.OnSetSoulChangeSeqThr();

            App.Instance.m_userData.SetConditionTutorial(TUTORIAL_CONDITION_PLAY.HeroChangeEnd);
        }

        PageHero.Instance.ChangeHero();
        m_isClickedChangeHero = true;
    }

    #region Private Methods
    private void UpdateList()
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");        
            return;
        }
        gridManager.Clear(false);
        
        int index = 0;
        // The table is copied to a list and sorted by key, so rows appear in ascending base ID
        // order.
        List<KeyValuePair<int, object>> heroList = DB.GetTable(DF.TABLE.DB_hero).ToList();

        heroList.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2)
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });

        // -1 means no tutorial hero was placed. Otherwise it holds the ID placed first, so the
        // main loop skips it.
        int tutorial_mercedes = -1;
        if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroChangeStart) == true)
        {
            // The first owned hero other than the excluded ID goes into slot 0 as owned, without
            // the avail check. Scrolling is then disabled.
            for (int j = 0, jj = App.Instance.m_heroInfoList.Count; j < jj; j++)
            {
                if (App.Instance.m_heroInfoList[j].HeroBaseID == 6210)
                    continue;
                
                tutorial_mercedes = App.Instance.m_heroInfoList[j].HeroBaseID;
                ItemHero itemHero = gridManager.Add(index++).GetComponent<ItemHero>();
                itemHero.Set(tutorial_mercedes, App.Instance.m_heroInfoList[j].HighestSoulPromotion, true, App.Instance.m_heroInfoList[j].m_isNewHero);                        
                
                itemHero.name = Util.GetGridItemName("hero_item", index);
                break;
            }

            UIScrollView scrollManager = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollManager != null)
            {
                scrollManager.enabled = false;
            }
        }

        for (int i = 0, n = heroList.Count; i < n; i++)
        {
            int baseID = heroList[i].Key;
            
            // Only heroes with avail above 0 are listed.
            if (DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.avail, baseID) > 0)
            {
                // Unowned heroes default to promotion 1, not owned and not new. The first matching
                // owned entry overrides these values.
                int promotion = 1;
                bool isOwn = false;
                bool isNew = false;
                for (int j = 0, jj = App.Instance.m_heroInfoList.Count; j < jj; j++)
                {
                    if (App.Instance.m_heroInfoList[j].HeroBaseID == baseID)
                    {
                        promotion = App.Instance.m_heroInfoList[j].HighestSoulPromotion;
                        isNew = App.Instance.m_heroInfoList[j].m_isNewHero;
                        isOwn = true;
                        break;
                    }
                }

                // Checked after the ownership lookup, so the tutorial hero is not added a second
                // time.
                if (tutorial_mercedes == baseID)
                    continue;

                ItemHero itemHero = gridManager.Add(index++).GetComponent<ItemHero>();
                itemHero.Set(baseID, promotion, isOwn, isNew);

                itemHero.name = Util.GetGridItemName("hero_item", index);
            }
        }
        
        // The scroll position is reset even when scrolling was disabled for the tutorial.
        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
        
        gridManager.Reposition();
    }

    public void SetIsOwnHero(bool isOwn)
    {
        // The change button is usable only when passed true.
        m_change.isEnabled = isOwn;
    }
    #endregion    
}
