/*
 * Plays the ending animation with its own background music and polls until the animation stops, or
 * until the player skips, then loads the lobby with the story screen reserved.
 */
using UnityEngine;
using System.Collections;

public class CutSceneEnding : MonoBehaviour
{
    public Animation m_endingAnimation;

    public void Start()
    {
        //배경음 재생.




        SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Lobby", new AudioClip[]
            {
                Util.LoadAudioClip("cutScene1019_0910", "Sounds/bgm")
            }));
        SoundManager.PlayConnection("Lobby", false);
        StartCoroutine(CheckAnimation());
    }

    public void OnDestroy()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Polls every 0.2 s, so the scene ends up to 0.2 s after the animation stops.
    /// </summary>
    IEnumerator CheckAnimation()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.2f);

            if (m_endingAnimation.isPlaying == false)
            {
                EndCutScene();
                break;
            }
        }
    }

    public void OnClickSkip()
    {
        EndCutScene();
    }

    public void EndCutScene()
    {
        // Must be set before LoadLevel so that the lobby opens on the story screen.
        App.Instance.m_reserveScreenType = LOBBY_RESERVE_UI_TYPE.STORY;
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
    }


}
