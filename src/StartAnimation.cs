/*
 * On Start, plays StartAnimation.mp4 full screen, cancelable by input, then loads PreloadScene.
 */
using UnityEngine;

public class StartAnimation : MonoBehaviour {
	private float time = 0f;
	private bool ispaused;
	private float animlength=1.1f;

	// Use this for initialization
	void Start () {
		Handheld.PlayFullScreenMovie("StartAnimation.mp4",Color.black,FullScreenMovieControlMode.CancelOnInput ,FullScreenMovieScalingMode.Fill );
		Application.LoadLevel("PreloadScene");
	}

	void OnGUI(){
	}
}
