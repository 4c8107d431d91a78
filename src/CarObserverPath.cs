/*
 * Provides the base camera shot. Enter records the transform to move and clears the end flags.
 * Each Forward call interpolates between positionFrom and positionTo by elapsed time over
 * duration, either in world space or relative to the look-at target, and aims at the target. Once
 * within 0.2 s of the end, it requests a single screen flash whose callback marks the shot ended.
 */
using UnityEngine;

[System.Serializable]
public class CarObserverPath {
    public bool ended = true;

    public Transform originParent;

    public int viewStep;
    protected bool messaged;
    public float duration;
    public bool worldSpace;

    public Vector3 lookAtPosition;
    public Transform currentCarObserverLookAt;

    public Vector3 positionFrom;
    public Vector3 positionTo;

    public virtual void Enter(Transform parent) {
        originParent = parent;
        ended = false;
        messaged = false;
    }

    public virtual void Leave() {

    }

    public virtual void Forward(float dt) {
        if (worldSpace) {
            // Lerp clamps its fraction, so once dt exceeds duration the position stays at
            // positionTo.
            originParent.position = Vector3.Lerp(positionFrom, positionTo, dt / duration);
        } else {
            // Local mode needs a non-null look-at target, because positions are relative to it.
            originParent.position = currentCarObserverLookAt.TransformPoint(Vector3.Lerp(positionFrom, positionTo, dt / duration));
        }

        if (currentCarObserverLookAt != null) {
            originParent.LookAt(currentCarObserverLookAt);
        }

        // messaged makes the flash fire once per Enter. With duration 0.2 or less, it fires on the
        // first frame.
        if (!messaged && dt > duration - 0.2f) {
            messaged = true;
            RaceManager.instance.m_RaceUI.FlashScreen(OnScreenBlack);
        }
    }

    protected virtual void OnScreenBlack(GameObject go) {
        ended = true;
    }
}
