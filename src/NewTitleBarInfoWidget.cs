/*
 * Shows the coin count in a title bar with back, store and sign-in buttons, and hands navigation
 * to the view controllers it is given. Create instantiates the prefab under a parent, and Init
 * stores the controllers that the back and store handlers use later, so those handlers need Init
 * to have run first. Opening the store or sign-in slides the bar up with OutView. The store's
 * OnBack callback slides it back down with InView and refreshes every title bar found by tag.
 */
using UnityEngine;

public class NewTitleBarInfoWidget : AbstractWidget
{
	private const string _ITEM_FORMAT = "[ffcc00]{0:D2}[-] / {1:D2}";
	private AbstractController _viewController;
	private CommonController _viewControllerBack;
	
	public ImageButtonWidget buttonBack;
	public ImageButtonWidget buttonStore;
	public ImageButtonWidget buttonSignin;
	public ImageButtonWidget buttonHomeSignin;
	public GameObject buttonStoreLightEffect;
	public UILabel labelItem;
	public UIEventListener.VoidDelegate buttonBackDelegate;
	
	// max item count
	private int _maxItemCount = 100;

	/// <summary>
	/// Both the store button and the sign-in button open the store; only the home sign-in button
	/// opens the sign-in view.
	/// </summary>
	private void Awake ()
	{
		InitStore ();
		InitSignin ();
		InitBackHome ();
	}

	public override void Start ()
	{
		base.Start ();
		buttonBack.SetDelegate (_BACK);
		
		ParticleConstant.ShowEffectItemLight (buttonStore.gameObject, buttonStoreLightEffect.GetComponent<UIWidget> ());
	}
	
	private void InitStore ()
	{
		buttonStore.SetDelegate (_SHOW_STORE);
		labelItem.text = GameSettings.CountCoin.ToString ();
	}
	
	private void InitSignin ()
	{
		buttonSignin.SetDelegate (_SHOW_STORE);
	}
	
	private void InitBackHome ()
	{
		buttonHomeSignin.SetDelegate (_CLICK_SIGNIN);
	}
	
	/// <summary>
	/// Updates the data.
	/// </summary>
	public void UpdateData ()
	{
		labelItem.text = GameSettings.CountCoin.ToString ();
	}

	private void _BACK (GameObject button)
	{
		// PopView is delayed 0.1 seconds through Invoke, which finds the method by its name
		// string, so renaming GoBackInvoke silently stops the back action.
		Invoke ("GoBackInvoke", 0.1f);
	}
	
	protected void GoBackInvoke ()
	{
		_viewController.PopView ();
	}
	
	private void _SHOW_STORE (GameObject button)
	{
		UMengConstant.CheckShowStore ();
		Debug.Log ("ShowStore");
		
		// The store is created only when no object tagged ViewNewStore exists, but the bar is
		// moved out in either case.
		GameObject controller = GameObject.FindGameObjectWithTag ("ViewNewStore");
		if (null == controller) {
			NewStoreController.Create (_viewController, _viewControllerBack, OnBack);
					
		}
		// OutView and InView are plain 100-unit offsets, so they must alternate: two OutView calls
		// without an InView leave the bar 200 units above its place.
		OutView ();
	}
	
	private void _CLICK_SIGNIN (GameObject button)
	{
		SignInController.ShowSignIn (_viewController, OnSigninFinish);
		OutView ();
	}
	
	/// <summary>
	/// isShow is ignored; finishing sign-in only refreshes this bar's coin label.
	/// </summary>
	public void OnSigninFinish (bool isShow)
	{
		this.UpdateData ();
	}
	/// <summary>
	/// Shows the button back.
	/// </summary>
	public void ShowBtnBack ()
	{
		buttonBack.gameObject.SetActive(true);	
		// The home image is an optional child named ImgHome, and it is shown exactly when the back
		// button is hidden.
		if (transform.FindChild("ImgHome")) {
			transform.FindChild("ImgHome").gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides the button back.
	/// </summary>
	public void HideBtnBack ()
	{
		buttonBack.gameObject.SetActive(false);	
		
		if (transform.FindChild("ImgHome")) {
			transform.FindChild("ImgHome").gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Outs the view.
	/// </summary>
	public override void OutView ()
	{
		transform.localPosition += new Vector3 (0f, 100f, 0f);
	}

	public override void InView ()
	{
		Debug.Log ("InView");
		transform.localPosition -= new Vector3 (0f, 100, 0);
	}

	public void OnBack (GameObject obj)
	{
		this.InView ();
		if (buttonBackDelegate != null) {
			buttonBackDelegate (null);
		}
		// Refreshes all tagged title bars, not just this one, so any other open bar also shows the
		// new coin count.
		UpdateDataAfterGetReward ();
	}
	
	/// <summary>
	/// Sets the needed controller.
	/// </summary>
	/// <param name='controller'>
	/// Controller.
	/// </param>
	public void SetNeededController (AbstractController controller, CommonController controllerBack)
	{
		_viewController = controller;
		_viewControllerBack = controllerBack;
	}
	
	/// <summary>
	/// Init the specified controller.
	/// </summary>
	/// <param name='controller'>
	/// Controller.
	/// </param>
	public void Init (AbstractController controller, CommonController controllerBack)
	{
		SetNeededController (controller, controllerBack);
	}
	
	public static void Create (GameObject parent, AbstractController controller, CommonController controllerBack)
	{
		GameObject widget = (GameObject)Instantiate (Resources.Load ("Prefab/Component/TitleBarInfo"));
		widget.transform.parent = parent.transform;
		// The bar sits 240 units above the parent's origin, and it copies the parent's scale and
		// rotation so it matches the parent's frame.
		widget.transform.localPosition = new Vector3 (0f, 240f, 0f);
		widget.transform.localScale = parent.transform.localScale;
		widget.transform.localEulerAngles = parent.transform.localEulerAngles;
		widget.GetComponent<NewTitleBarInfoWidget>().Init (controller, controllerBack);
	}
	
	public static void UpdateDataAfterGetReward ()
	{
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("TitleBarInfo");
		if(objs != null && objs.Length > 0) {
			foreach(GameObject obj in objs) {
				if(obj.GetComponent<NewTitleBarInfoWidget>() != null) {
					obj.GetComponent<NewTitleBarInfoWidget>().UpdateData();
				}
			}
		}
	}
}
