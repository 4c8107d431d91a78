/*
 * Race HUD on top of RaceUIBase. Awake wires the four touch buttons to steering and brake
 * handlers. Each UpdateControls call feeds them all current touches, then redraws the speed
 * digits, the current lap time, the gear sprite and the nitro gauge. The handlers write
 * steeringWheel, gyroTurnValue and driftWay, and SetDriver hands this object to the watched car.
 * The three ShowInput methods lay out the buttons for each input mode, and SwitchInputImp cycles
 * among them. A nitro press without enough charge may suspend the race for a purchase dialog whose
 * callbacks continue it.
 */
using UnityEngine;

public class RaceUI_NGUI : RaceUIBase
{
	private const int LABLE_TIME = 0;
	private const int LABLE_BEST_TIME = 1;
	private const int LABLE_CUR_LAP = 2;

	public MiniMap miniMap;

	public UISprite spriteTime;
	public UISprite spriteSpilt;
	public UISprite spriteSpilt2;
	public UILabel[] lableTime;

	public UISprite spriteSymbol100;
	public UISprite spriteSymbol10;
	public UISprite spriteSymbol1;
	public UISprite spriteSymbolKh;
	
	public UISprite spriteMap;

	public RaceUI_Button button2Normal;
	public UISprite spriteInputMode;
	public RaceUI_Button button2Befirst;

	public RaceUI_Button buttonCommon;
	
	public UISprite spriteLap;

	public RaceUI_Button buttonCamera;

	public RaceUI_ButtonX buttonLeft;
	public RaceUI_ButtonX buttonRight;

	public RaceUI_ButtonX buttonBrake;
	public RaceUI_ButtonX buttonHandBrake;

	public RaceUI_Nitro myNitro;

	public ScreenChange screenChange;
	public GameObject hurtScreen;

	public GameObject nitroEffect;
	private GameObject nitroFullEffect;
	
	private TutorialController tutorialController;

	public Transform contentPane;

	public GameObject symbolReady;

	// Shown while racing; the drift help and pause buttons are revealed by the tutorial.
	public GameObject runningsprint;
	public GameObject btnGravityLeftWing;
	public GameObject btnPause;

	// Held steer side (-1, 0, 1), the steer that grows while it is held, and brake/drift held.
	public float steeringWheel;
	public float gyroTurnValue;
	public bool driftWay;

	public GameObject finishedWindow;

	public AwardHintWidget awardHint;

	public UILabel tipSharpTrun;
	public UILabel tipDriftHelpValue;
	public UILabel tipDriftHelpText;
	public UILabel tipDriftHelpTitle;

	private RaceUI_ButtonX[] buttonXArray;
	
	private float lastBrakeProgress;

	private int livNum100;
	private int livNum10;
	private int livNum1;

	/// <summary>
	/// 0 means no steering, 1 means the left button owns the steering, and 2 means the right button
	/// does.
	/// </summary>
	private int controlWay;

	private AbstractController driftHelpController;

	private int driftHelpIndex;

	/// <summary>
	/// Starting at -1 forces the gear sprite to be set on the first update.
	/// </summary>
	private int lastGearBoxValue = -1;

	/// <summary>
	/// One cached text per lap label.
	/// </summary>
	string[] lapTimeTexts = new string[3];

	void Awake() {
		Input.multiTouchEnabled = true;
		buttonLeft.Setup(LeftStart, LeftRelease);
		buttonRight.Setup(RightStart, RightRelease);
		buttonBrake.Setup(BrakeStart, BrakeRelease);
		// The hand brake shares the brake handlers, so either button sets driftWay.
		buttonHandBrake.Setup(BrakeStart, BrakeRelease);
		buttonXArray = new RaceUI_ButtonX[]{buttonLeft, buttonRight, buttonBrake, buttonHandBrake};
	}

	public override void Setup(RaceManager raceManager) {
		base.Setup(raceManager);

		// Set Rank
		int rank = StoryModeManager.currentChapterId + 1;
		// Draws the chapter number as two digits. For example, rank 12 shows '1' and '2'. Ranks up
		// to 9 hide the first digit.
		if(rank > 9) {
			spriteSymbol100.spriteName = RaceConst.arrSpeedFont[rank / 10];
			spriteSymbol10.spriteName = RaceConst.arrSpeedFont[rank % 10];
		}
		else {
			spriteSymbol100.cachedGameObject.SetActive(false);
			spriteSymbol10.spriteName = RaceConst.arrSpeedFont[rank];
		}

		// Level digit from 1 to 9 for non-negative ids. For example, level id 9 shows '1'.
		spriteSymbol1.spriteName = RaceConst.arrSpeedFont[StoryModeManager.currentLevelId % 9 + 1];
		spriteMap.spriteName = "num_speed_" + RaceManager.GetPlayerCount();

		UpdateControlWay(true);
		
		UpdateCameraView();

		miniMap.Setup(raceManager.m_RaceResource, raceManager);

		if(!RaceConst.IsShowNitroMax) {
			myNitro.ShowLocks(true);
		}

		UpdateControls();

		awardHint.SetContent(StoryModeManager.CurrentStoryModeInfo());
	}

	public override void ResetValue() {
		base.ResetValue();
		buttonLeft.Reset();
		buttonRight.Reset();
	}

	public override void Reset() {
		ResetValue();
		spriteMap.spriteName = RaceConst.arrSpeedFont[RaceManager.GetPlayerCount()];

		// Clears the first lap label and hides the other two until NewLap shows them.
		lableTime[LABLE_TIME].color = Color.white;
		lableTime[LABLE_TIME].text = "00:00.00";
		livNum10 = livNum1 = livNum100 = 0;
		spriteTime.spriteName = spriteSpilt.spriteName = spriteSpilt2.spriteName = RaceConst.arrSpeedFont[0];
		for(int i = 1; i <= LABLE_CUR_LAP; i++) {
			lableTime[i].cachedGameObject.SetActive(false);
		}

		StopHelp();

		ShowDriftTip(false);
		
		HideRacingWindow();
	}

	public override void NewLap(int lap) {
		// Resets the previous label's color and shows the new lap's label. The lap must be 1 or 2
		// to stay inside lableTime.
		lableTime[lap - 1].color = Color.white;
		lableTime[lap].color = Color.white;
		lableTime[lap].cachedGameObject.SetActive(true);
	}
	
	private void UpdateSymbols() {
		// Splits the scaled speed into three digit sprites. For example, 187 gives 1, 8 and 7, and
		// 45 gives 0, 4 and 5. Each sprite is only reassigned when its digit changes.
		int value = (int)(mWatchCar.carSpeedKM * RaceConst.DEFAULT_SPEED_RATIO);
		int hundred = value / 100;
		if(hundred != livNum100) {
			livNum100 = hundred;
			spriteTime.spriteName = RaceConst.arrSpeedFont[livNum100];
		}
		value = value % 100;
		int ten = value / 10;
		if(ten != livNum10) {
			livNum10 = ten;
			spriteSpilt.spriteName = RaceConst.arrSpeedFont[value / 10];
		}
		int unit = value % 10;
		if(unit != livNum1) {
			livNum1 = unit;
			spriteSpilt2.spriteName = RaceConst.arrSpeedFont[livNum1];
		}
	}

	protected override void UpdateControls() {
		int id;
		Touch[] touches = Input.touches;
		// Every touch goes to all four buttons; each button keeps only its own finger.
		for(int i = 0; i < touches.Length; i++) {
			id = touches[i].fingerId;
			for(int j = 0; j < buttonXArray.Length; j++) {
				buttonXArray[j].TestTouch(id, touches[i].phase, touches[i].position);
			}
		}

		UpdateSymbols();

		int cLap = mWatchCar.currentNum;
		// Lap time goes in as hundredths of a second. For example, 12.345 s becomes 1234.
		lapTimeTexts[cLap] = RaceUIBase.FormatSeconds(cLap + 1, (int)(mWatchCar.passTotalTime[cLap] * 100));
		lableTime[cLap].text = lapTimeTexts[cLap];
		
		if(lastGearBoxValue != mGameLogic.m_heroCar.gearNumber) {
			lastGearBoxValue = mGameLogic.m_heroCar.gearNumber;
			// Gear number g uses font entry g + 1, so a gear of -1 maps to entry 0.
			spriteSymbolKh.spriteName = RaceConst.arrSpeedFont[lastGearBoxValue + 1];
		}

		// Passes the raw nitro value; RaceUI_Nitro turns it into thirds of the bar.
		myNitro.fillPercentage = mWatchCar.trueNitro;
	}

	protected void UpdateCameraView() {
		mGameLogic.SetCameraView(GameSettings.DriveView == 1, false);
		UpdateCameraIcon();
	}

	/// <summary>
	/// Drive view 0 and 1 pick the two icons. Any other value leaves the icon as it is.
	/// </summary>
	void UpdateCameraIcon() {
		switch(GameSettings.DriveView)
		{
		case 0:
			spriteLap.spriteName = "btn_cameraB";
			break;
		case 1:
			spriteLap.spriteName = "btn_cameraA";
			break;
		}
	}

	public override void SwitchCameraView() {
		mGameLogic.SwitchCameraView();
		UpdateCameraIcon();
	}

	/// <summary>
	/// Steering buttons sit at both bottom corners with the brakes just inside them. Show rebuilds
	/// each rect's x and y from the sprite position, so only the rect sizes in layout units matter
	/// here.
	/// </summary>
	protected override void ShowInputScreen() {
		spriteInputMode.spriteName = "btn_key2";
		buttonLeft.Show(new Vector3(-392f, -106f, 0f), new Rect(0f, 326f, 170f, 214f));
		buttonRight.Show(new Vector3(392f, -106f, 0f), new Rect(0f, 326f, 170f, 214f));
		buttonBrake.Show(new Vector3(-224f, -212f, 0f), new Rect(0f, 326f, 120f, 214f));
		buttonHandBrake.Show(new Vector3(224f, -212f, 0f), new Rect(0f, 326f, 120f, 214f));
		mWatchCar.SetDriver(RaceConst.DriverMode.ScreenMode, this);
	}
	
	/// <summary>
	/// Both steering buttons on the left, the brake hidden, and only the hand brake on the right.
	/// </summary>
	protected override void ShowInputScreen2() {
		spriteInputMode.spriteName = "btn_key1";
		buttonLeft.Show(new Vector3(-397f, -200f, 0f), new Rect(0f, 326f, 170f, 214f));
		buttonRight.Show(new Vector3(-222f, -200f, 0f), new Rect(0f, 326f, 170f, 214f));
		buttonBrake.SetActive(false);
		buttonHandBrake.Show(new Vector3(339f, -200f, 0f), new Rect(0f, 326f, 120f, 214f));
		mWatchCar.SetDriver(RaceConst.DriverMode.ScreenMode, this);
	}

	/// <summary>
	/// Tilt steering, so only the two brakes show, with wider 300-unit hit areas.
	/// </summary>
	protected override void ShowInputSensor() {
		spriteInputMode.spriteName = "btn_gravity";
		buttonLeft.SetActive(false);
		buttonRight.SetActive(false);
		buttonBrake.Show(new Vector3(-339f, -200f, 0f), new Rect(0f, 326f, 300f, 214f));
		buttonHandBrake.Show(new Vector3(339f, -200f, 0f), new Rect(0f, 326f, 300f, 214f));
		mWatchCar.SetDriver(RaceConst.DriverMode.SensorMode, this);
	}

	public override void ShowCountDown(int count) {
		base.ShowCountDown(count);
		if(count == 3) {
			symbolReady.SetActive(true);
			gameObject.SetActive(true);
		}
	}

	public override void ShowRacingWindow(bool turn) {
		gameObject.SetActive(true);
		finishedWindow.SetActive(true);
		ShowAwardWindow(false);
		base.ShowRacingWindow(turn);
	}

	public override void HideRacingWindow() {
		finishedWindow.SetActive(false);
		ShowAwardWindow(false);
		OnNitroStop();
		CarHurtRecover();
	}
	
	/// <summary>
	/// Cycles ScreenMode, then ScreenMode2, then the sensor mode if enabled (otherwise back to
	/// ScreenMode). Any other mode returns to ScreenMode.
	/// </summary>
	public void SwitchInputImp() {
		switch(mInputMode) {
		case InputMode.ScreenMode:
			SwitchInputScreen2();
			break;
		case InputMode.ScreenMode2:
			if(GameSettings.SensorEnable) {
				SwitchInputSensor();
			}
			else {
				SwitchInputScreen();
			}
			break;
		default:
			SwitchInputScreen();
			break;
		}
	}

	private void LeftStart(RaceUI_ButtonX button) {
		// Ignores left steering while the right button owns the steering, i.e. was pressed after
		// this one.
		if(controlWay == 2) {
			return;
		}
		// A left button still held when the right one is released takes the steering back.
		controlWay = 1;
		steeringWheel = -1;
		
		// Steering grows with hold time. For example, after 0.5 s held the value is -1.5.
		gyroTurnValue = -(button.pressTime * 3);
	}
	
	/// <summary>
	/// A new left press takes the steering even while the right is held. Lifting it clears steering
	/// only if the left still owns it. The right button's pressTime is then zeroed, so a right
	/// button still held ramps from zero.
	/// </summary>
	private void LeftRelease(RaceUI_ButtonX button, bool down) {
		if(down) {
			controlWay = 1;
			steeringWheel = -1;
		}
		else {
			if(controlWay == 1) {
				controlWay = 0;
				steeringWheel = 0;
			}
			buttonRight.ResetPressTime();
		}
	}
	
	private void RightStart(RaceUI_ButtonX button) {
		if(controlWay == 1) {
			return;
		}
		controlWay = 2;
		steeringWheel = 1;
		
		gyroTurnValue = button.pressTime * 3;
	}
	
	/// <summary>
	/// Mirror of LeftRelease for the right button.
	/// </summary>
	private void RightRelease(RaceUI_ButtonX button, bool down) {
		if(down) {
			controlWay = 2;
			steeringWheel = 1;
		}
		else {
			if(controlWay == 2) {
				controlWay = 0;
				steeringWheel = 0;
			}
			buttonLeft.ResetPressTime();
		}
	}
	
	private void BrakeStart(RaceUI_ButtonX button) {
		driftWay = true;
	}
	
	/// <summary>
	/// Black lights come on after the brake has been held for 0.3 s. Releasing cancels a pending
	/// call and turns them off.
	/// </summary>
	private void BrakeRelease(RaceUI_ButtonX button, bool down) {
		if(down) {
			driftWay = true;
			Invoke("TurnOnBlackLights", 0.3f);
		}
		else {
			driftWay = false;
			CancelInvoke("TurnOnBlackLights");
			mWatchCar.TurnOnBlackLights(down);
		}
	}

	protected void TurnOnBlackLights() {
		mWatchCar.TurnOnBlackLights(true);
	}

	/// <summary>
	/// Loads the tutorial only on a tutorial level and only if none exists yet. Returns true when
	/// one was started.
	/// </summary>
	public override bool ShowHelp() {
		gameObject.SetActive(true);
		if(RaceConst.IsTutorialLevel && tutorialController == null) {
			GameObject prefab = Resources.Load("Prefab/Race/_RaceTutorial") as GameObject;
			tutorialController = AddChild(prefab).GetComponent<TutorialController>();
			tutorialController.ShowHelp(this);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Instantiates the prefab under contentPane so the tutorial is shown within the HUD.
	/// </summary>
	GameObject AddChild(GameObject prefab) {
		GameObject child = Object.Instantiate(prefab) as GameObject;
		child.transform.parent = contentPane;
		return child;
	}

	public override void StopHelp() {
		if(tutorialController != null) {
			Destroy(tutorialController.gameObject);
			tutorialController = null;
		}
	}

	public override void SuspendHelp() {
		if(tutorialController != null) {
			tutorialController.Suspend();
		}
	}

	public override void ContinueHelp() {
		if(tutorialController != null) {
			tutorialController.Continue();
		}
	}

	public void EnableSwitchInputButton(bool enable) {
		button2Normal.gameObject.SetActive(enable);
	}

	/// <summary>
	/// Fires only during racing and only with at least 0.99 nitro. Otherwise, while the nitro locks
	/// are shown it offers three nitros; if not, it offers a full refill unless carNitro is already
	/// set.
	/// </summary>
	public override void NitroFire() {
		if(mGameLogic.CurrentStatus != RaceStatus.Racing) {
			return;
		}
		if(mWatchCar.trueNitro >= 0.99f) {
			mWatchCar.FireNitro();
		}
		else {
			if(!RaceConst.IsShowNitroMax) {
				ShowThreeNitroOffer();
			}
			else if(!mWatchCar.carNitro) {
				ShowFullNitroOffer();
			}
		}
	}

	private void OnNitrosUnlocked(string p0) {
		mGameLogic.UnlockNitros();
		myNitro.ShowLocks(false);
		mWatchCar.FullNitro2Value(3);
		ComponentConstant.RemoveDialogAd();
		
		mGameLogic.Continue();
	}

	private void OnAdDialogClosed(GameObject go) {
		ComponentConstant.RemoveDialogAd();
		mGameLogic.Continue();
	}

	private void OnNitroRefilled(string p0) {
		mWatchCar.FullNitro2Value(3);
		ComponentConstant.RemoveDialogAd();
		mGameLogic.Continue();
	}

	/// <summary>
	/// Offers start only from circuit index 14 on and never while the race is already suspended.
	/// The race stays suspended until a dialog callback removes the dialog and continues, whether
	/// the player buys or closes it.
	/// </summary>
	private void ShowThreeNitroOffer() {
		if(StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex < 14) {
			return;
		}
		if(mGameLogic.IsSuspended()) {
			return;
		}

		mGameLogic.Suspend();
		ShopInfo shopInfo = PainCarInfoManager.GetThreeN2OShopInfo();
		AdDialogController adc = ComponentConstant.CreateAdDialog(symbolReady, null, shopInfo, new UIEventListener.VoidDelegate(OnAdDialogClosed), new Constant.VoidStringDelegate(OnNitrosUnlocked));
		adc.transform.localScale = adc.transform.localScale * 1.25f;
	}

	void ShowFullNitroOffer() {
		if(StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex < 14) {
			return;
		}
		if(mGameLogic.IsSuspended()) {
			return;
		}
		
		mGameLogic.Suspend();
		ShopInfo shopInfo = PainCarInfoManager.GetFullN2OShopInfo();
		AdDialogController adc = ComponentConstant.CreateAdDialog(symbolReady, null, shopInfo, new UIEventListener.VoidDelegate(OnAdDialogClosed), new Constant.VoidStringDelegate(OnNitroRefilled));
		adc.transform.localScale = adc.transform.localScale * 1.25f;
	}

	public override void FlashScreen(UIEventListener.VoidDelegate callback) {
		screenChange.ShowScreenFlash(callback);
	}

	public override void ShowSettlementWindow() {
		HideRacingWindow();
		base.ShowSettlementWindow();
	}

	public override void ShowPauseWindow() {
		base.ShowPauseWindow();
		CarHurtRecover();
	}

	/// <summary>
	/// The race stays suspended until the drift help window closes.
	/// </summary>
	public void ShowDriftHelp() {
		mGameLogic.Suspend();
		driftHelpController = NewHelpController.Create(new UIEventListener.VoidDelegate(OnDriftHelpClosed));
	}

	void OnDriftHelpClosed(GameObject go) {
		mGameLogic.Continue();
	}

	/// <summary>
	/// A roadside crash during racing flashes the hurt overlay for 0.5 s.
	/// </summary>
	public override void ShowShitMessage(StrategyManager.HeroEvent heroEvent) {
		if(mGameLogic.CurrentStatus == RaceStatus.Racing) {
			switch(heroEvent) {
			case StrategyManager.HeroEvent.CrashRoadSide:
				hurtScreen.SetActive(true);
				Invoke("CarHurtRecover", 0.5f);
				break;
			}
		}
	}

	protected void CarHurtRecover() {
		hurtScreen.SetActive(false);
	}

	/// <summary>
	/// Does nothing while a tutorial is running. Hiding sets the index to 1, which
	/// ChangeDriftHelpTip flips to 0, so the tip restarts on string 1024.
	/// </summary>
	public void ShowDriftTip(bool show) {
		if(tutorialController == null) {
			if(!show) {
				driftHelpIndex = 1;
				ChangeDriftHelpTip();
			}
			tipSharpTrun.cachedGameObject.SetActive(show);
			tipDriftHelpValue.cachedGameObject.SetActive(show);
			tipDriftHelpText.cachedGameObject.SetActive(show);
		}
	}

	protected void ChangeDriftHelpTip() {
		// Alternates the index between 0 and 1, so the tip text swaps between strings 1024 and
		// 1025.
		driftHelpIndex = 1 - driftHelpIndex;
		tipDriftHelpText.text = i18n.GetString(1024 + driftHelpIndex);
		tipDriftHelpText.alpha = 1f;
	}

	public void ShowAwardWindow(bool show) {
		awardHint.gameObject.SetActive(show);
	}

	public void OnNitroFire() {
		nitroEffect.SetActive(true);
	}

	public void OnNitroStop() {
		nitroEffect.SetActive(false);
	}
}
