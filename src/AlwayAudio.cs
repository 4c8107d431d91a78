using UnityEngine;

public class AlwayAudio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Keeps this object across scene loads so its audio is not cut off.
        DontDestroyOnLoad(gameObject);
    }

}
