/*
 * Shows a short comment bubble beside the player's role portrait when the strategy manager reports
 * a hero event. Start loads the portrait from resources. OnEvent picks a random localized line for
 * the event, and an Invoke timer hides the bubble two seconds after the latest event.
 */
using UnityEngine;

public class ShitWidget : AbstractWidget {
	private const float DISPLAY_TIME = 2.0f;
	
	public UILabel lableMsg;
	public UITexture texture;
	
	private static readonly string[] TEXTURE_NAMES = new string[]{
		"Role/1-cy",
		"Role/2-lgcr",
		"Role/3-ybmq",
		"Role/4-saber",
		"Role/5-whql",
		"Role/6-ysn",
		"Role/7-nyz",
		"Role/8-yyz"
	};

	public ShitWidget():base() {
	}

    private void Start() {
		base.Start();
		// Wraps the role id into the table. For example, resId 10 gives index 2.
		int roleId = RaceManager.levelConfig.role.resId % TEXTURE_NAMES.Length;
		Texture portrait = Resources.Load(TEXTURE_NAMES[roleId]) as Texture;
		this.texture.mainTexture = portrait;
		// Sizes the texture to the image's own pixel size.
		this.texture.width = portrait.width;
		this.texture.height = portrait.height;
	}

    private void DisplayMessage(int id) {
		lableMsg.text = i18n.GetString(id);
		this.gameObject.SetActive(true);
	}
	
	protected void HideMsg() {
		// Resetting the event to NONE lets the next event of any kind show a new line.
		heroEvent = StrategyManager.HeroEvent.NONE;
		Hide();
	}
	
	private StrategyManager.HeroEvent heroEvent;
	
	public void OnEvent(StrategyManager.HeroEvent he) {
		// A new line is picked only when the widget is hidden or the event has changed. A repeated
		// event while it is visible only extends the display time.
		if(!this.gameObject.activeSelf || he != heroEvent) {
			heroEvent = he;
			switch(he) {
			case StrategyManager.HeroEvent.CrashRoadSide:
				// Random.Range with int arguments excludes the upper bound, so this draws string
				// ids 986 to 1001.
				DisplayMessage(Random.Range(986,1002));
				break;
			case StrategyManager.HeroEvent.CrashAI:
				DisplayMessage(Random.Range(1002,1017));
				break;
			case StrategyManager.HeroEvent.Overtake:
				break;
			case StrategyManager.HeroEvent.Behind:
				break;
			case StrategyManager.HeroEvent.FireNitro:
				DisplayMessage(Random.Range(970,986));
				break;
			}
		}
		// Restarting the timer means the bubble hides 2 seconds after the most recent event, even
		// for events that show no text.
		CancelInvoke("HideMsg");
		Invoke("HideMsg", DISPLAY_TIME);
	}
	
	public void Reset() {
		HideMsg();
		this.CancelInvoke("HideMsg");
	}

}
