/*
 * Static factory that builds dialogs by cloning prefabs loaded from Resources and placing each
 * clone over a parent object, by default the one tagged PanelRoot. Each Create method instantiates
 * its prefab, aligns the clone to the parent's transform and hands the content and callbacks to
 * the prefab's view. When a back controller is given, it pushes the new controller onto it before
 * returning that controller. The Remove methods look a dialog up by tag and destroy it, reporting
 * whether one was found.
 */
using UnityEngine;

/**
 * Component constant
 * 对话框及确认框全局属性管理类
 * 全局静态工厂方法, 直接创建Component
 */
public class ComponentConstant : MonoBehaviour {

    /**
     * 创建调用统一的Dialog
     * @param controller 创建视图的控制器对象
     * @param backController 隐藏上级视图对象, 为null则不操作
     * @param content 提示内容
     * @param eh 确认回调函数
     * @param ch 取消回调函数
     */
    public static DialogCommonController CreateDialog(CommonController controller, AbstractController backController, string content, UIEventListener.VoidDelegate eh, UIEventListener.VoidDelegate ch) {
        // Delegates to the overload below, passing the PanelRoot-tagged object as the parent.
        return CreateDialog(controller, GameObject.FindGameObjectWithTag("PanelRoot"), backController, content, eh, ch);
    }

    /**
     * @param parent 对话框在该GameObject下显示
     */
    public static DialogCommonController CreateDialog(CommonController controller, GameObject parent, AbstractController backController, string content, UIEventListener.VoidDelegate eh, UIEventListener.VoidDelegate ch) {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogCommon"));//创建克隆实例
        // A null parent falls back to PanelRoot, so that tagged object must exist in the scene or
        // the transform lookups below throw.
        if (null == parent) parent = GameObject.FindGameObjectWithTag("PanelRoot");
        // The clone becomes a sibling of parent, not its child, and copies parent's local
        // position, scale and rotation so it overlays parent exactly.
        obj.transform.parent = parent.transform.parent;
        obj.transform.localPosition = parent.transform.localPosition;
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;
        // The view is initialised before PushView, so it already holds its content and callbacks
        // when the controller is handed to backController.
        obj.GetComponent<DialogCommonView>().InitDialog(controller, content, eh, ch);
        if (null != backController) {
            backController.PushView(obj.GetComponent<DialogCommonController>());
        }
        return obj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Unlike CreateDialog, the parent is always the PanelRoot object and backController is used
    /// without a null check, so it must not be null here.
    /// </summary>
    public static AbstractController CreateAlert(CommonController controller, AbstractController backController, string content, UIEventListener.VoidDelegate h, UIEventListener.VoidDelegate ch) {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogCommon"));
        GameObject parent = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = parent.transform.parent;
        obj.transform.localPosition = parent.transform.localPosition;
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;
        // InitAlert builds on InitDialog and then strips the cancel button, leaving a single
        // centered ok button.
        obj.GetComponent<DialogCommonView>().InitAlert(controller, content, h, ch);
        backController.PushView(obj.GetComponent<DialogCommonController>());
        return obj.GetComponent<DialogCommonController>();
    }

    public static DialogLoadingController CreateDialogLoading(CommonController controller, GameObject parent, AbstractController backController, string content) {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogLoading"));
        if (null == parent) parent = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = parent.transform.parent;
        obj.transform.localPosition = parent.transform.localPosition;
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;
        obj.GetComponent<DialogLoadingView>().Init(controller, content);
        // Retain is called on the loading controller before it is pushed; the other factory
        // methods do not call it.
        obj.GetComponent<DialogLoadingController>().Retain();
        if (null != backController) {
            backController.PushView(obj.GetComponent<DialogLoadingController>());
        }
        return obj.GetComponent<DialogLoadingController>();
    }

    public static AdDialogController CreateAdDialog(GameObject parent, AbstractController backController, ShopInfo shopInfo, UIEventListener.VoidDelegate successedHandler, Constant.VoidStringDelegate failedHandler) {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/DialogAd"));
        if (null == parent) parent = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = parent.transform.parent;
        obj.transform.localPosition = parent.transform.localPosition;
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;
        obj.GetComponent<AdDialogView>().InitDialog(successedHandler, failedHandler, shopInfo);
        if (null != backController) {
            backController.PushView(obj.GetComponent<AdDialogController>());
        }
        return obj.GetComponent<AdDialogController>();
    }

    /// <summary>
    /// FindGameObjectWithTag returns a single object, so each call destroys at most one
    /// DialogCommon; call repeatedly to clear several. Destroy takes effect after the current
    /// frame's update.
    /// </summary>
    public static bool RemoveDialog() {
        GameObject obj = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != obj) {
            Destroy(obj);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogLoading() {
        GameObject obj = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != obj) {
            Destroy(obj);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogAd() {
        GameObject obj = GameObject.FindGameObjectWithTag("DialogAd");
        if (null != obj) {
            Destroy(obj);
            return true;
        }
        return false;
    }
}
