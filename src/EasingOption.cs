using UnityEngine;

/// <summary>
/// Named easing curves; the values are used by name only here.
/// </summary>
public enum EasingOption {
    Linear,
    OutCubic,
    Bounce,
    Elastic,
    OutBackCubic,
    ExpoEaseIn
}
