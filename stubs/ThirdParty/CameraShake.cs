// Stands in for ThinksquirrelSoftware.Utilities.CameraShake, the Thinksquirrel "Camera Shake" asset (only a base class in src).
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
	public class CameraShake : MonoBehaviour
	{
	}
}
