/*
 * Starts Supersonic and reports the app start once, then forwards each application pause and
 * resume to it.
 */
using UnityEngine;

public class SuperSonicCheckTracking : MonoBehaviour
{
    void Start()
    {
        Supersonic.init();
        Supersonic.reportAppStarted();
        Debug.Log("Supersonic reportAppStarted ");
    }
    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
            Supersonic.onPause();
        else
            Supersonic.onResume();
    }
}
