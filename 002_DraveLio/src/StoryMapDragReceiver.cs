/*
 * Turns a horizontal drag into a page turn on the story map. OnDrag keeps only the direction of
 * the latest drag delta, and on release OnPress moves one area back or forward and clears the
 * stored direction.
 */
using UnityEngine;

public class StoryMapDragReceiver : MonoBehaviour 
{
    // 최종 이동 타입.
    enum AreaMoveType
    {
        NONE,   // 이동 안함.
        PREV,   // 이전 에리어로 이동.
        NEXT,   // 다음 에리어로 이동.
    }

    private AreaMoveType m_moveType = AreaMoveType.NONE;

	//------------------------------------------------------
	#region AWAKE/DESTROY
	
	public void Awake()
    {
        m_moveType = AreaMoveType.NONE;
	}

    #endregion
	//------------------------------------------------------

    private void OnPress( bool pressed )
    {
        if( false == pressed && null != PageMapStory.Instance )
        {
            if( AreaMoveType.NEXT == m_moveType )
            {
                PageMapStory.Instance.OnNextArea();
            }
            else if( AreaMoveType.PREV == m_moveType )
            {
                PageMapStory.Instance.OnPrevArea();
            }

            // Reset on release, so a later tap without a drag does not repeat the move.
            m_moveType = AreaMoveType.NONE;
        }
    }

    private void OnDrag( Vector2 delta )
    {
        // A drag counts only if it moves more than one unit along x. A delta.x of 3 gives PREV, -3
        // gives NEXT and 0.5 gives NONE. A drag that slows down before release therefore cancels
        // the move.
        if( delta.x > 1.0f )
        {
            m_moveType = AreaMoveType.PREV;
        }
        else if( delta.x < -1.0f )
        {
            m_moveType = AreaMoveType.NEXT;
        }
        else
        {
            m_moveType = AreaMoveType.NONE;
        }
    }
}
