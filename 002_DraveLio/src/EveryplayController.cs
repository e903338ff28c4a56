/*
 * Wraps the Everyplay screen-recording plugin in a single scene object that other code reaches
 * through Instance. Awake registers the instance and initializes the plugin, Start subscribes to
 * the plugin's events, and those callbacks keep the recording, replay, thumbnail and face-cam
 * flags current. A face-cam recording starts in two steps: StartRecording marks a pending record
 * and opens the face-cam session, and OnFaceCamSessionStarted then starts the actual recording.
 * OnDestroy removes the subscriptions again.
 */
using UnityEngine;

public class EveryplayController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake by the instance that passes the duplicate check, and cleared in OnDestroy only
	/// by that same instance.
	/// </summary>
	public static EveryplayController Instance = null;

	private bool m_isEnableRecording = false;
	private bool m_isEnableFaceCamPermission = false;
	private bool m_hasReplay = false;
	/// <summary>
	/// True between a face-cam StartRecording call and the moment recording actually starts, either
	/// in OnFaceCamSessionStarted or in the unsupported branch of StartFaceCam.
	/// </summary>
	private bool m_isWaitingToRecord = false;
	/// <summary>
	/// Set by the RecordingStarted and RecordingStopped callbacks rather than by the start and stop
	/// calls, so it changes only once the plugin reports back.
	/// </summary>
	private bool m_isRecording = false;
	private bool m_isFaceCamRecording = false;
	private bool m_faceCamInitDone = false;

	private Texture2D m_thumbnail;
	public Texture2D Thumbnail
	{
		get { return m_thumbnail; }
	}

	public bool IsRecording
	{
		get { return Everyplay.IsRecording(); }
	}

	public bool HasReplay
	{
		get { return m_hasReplay; }
	}

	public bool IsSupported
	{
		get { return Everyplay.IsSupported(); }
	}

	public bool CanRecord
	{
		get { return Everyplay.IsRecordingSupported(); }
	}

	public bool CanFaceCamRecord
	{
		get
		{
			return Everyplay.FaceCamIsVideoRecordingSupported();
		}
	}

	public bool CanFaceCamAudioRecord
	{
		get
		{
			return Everyplay.FaceCamIsAudioRecordingSupported();
		}
	}

	void Awake()
	{
		// When the check returns true, this object skips registration and plugin initialization.
		if( Util.CheckForOtherInstances<EveryplayController>(this) )
			return;
		Instance = this;

		Everyplay.Initialize();
	}

	void Start()
	{
		Everyplay.ReadyForRecording += OnReadyForRecording;
		Everyplay.RecordingStarted += OnRecordingStarted;
		Everyplay.RecordingStopped += OnRecordingStopped;
		Everyplay.ThumbnailTextureReady += OnThumbnailLoadReady;

		// Face-cam handlers and preview settings are set up only when face-cam video recording is
		// supported; OnDestroy repeats this check so it removes the same handlers.
		if( CanFaceCamRecord )
		{
			Everyplay.FaceCamRecordingPermission += OnCheckFaceCamRecordingPermission;
			Everyplay.FaceCamSessionStarted += OnFaceCamSessionStarted;
			Everyplay.FaceCamSessionStopped += OnFaceCamSessionStopped;

			Everyplay.FaceCamSetPreviewScaleRetina(true);
			Everyplay.FaceCamSetPreviewVisible(true);
			Everyplay.FaceCamSetPreviewOrigin(Everyplay.FaceCamPreviewOrigin.TopLeft);

			m_isEnableFaceCamPermission = Everyplay.FaceCamIsRecordingPermissionGranted();
		}
	}

	public void OnReadyForRecording(bool enabled)
	{
		m_isEnableRecording = enabled;
	}

	public void OnThumbnailLoadReady( Texture2D texture, bool portrait )
	{
		m_thumbnail = texture;
	}

	public void OnRecordingStarted()
	{
		Debug.LogError( "# OnRecordingStarted - Controller" );
		m_isRecording = true;
		Everyplay.SetMetadata( "scene", "soulking" );

		// Create a blank texture to reinitialize TextureTarget every time Recording.Started to avoid touchbase crash
		if( m_thumbnail == null )
		{
			m_thumbnail = new Texture2D( 468, 256, TextureFormat.ARGB32, false );
			Everyplay.SetThumbnailTargetTexture( m_thumbnail );
		}
		Everyplay.TakeThumbnail();
	}

	public void OnRecordingStopped()
	{
		Debug.LogError( "# OnRecordingStopped - Controller" );
		// Nothing in this class clears it again, so ShowEditingView stays available after the
		// first finished recording.
		m_hasReplay = true;
		m_isRecording = false;
	}

	public void OnFaceCamSessionStarted()
	{
		m_isFaceCamRecording = true;
		// Completes a pending face-cam StartRecording, so the recording begins only once the
		// session is up.
		if( m_isWaitingToRecord )
		{
			m_isWaitingToRecord = false;
			Everyplay.StartRecording();
		}
	}

	public void OnFaceCamSessionStopped()
	{
		m_isFaceCamRecording = false;
	}

	public void OnCheckFaceCamRecordingPermission(bool enabled)
	{
		m_isEnableFaceCamPermission = enabled;
	}

	private void StartFaceCam(bool voice_only)
	{
		// Without face-cam video support no session is opened; permission is requested if it has
		// not been granted, and a pending recording starts right away without the face cam.
		if( CanFaceCamRecord == false )
		{
			if( m_isEnableFaceCamPermission == false )
			{
				Everyplay.FaceCamRequestRecordingPermission();
			}

			if( m_isWaitingToRecord )
			{
				m_isWaitingToRecord = false;
				Everyplay.StartRecording();
			}

			return;
		}

		// voice_only selects an audio-only face-cam session; recording then waits for
		// OnFaceCamSessionStarted.
		Everyplay.FaceCamSetAudioOnly(voice_only);
		Everyplay.FaceCamStartSession(); 
	}

	public void StartRecording(bool useFaceCam = false, bool voice_only = false)
	{
		// While recording, this acts as resume: a paused recording continues and a running one is
		// left alone.
		if( m_isRecording )
		{
			if( Everyplay.IsPaused() )
			{
				Everyplay.ResumeRecording();
			}
			return;
		}

		if( useFaceCam )
		{
			m_isWaitingToRecord = true;
			StartFaceCam(voice_only);
		}
		else
		{
			Everyplay.StartRecording();
		}
	}

	public void PauseRecording()
	{
		if( !m_isRecording )
			return;

		if( !Everyplay.IsPaused() )
		{
			Everyplay.PauseRecording();
		}
	}

	public void ResumeRecording()
	{
		if( !m_isRecording )
		{
			// With nothing to resume, a new recording starts without the face cam.
			StartRecording();
			return;
		}
		if( Everyplay.IsPaused() )
		{
			Everyplay.ResumeRecording();
		}
	}

	public void StopRecording()
	{
		// The face-cam session is stopped before the recording itself.
		if( m_isFaceCamRecording )
		{
			Everyplay.FaceCamStopSession();
		}

		if( m_isRecording )
		{
			Everyplay.StopRecording();
		}
	}

	public void ShowEditingView()
	{
		if( !HasReplay )
			return;

		Everyplay.ShowSharingModal();
	}

	public void ShowCommunity()
	{
		Everyplay.ShowWithPath("/feed/game");
	}

	void OnDestroy()
	{
		// A duplicate that never registered returns here and leaves Instance and the subscriptions
		// untouched.
		if( Instance != this )
			return;

		Everyplay.ReadyForRecording -= OnReadyForRecording;
		Everyplay.RecordingStarted -= OnRecordingStarted;
		Everyplay.RecordingStopped -= OnRecordingStopped;
		Everyplay.ThumbnailTextureReady -= OnThumbnailLoadReady;

		if( CanFaceCamRecord )
		{
			Everyplay.FaceCamRecordingPermission -= OnCheckFaceCamRecordingPermission;
			Everyplay.FaceCamSessionStarted -= OnFaceCamSessionStarted;
			Everyplay.FaceCamSessionStopped -= OnFaceCamSessionStopped;
		}

		Instance = null;
	}
}
