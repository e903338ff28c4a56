/*
 * Drives the floating quick-menu logo. Clicking it toggles a menu list using the first and second
 * animation clips on menuButtons and swaps the logo sprite, while the menu buttons open NMUiView
 * screens or the native fan page view. Collapsing is deferred: the logo button is disabled, the
 * closing clip plays, and a coroutine hides the list and re-enables the button 0.8 seconds later.
 * isExpandView is the state shared between the click handler and that coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;

public class NMQuickMenuViewController : MonoBehaviour
{
	private Button logoButton;
	private Image logoNormalImage;
    
	public GameObject menuListView;
	public GameObject menuButtons;

	/// <summary>
	/// Public string fields can be set in the Unity inspector and are passed unchanged to the cafe
	/// and fan page calls.
	/// </summary>
	public string cafeID;
	public string facebookFanPageID;
	public string facebookFanPageUrl;

	private bool isExpandView;

	private Animation animation;
	private List<string> animations;

	// Use this for initialization
	void Start ()
	{
		animation = menuButtons.GetComponent<Animation> ();

		animations = new List<string> ();
		// Clip names are gathered in the order the Animation component enumerates its states. The
		// click handler treats index 0 as the open clip and index 1 as the close clip, so at least
		// two clips are needed.
		foreach (AnimationState state in animation) {
			animations.Add (state.name);
		}

		// The menu starts hidden and collapsed, so the first click takes the expand branch.
		menuListView.SetActive (false);
		isExpandView = false;

		logoButton = gameObject.GetComponent<Button> ();
		logoNormalImage = gameObject.GetComponent<Image> (); 
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void OnClickLogoButton (Button button)
	{
		Sprite imageSprite;

		if (!isExpandView) {
			isExpandView = true;
			menuListView.SetActive (true);
			animation.Play (animations [0]);

			imageSprite = logoButton.spriteState.disabledSprite;
		} else {
			// Disabling the button during the close keeps it from being clicked again while
			// isExpandView is still true.
			logoButton.interactable = false;
			animation.Play (animations [1]);

			// The 0.8-second delay before the list is hidden is a fixed value, not read from the
			// clip's length.
			StartCoroutine (WaitAndPrint (0.8f));

			imageSprite = logoButton.spriteState.highlightedSprite;
		}

		logoNormalImage.sprite = imageSprite;
	}

	private IEnumerator WaitAndPrint (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		// The list is hidden and the flag reset only if the menu is still expanded.
		if (isExpandView) {
			menuListView.SetActive (false);
			isExpandView = false;
			logoButton.interactable = true;
		}
	}

	#region Button Listener
	public void OnClickMoreGamesButton ()
	{
		NMUiView.ShowFreeChargeView (OnShowFreeChargeView);
	}

	public void OnClickNoticeButton ()
	{
		NMUiView.ShowNoticeView (2, OnShowNoticeView);
	}

	public void OnClickCustomSupportButton ()
	{
		NMUiView.ShowCustomerSupportView (NMCustomerSupportPage.Home, OnShowCustomerSupportView);
	}

	public void OnClickCafeButton ()
	{
		NMUiView.ShowCafeView (cafeID, OnShowCafeView);
	}

	public void OnClickFanPageButton ()
	{
		NMLog.Log ("[NMQuickMenuView] ShowFanPageView");
		// Unlike the other buttons, this one calls the native function directly and gets no result
		// callback.
		NMUnityController.nm_uiview_showFanPageView (facebookFanPageID, facebookFanPageUrl);
	}
	#endregion

	#region Callback Delegate
	private void OnShowFreeChargeView (NMUiViewState viewState)
	{
		Debug.Log ("[Callback] OnShowFreeChargeView : " + viewState);
        
		if (viewState == NMUiViewState.OPENED) {
			Debug.Log ("FreeChargeView is opened.");
		} else if (viewState == NMUiViewState.FAILED) {
			Debug.Log ("FreeChargeView is failed.");
		} else if (viewState == NMUiViewState.CLOSED) {
			Debug.Log ("FreeChargeView is closed.");
		} else if (viewState == NMUiViewState.REWARDED) {
			Debug.Log ("Rewarded.");
		}
	}
	private void OnShowNoticeView (NMUiViewState viewState)
	{
		Debug.Log ("[Callback] OnShowNoticeView : " + viewState);
        
		if (viewState == NMUiViewState.OPENED) {
			Debug.Log ("Notice view is opened.");
		} else if (viewState == NMUiViewState.FAILED) {
			Debug.Log ("Notice view is failed.");
		} else if (viewState == NMUiViewState.CLOSED) {
			Debug.Log ("Notice view is closed.");
		} else if (viewState == NMUiViewState.REWARDED) {
			Debug.Log ("Rewarded.");
		}
	}
	private void OnShowCustomerSupportView (NMUiViewState viewState)
	{
		Debug.Log ("[Callback] OnShowCustomerSupportView : " + viewState);
        
		if (viewState == NMUiViewState.OPENED) {
			Debug.Log ("CustomerSupport view is opened.");
		} else if (viewState == NMUiViewState.FAILED) {
			Debug.Log ("CustomerSupport view is failed.");
		} else if (viewState == NMUiViewState.CLOSED) {
			Debug.Log ("CustomerSupport view is closed.");
		} else if (viewState == NMUiViewState.REWARDED) {
			Debug.Log ("Rewarded.");
		}
	}
	private void OnShowCafeView (NMUiViewState viewState)
	{
		Debug.Log ("[Callback] OnShowCafeView : " + viewState);
        
		if (viewState == NMUiViewState.OPENED) {
			Debug.Log ("CafeView is opened.");
		} else if (viewState == NMUiViewState.FAILED) {
			Debug.Log ("CafeView is failed.");
		} else if (viewState == NMUiViewState.CLOSED) {
			Debug.Log ("CafeView is closed.");
		} else if (viewState == NMUiViewState.REWARDED) {
			Debug.Log ("Rewarded.");
		}
	}
	#endregion
	 
}
