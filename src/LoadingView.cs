/*
 * Fills the loading screen's labels from i18n strings and the story position, and shows the
 * percentage that LoadingController pushes each frame.
 */
using System;
using UnityEngine;

public class LoadingView : AbstractView
{
	public UILabel Prompt;

	public UILabel mTipsLbl;

	public UILabel mPercentLabel;

	public AudioClip mMusic;

	public GameObject PreferenceButton;

	public UILabel mMapNameLbl;

	public UILabel mMapNum;

	private void Awake()
	{
		this.mTipsLbl.text = i18n.GetString(469);
	}

	private void Start()
	{
		// Range(int, int) excludes its upper bound, so index is 0 to 6 and the prompt is string
		// 1075 to 1081.
		int index = UnityEngine.Random.Range(0, 7);
		this.Prompt.text = i18n.GetString(1075 + index);
		this.mMapNameLbl.text = i18n.GetString(1064 + StoryModeManager.currentChapterId);
		this.mMapNum.text = i18n.GetString(1053 + StoryModeManager.currentChapterId);
		// The button shows only on a chapter's first slot, that is ids 0, 9, 18 and so on.
		if (StoryModeManager.currentLevelId % 9 == 0)
		{
			this.PreferenceButton.SetActive(true);
		}
		else
		{
			this.PreferenceButton.SetActive(false);
		}
	}

	private void Update()
	{
	}

	public void RefreshProgress(int percent)
	{
		this.mPercentLabel.text = percent + "%";
	}
}
