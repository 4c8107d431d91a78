/*
 * Controls the loading dialog. Start disables the store, level and car views, and Close re-enables
 * all three before removing the dialog.
 */
using UnityEngine;

/**
 * 对话框
 */
public class DialogLoadingController : AbstractController {
    // Use this for initialization
	void Awake () {
	}
	
	void Start () {
        DisableStoreView();
        DisableLevelView();
        DisableCarView();
	}

    public void Close() {
        CloseInvoke();
    }

    protected void CloseInvoke() {
        EnableStoreView();
        EnableLevelView();
        EnableCarView();
        Remove();
    }

	public override void Back(GameObject o){
		Debug.Log("back");
	}
}
