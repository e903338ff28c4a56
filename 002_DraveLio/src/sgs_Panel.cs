/*
 * Holds per-panel settings: on-screen, off-screen and toggle-off position, rotation, scale and
 * alpha, an easing curve and a duration. It also holds the names of four methods to call on show
 * and hide and the object to call them on. The code here only stores these values; Awake defaults
 * the call target.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class sgs_Panel : MonoBehaviour
{
    private UIPanel m_panel;
    public UIPanel Panel
    {
        get
        {
            // Cached on the first read; RequireComponent ensures that a UIPanel exists on this
            // object.
            if (m_panel == null)
                m_panel = GetComponent<UIPanel>();

            return m_panel;
        }
    }

    /// <summary>
    /// Refesh this instance.
    /// </summary>
    public void Refesh()
    {
        m_panelName = name;
    }

    public string m_panelName;
    public Vector3 m_positionOnScreen;
    public Vector3 m_positionOffScreen;
    public Quaternion m_rotationOnScreen = Quaternion.identity;
    public Quaternion m_rotationOffScreen = Quaternion.identity;
    public Vector3 m_scaleOnScreen = Vector3.one;
    public Vector3 m_scaleOffScreen = Vector3.one;
    public float m_alphaOnScreen = 1f;
    public float m_alphaOffScreen = 1f;
    public AnimationCurve m_moveCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    public float m_duration;
    public bool m_isShown = false;
    public bool m_isExtraToggleState = false;
    public bool m_isToggleState = false;
    public Vector3 m_positionToggleOff;
    public float m_alphaToggleOff = 1f;
    public Quaternion m_rotationToggleOff = Quaternion.identity;
    public Vector3 m_scaleToggleOff = Vector3.one;

    public bool m_isCallFunctions = true;
    public string m_callOnShow = "OnShow";
    public string m_callAfterShow = "AfterShow";
    public string m_callOnHide = "OnHide";
    public string m_callAfterHide = "AfterHide";
    public GameObject m_callTarget = null;

    public void Awake()
    {
        // Skipped when calls are disabled or a target is already assigned, so a target set in the
        // inspector is kept. Otherwise, this object becomes the target only if it has a
        // UIBasePage, and a warning is logged if it does not.
        if (m_isCallFunctions == true && m_callTarget == null)
        {
            if (gameObject.GetComponent<UIBasePage>() != null)
            {
                m_callTarget = gameObject;
            }
            else
            {
                Debug.LogWarning("Not Found UIBasePage Component : GameObjectName : " + gameObject.name);
            }
        }
    }
}
