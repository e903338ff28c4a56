/*
 * Keeps a fixed target aspect for an orthographic camera. Start caches the camera and its authored
 * size, and Reset needs that cache. Reset either scales the size or forces the camera's aspect,
 * depending on the keep-aspect setting.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraAspectSetter : MonoBehaviour
{
    private Camera m_camera;
    public float m_aspectRatio = 1.77f;
    private float m_originalCameraSize = 1.0f;
    private float m_cameraSizeFactor = 1.0f;

    public float CameraSizeFactor { get { return m_cameraSizeFactor; } }

    private void Start()
    {
        m_camera = gameObject.GetComponent<Camera>();
        m_originalCameraSize = m_camera.orthographicSize;
        Reset();
    }

    public void Reset()
    {
        m_camera.ResetAspect();
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio)
        {
            // 全凭经验值计算出来的：当aspectRatio = 16/9， camera.orthographicSize=5.0f 时， 正常显示
            m_cameraSizeFactor = m_aspectRatio / ((float)Screen.width / (float)Screen.height);
            // Example: a 1.77 target on a 4:3 screen (1.333) gives a factor of about 1.33, so the
            // size grows until the visible width matches the target's.
            m_camera.orthographicSize = m_cameraSizeFactor * m_originalCameraSize;
        }
        else
        {
            m_cameraSizeFactor = 1.0f;
            m_camera.orthographicSize = m_originalCameraSize;
            m_camera.aspect = m_aspectRatio;
        }
    }

    //若是畫面寬鬆比有變更，立即回應
    void OnKeepAspectRatioChanged()
    {
        Reset();
    }
}
