/*
 * Sets a 30 fps frame rate target with vSyncCount at 0 and turns off anti-aliasing. Shadow
 * cascades and distance change only at quality levels 0 and 5; other levels keep their settings.
 * The screen is also kept from sleeping.
 */
using UnityEngine;

public class SetMyQuality : MonoBehaviour {

    void Start ()
    {
        Application.targetFrameRate = 30;
        QualitySettings.vSyncCount = 0;
        QualitySettings.antiAliasing = 0;
        if (QualitySettings.GetQualityLevel() == 0)
        {
            QualitySettings.shadowCascades = 0;
            QualitySettings.shadowDistance = 15.0f;
        }
        else if (QualitySettings.GetQualityLevel() == 5)
        {
            QualitySettings.shadowCascades = 2;
            QualitySettings.shadowDistance = 70.0f;
        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	void Update () {
	}
}
