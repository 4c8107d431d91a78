using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingController : AbstractController
{
	private LoadingView mView;

	private AsyncOperation mSync;

	private int mCurrentPercent;

	/// <summary>
	/// Resources are released both on entering and on leaving the loading scene, so that the scene
	/// being loaded starts without the previous scene's cars and materials.
	/// </summary>
	private void Awake()
	{
		LoadingController.ReleaseAllResources();
		this.mView = base.GetComponent<LoadingView>();
	}

	private void Start()
	{
		LoadingController.ClearAtlas();
		// The sound starts 0.6 seconds after Start, not at once.
		base.Invoke("StartInvoke", 0.6f);
		// Nothing loads when no scene name is set, and the screen then stays at 0%.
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
		// Waiting one frame lets the loading screen draw before the asynchronous load starts.
		yield return new WaitForEndOfFrame();
		this.mSync = Application.LoadLevelAsync(name);
		yield return this.mSync;
	}

	public override void Update()
	{
		if (this.mSync != null)
		{
			// The async progress runs from 0 to 1, so 0.9 shows as 90. Until the load starts, the
			// last value, 0, keeps being shown.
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
		UIAtlas[] array = Resources.FindObjectsOfTypeAll(typeof(UIAtlas)) as UIAtlas[];
		UIAtlas[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			UIAtlas uIAtlas = array2[i];
			Debug.Log(uIAtlas.name);
			// Only these named NGUI atlases have their texture and material unloaded, and any
			// other atlas stays in memory. Every atlas name found is also logged.
			if (uIAtlas.name == "NewStore Atlas" || uIAtlas.name == "Activity Atlas" || uIAtlas.name == "NewLevel Atlas" || uIAtlas.name == "Precious Atlas" || uIAtlas.name == "CarSelect Atlas" || uIAtlas.name == "DialogLarge Atlas" || uIAtlas.name == "DialogSmall Atlas" || uIAtlas.name == "LoginEveryday Atlas" || uIAtlas.name == "Main Atlas" || uIAtlas.name == "NewCar Atlas" || uIAtlas.name == "NewButtons Atlas" || uIAtlas.name == "NewGuide Atlas" || uIAtlas.name == "NewPause Atlas" || uIAtlas.name == "TitleBar Atlas")
			{
				Resources.UnloadAsset(uIAtlas.texture);
				Resources.UnloadAsset(uIAtlas.spriteMaterial);
			}
		}
	}

	private void OnDestroy()
	{
		LoadingController.ReleaseAllResources();
	}
}
