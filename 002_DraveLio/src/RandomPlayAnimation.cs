/*
 * Plays a randomly chosen clip from the object's Animation component, waits until it stops, then
 * chooses again, for as long as the component is enabled. Awake collects the clip names and sets
 * every clip to play once. Without that, a looping clip would keep isPlaying true and the wait
 * would never end.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 등록된 Animation 컴포넌트의 Clip들을 반복 재생한다.
/// </summary>
[RequireComponent( typeof( Animation ) )]
public class RandomPlayAnimation : MonoBehaviour 
{
    private Animation m_animation;
    private string[] m_animationClipNames;
    private int m_clipCount;

	//------------------------------------------------------
	#region AWAKE/DESTROY
	
	public void Awake()
    {
        m_animation = GetComponent<Animation>();
        if( null == m_animation )
        {
            Debug.LogError( "Animation 컴포넌트를 찾을 수 없습니다. 이 컴포넌트는 Animation 컴포넌트와 같은 오브젝트에 추가해야합니다." );
            return;
        }
        
        // Clip 찾기
        m_clipCount = m_animation.GetClipCount();
        m_animationClipNames = new string[m_clipCount];

        int clipIndex = 0;
        // Enumerating an Animation yields one AnimationState per clip, in the same count that
        // GetClipCount reported.
        foreach( AnimationState animationState in m_animation )
        {
            // 한 번만 재생되도록 설정
            animationState.wrapMode = WrapMode.Once;
            m_animationClipNames[clipIndex] = animationState.clip.name;
            ++clipIndex;
        }

        // Clears any coroutine before OnEnable starts the play loop.
        StopAllCoroutines();
	}

    #endregion
	//------------------------------------------------------

    #region OnEnable/OnDisable

    public void OnEnable()
    {
        StartCoroutine( PlayRandomAnimation() );
    }

    public void OnDisable()
    {
        StopAllCoroutines();
    }

    #endregion


    // 등록된 클립 목록 중 랜덤으로 재생한다.
    private IEnumerator PlayRandomAnimation()
    {
        while( true )
        {
            // 클립을 랜덤하게 결정한다.
            int randomIndex = Random.Range( 0, m_clipCount );
            // The upper bound of the integer Random.Range is exclusive, so three clips give index
            // 0, 1 or 2.
            m_animation.Play( m_animationClipNames[randomIndex] );

            // 현재 재생중인 Clip이 끝날 때까지 대기한다.
            yield return StartCoroutine( CheckPlayingAnimation() );
        }
    }

    private IEnumerator CheckPlayingAnimation()
    {
        do
        {
            // isPlaying is checked again only after each physics step, so the next clip can start
            // up to one fixed step late.
            yield return new WaitForFixedUpdate();
        }
        while( m_animation.isPlaying );
    }
}
