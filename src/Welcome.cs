/*
 * Mutes its sound when the saved sound switch is 0. On Start it derives screen ratios and the UI
 * scale against an 800 by 450 reference. Once 1.1 seconds have passed, it loads AnimationScene.
 */
using UnityEngine;

public class Welcome : MonoBehaviour {

	private float time = 0f;
	public AudioSource sound;
	private float animlength=1.1f;
	void Awake(){
		int soundSwitch = PlayerPrefs.GetInt("sound_switch",1);
		if (soundSwitch==0) {
			sound.enabled=false;
		}
	}
	// Use this for initialization
	void Start () {
		UMengConstant.CheckFirstLaunch ();
		// 如果比16：9更宽的屏幕
		if(450.0f/Screen.height > 800.0f/Screen.width) {
			Constant.vpScreenRatio = 1f;
			Constant.hpScreenRatio = (800f * Screen.height) / (450f*Screen.width);          
			Constant.uiScale = Constant.hpScreenRatio;
		}
		// 如果16：9或更窄的屏幕
		else {
			// Example: a 1024 by 768 screen fails the test above, giving vpScreenRatio = 460800 /
			// 614400 = 0.75, which also becomes uiScale.
			Constant.vpScreenRatio = (450f * Screen.width) / (800f*Screen.height);         
			Constant.hpScreenRatio = 1f;
			Constant.uiScale = Constant.vpScreenRatio;
		}
	}

	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if (time>animlength) {
			Application.LoadLevel("AnimationScene");
		}
	}
}
