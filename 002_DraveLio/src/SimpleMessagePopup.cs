/*
 * Shows a one-line message label that stays fully opaque for 1.5 seconds, fades out over 0.9
 * seconds and then asks PopupManager to destroy the popup. Both ShowLabelMessage overloads set the
 * text and restart the same named coroutine, so a new message cancels the pending timer and starts
 * the timing over.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using HelperExtensions;

public class SimpleMessagePopup : MonoBehaviour
{
    public UILabel m_labelMessage;

    public Transform Parent
    {
        get { return transform.parent; }
        set { transform.parent = value; }
    }

    public void ShowLabelMessage(int level)
    {
        // The localized template receives the level as its first format argument.
        m_labelMessage.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), level);

        StopCoroutine("UpdateLableMessage");
        StartCoroutine("UpdateLableMessage");
    }

    public void ShowLabelMessage(string text, bool isLocaliztion)
    {
        // An empty string falls back to the connection-failure message. Otherwise isLocaliztion
        // decides whether text is used as a localization key or shown as it is.
        if (text == string.Empty)
        {
            m_labelMessage.text = LocalizationManager.Instance.GetString("SYS_game_connectfail_01");
        }
        else
        {
            m_labelMessage.text = (isLocaliztion == true ? LocalizationManager.Instance.GetString(text) : text);
        }
        
        StopCoroutine("UpdateLableMessage");
        StartCoroutine("UpdateLableMessage");
    }

    IEnumerator UpdateLableMessage()
    {
        // Stops any fade in progress and restores full opacity, so a message shown mid-fade
        // becomes fully visible again.
        m_labelMessage.StopFadeOut();
        m_labelMessage.color = new Color(1f, 1f, 1f, 1f);

        yield return new WaitForSeconds(1.5f);

        m_labelMessage.StartFadeOut(0.9f, new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f)), null, OnCompleteFadeOut);
    }

    private void OnCompleteFadeOut()
    {
        PopupManager.Instance.DestroySimpleMessagePopupPrefab();
    }
}
