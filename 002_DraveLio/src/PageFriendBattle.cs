/*
 * Shows an opponent's team in a row of unit portraits. On fight, it switches the game to
 * friend-battle mode and opens team setup. Set fills the portraits in slot order from the
 * opponent's unit list, one unit per slot.
 */
using UnityEngine;
using System;

public class PageFriendBattle : UIBasePage
{
    public ItemUnitPortrait[] m_unitList;

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    public void Set(OpponentInfo oppInfo)
    {
        int length = m_unitList.Length;

        for (int i = 0; i < length; ++i)
        {
            // Slots past the opponent's unit count are cleared. A unit whose referenceIndex is
            // zero or less is skipped without clearing, so that slot keeps whatever it showed
            // before.
            if (i >= oppInfo.gameUnitInfoList.Count)
            {
                m_unitList[i].Clear();

                continue;
            }

            GameUnitInfo gameUnitInfo = oppInfo.gameUnitInfoList[i];

            if (gameUnitInfo.referenceIndex <= 0)
            {
                continue;
            }

            // The displayed level is computed from the unit's experience and rating. The last
            // argument is true only for the unit whose UUID matches the opponent's leader UUID.
            m_unitList[i].Set(gameUnitInfo.referenceIndex, CardData.CalculateLevel(gameUnitInfo.unitExp, (int)gameUnitInfo.unitRating), (int)gameUnitInfo.unitPromotion,
                              (int)gameUnitInfo.unitRating, oppInfo.leaderUnitUUID == gameUnitInfo.uuid);
        }
    }
    
    public void OnClickFight()
    {
        // The game mode is assigned before the team setting screen is shown.
        App.Instance.GameMode = GAME_MODE.FRIEND_BATTLE;

        // 팀 설정 페이지로 이동
        sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
    }
}
