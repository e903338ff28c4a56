/*
 * Pairs a list index with the GameObject shown for it.
 */
using UnityEngine;
public class CListViewItem 
{

    public int m_Index;
    public GameObject m_GameObject;

}
