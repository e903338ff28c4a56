namespace NativeDialogModes
{
	// "App switching" dialogs try to display share progress as a part of the "pause" process
	// since currently it is the only ability to display the progress in the Facebook App on Android.
	//
	// Also we need to totaly redirect request to Facebook SDK if user uses Facebook native dialog.
	public enum eModes
	{
		/// <summary>
		/// The web view dialog, used when the native share dialog is not.
		/// </summary>
		WEBVIEW_DIALOG_MODE,
		/// <summary>
		/// Shares through a switch to the Facebook app, with progress shown as the app pauses.
		/// </summary>
		FAST_APP_SWITCH_SHARE_DIALOG
	};
}
