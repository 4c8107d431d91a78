/*
 * Opens the help screen: Create instantiates the ViewHelp prefab and returns its controller, whose
 * Awake binds the view's close delegate to Back, which removes the screen.
 */
using UnityEngine;

public class HelpController : AbstractController {
	
	private HelpView helpView;
	
	// Use this for initialization
	void Awake () {
		helpView = base.GetComponent<HelpView>();
		helpView.closeDelegate = new UIEventListener.VoidDelegate(Back);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public override void Back(GameObject gameObject) {
		Remove();
	}
	
	public static AbstractController Create(){
		GameObject prefab = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewHelp"));
		return prefab.GetComponent<HelpController>();
	}
}
