/*
 * Slides this object's local x from a start position to an end position and, if asked, back again
 * after a pause, firing start and finish callbacks and a sound for each phase. MoveIn or
 * MoveInAndOut hides the object, stores the positions and schedules StartAnimationMoveIn after a
 * delay. Update then advances a shared elapsed time and interpolates until the duration is
 * reached. In the in-and-out mode, finishing the move-in schedules StartAnimationMoveOut after the
 * stay time, which reuses the same duration and elapsed counter to slide from the end back to the
 * start.
 */
using UnityEngine;

public class AnimationStrip : MonoBehaviour
{
    private bool _isMoveInAndOut;
    private float _startX;
    private float _endX;
    private float _stayTime;
    private float _duration;
    private float _elapsedTime;
    public AudioClip moveInSound;
    public AudioClip moveOutSound;
    public UIEventListener.VoidDelegate delOnAnimationMoveInFinish;
    public UIEventListener.VoidDelegate delOnAnimationMoveInStart;
    public UIEventListener.VoidDelegate delOnAnimationMoveOutFinish;
    public UIEventListener.VoidDelegate delOnAnimationMoveOutStart;
    /// <summary>
    /// Both flags start true, so IsAnimationFinished reports true and Update does nothing until a
    /// phase is started.
    /// </summary>
    private bool _isMoveInFinished = true;
    private bool _isMoveOutFinished = true;

    private void ChangeStripPositionX(float x)
    {
        Vector3 localPosition = base.gameObject.transform.localPosition;
        localPosition.x = x;
        base.gameObject.transform.localPosition = localPosition;
    }

    protected void DuringAnimationMoveIn(float deltaTime)
    {
        // Mathf.Lerp clamps its fraction to 0..1; with start -400, end 0 and duration 0.5, an
        // elapsed time of 0.25 gives x = -200.
        ChangeStripPositionX(Mathf.Lerp(_startX, _endX, deltaTime / _duration));
    }

    protected void DuringAnimationMoveOut(float deltaTime)
    {
        ChangeStripPositionX(Mathf.Lerp(_endX, _startX, deltaTime / _duration));
    }

    protected void FinishAnimationMoveIn()
    {
        // Snapping to the exact end x fills in the last step, because interpolation is skipped
        // once elapsed reaches the duration.
        ChangeStripPositionX(_endX);
        _isMoveInFinished = true;
        if (delOnAnimationMoveInFinish != null)
        {
            delOnAnimationMoveInFinish(null);
        }
        if (_isMoveInAndOut)
        {
            base.Invoke("StartAnimationMoveOut", _stayTime);
        }
    }

    protected void FinishAnimationMoveOut()
    {
        ChangeStripPositionX(_startX);
        _isMoveOutFinished = true;
        if (delOnAnimationMoveOutFinish != null)
        {
            delOnAnimationMoveOutFinish(null);
        }
    }

    public bool IsAnimationFinished()
    {
        return (_isMoveInFinished && _isMoveOutFinished);
    }

    public void MoveIn(float startX, float endX, float duration, float delay)
    {
        // The object stays hidden through the delay, and StartAnimationMoveIn places it at the
        // start x before showing it, so it does not appear at its previous position.
        base.gameObject.SetActive(false);
        _isMoveInAndOut = false;
        _startX = startX;
        _endX = endX;
        _duration = duration;
        base.Invoke("StartAnimationMoveIn", delay);
    }

    public void MoveInAndOut(float startX, float endX, float duration, float stayTime, float delay)
    {
        base.gameObject.SetActive(false);
        _isMoveInAndOut = true;
        _startX = startX;
        _endX = endX;
        _duration = duration;
        _stayTime = stayTime;
        base.Invoke("StartAnimationMoveIn", delay);
    }

    protected void StartAnimationMoveIn()
    {
        ChangeStripPositionX(_startX);
        base.gameObject.SetActive(true);
        _isMoveInFinished = false;
        _elapsedTime = 0f;
        if (delOnAnimationMoveInStart != null)
        {
            delOnAnimationMoveInStart(null);
        }
        if (moveInSound != null)
        {
            NGUITools.PlaySound(moveInSound, NGUITools.soundVolume);
        }
    }

    protected void StartAnimationMoveOut()
    {
        // No repositioning happens here: the out phase starts from where the move-in left the
        // strip, which is the end x.
        _isMoveOutFinished = false;
        _elapsedTime = 0f;
        if (delOnAnimationMoveOutStart != null)
        {
            delOnAnimationMoveOutStart(null);
        }
        if (moveOutSound != null)
        {
            NGUITools.PlaySound(moveOutSound, NGUITools.soundVolume);
        }
    }

    public void Update()
    {
        if (!IsAnimationFinished())
        {
            float deltaTime = RealTime.deltaTime;
            // Capping the step at 0.1 seconds keeps a long frame hitch from jumping the strip; a 1
            // second stall advances the animation by only 0.1.
            if (deltaTime > 0.1f)
            {
                deltaTime = 0.1f;
            }
            _elapsedTime += deltaTime;
            if (!_isMoveInFinished)
            {
                // A zero or negative duration finishes on the first update, before the division by
                // the duration is reached.
                if (_elapsedTime >= _duration)
                {
                    FinishAnimationMoveIn();
                }
                else
                {
                    DuringAnimationMoveIn(_elapsedTime);
                }
            }
            if (!_isMoveOutFinished)
            {
                if (_elapsedTime >= _duration)
                {
                    FinishAnimationMoveOut();
                }
                else
                {
                    DuringAnimationMoveOut(_elapsedTime);
                }
            }
        }
    }
}
