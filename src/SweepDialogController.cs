/*
 * On wake, caches its SweepDialogView and turns off the store and level views.
 */
using UnityEngine;

public class SweepDialogController : AbstractController {
    private SweepDialogView mView;
    // Use this for initialization
    void Awake() {
        mView = this.GetComponent<SweepDialogView>();
        DisableStoreView();
        DisableLevelView();
    }
}
