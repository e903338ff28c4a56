/*
 * Plays the in/out animation, then swaps in a random localized friendship-point message every
 * m_messageChangeSecond seconds until the coroutine stops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendshipPointInOutPopup : MonoBehaviour
{
	public UILabel m_message;
	public Animation m_inOutAnimation;
	public float m_messageChangeSecond = 3f;
	
	private int m_prevIndex;

    
    public void SetData()
    {
		m_prevIndex = -1;
		
		m_inOutAnimation.gameObject.SetActive( true );
		m_inOutAnimation.Play();
		
		StartCoroutine( ChangeRandomMessage() );
    }
	
	public IEnumerator ChangeRandomMessage()
	{
		while( true )
		{
			int randomIndex = 0;
			
			while( true )
			{
				// The integer Range excludes its maximum, so indices run from 1 to 4; redrawing
				// until the index differs from the last one means no message shows twice in a row,
				// and the initial -1 lets the first draw through.
				randomIndex = UnityEngine.Random.Range( 1, 5 );
				if( randomIndex != m_prevIndex )
				{
					break;
				}
			}
			
			m_message.text = LocalizationManager.Instance.GetString( Util.GetGridItemName( "SYS_friend_pointdelay", randomIndex ) );
			m_prevIndex = randomIndex;
			yield return new WaitForSeconds( m_messageChangeSecond );
		}
	}
}
