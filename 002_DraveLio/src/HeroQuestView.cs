/*
 * Shows the equipped hero's profile text and a list of that hero's quest chain. Initialize turns
 * off main quest mode, resets the scroll, fills the story label and asks the server for the hero's
 * quest progress. UpdateList takes the last completed quest ID and rebuilds the list by following
 * chain IDs from the hero's start quest.
 */
using UnityEngine;
using System.Collections.Generic;
using HelperExtensions;

public class HeroQuestView : MonoBehaviour
{
    public GameObject m_story;
    public GameObject m_gridPanel;

    public void Initialize()
    {
        App.Instance.m_isMainQuestMode = false;

        UIScrollView scrollView = m_story.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        UILabel lb_HeroStory = m_story.GetComponentInChildren<UILabel>();
        if (lb_HeroStory != null)
        {
            lb_HeroStory.text = DB.GetString(DF.TABLE.DB_hero, DF.DB_hero.profile, App.Instance.m_equippedHero.HeroBaseID, true);
        }
        PacketManager.Instance.gameClient.RequestHeroQuestReplay(App.Instance.m_equippedHero.HeroBaseID);
        
    }

    /// <summary>
    /// The walk stops at a quest whose print_id is 0 (not listed) or after a quest whose chain_id
    /// is 0 (still listed). Quests with an ID up to lastCompleteQuestID show as done, e.g. chain
    /// 100→101→102 with 101 complete marks the first two.
    /// </summary>
    public void UpdateList(int lastCompleteQuestID)
    {
        int startQuestID = DB.GetInt(DF.TABLE.DB_hero, DF.DB_hero.start_quest_id, App.Instance.m_equippedHero.HeroBaseID);

        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear();

        int count = 0;
        int trav = startQuestID;
        while (true)
        {
            List<object> row = DB.GetRow(DF.TABLE.DB_quest, trav);

            if (DF.TABLE.DB_quest.GetInt(DF.DB_quest.print_id, trav) == 0)
                break;

            ItemQuestBoard boadItem = gridManager.Add(count++).GetComponent<ItemQuestBoard>();
            boadItem.SetHeroQuestData(trav, trav <= lastCompleteQuestID);
            // count has already been incremented, so item names start at 1 while grid indexes
            // start at 0.
            boadItem.name = Util.GetGridItemName("quest_board_item", count);

            int chainQuestID = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.chain_id, trav);
            if (chainQuestID == 0)
                break;

            trav = chainQuestID;
        }

        gridManager.Reposition();

        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
