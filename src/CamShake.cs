/*
 * Bobs the object's local position vertically on a sine wave while enabled, then restores the
 * position captured on enable.
 */
using UnityEngine;
using Pain;

public class CamShake : MonoBehaviour
{
	private Transform cachedTransform;
	public Vector3 originalPos;
	private float phase;
	public Vector3 addPos = Vector3.zero;
	public float amplitude = 0.007f;
	public float frequency = 50f;

	void Awake()
	{
		if (cachedTransform == null)
		{
			cachedTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}

	void OnEnable()
	{
		phase = 0;
		originalPos = cachedTransform.localPosition;
	}

	void OnDisable()
	{
		cachedTransform.localPosition = originalPos;
	}

	void Update()
	{
		// Phase grows by frequency radians per second, so the default 50 gives about eight cycles
		// a second.
		phase += Time.deltaTime * frequency;
		addPos.y = Mathf.Sin(phase) * amplitude;
		cachedTransform.localPosition = originalPos + addPos;
	}
}
