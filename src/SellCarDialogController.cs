/*
 * On wake, caches its SellCarDialogView and turns off the store and level views.
 */
using UnityEngine;

public class SellCarDialogController : AbstractController {
    private SellCarDialogView mView;
    // Use this for initialization
    void Awake() {
        mView = this.GetComponent<SellCarDialogView>();
        DisableStoreView();
        DisableLevelView();
    }
}
