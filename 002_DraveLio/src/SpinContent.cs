/*
 * Holds an index and an angle for a spun element; Initialize sets the index and resets the angle
 * to zero.
 */
using System;
using UnityEngine;

public class SpinContent : MonoBehaviour
{
    private int m_index;
    public int Index { get { return m_index; } }
    
    private float m_anlge;
    public float Angle { get { return m_anlge; } }

    public void Initialize(int index)
    {
        m_index = index;
        m_anlge = 0.0f;
    }

    public void SetAngle(float angle)
    {
        m_anlge = angle;
    }
}
