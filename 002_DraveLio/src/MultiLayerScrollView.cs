/*
 * Replaces UIScrollView's drag movement with parallax. Each drag delta is clamped to
 * maxScrollingSpeed, divided by the front layer's m_layerSize, and applied to every listed layer
 * scaled by that layer's own size. The front layer's position against plus or minus
 * limitScrollFactor/2 decides whether movement is allowed. It also records which drag direction
 * reached an edge, so further drags that way are refused until the front layer leaves the edge
 * zone or SetLimitDirectionNone clears the limit.
 */
using UnityEngine;

public class MultiLayerScrollView : UIScrollView
{
    /// <summary>
    /// Order matters: layers listed before the front layer are moved or skipped according to the
    /// m_isPossibleMove value left over from the previous call.
    /// </summary>
    public MultiLayerItem[] multiLayerList;
    public float maxScrollingSpeed = 1;
    /// <summary>
    /// Half of this value is the positive and negative bound on a layer's local position along the
    /// scroll axis.
    /// </summary>
    public float limitScrollFactor = 1f;

    private Direction m_curDirection;
    /// <summary>
    /// Set by SetPosition when the front layer reaches an edge; a drag whose direction equals it is
    /// refused.
    /// </summary>
    private Direction m_limitDirection;
    private bool m_isPossibleMove;
    private float m_limitPos;
    private enum Direction
    {
        None,
        Left,
        Right
    }

    public override void MoveRelative(Vector3 relative)
    {
        float movementWeight = 0f;

        MultiLayerItem Item = GetFrontLayer();

        if (Item == null)
        {
            // Without a front layer nothing moves, and the error is logged on every drag.
            Debug.LogError("FrontLayer가 존재하지 않습니다.");
            return;
        }

        if (movement == Movement.Horizontal)
        {
            relative.x = Mathf.Clamp(relative.x, -maxScrollingSpeed, maxScrollingSpeed);
            // Example: front size 2, maxScrollingSpeed 1 and a delta of 0.8 give a weight of 0.4,
            // so the front layer moves 0.8 and a layer of size 1 moves 0.4.
            movementWeight = relative.x / Item.m_layerSize;
        }
        else if (movement == Movement.Vertical)
        {
            relative.y = Mathf.Clamp(relative.y, -maxScrollingSpeed, maxScrollingSpeed);
            movementWeight = relative.y / Item.m_layerSize;
        }

        int count = multiLayerList.Length;

        for (var i = 0; i < count; ++i)
        {
            MultiLayerItem item = multiLayerList[i];

            if (movement == Movement.Horizontal)
            {
                // A negative delta is labelled Right and a zero or positive one Left; only the
                // match with m_limitDirection matters.
                m_curDirection = relative.x < 0 ? Direction.Right : Direction.Left;
                float resultPos = item.m_layerSize * movementWeight;
                relative = new Vector3(resultPos, relative.y, relative.z);
            }
            else if (movement == Movement.Vertical)
            {
                m_curDirection = relative.y < 0 ? Direction.Right : Direction.Left;
                float resultPos = item.m_layerSize * movementWeight;
                relative = new Vector3(relative.x, resultPos, relative.z);
            }

            if (item.m_isFrontLayer)
            {
                m_isPossibleMove = true;
                // Example: limitScrollFactor 1000 gives a bound of 500.
                m_limitPos = limitScrollFactor * 0.5f;

                if (m_curDirection == m_limitDirection)
                    m_isPossibleMove = false;
            }

            if (m_isPossibleMove)
            {
                // When the front layer reaches an edge inside SetPosition, m_isPossibleMove turns
                // off, which also halts the layers after it in this call.
                SetPosition(item, relative, m_limitPos);
            }
        }
    }

    public void SetLimitDirectionNone()
    {
        m_limitDirection = Direction.None;
    }

    void SetPosition(MultiLayerItem item, Vector3 pos, float limitPos)
    {
        Vector3 resultPos = item.gameObject.transform.localPosition + pos;
        float tempPos = 0;

        // Example: with limitPos 500 and x at 491.2, Ceil gives 492, which is at least 490, so x
        // clamps to 500 and the front layer blocks Left.
        if (movement == Movement.Horizontal)
            tempPos = Mathf.Ceil(resultPos.x);
        else
            tempPos = Mathf.Ceil(resultPos.y);

        // Snaps once within 10 units of an edge; clamping writes the axis of the current movement.
        if (tempPos <= -limitPos + 10)
        {
            if (movement == Movement.Horizontal)
                resultPos.x = -limitPos;
            else
                resultPos.y = -limitPos;

            if (item.m_isFrontLayer)
            {
                m_isPossibleMove = false;
                // After the negative edge is reached, negative drags (labelled Right) are refused
                // on later calls.
                m_limitDirection = Direction.Right;
            }
        }
        else if (tempPos >= (limitPos - 10))
        {
            if (movement == Movement.Horizontal)
                resultPos.x = limitPos;
            else
                resultPos.y = limitPos;

            if (item.m_isFrontLayer)
            {
                m_isPossibleMove = false;
                m_limitDirection = Direction.Left;
            }
        }
        else if (item.m_isFrontLayer)
            m_limitDirection = Direction.None;

        if (m_isPossibleMove)
        {
            // For a front layer that just reached an edge, m_isPossibleMove is now false, so only
            // the other layers receive their clamped position here.
            item.gameObject.transform.localPosition = resultPos;
        }
    }

    /// <summary>
    /// Returns the first entry flagged as front, or null when none is flagged.
    /// </summary>
    MultiLayerItem GetFrontLayer()
    {
        int count = multiLayerList.Length;
        for (var i = 0; i < count; ++i)
        {
            if (multiLayerList[i].m_isFrontLayer)
            {
                return multiLayerList[i];
            }
        }

        return null;
    }
}
