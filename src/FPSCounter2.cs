/*
 * Measures frame rate over periods of about one real-time second. It publishes the last period's
 * value, a running mean across periods and the lowest period value. Each frame adds its instant
 * rate, 1/frameDuration, to a sum. At the end of a period, that sum divided by the frame count
 * becomes fps.
 */
using UnityEngine;

public class FPSCounter2 : MonoBehaviour {

    const float fpsMeasurePeriod = 1f;

    public bool dynamicQuality = false;

    public int qualityLevelDefault = 3;
    public bool showUI = true;

    /// <summary>
    /// GetFPS returns this value until the first period completes.
    /// </summary>
    float fps =15;
    float guiFPS;
    int fpsFrameCount = 0;
    float fpsNextPeriod;
    float realtimeSinceLastUpdate;

    float fpsPeriod;
    
    /// <summary>
    /// Static, so one value is shared by all instances and reset by each Awake.
    /// </summary>
    static public float averageFPS = 0;
    static public float minimumFPS = 200;
    int averageFPSCount;
    
    // Use this for initialization
    void Awake()
    {
        averageFPS = 0;
        minimumFPS = 200;
        averageFPSCount = 0;
    }
    
    // Use this for initialization
    void Start()
    {
        fpsNextPeriod = fpsMeasurePeriod;
        realtimeSinceLastUpdate = Time.realtimeSinceStartup;
    }
    
    public float GetFPS ()
    {
        return fps;
    }

    public bool HasFPS()
    {
        // True from the third completed period on.
        return fpsPeriod > 2;
    }

    // Update is called once per frame
    void Update () {

        fpsFrameCount++;
        float realtimeNow = Time.realtimeSinceStartup;
        float frameDuration = realtimeNow - realtimeSinceLastUpdate;

        realtimeSinceLastUpdate = realtimeNow;
        fpsNextPeriod -= frameDuration;

        guiFPS += 1f / frameDuration;
        
        if (fpsNextPeriod <= 0)
        {
            averageFPSCount++;

            float currentFPS = guiFPS / fpsFrameCount;
            // Incremental mean. For example, a previous average of 50 over one period and a new
            // value of 60 give count 2 and 50 + 10/2 = 55.
            averageFPS += (currentFPS- averageFPS) / averageFPSCount;

            fps = currentFPS;
            if (fps < minimumFPS)
            {
                minimumFPS = fps;
            }

            fpsNextPeriod = fpsMeasurePeriod;
            guiFPS = 0;
            fpsFrameCount = 0;

            fpsPeriod ++;
        }
    }
}
