/*
 * Shows one seasonal event entry. Set stores the event data and starts a coroutine that downloads
 * the event image into the texture. A click passes the event's description to the seasonal page,
 * and destroy clears the texture.
 */
using UnityEngine;
using System.Collections;

public class ItemEventSeasonal : MonoBehaviour
{
    // EventData
    private EventData m_eventData;

    public UITexture m_eventTex;

    public void OnDestroy()
    {
        m_eventTex.mainTexture = null;
    }

    public void Set(EventData eventData)
    {
        m_eventData = eventData;

        StartCoroutine("LoadWWwTexture");
    }

    IEnumerator LoadWWwTexture()
    {
        WWW www = new WWW(m_eventData.imgUrl);
        yield return www;
        m_eventTex.mainTexture = www.texture;
    }

    public void OnClickEvent()
    {
        PageEventSeasonal.Instance.SetEventDesc(m_eventData.desc);
    }
}
