/*
 * Lets the player pick a guild mark from a background index and a pattern index, each kept between
 * 0 and 9, and previews both. SetCurMarkIndex loads a starting pair, and the arrow handlers step
 * within the range. Each change reloads the textures and the 1-based counter label. Confirm passes
 * the combined index to PageGuild and closes the screen.
 */
using UnityEngine;

public class PageGuildMark : UIBasePage
{
    int m_backgroundIndex;
    int m_patternIndex;

    public UITexture m_curMarkBackground;
    public UILabel m_curBackgroundIndex;

    public UITexture m_curMarkPattern;
    public UILabel m_curPatternIndex;

    public UITexture m_selectedMarkBackground;
    public UITexture m_selectedMarkPattern;

    public void Awake()
    {        
        m_backgroundIndex = 0;
        m_patternIndex = 0;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
    }    

    /// <summary>
    /// Indices are taken as given without a range check, then both images and labels are refreshed.
    /// </summary>
    public void SetCurMarkIndex(int backgroundIndex, int patternIndex)
    {
        m_backgroundIndex = backgroundIndex;
        m_patternIndex = patternIndex;

        ChangeBackground();
        ChangePattern();
    }

    public void OnClickIncreaseBackgroundIndex()
    {
        // The upper bound 9 matches the "/10" counter shown in the label.
        if (m_backgroundIndex < 9)
        {
            m_backgroundIndex++;
            ChangeBackground();
        }
    }

    public void OnClickDecreaseBackgroundIndex()
    {
        if (m_backgroundIndex > 0)
        {
            m_backgroundIndex--;
            ChangeBackground();
        }
    }

    public void OnClickIncreasePatternIndex()
    {
        if (m_patternIndex < 9)
        {
            m_patternIndex++;
            ChangePattern();
        }
    }

    public void OnClickDecreasePatternIndex()
    {
        if (m_patternIndex > 0)
        {
            m_patternIndex--;
            ChangePattern();
        }
    }

    public void OnClickConfirm()
    {
        // Combines the two indices into one number, so background 3 and pattern 7 give 37, and the
        // whole range is 0 to 99.
        PageGuild.Instance.SetGuildMarkIndex(m_backgroundIndex * 10 + m_patternIndex);
        sgs_PanelManager.HideLastScreen();
    }



    private void ChangeBackground()
    {
        // The same file is loaded into both the current and the selected texture, so the two
        // previews always match.
        m_curMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(m_backgroundIndex), false);
        // The label is 1-based, so index 0 shows 1/10.
        m_curBackgroundIndex.text = (m_backgroundIndex + 1).ToString() + "/10";
        m_selectedMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(m_backgroundIndex), false);
    }

    private void ChangePattern()
    {
        m_curMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(m_patternIndex), false);
        m_curPatternIndex.text = (m_patternIndex + 1).ToString() + "/10";
        m_selectedMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(m_patternIndex), false);
    }
}
