/*
 * Stores an index and a target object, and on click sends the named message with that index to the
 * target when a method name is set.
 */
using UnityEngine;


public class GridItem : MonoBehaviour
{
	int m_index;
	GameObject m_parent;
	GameObject m_target;
	public string m_func;
	public int INDEX { get { return m_index; } }

	public void Set(int index, GameObject target)
	{
		m_index = index;
		m_target = target;
	}

	void OnClick()
	{
		Send();
	}

	void Send()
	{
		if (m_target != null && m_func.Length > 0)
		{
			m_target.SendMessage(m_func, m_index, SendMessageOptions.DontRequireReceiver);

		}
	}
}
