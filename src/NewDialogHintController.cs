/*
 * On wake, caches its NewDialogHintView and turns off the store and level views.
 */
using UnityEngine;

public class NewDialogHintController : AbstractController {
    private NewDialogHintView mView;
    // Use this for initialization
    void Awake() {
        mView = this.GetComponent<NewDialogHintView>();
        DisableStoreView();
        DisableLevelView();
    }

}
