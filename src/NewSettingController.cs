/*
 * Controls the settings panel: Create instantiates the prefab, Awake routes the view's close
 * delegate to Back, and Back just removes the panel.
 */
using UnityEngine;

public class NewSettingController : AbstractController
{

    private NewSettingView settingView;

    void Awake()
    {
        settingView = GetComponent<NewSettingView>();
        //绑定事件
        settingView.mContinueFun = Back;

    }

    /**重载后退函数*/
    public override void Back(GameObject sender)
    {

        Remove();
    }

    /**静态方法，创建Setting界面*/
    public static AbstractController Create()
    {
        GameObject uiPrefab = (GameObject)Instantiate(Resources.Load("Prefab/View/NewViewSetting"));
        return uiPrefab.GetComponent<NewSettingController>();
    }

}
