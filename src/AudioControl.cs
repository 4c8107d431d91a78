/*
 * Ensures one background-music object and one sound-effect object exist on Awake, creating each
 * from its prefab only when no object with the matching tag is found and the prefab is assigned.
 */
using UnityEngine;

//游戏背景声音控制
public class AudioControl : MonoBehaviour
{
    GameObject bgsound;
	GameObject bgeffect;
	public GameObject soundBackgroundPrefab;
	public GameObject soundEffectPrefab;
	
    void Awake ()
    {
		//初始化背景音乐
        bgsound = GameObject.FindGameObjectWithTag("SoundBackground");
        if ((null == bgsound) && (null != soundBackgroundPrefab))
        {
            // The music switch is applied only to a newly created object. An object found by tag
            // keeps its current playback, and values other than ON or OFF leave it untouched.
            bgsound = (GameObject)Instantiate(soundBackgroundPrefab);

			//判断背景音乐是否需要播放，由设置决定
            int musicSwitch = GameSettings.MusicSwith;
            switch (musicSwitch)
            {
                case (int)GameSettings.SwitchEnum.ON:
                    bgsound.audio.Play();
                    break;
                case (int)GameSettings.SwitchEnum.OFF:
                    bgsound.GetComponent<TweenVolume>().enabled = false;
                    bgsound.audio.Stop();
                    break;
            }
        }

		//初始化背景效果
        bgeffect = GameObject.FindGameObjectWithTag("SoundEffect");
        if ((null == bgeffect) && (null != soundEffectPrefab))
        {
            bgeffect = (GameObject)Instantiate(soundEffectPrefab);
        }
	}
}
