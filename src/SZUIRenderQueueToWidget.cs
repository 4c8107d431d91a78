using UnityEngine;

/// <summary>
/// To fix the render problem for the drawcall dynamic.
/// Simply bind to the GameObject, who render with a dynamic shader(with custom shadernames) and an UIWidget sibliings.
/// Plugin will calculate the differences between the UIWidget SortingLayer and the rendering layer of the GO, finally update the render order to overlay the UIWidgets.
/// </summary>
internal class SZUIRenderQueueToWidget : MonoBehaviour {
	public bool runOnlyOnce = false;
	public int rendererQOffset = 3000;
	public UIWidget widget;


	// Update is called once per frame
	void Update ()
	{
		Renderer _renderer = renderer;
		if (widget == null)
		{
			widget = GetComponent<UIWidget>();
		}
		if (widget != null && widget.drawCall != null && _renderer != null)
		{
			// The offset places this renderer after the widget's draw call. A draw-call queue of
			// 3000 gives 6000.
			var _Q = widget.drawCall.renderQueue+rendererQOffset;
			// Results of 0 or below are skipped. sharedMaterial changes every renderer that uses
			// this material.
			if (_Q > 0) {
				_renderer.sharedMaterial.renderQueue = _Q;
			}
		}

		// Disables itself after one update, only in play mode.
		if (runOnlyOnce && Application.isPlaying) {
			enabled = false;
		}
	}
}
