// Stands in for MotionBlur, the Unity 4 Pro Standard Assets image effect (CarCamera only holds a field of this type).
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
