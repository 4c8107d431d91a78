/*
 * Runs the first loading screen. Start loads GameSettings, records a launch timestamp the first
 * time only, plays the view's music and starts loading "MainScene" asynchronously. Update then
 * checks the gravity sensor and pushes the load percentage to PreloadView every frame.
 */
using System;
using System.Collections;
using UnityEngine;

public class PreloadController : AbstractController
{
	private PreloadView mView;

	private string mLevelName;

	private AsyncOperation mSync;

	private int mCurrentPercent;

	private void Awake()
	{
		this.mView = base.GetComponent<PreloadView>();
	}

	private void Start()
	{
		GameSettings.LoadData();
		if (string.IsNullOrEmpty(GameSettings.DateTimeOfLaunch))
		{
			// The value is stored as seconds counted from DateTime's tick origin, in string form.
			// Later launches keep the first value.
			GameSettings.DateTimeOfLaunch = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
		}
		AudioUtil.PlaySoundEffect(this.mView.music);
		this.mLevelName = "MainScene";
		base.StartCoroutine(this.LoadLevel());
	}

	private IEnumerator LoadLevel()
	{
		yield return new WaitForEndOfFrame();
		this.mSync = Application.LoadLevelAsync(this.mLevelName);
		yield return this.mSync;
	}

	public override void Update()
	{
		GameSettings.CheckGravitySensor();
		if (this.mSync != null)
		{
			// The percentage is truncated to a whole number and stays 0 until the load begins.
			this.mCurrentPercent = (int)(this.mSync.progress * 100f);
		}
		this.mView.RefreshProgress(this.mCurrentPercent);
	}

	public override void Back(GameObject sender)
	{
	}

	private void OnDestroy()
	{
	}
}
