/*
 * Sets the tips label at Awake and shows the percentage that PreloadController pushes, so 45
 * becomes "45%".
 */
using UnityEngine;

public class PreloadView : AbstractView
{
	public UILabel mTipsLbl;

	public UILabel mPercentLabel;

	public AudioClip music;

	private void Awake()
	{
		this.mTipsLbl.text = i18n.GetString(469);
	}

	private void Start()
	{
	}

	public void RefreshProgress(int percent)
	{
		this.mPercentLabel.text = percent + "%";
	}
}
