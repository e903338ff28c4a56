// Stand-in for the Everyplay SDK: video recording is not supported on this machine, so the queries answer false and the recording calls do nothing.
using UnityEngine;

public static class Everyplay
{
	/// <summary>
	/// Only TopLeft is defined here, while the Everyplay SDK also has TopRight, BottomLeft and
	/// BottomRight.
	/// </summary>
	public enum FaceCamPreviewOrigin { TopLeft }

	public delegate void ReadyForRecordingDelegate(bool enabled);
	public delegate void RecordingStartedDelegate();
	public delegate void RecordingStoppedDelegate();
	public delegate void FaceCamSessionStartedDelegate();
	public delegate void FaceCamSessionStoppedDelegate();
	public delegate void FaceCamRecordingPermissionDelegate(bool granted);
	public delegate void ThumbnailTextureReadyDelegate(Texture2D texture, bool portrait);

#pragma warning disable 67
	/// <summary>
	/// This stub never raises any of these events, so their handlers never run; the Everyplay SDK
	/// raises them as recording gets ready, starts and stops or a thumbnail is taken.
	/// </summary>
	public static event ReadyForRecordingDelegate ReadyForRecording;
	public static event RecordingStartedDelegate RecordingStarted;
	public static event RecordingStoppedDelegate RecordingStopped;
	public static event FaceCamSessionStartedDelegate FaceCamSessionStarted;
	public static event FaceCamSessionStoppedDelegate FaceCamSessionStopped;
	public static event FaceCamRecordingPermissionDelegate FaceCamRecordingPermission;
	public static event ThumbnailTextureReadyDelegate ThumbnailTextureReady;
#pragma warning restore 67

	static void Unsupported(string call)
	{
		Debug.Log("Everyplay." + call + ": not supported on this machine");
	}

	public static bool IsSupported() { return false; }
	public static bool IsRecordingSupported() { return false; }
	public static bool IsRecording() { return false; }
	public static bool IsPaused() { return false; }
	public static bool FaceCamIsVideoRecordingSupported() { return false; }
	public static bool FaceCamIsAudioRecordingSupported() { return false; }
	public static bool FaceCamIsRecordingPermissionGranted() { return false; }

	public static void Initialize() { Unsupported("Initialize"); }
	public static void StartRecording() { Unsupported("StartRecording"); }
	public static void StopRecording() { Unsupported("StopRecording"); }
	public static void PauseRecording() { Unsupported("PauseRecording"); }
	public static void ResumeRecording() { Unsupported("ResumeRecording"); }
	public static void TakeThumbnail() { Unsupported("TakeThumbnail"); }
	public static void SetThumbnailTargetTexture(Texture2D texture) { Unsupported("SetThumbnailTargetTexture"); }
	public static void SetMetadata(string key, object value) { Unsupported("SetMetadata"); }
	public static void ShowSharingModal() { Unsupported("ShowSharingModal"); }
	public static void ShowWithPath(string path) { Unsupported("ShowWithPath"); }
	public static void FaceCamRequestRecordingPermission() { Unsupported("FaceCamRequestRecordingPermission"); }
	public static void FaceCamSetAudioOnly(bool audioOnly) { Unsupported("FaceCamSetAudioOnly"); }
	public static void FaceCamSetPreviewOrigin(FaceCamPreviewOrigin origin) { Unsupported("FaceCamSetPreviewOrigin"); }
	public static void FaceCamSetPreviewScaleRetina(bool autoScale) { Unsupported("FaceCamSetPreviewScaleRetina"); }
	public static void FaceCamSetPreviewVisible(bool visible) { Unsupported("FaceCamSetPreviewVisible"); }
	public static void FaceCamStartSession() { Unsupported("FaceCamStartSession"); }
	public static void FaceCamStopSession() { Unsupported("FaceCamStopSession"); }
}
