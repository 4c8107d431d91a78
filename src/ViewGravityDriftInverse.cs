/*
 * Ends the step once the turn value drops below -0.3.
 */
using UnityEngine;

public class ViewGravityDriftInverse : AbstractTutorialView {

    void Update() {
	    if(controller.hook.aspectTurn < -0.3f) {
			StepDone();
	    }
    }
}
