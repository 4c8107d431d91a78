/*
 * On wake, caches its AdDialogView and turns off the store and level views.
 */
using UnityEngine;

public class AdDialogController : AbstractController {
    private AdDialogView mView;
	// Use this for initialization
	void Awake () {
        mView = this.GetComponent<AdDialogView>();
        DisableStoreView();
        DisableLevelView();
	}
}
