/*
 * Draws a row of tile sprites as a stepped progress bar and shows a hint text for the current
 * step. ResetLayout rebuilds the tiles and must run before SetValue, which highlights the tiles up
 * to the given step.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

public class ProgressDisperseWidget : AbstractWidget
{
	private int stage_count = 0;
	private int tile_count = 0;
	private int width_count = 0;
	private int tile_width = 0;
	private int[] hintIdGroup;
	
	public UIAtlas atlas;
	public string tileSpriteNormal;
	public string tileSpriteHighlight;
	public UILabel labelItem;
	public UILabel labelHint;
	public GameObject gStage;
	
	private List<UISprite> tileGroup = new List<UISprite>();
	
	private void Awake ()
	{
		AdaptView ();
	}
	
	public override void Start ()
	{
	}
	
	public void Init (string labelString)
	{
		SetLabelItem (labelString);
	}
	
	public void SetLabelItem (string item)
	{
		labelItem.text = item;
	}
	
	public void ResetLayout (int _stage_count, int _tile_count, int _width_count, int[] _hintIdGroup, int? _tile_per_stage)
	{
		int tile_per_stage;
		if (_tile_per_stage == null) {
			tile_per_stage = _stage_count;
		} else {
			tile_per_stage = (int)_tile_per_stage;
		}

		this.stage_count = _stage_count;
		this.tile_count = _tile_count;
		this.width_count = _width_count;
		// The width left after the gaps is split evenly, and integer division drops the remainder.
		// With width 600, gap 10 and 5 per stage, (600 - 10*4)/5 = 112, so tiles start at x = 0,
		// 122, 244.
		this.tile_width = (this.width_count - this.tile_count * (tile_per_stage - 1)) / tile_per_stage;
		this.hintIdGroup = _hintIdGroup;
	
		foreach (UISprite tile in this.tileGroup) {
			Destroy (tile.gameObject);
		}
		this.tileGroup = new List<UISprite> ();
		
		for (int i = 0; i < this.stage_count; ++i) {
			UISprite tile = NGUITools.AddSprite (gStage, this.atlas, this.tileSpriteNormal);
			tile.type = UISprite.Type.Sliced;
			// The left pivot makes each x position the left edge of its tile.
			tile.pivot = UIWidget.Pivot.Left;
			tile.transform.localPosition = new Vector3 (i * (this.tile_width + this.tile_count), 0f, 0f);
			tile.depth = 15;
			tile.width = this.tile_width;
			tile.height = this.atlas.GetSprite (this.tileSpriteNormal).height;
			this.tileGroup.Add (tile);
		}
	}
	
	public void SetValue (int value)
	{
		// Highlights tiles 0 through value inclusive. Tiles that are already highlighted stay that
		// way, because only ResetLayout gives back the normal sprites.
		for (int i = 0; i < value+1; ++i) {
			this.tileGroup [i].spriteName = this.tileSpriteHighlight;
		}
		labelHint.text = i18n.GetString (this.hintIdGroup [value]);
	}
}
