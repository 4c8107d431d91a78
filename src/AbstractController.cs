/*
 * Base class for screens that share one static back stack. Screens add themselves with PushView.
 * On an Escape key release, the first controller to update in that frame pops the top live entry
 * and calls its Back. The backFrame stamp stops other live controllers from popping again in the
 * same frame. Remove destroys the game object, and can do it at once with an asset unload and a
 * garbage collection. EnableCarView and DisableCarView forward to SceneConstant.CommonController
 * when it is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class AbstractController : MonoBehaviour {
		private static List<AbstractController> viewStack = new List<AbstractController>();
		// Every live controller sees the same back key; only the first one in a frame walks the stack.
		private static int backFrame = -1;
	/// <summary>
	/// Once Retain sets this, PopView still calls Back but leaves the controller on the stack.
	/// </summary>
	private bool retainFlag = false;
	private void Awake(){
	}
		
	private void Start(){
	}

	public virtual void Back(GameObject nextGo){
	}

	public void Remove(){
		Destroy(this.gameObject);
		Remove(false);
	}
	public void Remove(bool handle){
		// Destroying at once, rather than at the end of the frame, means the unload and collection
		// that follow already see the object gone.
		if(handle){
			DestroyImmediate(this.gameObject);
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		}else{
			Destroy(this.gameObject);
		}
	}
	//标记保留状态
	public void Retain(){
		retainFlag	= true;
	}
	//获取保留状态
	public bool IsRetain(){
		return retainFlag;
	}
	//push view
	public void PushView(AbstractController ac){
		viewStack.Add(ac);
	}
	//pop
	public void PopView(){
		int	count = viewStack.Count;
		if(count > 0){
			// Skips entries whose controllers were destroyed, so the top entry is always a live
			// controller; with none left there is nothing to go back to.
			for(;count > 0 && null == viewStack[count-1];count--){
				viewStack.RemoveAt(count-1);
			}
		}
		// Count now points past the topmost live controller.
		if(count == 0){
			return;
		}
		// Back runs before removal. The bottom entry is never removed, so the first pushed screen
		// stays as the root: with [A,B], one Escape calls B.Back and drops B, and the next calls
		// A.Back and keeps A.
		viewStack[count-1].Back(null);
		if(count > 1 && !viewStack[count-1].IsRetain()){
			viewStack.RemoveAt(count-1);
		}
	}
	
	public virtual void Update(){
		// A subclass that overrides Update without calling base.Update takes that controller out
		// of this back handling.
		if(Input.GetKeyUp(KeyCode.Escape) && viewStack.Count > 0 && backFrame != Time.frameCount){
			backFrame = Time.frameCount;
			// The frame is stamped before this check, so a ViewGuide-tagged object blocks going
			// back for every controller in that frame.
			GameObject guide = GameObject.FindGameObjectWithTag("ViewGuide");
			if(null == guide){
				PopView();    //这是回退 
			}
		}

	}
	
	private void LateUpdate(){
	}


	/// <summary>
	/// True only when the UIRoot-tagged object carries a CarController.
	/// </summary>
	public bool IsNeedSwitchCarView(){
		GameObject	go = GameObject.FindGameObjectWithTag("UIRoot");
		if(null != go && null != go.GetComponent<CarController>()){
			return true;
		}
		return false;
	}
	public void HideLevelView(){
		if(null == GameObject.FindGameObjectWithTag("ViewLevelDetail")){
			GameObject	go	=	GameObject.FindGameObjectWithTag("UIRoot");
			if(null != go && null != go.GetComponent<LevelView>()){
			}
		}
	}
	public void ShowLevelView(){
		if(null == GameObject.FindGameObjectWithTag("ViewLevelDetail")){
			GameObject	go	=	GameObject.FindGameObjectWithTag("UIRoot");
			if(null != go	&& null != go.GetComponent<LevelView>()){
			}
		}
	}
	public void DisableCarView(){
		CommonController	gc	=	SceneConstant.CommonController;
		if(null != gc){
			gc.DisableView();
		}
	}
	public void EnableCarView(){
		CommonController	gc	=	SceneConstant.CommonController;
		if(null != gc){
			gc.EnableView();
		}
	}
	public void DisableLevelView(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("UIRoot");
		if(null != go && null != go.GetComponent<LevelView>()){
		}
	}
	public void EnableLevelView(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("UIRoot");
		if(null != go	&& null != go.GetComponent<LevelView>()){
		}
	}
	public void DisableStoreView(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("ViewNewStore");
		if(null != go && null != go.GetComponent<NewStoreController>()){
		}
	}
	public void EnableStoreView(){
		GameObject	go	=	GameObject.FindGameObjectWithTag("ViewNewStore");
		if(null != go	&& null != go.GetComponent<NewStoreController>()){
		}
	}
}
