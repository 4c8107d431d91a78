/*
 * Creates UI particle effects from prefabs under a Resources folder and attaches them to parents
 * the caller supplies. Each Show method follows the same steps: load the prefab by one of the path
 * constants, instantiate it, reparent it and reset its local transform. It then hands the given
 * UIWidget to every SZUIRenderQueueToWidget the effect carries (all effects except the win effect)
 * and, for some effects, the given Transform to each ParticleWidget. The class keeps no state, so
 * each call makes a new instance that nothing here ever destroys. ResetEffectLine places the line
 * effect for ShowEffectLine and can be called again on an existing instance.
 */
using UnityEngine;

/// <summary>
/// 粒子特效常量
/// </summary>
public class ParticleConstant : MonoBehaviour {
	
	//赢粒子
	public const string EFFECT_WIN = "Prefab/Particle/EffectWin";
	//礼包下大光圈
	public const string EFFECT_BOX = "Prefab/Particle/EffectBox";
	//打开宝箱的粒子
	public const string EFFECT_OPEN_BOX = "Prefab/Particle/EffectOpenBox";
	//背景倾斜方向上飞舞绿色道具1
	public const string EFFECT_PROP_01 = "Prefab/Particle/EffectProp01";
	//背景倾斜逆方向上飞舞蓝紫色道具
	public const string EFFECT_PROP_02 = "Prefab/Particle/EffectProp02";
	//背景倾斜方向上飞舞绿色道具2
	public const string EFFECT_PROP_03 = "Prefab/Particle/EffectProp03";
	//闪动箭头
	public const string EFFECT_BTN_SCAN = "Prefab/Particle/EffectBtnScan";
	//中心光圈(新)
	public const string EFFECT_HALONEW = "Prefab/Particle/EffectHaloNew";
	//升级助手下粒子效果
	public const string EFFECT_UPGRADE_ASSISTANT = "Prefab/Particle/EffectUpgradeAssistant";
	//聚焦粒子效果
	public const string EFFECT_FOCUS = "Prefab/Particle/EffectFocus";
	//线条粒子效果
	public const string EFFECT_LINE = "Prefab/Particle/EffectLine";
	//升级性能点1粒子效果
	public const string EFFECT_UPGRADE_PERFORMANCE_01 = "Prefab/Particle/EffectUpgradePerformance01";
	//升级性能点2粒子效果
	public const string EFFECT_UPGRADE_PERFORMANCE_02 = "Prefab/Particle/EffectUpgradePerformance02";
	//fvf光闪效果 
	public const string EFFECT_ITEM_LIGHT = "Prefab/Particle/EffectItemLight";
	//零件点击闪动变化效果（绿光） 
	public const string EFFECT_ITEM_LIGHT_MOVE = "Prefab/Particle/EffectItemLightMove";
	//零件点击闪动变化效果（大绿光） 
	public const string EFFECT_ITEM_LIGHT_BIG = "Prefab/Particle/EffectItemLightBig";
	//零件点击闪动变化效果（橙光） 
	public const string EFFECT_ITEM_LIGHT_MIDDLE = "Prefab/Particle/EffectItemLightMIDDLE";
	
	
	/// <summary>
	/// 胜利后的光晕粒子
	/// </summary>
    public static float[] ShowEffectWin(GameObject btnRetry, GameObject effParent)
    {
		// A path with no prefab under a Resources folder makes Resources.Load return null and the
		// instantiation fails. The cast assumes the asset is a GameObject prefab.
		GameObject effWin = (GameObject)Object.Instantiate(Resources.Load(EFFECT_WIN));
		// Assigning transform.parent keeps the world pose, so the next three lines overwrite local
		// position, rotation and scale. This puts the effect at the parent's origin, with the
		// parent's orientation and size.
		effWin.transform.parent = btnRetry.transform;
		effWin.transform.localPosition = new Vector3(0,0,0);
		effWin.transform.localEulerAngles = new Vector3(0,0,0);
		effWin.transform.localScale = new Vector3(1,1,1);
		// Returns a new array of five fixed values instead of the effect, so this call gives the
		// caller no handle to the instance.
		return new float[]{1.0f,1.5f,1.8f,2.3f,3.0f};
	}
	
	
	
	/// <summary>
	/// 宝箱下面粒子
	/// </summary>
	/// <returns>返回宝箱下大光圈对象.</returns>
	/// <param name="parent">父节点.</param>
	/// <param name="effectDepth">特效的深度.</param>
	public static GameObject ShowEffectBox(GameObject parent, UIWidget effectDepth)
	{
			// The ring is returned, so the caller holds a handle to it, unlike ShowEffectOpenBox.
			GameObject effectLightBox=(GameObject)Object.Instantiate(Resources.Load(EFFECT_BOX));
			effectLightBox.transform.parent=parent.transform;
			// A local z of -1 places the effect one unit along the parent's negative z axis.
			// Several methods here repeat this offset.
			effectLightBox.transform.localPosition=new Vector3(0,0,-1);
			effectLightBox.transform.localEulerAngles=new Vector3(0,0,0);
			effectLightBox.transform.localScale=new Vector3(1,1,1);
	
			// GetComponentsInChildren includes the root and, by default, skips components on
			// inactive objects. An empty result links nothing and raises no error.
			SZUIRenderQueueToWidget[] effectRenders=effectLightBox.GetComponentsInChildren<SZUIRenderQueueToWidget>();
			foreach(SZUIRenderQueueToWidget effectRender in effectRenders)
			{
				effectRender.widget=effectDepth;
			}
		return effectLightBox;
	
	}
	
	/// <summary>
	/// 打开宝箱发光效果
	/// </summary>
	/// <param name="parent">父节点.</param>
	/// <param name="effectDepth">特效的深度.</param>
	public static void ShowEffectOpenBox(GameObject parent, UIWidget effectDepth)
	{
			// Built the same way as ShowEffectBox, but nothing is returned, so the instance can
			// only be found through the parent's children.
			GameObject effectOpenBox=(GameObject)Object.Instantiate(Resources.Load(EFFECT_OPEN_BOX));
			effectOpenBox.transform.parent=parent.transform;
			effectOpenBox.transform.localPosition=new Vector3(0,0,-1);
			effectOpenBox.transform.localEulerAngles=new Vector3(0,0,0);
			effectOpenBox.transform.localScale=new Vector3(1,1,1);
	
			SZUIRenderQueueToWidget[] renders=effectOpenBox.GetComponentsInChildren<SZUIRenderQueueToWidget>();
			foreach(SZUIRenderQueueToWidget render in renders)
			{
				render.widget=effectDepth;
			}
	
	}
	
	 /// <summary>
	/// 卡片等级、充值界面左边的背景卡通运动物品
	/// </summary>
	/// <returns>粒子特效对象.</returns>
	/// <param name="effParent">背景父节点.</param>
	/// <param name="tf">特效的父节点.</param>
	/// <param name="obj">以此为特效定位.</param>
	public static GameObject ShowEffectPropBG01(GameObject effParent,Transform tf, GameObject obj,UIWidget widget)
	{
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_PROP_01));
		go.transform.parent=effParent.transform;
		// x and y come from obj's local position, which is measured in obj's parent space but
		// applied under effParent. The effect lines up with obj only when both sit under the same
		// frame.
		go.transform.localPosition=new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y,-1);
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=widget;
		}
		// Both loops walk the whole hierarchy, so nested emitters get the same widget and
		// transform as the root.
		ParticleWidget[] particles=go.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget particle in particles)
		{
			particle.parent=tf;
		}
		return go;
	}
	 /// <summary>
	/// 卡片等级、充值界面右边的背景卡通运动物品
	/// </summary>
	/// <param name="effParent">背景父节点.</param>
	/// <param name="tf">特效的父节点.</param>
	/// <param name="obj">以此为特效定位.</param>
	public static void ShowEffectPropBG02(GameObject effParent,Transform tf, GameObject obj, UIWidget widget)
	{
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_PROP_02));
		go.transform.parent=effParent.transform;
		go.transform.localPosition=new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y,-1);
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		
		// Only the root's components are set here. The prefab root must carry both
		// SZUIRenderQueueToWidget and ParticleWidget, or GetComponent returns null and the
		// assignment throws. Children keep their own settings.
		go.GetComponent<SZUIRenderQueueToWidget>().widget=widget;
		go.GetComponent<ParticleWidget>().parent=tf;
	}
	
	/// <summary>
	/// 卡片等级、充值界面左边的背景卡通运动物品
	/// </summary>
	/// <param name="effParent">背景父节点.</param>
	/// <param name="tf">特效的父节点.</param>
	/// <param name="obj">以此为特效定位.</param>
	public static void ShowEffectPropBG03(GameObject effParent,Transform tf, GameObject obj, UIWidget widget)
	{
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_PROP_03));
		go.transform.parent=effParent.transform;
		go.transform.localPosition=new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y,-1);
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		// Same root-only rule as ShowEffectPropBG02: both components must sit on the prefab root.
		go.GetComponent<SZUIRenderQueueToWidget>().widget=widget;
		go.GetComponent<ParticleWidget>().parent=tf;
	}
	
	
	/// <summary>
	/// 对按钮放到上面的粒子效果
	/// </summary>
	/// <param name="parent">父对象.</param>
	/// <param name="gameObject">目标.</param>
	/// <param name="effectDepth">目标的深度.</param>
	/// <param name="particleRealVelocityX">按钮x方向粒子初始速度.</param>
	/// <param name="particleRealVelocityY">按钮y方向粒子初始速度.</param>
	/// <param name="particleScaleX">缩放x 比例，务必大于1,不大于整体效果无作用.</param>
	/// <param name="startPosition">设粒子初始位置，该处是基于按钮中心的偏离值.</param>
	public static void ShowEffectBtnScan(GameObject parent, GameObject gameObject,UIWidget effectDepth,float particleRealVelocityX,float particleRealVelocityY,float particleScaleX,Vector3 startPosition)
	{
		GameObject effectBtnScan=(GameObject)Object.Instantiate(Resources.Load(EFFECT_BTN_SCAN));
		effectBtnScan.transform.parent=parent.transform;
		// A fixed local offset. Unlike the other methods, local rotation is not reset and stays as
		// reparenting left it.
		effectBtnScan.transform.localPosition = new Vector3(-115, 0, -1);
		effectBtnScan.transform.localScale = new Vector3(1, 1, 1);
		
		SZUIRenderQueueToWidget[] effectRenders=effectBtnScan.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget effectRender in effectRenders)
		{
			effectRender.widget=effectDepth;
		}
	}
	
	
	/// <summary>
	/// 中心发光新(播放循环)
	/// </summary>
	/// <param name="parent">父对象.</param>
	/// <param name="tf">特效的父节点.</param>
	/// <param name="go">定位对象.</param>
	/// <param name="effectDepth">特效的深度.</param>
	public static void ShowEffectHaloNew(GameObject parent, Transform tf,GameObject go,UIWidget effectDepth)
	{
		GameObject effHalo=(GameObject)Object.Instantiate(Resources.Load(EFFECT_HALONEW));
		effHalo.transform.parent=parent.transform;
		// UnityEngine.Object's == also treats a destroyed go as null, so both cases fall back to
		// the parent's origin at z -1. Otherwise x and y are copied from go's local position.
		effHalo.transform.localPosition=(null==go)? new Vector3(0, 0, -1):new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, -1);
		effHalo.transform.localEulerAngles=new Vector3(0,0,0);
		effHalo.transform.localScale=new Vector3(1,1,1);
		// Root-only assignment: the halo prefab root must carry both components, or GetComponent
		// returns null and this line throws.
		effHalo.GetComponent<SZUIRenderQueueToWidget>().widget=effectDepth;
		effHalo.GetComponent<ParticleWidget>().parent=tf;
	}
	
	/// <summary>
	/// 显示升级助手下粒子效果
	/// </summary>
	/// <param name="btnGradeLevelRetry_Red">按钮升级助手.</param>
	/// <param name="tf">特效的父节点.</param>
	/// <param name="effectDepth">特效的深度.</param>
	public static GameObject ShowEffectUpgradeAssistant(GameObject btnGradeLevelRetry_Red,Transform tf,UIWidget effectDepth)
	{
			GameObject effectLight=(GameObject)Object.Instantiate(Resources.Load(EFFECT_UPGRADE_ASSISTANT));
			// The effect is parented directly to the button object, so it moves and hides with
			// that button.
			effectLight.transform.parent=btnGradeLevelRetry_Red.transform;
			effectLight.transform.localPosition=new Vector3(0,0,-1);
			effectLight.transform.localEulerAngles=new Vector3(0,0,0);
			effectLight.transform.localScale=new Vector3(1,1,1);
			SZUIRenderQueueToWidget[] renders=effectLight.GetComponentsInChildren<SZUIRenderQueueToWidget>();
			foreach(SZUIRenderQueueToWidget render in renders)
			{
				render.widget=effectDepth;
			}
			ParticleWidget[] particles=effectLight.GetComponentsInChildren<ParticleWidget>();
			foreach(ParticleWidget particle in particles)
			{
				particle.parent=tf;
			}
			return effectLight;
	}
	
	/// <summary>
	/// 显示升级性能点1粒子效果
	/// </summary>
	/// <param name="sv">槽对象，以此设定父节点及层级.</param>
	/// <param name="tf">特效容器要求的对象.</param>
	public static GameObject ShowEffectUpgradePerformance01(GameObject sv,Transform tf,UIWidget effectDepth)
	{
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_UPGRADE_PERFORMANCE_01));
		go.transform.parent=sv.transform;
		// A fixed offset of (320, 20, 0) inside sv's space, with z 0 rather than -1.
		go.transform.localPosition=new Vector3(320, 20, 0);
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		ParticleWidget[] particles=go.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget particle in particles)
		{
			particle.parent=tf;
		}
		return go;
	}
	
	/// <summary>
	/// 显示升级性能点2粒子效果
	/// </summary>
	/// <param name="gameObject">以此为特效的容器.</param>
	/// <param name="tf">容器要求的特效父节点.</param>
	/// <param name="effectDepth">特效的深度.</param>
	/// <returns>粒子特效.</returns>
    public static GameObject ShowEffectUpgradePerformance02(GameObject gameObject, Transform tf, UIWidget effectDepth)
    {
    	GameObject effectLight=(GameObject)Object.Instantiate(Resources.Load(EFFECT_UPGRADE_PERFORMANCE_02));
		effectLight.transform.parent=gameObject.transform;
		// Sits at gameObject's origin with z 0, so its placement depends only on the container.
		effectLight.transform.localPosition=new Vector3(0,0,0);
		effectLight.transform.localEulerAngles=new Vector3(0,0,0);
		effectLight.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=effectLight.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		ParticleWidget[] particles=effectLight.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget particle in particles)
		{
			particle.parent=tf;
		}
		return effectLight;
    }
	
	/// <summary>
	/// 赋予聚焦粒子显示
	/// </summary>
	/// <param name="parentGO">父节点.</param>
	/// <param name="tf">特效的父节点容器.</param>
	/// <param name="effectDepth">深度.</param>
	/// <param name="vector">对象的位置.</param>
	/// <returns>特效容器.</returns>
    public static GameObject ShowEffectFocus(GameObject parentGO, Transform tf, UIWidget effectDepth, Vector3? vector)
    {
    	GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_FOCUS));
		go.transform.parent=parentGO.transform;
		// A null vector places the focus at the parent's origin. A value such as (120, -40, 0) is
		// used as given in parentGO's space.
		go.transform.localPosition=(null==vector)? new Vector3(0,0,0):vector.Value;
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		ParticleWidget[] particles=go.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget particle in particles)
		{
			particle.parent=tf;
		}
		return go;
    }
	
	/// <summary>
	/// 展示线条粒子.
	/// </summary>
	/// <param name="parentGO">父容器.</param>
	/// <param name="tf">特效的父节点容器.</param>
	/// <param name="effectDepth">线条的深度.</param>
	/// <returns>线条粒子特效.</returns>
    public static GameObject ShowEffectLine(GameObject parentGO, Transform tf, UIWidget effectDepth)
    {
    	GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_LINE));
		
		// ResetEffectLine parents and places the instance first, so the widget and transform links
		// below are made on an object already under parentGO.
		ResetEffectLine(parentGO,go);
		
		
		
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		ParticleWidget[] particles=go.GetComponentsInChildren<ParticleWidget>();
		foreach(ParticleWidget particle in particles)
		{
			particle.parent=tf;
		}
		// ParticleEmitter is Unity's legacy particle component. Setting emit to true starts
		// emission on every emitter in the hierarchy, and ShowEffectLine is the only method here
		// that does this.
		ParticleEmitter[] emits=go.GetComponentsInChildren<ParticleEmitter>();
		foreach(ParticleEmitter emit in emits)
		{
			emit.emit=true;
		}
		return go;
    }
	
	/// <summary>
	/// 重置效果线.
	/// </summary>
	/// <param name="parentGO">Parent GO.</param>
	/// <param name="go">Go.</param>
	public static void ResetEffectLine(GameObject parentGO,GameObject go)
	{
		// GetComponentInChildren checks go itself first, and every GameObject has a Transform, so
		// tff is go's own transform and the branch below runs.
		Transform tff=go.GetComponentInChildren<Transform>();
		go.transform.parent=parentGO.transform;
		if(tff!=null)
		{
			// localPosition is read after reparenting, so it is the old world position expressed
			// in parentGO's space. x is that value times (1 - SKILLUPMAXEFF) only when
			// SKILLUPMAXEFF is above 0.9, and 0 otherwise. For example, 0.95 with x 200 gives 10,
			// while 0.5 gives 0. y and z are always 0.
			go.transform.localPosition = new Vector3(Constant.SKILLUPMAXEFF > 0.9f ?tff.localPosition.x * (1-Constant.SKILLUPMAXEFF): 0 , 0, 0);
		}
		
		// Rotation and scale are reset on every call, so re-running this on an existing line
		// restores them too.
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
	}
	
	/// <summary>
	/// fvf光闪
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	/// <param name="effectDepth">Effect depth.</param>
    public static GameObject ShowEffectItemLight(GameObject gameObject, UIWidget effectDepth)
    {
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_ITEM_LIGHT));
		go.transform.parent=gameObject.transform;
		// The widget's local position, measured in its own parent's space, is copied into
		// gameObject's space. The light lands on the widget only when gameObject is that widget's
		// parent or shares its frame. effectDepth must not be null.
		go.transform.localPosition = effectDepth.transform.localPosition;
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		return go;
    }
	
	/// <summary>
	/// 零件点击闪动变化效果（绿光）
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	/// <param name="effectDepth">Effect depth.</param>
    public static GameObject ShowEffectItemLightMove(GameObject gameObject, UIWidget effectDepth)
    {
		// Identical to ShowEffectItemLight apart from the prefab path, including the position
		// copied from effectDepth.
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_ITEM_LIGHT_MOVE));
		go.transform.parent=gameObject.transform;
		go.transform.localPosition = effectDepth.transform.localPosition;
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		return go;
    }
	
	/// <summary>
	/// 零件点击闪动变化效果（橙光）
	/// </summary>
	/// <param name="parent">Parent.</param>
	/// <param name="effectDepth">Effect depth.</param>
    public static GameObject ShowEffectItemLightMiddle(GameObject parent, UIWidget effectDepth)
    {
		// Identical to ShowEffectItemLight apart from the prefab path.
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_ITEM_LIGHT_MIDDLE));
		go.transform.parent=parent.transform;
		go.transform.localPosition = effectDepth.transform.localPosition;
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		return go;
    }
	
	/// <summary>
	/// 零件点击闪动变化效果（大绿光）
	/// </summary>
	/// <param name="parentObj">Parent object.</param>
	/// <param name="effectDepth">Effect depth.</param>
    public static GameObject ShowEffectItemLightBig(GameObject parentObj, UIWidget effectDepth)
    {
		// Identical to ShowEffectItemLight apart from the prefab path.
		GameObject go=(GameObject)Object.Instantiate(Resources.Load(EFFECT_ITEM_LIGHT_BIG));
		go.transform.parent=parentObj.transform;
		// Same rule: the widget's local position is reused inside parentObj's space.
		go.transform.localPosition = effectDepth.transform.localPosition;
		go.transform.localEulerAngles=new Vector3(0,0,0);
		go.transform.localScale=new Vector3(1,1,1);
		SZUIRenderQueueToWidget[] renders=go.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		foreach(SZUIRenderQueueToWidget render in renders)
		{
			render.widget=effectDepth;
		}
		return go;
    }
}
