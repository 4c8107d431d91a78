/*
 * Opens the newer help screen and reports when it closes. Create instantiates the NewViewHelp
 * prefab and stores the given callback in a static field. Back removes the view and then calls
 * that callback with null. Because the field is static, each Create replaces the callback for any
 * help view already open.
 */
using UnityEngine;

public class NewHelpController : AbstractController {
		
	private NewHelpView newHelpView;
	
	// Use this for initialization
	void Awake () {
		newHelpView = base.GetComponent<NewHelpView>();
		newHelpView.closeDelegate = new UIEventListener.VoidDelegate(Back);
	}

	public override void Back(GameObject gameObject) {
		Remove();
		if(null != disappearFunc){
			disappearFunc(null);
		}
	}
	
	private static UIEventListener.VoidDelegate disappearFunc;
	
	private static void SetDelegate(UIEventListener.VoidDelegate disappearFunc){
		NewHelpController.disappearFunc = disappearFunc;
	}
	
	public static AbstractController Create(UIEventListener.VoidDelegate disappearFunc){
		GameObject prefab = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/NewViewHelp"));
		SetDelegate(disappearFunc);
		return prefab.GetComponent<NewHelpController>();
	}
}
