/*
 * Shows the guide speech bubble with a text, plays the bubble's animation and hides the guide once
 * that animation ends. Either ShowSpeechBubble overload fills the child UILabel and then starts
 * the StartAni coroutine. OnHide stops that coroutine and deactivates the bubble. If the label is
 * missing, the animation is missing or the text is empty, the guide is hidden through
 * Util.HideGuideInfo and nothing else happens.
 */
using UnityEngine;
using System.Collections;

public class PageGuideInfo : UIBasePage
{
    /// <summary>
    /// Singleton reference set in Awake and cleared in OnDestroy, so Instance is null while no page
    /// object exists.
    /// </summary>
    static PageGuideInfo m_this;
    public GameObject m_guideSpeechBubble;

    public static PageGuideInfo Instance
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

    void OnDestroy()
    {
        m_this = null;
    }

    public override void OnHide()
    {
        base.OnHide();

        // The coroutine is started by its string name, which is what lets it be stopped by the
        // same name here.
        StopCoroutine("StartAni");

        m_guideSpeechBubble.gameObject.SetActive(false);
    }

    

    public void ShowSpeechBubble(string strLabel)
    {
        m_guideSpeechBubble.SetActive(true);
        UILabel label = m_guideSpeechBubble.GetComponentInChildren<UILabel>();
        if (label == null)
        {
            Debug.LogError("m_guideSpeechBubble에 UILabel이 없습니다.");
            Util.HideGuideInfo();
            return;
        }

        // Only an exactly empty string hides the guide; any other text is shown.
        if (strLabel == string.Empty)
        {
            Util.HideGuideInfo();
            return;
        }

        label.text = strLabel;
        
        StartCoroutine("StartAni");
    }


    /// <summary>
    /// Same flow as the overload above, but the text comes from App.Instance.GetSpeechBubbleStr().
    /// </summary>
    public void ShowSpeechBubble()
    {
        m_guideSpeechBubble.SetActive(true);
        UILabel label = m_guideSpeechBubble.GetComponentInChildren<UILabel>();
        if (label == null)
        {
            Debug.LogError("m_guideSpeechBubble에 UILabel이 없습니다.");
            Util.HideGuideInfo();
            return;
        }

        string strLabel = App.Instance.GetSpeechBubbleStr();

        if (strLabel == string.Empty)
        {
            Util.HideGuideInfo();
            return;
        }

        label.text = strLabel;
        
        StartCoroutine("StartAni");
    }

    IEnumerator StartAni()
    {
        if (m_guideSpeechBubble != null)
        {
            Animation ani = m_guideSpeechBubble.GetComponentInChildren<Animation>();
            if (ani == null)
            {
                Debug.LogError("m_guideSpeechBubble에 Animation이 없습니다.");
                Util.HideGuideInfo();
                yield break;
            }

            // Rewind restarts the clip from its beginning when the bubble is shown again.
            ani.Rewind();
            ani.Play();

            // Polls once per frame, at end of frame, until the animation stops playing, then hides
            // the guide.
            while (true)
            {
                yield return new WaitForEndOfFrame();

                if ( ani.isPlaying == false )
                {
                    Util.HideGuideInfo();
                    break;
                }
            }            
        }       
    }
}
