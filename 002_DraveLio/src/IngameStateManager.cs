/*
 * Remembers, for the session, whether auto-skill is on for each stage. Each choice is a record
 * keyed by game mode, area, stage and difficulty. Setting a value updates the matching record or
 * appends a new one, and reading returns false when no record matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class IngameStateManager
{
    public class StageAutoSkillInfo
    {
        public GAME_MODE m_gameMode;
        public int m_area;
        public int m_stage;
        public int m_difficulty;
        public bool m_isActivateAutoSkill;
    }

    List<StageAutoSkillInfo> m_stagesAutoSkillInfo = new List<StageAutoSkillInfo>();


    public void SetStageAutoSkill(bool isActive, GAME_MODE gameMode, int area, int stage, int difficulty)
    {
        // Linear search on all four keys. A match is updated in place, so this method never
        // creates two records for the same key combination.
        foreach (var item in m_stagesAutoSkillInfo)
        {
            if (gameMode != item.m_gameMode)
                continue;
            if (area != item.m_area)
                continue;
            if (stage != item.m_stage)
                continue;
            if (difficulty != item.m_difficulty)
                continue;

            item.m_isActivateAutoSkill = isActive;
            return;
        }

        StageAutoSkillInfo newInfo = new StageAutoSkillInfo();
        newInfo.m_gameMode = gameMode;
        newInfo.m_area = area;
        newInfo.m_stage = stage;
        newInfo.m_isActivateAutoSkill = isActive;

        newInfo.m_difficulty = difficulty;

        m_stagesAutoSkillInfo.Add(newInfo);
    }

    public bool IsActiveAutoSkill(GAME_MODE gameMode, int area, int stage, int difficulty)
    {
        // Difficulty is not compared here, so the first record added for this mode, area and stage
        // answers for every difficulty.
        foreach (var item in m_stagesAutoSkillInfo)
        {
            if (gameMode != item.m_gameMode)
                continue;
            if (area != item.m_area)
                continue;
            if (stage != item.m_stage)
                continue;
            //solo 모드면 원래 노난이도 설정은 없으니까 다른 난이도로 배틀시작해도 오토스킬 설정상태는 유지해주어야 한다.

            return item.m_isActivateAutoSkill;
        }

        return false;
    }
}
