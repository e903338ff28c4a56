/*
 * Keeps a list of story panels and shows one at a time, moving to the next each time
 * PatchSubScreen asks. Panels start hidden, and their child labels are filled from patch
 * localization.
 */
using UnityEngine;
using System.Collections.Generic;

public class PatchStoryScene : MonoBehaviour
{
	/// <summary>
	/// -1 means no panel is showing, so the next advance shows panel 0.
	/// </summary>
	private int m_curStoryIndex = -1;
	public List< GameObject > m_storyList = new List< GameObject >();



	public int StoryCount
	{
		get{ return m_storyList == null ? 0 : m_storyList.Count; }
	}



	public void Awake()
	{
		for( int i=0; i<StoryCount; ++i )
		{
			m_storyList[ i ].SetActive( false );
		}
	}

	public void InitializeText( PatchLocalization patchLocalization )
	{
		UILabel label = null;

		for( int i=0; i<StoryCount; ++i )
		{
			label = m_storyList[ i ].transform.FindChild( "Label" ).GetComponent< UILabel >();

			if( label != null )
			{
				// Keys are 1-based: the first panel reads patch_story_1.
				label.text = patchLocalization.GetString( ( "patch_story_" + ( i + 1 ) ) );
			}
		}
	}

	public void StartShowsTheStory()
	{
		m_curStoryIndex = -1;
	}

	public void EndShowsTheStory()
	{
		m_curStoryIndex = -1;
		
		for( int i=0; i<m_storyList.Count; ++i )
		{
			m_storyList[ i ].SetActive( false );
		}
	}

	public void PassNextStory()
	{
		if( 0 <= m_curStoryIndex && m_curStoryIndex < m_storyList.Count )
		{
			m_storyList[ m_curStoryIndex ].SetActive( false );
		}
		
		m_curStoryIndex++;
		
		// With 3 panels, advancing from index 2 wraps to 0, so the story loops until it is ended.
		if( m_storyList.Count <= m_curStoryIndex )
		{
			m_curStoryIndex = 0;
		}
		
		m_storyList[ m_curStoryIndex ].SetActive( true );
	}
}
