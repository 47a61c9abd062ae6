/*
 * Initializes Unity Ads in test mode where the platform supports it; ShowUnityADS plays an ad for
 * the default placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class TestMyUnityADS : MonoBehaviour
{
    void Start()
    {
        
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        }
        else
        {
            Debug.Log("Platform not supported");
        }
    }

    public void ShowUnityADS()
    {
        var options = new ShowOptions();
        // The callback reduces the result to a flag: Finished gives true, and Skipped or Failed
        // give false.
        options.resultCallback = delegate (ShowResult result) {
            var isShownComplete = true;
            if (result == ShowResult.Finished)
            {
                isShownComplete = true;
            }
            else if (result == ShowResult.Skipped)
            {
                isShownComplete = false;
            }
            else if (result == ShowResult.Failed)
            {
                isShownComplete = false;
            }
        };

        Advertisement.Show(null, options);
    }
}
