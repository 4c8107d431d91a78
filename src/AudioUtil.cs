/*
 * Static helpers that find the tagged background-music and sound-effect objects and play or stop
 * their AudioSource according to the GameSettings switches. When the tagged object is missing,
 * each call does nothing.
 */
using UnityEngine;

public class AudioUtil{
	
	public static void PlayBackgroundMusic(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("SoundBackground");
		if(null != go){
			switch(GameSettings.MusicSwith){
			case (int)GameSettings.SwitchEnum.OFF:
				if(go.audio.isPlaying)
					go.audio.Stop();
				break;
			case (int)GameSettings.SwitchEnum.ON:
				if(go.audio.isPlaying == false && go.audio.enabled == true){
			
					// A silent source gets its volume tween enabled, so the music fades in and
					// does not stay muted.
					if(go.audio.volume == 0)
						go.GetComponent<TweenVolume>().enabled = true;
					go.audio.Play();
				}
				break;
			}

		}
		
	}
	public static void StopBackgroundMusic(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("SoundBackground");
		if(null != go){
			go.audio.Stop();
		}
		
	}

	public static void PlaySoundEffect(AudioClip ac){
		if(GameSettings.SoundSwitch == (int)GameSettings.SwitchEnum.ON){
			GameObject	go	=	GameObject.FindGameObjectWithTag("SoundEffect");
			if(null != go){
				// Every effect shares one source, so a new clip cuts off whichever effect is
				// playing.
				go.audio.clip = ac;
				go.audio.Play();
			}
		}
	}
	public static void StopSoundEffect(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("SoundEffect");
		if(null != go){
			go.audio.clip = null;
			go.audio.Stop();
		}
	}
}
