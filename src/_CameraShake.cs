/*
 * Subclasses the library's CameraShake without adding members, inheriting all its behavior.
 */
using ThinksquirrelSoftware.Utilities;
public class _CameraShake : CameraShake
{
}
