/*
 * Builds and lays out the chapter-selection UI that ChapterController drives. Awake sets panel
 * depths so the title bar draws above the chapter panel, and Start connects the title bar's back
 * button to the close delegate. Init is called by the controller after its Awake has assigned
 * chapterItemDelegate; it creates one chapter item per story-mode entry and centres the grid near
 * the current chapter. ShowPanMain and HidePanMain toggle the chapter panel, title bar and menu
 * position together with the CanChoose flag. MoveIn and MoveOut run every listed SwitchWidget in
 * or out.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterView : AbstractView {
	
	private const int TIME_SCALE = 0;
	
	public GameObject storyPaneBackground;
	
	//title
	public NewTitleBarInfoWidget titleBarInfo;
	//all menu
	public GameObject allPanel;
	
	public GameObject chapterPanel;
	
	public GameObject chapterGrid;
	private List<ItemChapterWidget> itemChapterList = new List<ItemChapterWidget>();
	
	public List<SwitchWidget> switchWidgetArray;
	
	public AudioClip backgroundClip;
	
	private Vector3 scrollViewStartPos;
	private Vector4 scrollViewStartClipRange;
	private Vector3 panMainStartPos;
	private Vector4 panMainStartClipRange;
	
	public UIEventListener.VoidDelegate chapterItemDelegate;
	public UIEventListener.VoidDelegate helpDelegate;
	public UIEventListener.VoidDelegate closeDelegate;
	
	private float screenWidth;			// of screen
	private float screenHeight;			// of screen
	
	private int screenHeightStart = (int) (800 * Constant.vpScreenRatio);
	
	public CommonController commonController;
	
	// Use this for initialization
	void Awake () {
		// The title bar gets its own UIPanel and every widget under it is raised by 20 depth, so
		// it draws above the chapter panel, which sits at depth 0.
		chapterPanel.GetComponent<UIPanel>().depth = 0;
		titleBarInfo.gameObject.AddComponent<UIPanel>();
		UIWidget [] uiWidgetArray = titleBarInfo.gameObject.GetComponentsInChildren<UIWidget>();
		foreach(UIWidget uiWidget in uiWidgetArray){
			uiWidget.depth += 20;
		}
	}
	
	void Start () {
		// Start runs after the controller's Awake, so closeDelegate is already assigned when it is
		// handed to the back button.
		titleBarInfo.buttonBack.SetDelegate(closeDelegate);
		titleBarInfo.SetNeededController(GetComponent<ChapterController>(), commonController);
	}
	
	// Use this for initialization
	public void Init () {
		// Item i is created for story-mode entry i, and each item reports clicks through
		// chapterItemDelegate, which must be set before Init is called.
		for(int i = 0; i < StoryModeInfoData.ms_StoryModeInfos.Length; i++){
			ItemChapterWidget itemChapterWidget = ItemChapterWidget.Create(chapterGrid, i, chapterItemDelegate);
			itemChapterList.Add(itemChapterWidget);
		}
		
		// Chapters 3 to 8 centre on their own item and anything above 8 centres on item 8, so with
		// currentChapterId 5 the grid centres on item 5 and with 12 on item 8; chapters 0 to 2
		// keep the default position. The list must hold at least nine items for these branches.
		if(StoryModeManager.currentChapterId > 2 && StoryModeManager.currentChapterId <= 8){
			chapterGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[StoryModeManager.currentChapterId].transform; 
			chapterGrid.GetComponent<UICenterOnChild>().Recenter();
		}else if(StoryModeManager.currentChapterId > 8){
			chapterGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[8].transform; 
			chapterGrid.GetComponent<UICenterOnChild>().Recenter();
		}
	}
	
	private void DoCollectionClose(GameObject go){
		foreach(ItemChapterWidget itemChapterWidget in itemChapterList){
		}
		
		titleBarInfo.buttonBackDelegate = null;
	}
	
	private void DoCollection(GameObject gameObject){
		titleBarInfo.OutView();
		// While the store is open, the title bar's back button is redirected to DoCollectionClose,
		// which clears this override again.
		titleBarInfo.buttonBackDelegate = new UIEventListener.VoidDelegate(DoCollectionClose);
		GameObject prefab = GameObject.FindGameObjectWithTag("ViewNewStore");
		// A store is created only when no object tagged ViewNewStore exists, so repeated clicks do
		// not stack stores.
		if(null == prefab){
			NewStoreController.Create(GetComponent<LevelController>(), commonController, new UIEventListener.VoidDelegate(titleBarInfo.OnBack));
		}
	}
	
	public void SetNeededController(AbstractController abstractController, CommonController commonController){
		titleBarInfo.SetNeededController(abstractController, commonController);
	}
	
	
	private bool mCanChoose = true;
	public bool CanChoose{
		set {
			mCanChoose = value;
		}
		get{
			return mCanChoose;
		}
	}
	
	private bool rangerHide = false;
	public bool RangerHide{
		set {
			rangerHide = value;
		}
		get {
			return rangerHide;
		}
	}

	public void ShowPanMain(){
		chapterPanel.GetComponent<UIPanel>().depth = 0;
		titleBarInfo.GetComponent<SwitchWidget>().In();
		
		allPanel.GetComponent<SwitchWidget>().localPosition = new Vector3(0, 0, 0);
		mCanChoose = true;
	}
	
	public void HidePanMain(){

		// Hiding drops the chapter panel to depth -2, slides the title bar out, moves the whole
		// menu 1000 units left and blocks selection; ShowPanMain undoes each of these steps.
		chapterPanel.GetComponent<UIPanel>().depth = -2;
		titleBarInfo.GetComponent<SwitchWidget>().Out();
		
		allPanel.GetComponent<SwitchWidget>().localPosition = new Vector3(-1000, 0, 0);
		
		mCanChoose = false;
	}
	
	public void MoveIn(){
		foreach(SwitchWidget switchWidget in switchWidgetArray){
			switchWidget.In();
		}
	}
	
	public void MoveOut(){
		foreach(SwitchWidget switchWidget in switchWidgetArray){
			switchWidget.Out();
		}
	}
}
