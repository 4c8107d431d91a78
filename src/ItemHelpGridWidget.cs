/*
 * Resets the parent's draggable panel when it starts; this needs a UIDraggablePanel on the parent.
 */
using UnityEngine;

public class ItemHelpGridWidget : AbstractWidget
{
	public ItemHelpGridWidget ()
	{
	}
	
	public override void Start ()
	{
		base.Start ();
		transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
	}
}
