/*
 * Ends the step once the turn value rises above 0.3.
 */
using UnityEngine;

public class ViewGravityDriftStay : AbstractTutorialView {

    void Update() {
	    if(controller.hook.aspectTurn > 0.3f) {
			StepDone();
	    }
    }
}
