/*
 * Keeps a stack of open in-game overlay panels behind a scene singleton. Pushing activates a panel
 * and appends it; popping deactivates the top one, or all on request, and IsShowing reports
 * whether any remain.
 */
using UnityEngine;
using System.Collections.Generic;


public class IngameUISub : MonoBehaviour
{
	private static IngameUISub	m_this;
	public static IngameUISub Instance { get { return m_this; } }

	public GameObject m_panelStop_obj;
	private List<GameObject> m_active_panel_list;


	public bool IsShowing
	{
		get { return m_active_panel_list != null && m_active_panel_list.Count > 0; }
	}


	private void Awake()
	{
		m_this = this;
		m_active_panel_list = new List<GameObject>();
	}


	public bool ShowStopPanel(bool value)
	{
		if (value)
		{
			// If any panel is already open, the stop panel is not pushed and true is returned.
			if (m_active_panel_list.Count > 0)
				return true;
			
			PushPanel(m_panelStop_obj);
		}
		else
		{
			PopPanel();
		}

		return (m_active_panel_list.Count > 0);
	}


	public void PushPanel(GameObject panel_obj)
	{
		if (m_active_panel_list == null || panel_obj == null)
			return;

		if (!panel_obj.activeSelf)
			panel_obj.SetActive(true);
		// Nothing prevents pushing the same panel twice; each push adds another entry.
		m_active_panel_list.Add(panel_obj);
	}


	public void PopPanel(bool pop_all=false)
	{
		if (m_active_panel_list == null || m_active_panel_list.Count == 0)
			return;

		if (pop_all)
		{
			foreach (GameObject panel in m_active_panel_list)
			{
				if (panel == null)
					continue;
				panel.SetActive(false);
			}
			m_active_panel_list.Clear();
		}
		else
		{
			// Only the most recently pushed panel is closed.
			GameObject pop_panel = m_active_panel_list[m_active_panel_list.Count - 1];
			pop_panel.SetActive(false);
			m_active_panel_list.Remove(pop_panel);
		}
	}


	private void OnDestroy()
	{
		PopPanel(true);
		m_this = null;
	}
}
