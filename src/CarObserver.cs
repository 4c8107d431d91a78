/*
 * Plays a sequence of scripted camera shots on this object's transform. Play stores the path array
 * and enters the first path. Update then advances the current path with Forward, using real
 * seconds since the shot began. A shot ends once its path is marked ended, which happens when its
 * screen flash reaches black, and its duration has also passed. Update then calls Leave, enters
 * the next path, and either wraps a looping sequence or hands a one-shot sequence back to the race
 * camera. The countdown shots here spawn number prefabs, freeze time and play start sounds.
 */
using UnityEngine;

public class CarObserver : MonoBehaviour {
    public CarObserverCountDown[] countdownPaths;
    public CarObserverDynamic[] finishedPaths;

    public Camera mainCamera;

    private Transform _transform;
    private CarObserverPath[] paths;
    private int step;
    private bool _loop;
    private float _time;

    void Awake() {
        _transform = transform;
    }

    /// <summary>
    /// paths must be non-empty because index 0 is entered at once. Setting enabled starts Update
    /// ticking.
    /// </summary>
    public void Play(CarObserverPath[] paths, bool loop) {
        this.paths = paths;
        _loop = loop;
        step = 0;
        // Real time is used because the countdown paths set Time.timeScale to 0.1 and then 0,
        // which would stall scaled time.
        _time = Time.realtimeSinceStartup;
        this.paths[step].Enter(_transform);
        enabled = true;
    }

    public void Stop() {
        paths[step].Leave();
        enabled = false;
    }
	
	public void Update () {
        float dt = Time.realtimeSinceStartup - _time;
        // Both conditions are needed: ended is set only in the flash callback, and dt must also
        // exceed the shot's duration.
        if (paths[step].ended && dt > paths[step].duration) {

            paths[step].Leave();

            step += 1;
            if (step >= paths.Length) {
                if (_loop) {
                    step = 0;
                } else {
                    // A one-shot sequence returns here without entering another path, leaving
                    // StopCarObserver to restore the race camera.
                    step = 0;
                    RaceManager.instance.m_CarCamrea.StopCarObserver();
                    return;
                }
            }

            _time = Time.realtimeSinceStartup;
            paths[step].Enter(_transform);
        } else {
            paths[step].Forward(dt);
        }
	}
}

[System.Serializable]
public class CarObserverCountDown : CarObserverPath {
    public Vector3 numPosition;
    public Vector3 numEulerAngles;

    /// <summary>
    /// Entries are indexed by viewStep - 1, so steps 1 to 3 show the three number prefabs.
    /// </summary>
    private static readonly string[] _NUMS = { "Prefab/Font/THREE", "Prefab/Font/TWO", "Prefab/Font/ONE" };

    public override void Enter(Transform parent) {
        base.Enter(parent);

        // Step 0 is the opening shot above the start point, moving from 5 units up to 4 units up.
        // It slows time to a tenth and shows the award window. Later steps spawn their number near
        // the hero car.
        if (viewStep > 0) {
            Transform target = RaceManager.instance.m_heroCar.carTransform;
            ShowCountDownNum(viewStep - 1, target.TransformPoint(lookAtPosition), target.rotation);
        } else {
            originParent.rotation = RaceManager.instance.m_raceway.startPoint.rotation;
            positionFrom = RaceManager.instance.m_raceway.startPoint.position + Vector3.up * 5f;
            positionTo = positionFrom - Vector3.up;
            
            Time.timeScale = 0.1f;
            currentCarObserverLookAt = null;

            RaceManager.instance.m_RaceUI.ShowAwardWindow(true);
        }

        if (viewStep == 1) {
            RaceManager.instance.m_SoundCrontroller.PlayToolSound(SoundController.SoundType.AUDIO_READYGO);
            RaceManager.instance.m_SoundCrontroller.PlayToolSound(SoundController.SoundType.AUDIO_CARMULTI, 0.5f);
        }
    }

    public override void Leave() {
        if (currentCarObserverLookAt != null) {
            // Destroying the holder also removes the number prefab parented under it.
            Object.DestroyImmediate(currentCarObserverLookAt.gameObject);
            currentCarObserverLookAt = null;
        }
    }

    public override void Forward(float dt) {
        base.Forward(dt);

        if (viewStep == 0) {
            // Once a real second has passed in the opening shot, time freezes completely. The
            // check avoids setting the scale again.
            if (dt > 1f && Time.timeScale > 0.05f) {
                Time.timeScale = 0f;
            }
        }
    }

    protected override void OnScreenBlack(GameObject go) {
        base.OnScreenBlack(go);

        // When the flash after step 3 reaches black, the race status moves to its next stage.
        if (viewStep == 3) {
            RaceManager.instance.CurrentStatusItem.MoveStatusNext();
        }
    }

    public void ShowCountDownNum(int index, Vector3 position, Quaternion rotation) {
        // An index outside 0 to 2 throws. The number is parented to a new empty object at the
        // given world point and rotation, offset by numPosition and numEulerAngles, and that
        // holder becomes the look-at target for Forward.
        GameObject prefab = Resources.Load(_NUMS[index]) as GameObject;
        GameObject numGo = Object.Instantiate(prefab) as GameObject;
        Transform numTransform = numGo.transform;

        GameObject lookAtGo = new GameObject("step" + viewStep);
        currentCarObserverLookAt = lookAtGo.transform;
        currentCarObserverLookAt.position = position;
        currentCarObserverLookAt.rotation = rotation;

        numTransform.parent = currentCarObserverLookAt;
        numTransform.localEulerAngles = numEulerAngles;
        numTransform.localPosition = numPosition;
    }
}
