/*
 * Holds the main menu buttons and the delegates that MainController sets in Awake. Start binds
 * those delegates as click handlers. PlayBackgroundMusic starts or stops the tagged background
 * audio to match GameSettings.MusicSwith.
 */
using UnityEngine;

public class MainView : AbstractView
{
    public GameObject objBriefButton;
    public GameObject objSettingsButton;
	public GameObject objHelpButton;
	
	public LabelButtonWidget beginButton;
    
	public GameObject objMoreGameButton;
    
    public UIEventListener.VoidDelegate onBrief;
    public UIEventListener.VoidDelegate onHelp;
    public UIEventListener.VoidDelegate onSettings;
	public UIEventListener.VoidDelegate onBegin;
    public UIEventListener.VoidDelegate onMoreGame;
    
	private void Awake()
    {
    }
    
	private void Start()
    {
        // The delegates are copied when Start runs, so later changes to these fields have no
        // effect. In the dead-time state they are null, and these buttons get no handler.
        UIEventListener.Get(objBriefButton).onClick = onBrief;
		UIEventListener.Get(objHelpButton).onClick = onHelp;
        UIEventListener.Get(objSettingsButton).onClick = onSettings;
		beginButton.SetDelegate(onBegin);
        if (null != onMoreGame)
        {
			objMoreGameButton.SetActive(true);
            UIEventListener.Get(objMoreGameButton).onClick = onMoreGame;
        }
    }
	
	private void Update()
    {
    }

	public void PlayBackgroundMusic()
    {
		GameObject objBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null != objBackground)
        {
            // MusicSwith 1 starts the track if it is silent, and 0 stops it if it is playing. Any
            // other value leaves playback unchanged.
            switch (GameSettings.MusicSwith)
            {
                case 1:
                    if (!objBackground.audio.isPlaying)
                    {
                        objBackground.audio.Play();
                    }
                    break;
                case 0:
                    if (objBackground.audio.isPlaying)
                    {
                        objBackground.audio.Stop();
                    }
                    break;
                default:
                    break;
            }
        }   
    }
}
