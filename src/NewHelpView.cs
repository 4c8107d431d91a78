/*
 * Routes both the back image button and clicks on the bottom texture to closeDelegate, which is
 * assigned before Start runs.
 */
using UnityEngine;

public class NewHelpView : AbstractView {

	public ImageButtonWidget backTexWidget;
	public UIEventListener.VoidDelegate closeDelegate;
	
	public UITexture bottomTex;

	// Use this for initialization
	void Start () {
		backTexWidget.SetDelegate(closeDelegate);
		UIEventListener.Get(bottomTex.gameObject).onClick = closeDelegate;
	}
}
