/*
 * Places an explanation panel at a local position with unit scale and shows the given text.
 */
using UnityEngine;

public class DefaultExplainPopup : MonoBehaviour
{
	public UILabel m_explain;

	
	public void SetData( Vector3 localPos, string explain )
	{
		transform.localPosition = localPos;
		transform.localScale = Vector3.one;
		m_explain.text = explain;
	}
}
