/*
 * Drives the chapter-selection screen. Create instantiates the ViewChapter prefab and then calls
 * Init, which hands the shared CommonController to the ChapterView, hides the car view and has the
 * view build its chapter items. Awake runs during instantiation, before Init, and binds the view's
 * item and close delegates to DoSelect and Back. Start runs later and registers the controller
 * with PushView and the title bar. Picking any chapter item swaps this scene for the Level scene,
 * and Back moves the view out before returning to the previous scene.
 */
using UnityEngine;

public class ChapterController : AbstractController {
	
	private ChapterView chapterView;
	
	private string previousString;
	private float previousDeltaX;
	private float previousDeltaY;
	private int curIndex = -1;
	private float height;
	
	private bool autoClickItem;
	
	private CommonController commonController;
	
	// Use this for initialization
	void Awake () {
		chapterView = base.GetComponent<ChapterView>();
		chapterView.chapterItemDelegate = new UIEventListener.VoidDelegate(DoSelect);
		chapterView.closeDelegate = new UIEventListener.VoidDelegate(Back);
		
		// Awake runs inside Instantiate, before Create reaches Init, so the field is still unset
		// here; Init assigns the real controller to both.
		chapterView.commonController = commonController;
	}
	
	// Use this for initialization
	void Start () {
		PushView(this);
		chapterView.SetNeededController(this, commonController);
		chapterView.chapterPanel.GetComponentInChildren<UIDraggablePanel>().onDragFinished = new UIDraggablePanel.OnDragFinished(DoDragFinished);
	}
	
	private void DoDragFinished(){
	}
	
	public void Init(CommonController commonController){
		this.commonController = commonController;
		chapterView.commonController = commonController;
		if(commonController){
			commonController.HideCarView();
		}
		chapterView.Init();
	}
	
	private void DoSelect(GameObject go){
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Chapter, (int)SceneConstant.SceneEnum.Level);
	}
	
	public override void Back(GameObject gameObject) {
		chapterView.MoveOut();
		// The 0.1 s delay lets MoveOut start on every switch widget before BackInvoke replaces the
		// scene.
		Invoke("BackInvoke", 0.1f);
	}
	
	protected void BackInvoke(){
		SceneConstant.ReplaceLastScene(this);
	}
	
	public static void Create(CommonController commonController){
		GameObject prefab = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewChapter"));
		prefab.GetComponent<ChapterController>().Init(commonController);
	}
}
