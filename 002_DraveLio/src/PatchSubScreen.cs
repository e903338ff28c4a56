/*
 * Picks and runs a secondary screen during patching: brand identity for small patches, rotating
 * loading tips above one size limit and a story sequence above a larger one. DecideToShowTheScreen
 * must come first, since it instantiates the tip or story prefab the later calls use, falling back
 * to brand identity when loading fails. After StartShowsTheScreen, Update counts wall-clock time
 * and at every interval fades to black, advances the tip or story while the screen is covered, and
 * fades back out. For brand identity the start, end, pause and resume calls do nothing.
 */
using UnityEngine;
using System;

public class PatchSubScreen : MonoBehaviour
{
	private enum ShowsScreen{ SCREEN_BRAND_IDENTITY, SCREEN_LOADING_TIPS, SCREEN_STORY }



	public int m_showsTheBrandIdentitySize;
	/// <summary>
	/// Sizes are in bytes: a patch over 60 MiB (62,914,560 bytes) gets the story, and one over 20
	/// MiB (20,971,520 bytes) gets the tips.
	/// </summary>
	public int m_showsTheLoadingTipSize = 20 * 1024 * 1024;
	public int m_showsTheStorySize = 60 * 1024 * 1024;
	public int m_passNextSeconds = 10;
	public int m_fadeSpeed = 5;
	/// <summary>
	/// A Lerp toward a target never quite reaches it, so each fade ends at these alpha thresholds
	/// instead of at exact black or clear.
	/// </summary>
	public float m_fadeInFinishedAlpha = 0.95f;
	public float m_fadeOutFinishedAlpha = 0.05f;
	public UISprite m_fadeBlack;
	public PatchLocalization m_patchLocalization;



	private bool m_isShowsTheScreen = false;
	private bool m_isPause = false;
	private bool m_isFadeIn = false;
	private bool m_isFadeOut = false;
	/// <summary>
	/// Ticks are 100-nanosecond units, so the default 10 seconds is 100,000,000 ticks.
	/// </summary>
	private long m_passNextTicks;
	private long m_currentTicks;
	private long m_lastTicks;
	private long m_elapseTicks;
	private ShowsScreen m_showsScreen;
	private PatchLoadingTipScreen m_loadingTip;
	private PatchStoryScene m_story;







	public bool IsShowsTheScreen
	{
		get{ return m_isShowsTheScreen;  }
	}

	public bool IsShowsTheBrandIdentity
	{
		get{ return m_showsScreen.Equals( ShowsScreen.SCREEN_BRAND_IDENTITY );}
	}



	public void Awake()
	{
		m_passNextTicks = TimeSpan.FromSeconds( m_passNextSeconds ).Ticks;
		m_showsScreen = ShowsScreen.SCREEN_BRAND_IDENTITY;

		if( !m_patchLocalization.HasPatchLocalization )
		{
			m_patchLocalization.InitalizationLocal();
		}
	}

	public void Update()
	{
		if( !m_isShowsTheScreen || m_isPause )
		{
			return;
		}

		// Paused or stopped frames return before this point, and a resume resets m_lastTicks, so
		// the paused gap never counts toward the interval.
		m_currentTicks = DateTime.Now.Ticks;
		m_elapseTicks += m_currentTicks - m_lastTicks;
		m_lastTicks = m_currentTicks;

		if( m_passNextTicks <= m_elapseTicks )
		{
			m_elapseTicks = 0;
			StartPassNextScreen();
		}

		if( m_isFadeIn )
		{
			// Each frame closes m_fadeSpeed * deltaTime of the remaining gap: at speed 5 and 60
			// fps that is about 8%, so alpha passes 0.95 after about 35 frames, roughly 0.58
			// seconds.
			m_fadeBlack.color = Color.Lerp( m_fadeBlack.color , Color.black , m_fadeSpeed * Time.deltaTime );

			if( m_fadeInFinishedAlpha <= m_fadeBlack.color.a )
			{
				m_isFadeIn = false;
				// The content changes only while the overlay is nearly opaque; the fade-out then
				// starts from full black.
				PassNextScreen();
				FinishPassNextScreen();
			}
		}

		if( m_isFadeOut )
		{
			m_fadeBlack.color = Color.Lerp( m_fadeBlack.color , Color.clear , m_fadeSpeed * Time.deltaTime );
			
			if( m_fadeBlack.color.a <= m_fadeOutFinishedAlpha )
			{
				m_fadeBlack.gameObject.SetActive( false );
				m_isFadeOut = false;
			}
		}
	}

	public void DecideToShowTheScreen( long patchSize )
	{
		Debug.LogWarning( "[PatchSubScreen-DecideToShowTheScreen] Patch Size : " + patchSize );

		// The comparisons are strict, so a patch of exactly 20 MiB still gets brand identity; a 30
		// MiB patch gets loading tips if the prefab loads.
		if( m_showsTheStorySize < patchSize )
		{
			if( LoadStoryScreen() )
			{
				Debug.LogWarning( "[PatchSubScreen-DecideToShowTheScreen] Decide to show the story." );
				m_showsScreen = ShowsScreen.SCREEN_STORY;
			}
			else
			{
				Debug.LogWarning( "[PatchSubScreen-DecideToShowTheScreen] Decide to show the story but instead show the brand identity." );
				m_showsScreen = ShowsScreen.SCREEN_BRAND_IDENTITY;
			}
		}
		else if( m_showsTheLoadingTipSize < patchSize )
		{
			if( LoadLoadingTip() )
			{
				Debug.LogWarning( "[PatchSubScreen-DecideToShowTheScreen] Decide to show the loading tips." );
				m_showsScreen = ShowsScreen.SCREEN_LOADING_TIPS;
			}
			else
			{
				Debug.LogWarning( "[PatchSubScreen-DecideToShowTheScreen] Decide to show the loading tips but instead show the brand identity." );
				m_showsScreen = ShowsScreen.SCREEN_BRAND_IDENTITY;
			}
		}
		else
		{
			Debug.LogWarning( "[PatchSubScreen-DecideShowsTheScreen] Decide to show the brand identity." );
			m_showsScreen = ShowsScreen.SCREEN_BRAND_IDENTITY;
		}
	}

	public void StartShowsTheScreen()
	{
		if( m_isShowsTheScreen )
		{
			Debug.LogWarning( "[PatchSubScreen-StartShowsTheScreen] Already shows the screen." );
			return;
		}
		
		// For brand identity the shown flag stays false, so Update stays idle and the end and
		// pause calls return early.
		if( IsShowsTheBrandIdentity )
		{
			return;
		}

		m_elapseTicks = 0;
		m_currentTicks = 0;

		// The first fade starts at once, so the first story or tip appears after the first fade-in
		// rather than after a full interval.
		StartPassNextScreen();
		
		m_lastTicks = DateTime.Now.Ticks;
		m_isShowsTheScreen = true;

		if( m_showsScreen.Equals( ShowsScreen.SCREEN_STORY ) )
		{
			m_story.StartShowsTheStory();
		}
		else if( m_showsScreen.Equals( ShowsScreen.SCREEN_LOADING_TIPS ) )
		{
			m_loadingTip.StartShowsTheLoadingTip();
		}
	}

	public void EndShowsTheScreen()
	{
		if( !m_isShowsTheScreen ){ return; }
		if( IsShowsTheBrandIdentity ){ return; }

		m_isShowsTheScreen = false;
		m_isPause = false;
		m_isFadeIn = false;
		m_isFadeOut = false;
		m_fadeBlack.gameObject.SetActive( false );
		m_elapseTicks = 0;
		m_currentTicks = 0;
		m_lastTicks = 0;

		if( m_showsScreen.Equals( ShowsScreen.SCREEN_STORY ) )
		{
			m_story.EndShowsTheStory();
		}
		else if( m_showsScreen.Equals( ShowsScreen.SCREEN_LOADING_TIPS ) )
		{
			m_loadingTip.EndShowsTheLoadingTip();
		}
	}

	public void PauseShowsTheScreen()
	{
		if( !m_isShowsTheScreen || m_isPause ){ return; }
		if( m_showsScreen.Equals( ShowsScreen.SCREEN_BRAND_IDENTITY ) ){ return; }
		
		m_isPause = true;
	}

	public void ResumeShowsTheScreen()
	{
		// Returns only when the screen is showing and not paused; otherwise it clears the pause
		// and restarts the tick baseline.
		if( m_isShowsTheScreen && !m_isPause ){ return; }
		if( m_showsScreen.Equals( ShowsScreen.SCREEN_BRAND_IDENTITY ) ){ return; }

		m_isPause = false;
		m_lastTicks = DateTime.Now.Ticks;
	}

	private void StartPassNextScreen()
	{
		m_fadeBlack.gameObject.SetActive( true );
		m_fadeBlack.color = Color.clear;
		m_isFadeIn = true;
	}

	private void PassNextScreen()
	{
		if( m_showsScreen.Equals( ShowsScreen.SCREEN_STORY ) )
		{
			m_story.PassNextStory();
		}
		else if( m_showsScreen.Equals( ShowsScreen.SCREEN_LOADING_TIPS ) )
		{
			m_loadingTip.PassNextStory();
		}
	}

	private void FinishPassNextScreen()
	{
		m_fadeBlack.gameObject.SetActive( true );
		m_fadeBlack.color = Color.black;
		m_isFadeOut = true;
	}

	private bool LoadStoryScreen()
	{
		GameObject go = Util.InstPrefab( "PatchStoryScreen" , "ui/prefabs/Login/" , false );

		// A false result makes DecideToShowTheScreen fall back to brand identity; a prefab without
		// a PatchStoryScene is destroyed first.
		if( go == null )
		{
			return false;
		}

		Util.AttachToParent( go.transform , transform );
		m_story = go.GetComponent< PatchStoryScene >();

		if( m_story == null )
		{
			GameObject.Destroy( go );
			return false;
		}

		m_patchLocalization.InitalizationStoryLocal();
		m_story.InitializeText( m_patchLocalization );
		return true;
	}

	private bool LoadLoadingTip()
	{
		GameObject go = Util.InstPrefab( "PatchLoadingTipScreen" , "ui/prefabs/Login/" , false );

		if( go == null )
		{
			return false;
		}

		Util.AttachToParent( go.transform , transform );
		m_loadingTip = go.GetComponent< PatchLoadingTipScreen >();

		if( m_loadingTip == null )
		{
			GameObject.Destroy( go );
			return false;
		}

		m_patchLocalization.InitalizationLoadingTipLocal();
		m_loadingTip.Initialize( m_patchLocalization );

		// A tip screen that still reports itself uninitialized after Initialize is destroyed the
		// same way.
		if( !m_loadingTip.Initialized )
		{
			GameObject.Destroy( go );
			return false;
		}

		return true;
	}
}
