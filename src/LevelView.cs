/*
 * Builds the level-selection UI for the current chapter. Awake raises the title bar above the
 * background panel, and Start wires the back button to closeDelegate. Init creates a fixed set of
 * level items and centres the grid near the chapter's latest unlocked level. Every item click goes
 * to DoCollection, which opens the store.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelView : AbstractView {
	
	private const int TIME_SCALE = 0;
	
	public GameObject grid;
	//title
	public NewTitleBarInfoWidget titleBarInfo;
	//all menu
	public GameObject backgroundPanel;
	
	public GameObject gridItem;
	private List<NewItemLevelWidget> itemLevelList = new List<NewItemLevelWidget>();
	
	public List<SwitchWidget> switchWidgetList;
	
	public AudioClip backgroundClip;
	
	public UIEventListener.VoidDelegate collectionDelegate;
	public UIEventListener.VoidDelegate closeDelegate;
	
	public UITexture bottomTex;
	
	public CommonController commonController;
	
	// Use this for initialization
	void Awake () {
		// The title bar gets its own UIPanel and its widgets are raised by 20 depth, so they draw
		// above the background panel at depth 0.
		backgroundPanel.GetComponent<UIPanel>().depth = 0;
		titleBarInfo.gameObject.AddComponent<UIPanel>();
		UIWidget [] uiWidgetArray = titleBarInfo.gameObject.GetComponentsInChildren<UIWidget>();
		foreach(UIWidget uiWidget in uiWidgetArray){
			uiWidget.depth += 20;
		}
	}
	
	void Start () {
		titleBarInfo.buttonBack.SetDelegate(closeDelegate);
		titleBarInfo.SetNeededController(GetComponent<LevelController>(), commonController);
	}
	
	// Use this for initialization
	public void Init () {
		
		// Exactly nine items are created whatever the chapter holds; each click is routed to
		// DoCollection rather than to a controller delegate.
		for(int i = 0; i < 9; i++){
			
			NewItemLevelWidget item = NewItemLevelWidget.Create(gridItem, i, new UIEventListener.VoidDelegate(DoCollection));
			itemLevelList.Add(item);
		}
		
		int latestLevel = StoryModeManager.LatestUnlockLevelInChapter(StoryModeManager.currentChapterId);
		// Latest levels 1 to 6 centre on item latestLevel + 1, so level 3 centres on item 4; above
		// 6 the grid centres on item 7, which level 6 also reaches. Zero or negative values keep
		// the default position.
		if(latestLevel > 0 && latestLevel <= 6){
			gridItem.GetComponent<UICenterOnChild>().closestObj = itemLevelList[latestLevel + 1].transform; 
			gridItem.GetComponent<UICenterOnChild>().Recenter();
		}else if(latestLevel > 6){
			gridItem.GetComponent<UICenterOnChild>().closestObj = itemLevelList[7].transform; 
			gridItem.GetComponent<UICenterOnChild>().Recenter();
		}
	}
	
	private void DoCollection(GameObject gameObject){
		titleBarInfo.OutView();
		
		GameObject prefab = GameObject.FindGameObjectWithTag("ViewNewStore");
		// The store is opened only when no object tagged ViewNewStore exists, so a second click
		// does not create another store.
		if(null == prefab){
			NewStoreController.Create(GetComponent<LevelController>(), commonController, new UIEventListener.VoidDelegate(titleBarInfo.OnBack));
		}
	}
	
	public void SetNeededController(AbstractController abstractController, CommonController commonController){
		titleBarInfo.SetNeededController(abstractController, commonController);
	}
	
	public void MoveIn(){
		foreach(SwitchWidget switchWidget in switchWidgetList){
			switchWidget.In();
		}
	}
	
	public void MoveOut(){
		foreach(SwitchWidget switchWidget in switchWidgetList){
			switchWidget.Out();
		}
	}
}
