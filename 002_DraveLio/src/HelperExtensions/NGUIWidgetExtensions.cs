using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace HelperExtensions
{
    /// <summary>
    /// UIWidget 확장 함수 클래스
    /// </summary>
    public static class NGUIWidgetExtensions
    {
        /// <summary>
        /// 페이드 인
        /// </summary>
        /// <param name="uiWidget">대상 UIWidget</param>
        /// <param name="fadeTime">페이드 인 시간</param>
        /// <param name="fadeCurve">애니메이션 커브</param>
        public static void StartFadeIn(this UIWidget uiWidget, float fadeTime, AnimationCurve fadeCurve, float startAlpha, Action onStart = null, Action onComplete = null)
        {
            uiWidget.StartCoroutine(DoFadeIn(uiWidget, fadeTime, fadeCurve, startAlpha, onStart, onComplete));
        }


        /// <summary>
        /// 페이드 인 정지
        /// </summary>
        /// <param name="uiWidget">대상 UIWidget</param>
        /// <param name="onStoped">정지 후 호출</param>
        public static void StopFadeIn(this UIWidget uiWidget, Action onStoped = null)
        {
            // Stops every coroutine on the widget, including an unrelated fade out or any other
            // routine it runs.
            uiWidget.StopAllCoroutines();
            if (onStoped != null)
                onStoped();
        }

        /// <summary>
        /// Runs on the widget's own MonoBehaviour, so disabling the widget stops the fade without
        /// calling onComplete.
        /// </summary>
        private static IEnumerator DoFadeIn(UIWidget uiWidget, float fadeTime, AnimationCurve fadeCurve, float startAlpha, Action onStart = null, Action onComplete = null)
        {
            if (onStart != null)
                onStart();

            // 이동할 알파값을 지정
            Color endCol = uiWidget.color;
            endCol.a = 1f;

            // 초기화 - 소숫점으로 시나리오 플레이를 하고 돌아왔을 때
            Color startCol = uiWidget.color;
            // A negative startAlpha keeps the current alpha as the starting value.
            if (startAlpha >= 0)
                startCol.a = startAlpha;

            // 시간 설정
            float fTimer = 0f;
            // 지정된 시간만큼 실행
            while (fTimer < fadeTime)
            {
                // 시간 흐름
                fTimer += Time.deltaTime;
                // 선형보간
                uiWidget.color = Color.Lerp(startCol, endCol, fadeCurve.Evaluate(fTimer / fadeTime));
                // 1프레임 쉰 후 다시 진행
                yield return null;
            }

            // onComplete runs only when the loop ends naturally; a Stop call skips it.
            if (onComplete != null)
                onComplete();
        }

        /// <summary>
        /// 페이드 아웃
        /// </summary>
        /// <param name="uiWidget">대상 UIWidget</param>
        /// <param name="fadeTime">페이드 아웃 시간</param>
        /// <param name="fadeCurve">애니메이션 커브</param>
        public static void StartFadeOut(this UIWidget uiWidget, float fadeTime, AnimationCurve fadeCurve, Action onStart = null, Action onComplete = null)
        {
            uiWidget.StartCoroutine(DoFadeOut(uiWidget, fadeTime, fadeCurve, onStart, onComplete));
        }


        /// <summary>
        /// 페이드 아웃 정지
        /// </summary>
        /// <param name="uiWidget">대상 UIWidget</param>
        /// <param name="onStoped">정지 후 호출</param>
        public static void StopFadeOut(this UIWidget uiWidget, Action onStoped = null)
        {
            uiWidget.StopAllCoroutines();
            if (onStoped != null)
                onStoped();
        }

        private static IEnumerator DoFadeOut(UIWidget uiWidget, float fadeTime, AnimationCurve fadeCurve, Action onStart = null, Action onComplete = null)
        {
            if (onStart != null)
                onStart();

            // 이동할 알파값을 지정
            Color endCol = uiWidget.color;
            endCol.a = 0f;

            // 초기화 - 소숫점으로 시나리오 플레이를 하고 돌아왔을 때
            Color startCol = uiWidget.color;

            // 시간 설정
            float fTimer = 0f;
            // 지정된 시간만큼 실행
            while (fTimer < fadeTime)
            {
                // 시간 흐름
                fTimer += Time.deltaTime;
                // 선형보간
                uiWidget.color = Color.Lerp(startCol, endCol, fadeCurve.Evaluate(fTimer / fadeTime));
                // 1프레임 쉰 후 다시 진행
                yield return null;
            }

            if (onComplete != null)
                onComplete();
        }

    }
}
