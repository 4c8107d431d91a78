/*
 * Widget that, after the base adaptation, resets its parent draggable panel to its starting
 * position.
 */
using UnityEngine;

public class AbstractGridWidget : AbstractWidget {
	public override void Start(){
		base.Start();

		transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
		
	}

}
