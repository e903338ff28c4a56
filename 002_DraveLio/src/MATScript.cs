using UnityEngine;

/// <summary>
/// Starts install-attribution tracking once and records a session on launch and on every resume.
/// </summary>
public class MATScript : MonoBehaviour
{
    // matAdvertiserId and matconversionKey uniquely identify your app with the tracking system
    // Obtain these values by registering your app at: 
    //     http://developers.hasoffers.com
    //     http://developers.mobileapptracking.com
    const string matAdvertiserId = "YOUR_MAT_ADVERTISER_ID";
    const string matconversionKey = "YOUR_MAT_CONVERSION_KEY";
    
    private void Awake()
    {
		// A duplicate copy bails out before DontDestroyOnLoad, so Init runs once per process.
		if(Util.CheckForOtherInstances(this))
			return;

		DontDestroyOnLoad(this);

        MATSDK.MATBinding.Init(matAdvertiserId, matconversionKey);
        Debug.Log("[ThirdPartySDK] MAT Init");

        MATSDK.MATBinding.SetPackageName("com.fenreto.soulking");
        MATSDK.MATBinding.SetDelegate(true);
        MATSDK.MATBinding.MeasureSession();
        Debug.Log("[ThirdPartySDK] MAT MeasureSession");
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // Only resume counts as a new session; pausing records nothing.
        if (pauseStatus == false) // On Resume
        {
            Debug.Log("[ThirdPartySDK] MeasureSession");
            MATSDK.MATBinding.MeasureSession();
        }
    }
}
