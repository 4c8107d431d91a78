/*
 * Shows or hides a target object, falling back to this widget's own object when none is set.
 */
using UnityEngine;

public class RaceUI_Button : AbstractWidget
{

	public void SetActive(bool focus) {
		if(target == null) {
			target = gameObject;
		}

		if(target.activeSelf != focus) {
			target.SetActive(focus);
		}
	}
}
