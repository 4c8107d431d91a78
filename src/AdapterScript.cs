/*
 * Fixes the attached camera's aspect ratio at 16:9 when the object starts.
 */
using UnityEngine;

public class AdapterScript : MonoBehaviour
{
	void Start ()
	{
        camera.aspect = 16f / 9f;
	}
	
	void Update ()
	{
	}
}
