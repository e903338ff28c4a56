using UnityEngine;

/// <summary>
/// Localize: Use this to localize text within the widget using the specified key.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUI/NGUI LocalizeSwitch")]
public class UILocalizeSwitch : MonoBehaviour
{
	/// <summary>
	/// OnEnable only relocalizes after Start has run once, so the first enable does not fetch the
	/// string twice.
	/// </summary>
	private bool m_Started;
	public string key;

	void Start ()
	{
		// Without the App instance the label keeps its current text and Start never marks itself
		// started.
		if(App.Instance == null) return;
		m_Started = true;
		OnLocalize();
	}
	
	void OnEnable ()
	{
		if(App.Instance == null) return;
		if (m_Started) OnLocalize();
	}

	/// <summary>
	/// Localize the widget on the reference to the text.
	/// </summary>
	private void OnLocalize()
	{
		UILabel lbl = GetComponent<UILabel>();
		if(lbl != null)
		{
			lbl.text = LocalizationManager.Instance.GetString(key);
		}
	}
}
