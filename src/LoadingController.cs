/*
 * Drives the loading screen. Awake frees cached factory objects and unused assets. Start then
 * unloads a fixed set of UI atlases, plays the view's sound after 0.6 seconds and, if
 * Constant.replaceToScene is set, starts loading that scene asynchronously. Update copies the load
 * progress into LoadingView every frame, and OnDestroy frees resources again when the screen goes
 * away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingController : AbstractController
{
	private LoadingView mView;

	private AsyncOperation mSync;

	private int mCurrentPercent;

	private void Awake()
	{
		LoadingController.ReleaseAllResources();
		this.mView = base.GetComponent<LoadingView>();
	}

	private void Start()
	{
		LoadingController.ClearAtlas();
		base.Invoke("StartInvoke", 0.6f);
		if (!string.IsNullOrEmpty(Constant.replaceToScene))
		{
			base.StartCoroutine(this.LoadLevel(Constant.replaceToScene));
		}
	}

	protected void StartInvoke()
	{
		AudioUtil.PlaySoundEffect(this.mView.mMusic);
	}

	private IEnumerator LoadLevel(string name)
	{
		// The load starts only after the current frame has finished rendering.
		yield return new WaitForEndOfFrame();
		this.mSync = Application.LoadLevelAsync(name);
		yield return this.mSync;
	}

	public override void Update()
	{
		if (this.mSync != null)
		{
			// Progress runs from 0 to 1 and is truncated, so 0.456 gives 45. Until the load begins
			// mSync is null, so the view keeps showing 0.
			this.mCurrentPercent = (int)(this.mSync.progress * 100f);
		}
		this.mView.RefreshProgress(this.mCurrentPercent);
	}

	public override void Back(GameObject sender)
	{
		Debug.Log("loading");
	}

	public static void ReleaseAllResources()
	{
		CarFacotry.RelleaseAll();
		MaterialFactory.ReleaseAll();
		GC.Collect();
		Resources.UnloadUnusedAssets();
	}

	public static void ClearAtlas()
	{
		UIAtlas[] atlases = Resources.FindObjectsOfTypeAll(typeof(UIAtlas)) as UIAtlas[];
		for (int i = 0; i < atlases.Length; i++)
		{
			UIAtlas atlas = atlases[i];
			Debug.Log(atlas.name);
			// Only atlases with exactly these names have their texture and material unloaded;
			// other atlases are only logged.
			if (atlas.name == "NewStore Atlas" || atlas.name == "Activity Atlas" || atlas.name == "NewLevel Atlas" || atlas.name == "Precious Atlas" || atlas.name == "CarSelect Atlas" || atlas.name == "DialogLarge Atlas" || atlas.name == "DialogSmall Atlas" || atlas.name == "LoginEveryday Atlas" || atlas.name == "Main Atlas" || atlas.name == "NewCar Atlas" || atlas.name == "NewButtons Atlas" || atlas.name == "NewGuide Atlas" || atlas.name == "NewPause Atlas" || atlas.name == "TitleBar Atlas")
			{
				Resources.UnloadAsset(atlas.texture);
				Resources.UnloadAsset(atlas.spriteMaterial);
			}
		}
	}

	private void OnDestroy()
	{
		LoadingController.ReleaseAllResources();
	}
}
