/*
 * Highlight effect that is attached to a tutorial target. SetMessage writes the localized text and
 * places or strips the message box according to a MsgPosition. The set-handler methods enable the
 * hand sprite's collider and route its press or click events to a callback.
 */
using UnityEngine;

public class HilightWidget : MonoBehaviour {
	public enum MsgPosition { NONE, TOPLEFT, TOPRIGHT, LEFT, DOWNSMALL, TOP, DOWN, DOWNRIGHT };
	
	public ParticleSystem particles;
	public GameObject msgBox;
	public UILabel lableMsg;
	public UISprite background;
	public UISprite hand;

	private float startTimestamp;
	
	/// <summary>
	/// Offsets are local to the effect, which HilightSelectorObject places at the highlighted
	/// object's origin.
	/// </summary>
	public void SetMessage(string msg, MsgPosition pos) {
		lableMsg.text = msg;
		switch(pos) {
		case MsgPosition.NONE:
			// NONE removes the message box at once, so no text panel is shown.
			GameObject.DestroyImmediate(msgBox);
			break;
		case MsgPosition.TOPLEFT:
			msgBox.transform.localPosition = new Vector3(50, 120, 0);
			break;
		case MsgPosition.TOPRIGHT:
			msgBox.transform.localPosition = new Vector3(-50, 120, 0);
			break;
		case MsgPosition.LEFT:
			msgBox.transform.localPosition = new Vector3(-300, 0, 0);
			break;
		case MsgPosition.DOWNSMALL:
			// The label is moved out of the box to the box's parent before the box is deactivated,
			// so the text stays visible without its frame.
			lableMsg.cachedTransform.parent = msgBox.transform.parent;
			lableMsg.transform.localPosition = new Vector3(0, 80, 0);
			msgBox.SetActive(false);
			break;
		case MsgPosition.TOP:
			// TOP keeps the box at the origin and removes the background, the hand animation and
			// the particles, leaving only the text.
			msgBox.transform.localPosition = new Vector3(0, 0, 0);
			GameObject.Destroy(background);
			hand.enabled = false;
			hand.GetComponent<TweenScale>().enabled = false;
			hand.GetComponent<TweenRotation>().enabled = false;
			GameObject.Destroy(particles);
			particles = null;
			break;
		case MsgPosition.DOWN:
			msgBox.transform.localPosition = new Vector3(0, -120, 0);
			break;
		case MsgPosition.DOWNRIGHT:
			msgBox.transform.localPosition = new Vector3(-60, -120, 0);
			break;
		}
	}
	
	void Start () {
		startTimestamp = 0f;
	}
	
	public void SetPressedHandler(UIEventListener.BoolDelegate callback) {
		// The hand's collider is enabled so it can receive input, and the new handler replaces any
		// earlier onPress.
		hand.cachedGameObject.GetComponent<BoxCollider>().enabled = true;
		UIEventListener.Get(hand.cachedGameObject).onPress = callback;
	}
	
	public void SetClickedHandler(UIEventListener.VoidDelegate callback) {
		hand.cachedGameObject.GetComponent<BoxCollider>().enabled = true;
		UIEventListener.Get(hand.cachedGameObject).onClick = callback;
	}
}
