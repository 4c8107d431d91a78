/*
 * Base NGUI widget that scales its local position or scale by the screen ratios in Constant on
 * Start. It also adjusts any SwitchWidget, SwitchScaleWidget, UIButtonScale or TweenScale on the
 * same object, so their animation endpoints match the adapted size. It keeps the click delegate,
 * so Disabled can detach it from UIEventListener and Enabled can put it back.
 */
using UnityEngine;

public class AbstractWidget : MonoBehaviour {
	public bool needAdapt = true;
	public bool needScale = false;
	public bool needStretch = false;
	public GameObject target;
	public Transform trans;
	private bool canClick = true;
	private UIEventListener.VoidDelegate widgetListener;

	public virtual void Start(){
		target = gameObject;
		trans = transform;
		AdaptView();
	}
	
	public void AdaptView(){
		if(needAdapt){
			SwitchWidget sw = gameObject.GetComponent<SwitchWidget>();
			// When a SwitchWidget starts from its from point, the object is placed there and only
			// the target is scaled. With hpScreenRatio 1.5 and vpScreenRatio 1.2, a target of
			// (100,40,0) becomes (150,48,0).
			if(null == sw || !sw._from){
				transform.localPosition = Vector3.Scale(transform.localPosition,new Vector3(Constant.hpScreenRatio,Constant.vpScreenRatio,1));
			}else if(sw._from){
				transform.localPosition = sw.from;
				sw.to = Vector3.Scale(sw.to, new Vector3(Constant.hpScreenRatio,Constant.vpScreenRatio,1));
			}
		}
		if(needScale){
			SwitchScaleWidget sw = gameObject.GetComponent<SwitchScaleWidget>();
			Vector3 scale = transform.localScale;
			// Unless a scale switch runs on start with a delay, the current scale is multiplied.
			// Otherwise the object is set to the switch's target and the scaled from value becomes
			// the base.
			if(null == sw || !(sw.runOnStart && sw.runDelay)){
				transform.localScale = Vector3.Scale(transform.localScale,new Vector3(Constant.uiScale,Constant.uiScale,1));
				scale = transform.localScale;
			}else{
				transform.localScale = sw.to;
				sw.from = Vector3.Scale(sw.from, new Vector3(Constant.uiScale,Constant.uiScale,1));
				scale = sw.from;
			}
			UIButtonScale buttonScale = GetComponent<UIButtonScale>();
			if(buttonScale){
				// The button's resting scale becomes the adapted scale, so a press returns to the
				// adapted size and not to the unscaled one.
				buttonScale.MScale = scale;
				buttonScale.hover = Vector3.Scale(buttonScale.hover, new Vector3(Constant.uiScale,Constant.uiScale,1));
			}
			TweenScale tweenScale = GetComponent<TweenScale>();
			if(null != tweenScale){
				tweenScale.from = Vector3.Scale(tweenScale.from, new Vector3(Constant.uiScale ,Constant.uiScale,1));
				tweenScale.to = Vector3.Scale(tweenScale.to, new Vector3(Constant.uiScale ,Constant.uiScale,1));
			}
		}else if(needStretch){
			transform.localScale = Vector3.Scale(transform.localScale,new Vector3(Constant.hpScreenRatio,Constant.vpScreenRatio,1));
		}
	}
	
	public void SetPos(Vector3 pos){
		transform.localPosition = pos;
	}

	public virtual void Show(){
		if(!gameObject.activeSelf){
			gameObject.SetActive(true);
		}
	}
	public virtual void Hide(){
		if(gameObject.activeSelf){
			gameObject.SetActive(false);
		}
	}

	public void Remove(){
		Destroy(gameObject);
	}
	public virtual void OutView(){
	}

	public virtual void InView(){
	}
	
	public void SetDelegate(UIEventListener.VoidDelegate del){
		// The delegate is stored so Enabled can attach it again after Disabled clears it.
		widgetListener = del;
		UIEventListener.Get(gameObject).onClick = del;
	}
	public virtual void Disabled(){
		UIEventListener.Get(gameObject).onClick = null;
		canClick	=	false;
	}
	public virtual void Enabled(){
		UIEventListener.Get(gameObject).onClick = widgetListener;
		canClick = true;
	}
	public bool IsCanClick{
		get{return canClick;}
		// The setter changes only the flag; the click listener is left as it is.
		set{canClick = value;}
	}
	public void SetAlpha(float al){
		UIWidget[] wids = GetComponentsInChildren<UIWidget>();
		foreach(UIWidget wid in wids){
			wid.alpha = al;
		}
	}
	public UIEventListener.VoidDelegate CarWidgetListener{
		get{return widgetListener;}
	}
	
}
