/*
 * Shows a loading screen while the next scene loads. It picks a tooltip background and a random
 * tooltip text (index 1 to 8), then loads the scene named by App.Instance.SCENE asynchronously and
 * moves the slider with the load progress each frame. The escape key is blocked from Awake until
 * this object is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 각종 BG 리소스들 로딩하는 씬
/// </summary>
public class Loading : MonoBehaviour
{
  #region - Inspector
  public UITexture m_background;
  public UILabel m_loadingExplain;
  public UISlider m_loadingBar;
  #endregion

  #region - MonoBehaviour
  void Awake()
  {
    App.Instance.m_isBlockedEscapeKey = true;
  }

  IEnumerator Start()
  {
    Time.timeScale = 1.0f;
    int randomTooltipImageIndex = Random.Range(1, 2);
    int randomTooltipTextIndex = Random.Range(1, 9);
    m_loadingBar.value = 0;

    string fileName = Util.GetGridItemName("LoadingTooltip", randomTooltipImageIndex);
    m_background.mainTexture = Util.LoadTexture(fileName, "ui/image/Loading/");

    string localizeID = Util.GetGridItemName("SYS_loading_tooltip", randomTooltipTextIndex);
    m_loadingExplain.text = LocalizationManager.Instance.GetString(localizeID);

    AsyncOperation async = Application.LoadLevelAsync(App.Instance.SCENE.ToString());
    while (!async.isDone)
    {
      m_loadingBar.value = async.progress;
      // Yielding a non-null value waits one frame before the bar is updated again.
      yield return true;
    }
  }

  void OnDestroy()
  {
    App.Instance.m_isBlockedEscapeKey = false;
  }
  #endregion
}
