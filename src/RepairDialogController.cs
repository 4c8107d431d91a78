/*
 * On wake, caches its RepairDialogView and turns off the store and level views.
 */
using UnityEngine;

public class RepairDialogController : AbstractController {
    private RepairDialogView mView;
    // Use this for initialization
    void Awake() {
        mView = this.GetComponent<RepairDialogView>();
        DisableStoreView();
        DisableLevelView();
    }
}
