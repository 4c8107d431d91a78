using UnityEngine;

public class PhoneShake : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		t = transform;
		time = 0;
		factor = 1;
		t.Rotate(0, -15, 0);
	}

	private float time;
	private float factor;
	private Transform t;
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		
		if (time > 1)
		{
			time = 0;
			factor = - factor;
		}
		
		// Turns 60 degrees per second and reverses each second, swinging between about -15 and +45
		// degrees.
		t.Rotate(0, factor * 60 * Time.deltaTime, 0);
	}
}
