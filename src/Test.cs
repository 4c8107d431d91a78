using UnityEngine;

/// <summary>
/// Empty placeholder behaviour; Shake does nothing.
/// </summary>
public class Test : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    public void Shake() {
    }
}
