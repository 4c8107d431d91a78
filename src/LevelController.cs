/*
 * Drives the level-selection screen. Create instantiates the ViewLevel prefab and calls Init with
 * the shared CommonController, which LevelView then uses to build its level items. Awake binds the
 * view's close delegate to Back, and Start registers the controller with PushView and the title
 * bar. Back slides the view out and, 0.1 s later, replaces this scene with the previous one.
 */
using UnityEngine;

public class LevelController : AbstractController {
	
	private LevelView levelView;
	
	private string previousString;
	private float previousDeltaX;
	private float previousDeltaY;
	private int curIndex = -1;
	private float height;
	
	private bool autoClickItem;
	
	private CommonController commonController;
	
	// Use this for initialization
	void Awake () {
		levelView = base.GetComponent<LevelView>();
		levelView.closeDelegate = new UIEventListener.VoidDelegate(Back);
		
		// This still assigns an unset value, because Awake runs during Instantiate, before Create
		// calls Init, which then sets the real controller.
		levelView.commonController = commonController;
		
		height = 0.8333333f * Screen.height;
	}
	
	// Use this for initialization
	void Start () {
		PushView(this);
		levelView.SetNeededController(this, commonController);
		levelView.backgroundPanel.GetComponentInChildren<UIDraggablePanel>().onDragFinished = new UIDraggablePanel.OnDragFinished(DoDragFinished);
	}
	
	private void DoDragFinished(){
	}
	
	public void Init(CommonController commonController){
		this.commonController = commonController;
		levelView.commonController = commonController;
		levelView.Init();
	}
	
	public override void Back(GameObject gameObject) {
		levelView.MoveOut();
		Invoke("BackInvoke", 0.1f);
	}
	
	protected void BackInvoke(){
		SceneConstant.ReplaceLastScene(this);
	}
	
	public static void Create(CommonController commonController){
		GameObject prefab = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewLevel"));
		prefab.GetComponent<LevelController>().Init(commonController);
	}
}
