/*
 * Owns the car showcase and lightmap views shared by the menu screens, forwarding nearly every
 * call to the CarShowWidget on the same object. Awake caches the CommonView and CarShowWidget
 * components. Start disables the car view, starts background music, sets Time.timeScale to 1 and
 * creates the scene at SceneConstant.sceneIndex. Update polls the gravity sensor setting every
 * frame.
 */
using UnityEngine;

public class CommonController : AbstractController {

	private CommonView commonView;
	
	public CarShowWidget carShowWidget;
	
	public CommonController(){
		
	}

	// Use this for initialization
	void Awake () {
		commonView = base.GetComponent<CommonView>();
		carShowWidget = base.GetComponent<CarShowWidget>();
	}
	
	// Use this for initialization
	void Start () {
		DisableView();
		AudioUtil.PlayBackgroundMusic();
		Time.timeScale = 1f;
		SceneConstant.CreateScene(SceneConstant.sceneIndex);
	}
	
	// Update is called once per frame
	public override void Update () {
		GameSettings.CheckGravitySensor();
	}
	
	public void EnableView(){
		carShowWidget.Enabled();
	}
	
	public void DisableView(){
		carShowWidget.Disabled();
	}
	
	public void HideCarView(){
		carShowWidget.Hide();
	}
	
	public void ShowCarView(){
		carShowWidget.Show();
	}
	
	public void CarOutView(){
		carShowWidget.OutView();
	}
	
	public void CarInView(){
		carShowWidget.InView();
	}
	
	public void ShowOperateView(){
		// The camera is reset first, the car from PainCarInfoManager's current selection is shown,
		// and only then are the operate-view lightmaps swapped in through CommonView.
		carShowWidget.ResetCarView4OperateView();
		carShowWidget.ShowCar(PainCarInfoManager.GetCurrentCarInfo());
		carShowWidget.ShowOperateView();
		commonView.ShowOperateView();
	}
	
	public void ResetFieldOfView4OperateView(){
		carShowWidget.ResetFieldOfView4OperateView();
	}
	
	public void ShowBackgroundView(Constant.FloatIntDelegate floatFunc){
		// Same order as ShowOperateView, but with the background camera setup and garage
		// lightmaps; floatFunc is passed through to the widget.
		carShowWidget.ResetCarView4BackgroundView();
		carShowWidget.ShowCar(PainCarInfoManager.GetCurrentCarInfo());
		carShowWidget.ShowBackgroundView(floatFunc);
		commonView.ShowBackgroundView();
	}
	
	public void ShowUpgradeView(){
		carShowWidget.ShowUpgradeView();
	}
	
	public void ShowUpgradeAnimation(){
		carShowWidget.ShowUpgradeAnimation();
	}
	
	public void ShowUnlockAnimation(){
		carShowWidget.ShowUnlockAnimation();
	}
	
	public override void Back(GameObject gameObject) {
	}
}
