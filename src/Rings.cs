/*
 * Plays a brief ring burst. PlayParticle places it at a target, rotated -90° on x, at scale 0.1.
 * Update then multiplies the scale by 1.5 every frame until 0.5 s pass and the object deactivates.
 */
using UnityEngine;

public class Rings : MonoBehaviour {
    Transform tr;
	// Use this for initialization
	void Awake () {
		tr = transform;
	}
	
	float mContinueTime;
	// Update is called once per frame
	void Update () {
		Vector3 scale = tr.localScale;
		// Growth is per frame, not per second, so the final size depends on frame rate.
		tr.localScale = scale * 1.5f;
		
		mContinueTime += Time.deltaTime;
		if (mContinueTime > 0.5f)
		{
            Stop ();
		}
	}

    public void Stop()
    { 
		this.gameObject.SetActive(false);
    }

	public void PlayParticle(Transform target)
	{
		tr = transform;
		gameObject.SetActive(true);
		tr.position = target.position;
		tr.rotation = target.rotation;
		tr.Rotate(-90, 0, 0);
		mContinueTime = 0;
		tr.localScale = Vector3.one * 0.1f;
	}
}
