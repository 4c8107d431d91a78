/*
 * Spins this object about its z axis by rate degrees on every physics step.
 */
using UnityEngine;

public class Waiting : MonoBehaviour {

    public float rate = -1;
    private Transform thisTransform;

    void Start(){
        thisTransform = transform;
    }

	void FixedUpdate () {
        thisTransform.Rotate(0, 0, rate);
	}
}
