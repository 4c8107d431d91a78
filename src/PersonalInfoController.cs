/*
 * Controls the personal info panel, which edits the player name and head. Create instantiates the
 * prefab, stores an optional callback for when the panel closes, and pushes the panel onto the
 * previous controller. OnNameSubmit cleans the typed name, cuts it to eight characters and saves
 * it, or restores the saved name if nothing is left.
 */
using UnityEngine;

public class PersonalInfoController : AbstractController
{
    //界面展示的脚本类
    private PersonalInfoView personalInfoView;
    
    void Awake()
    {
        personalInfoView = GetComponent<PersonalInfoView>();
        personalInfoView.OnBackFunc = Back;
    }

    /**初始化*/
    void Start()
    {
        
    }

    public override void Back(GameObject sender)
    {
        // The callback is optional; it runs with a null sender before the panel is removed.
        if(mAfterBackEvent != null)
        {
            mAfterBackEvent(null);
        }
        Remove();
    }

    public UIEventListener.VoidDelegate mAfterBackEvent;
    public void SetDelAfterBack(UIEventListener.VoidDelegate call)
    {
        mAfterBackEvent = call;
    }    
    public void OnNameSubmit()
    {
        string sname = NGUIText.StripSymbols(personalInfoView.GetInputName());
        if (!string.IsNullOrEmpty(sname))
        {
            // Example: a 10-character name keeps its first 8 characters, and the input is
            // rewritten to show the shortened name.
            if (sname.Length > 8)
            {
                sname = sname.Substring(0, 8);
                personalInfoView.SetInputName(sname);
            }

            GameSettings.HeroName = sname;

        }
        else
        {
            personalInfoView.SetInputName(GameSettings.HeroName);
        }
    }

    /**静态方法，创建个人信息界面*/
    public static AbstractController Create(AbstractController prevController, UIEventListener.VoidDelegate afterBack)
    {
        //通过资源加载创建游戏物体
        GameObject uiPrefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewPersonalInfo"));
        uiPrefab.GetComponent<PersonalInfoController>().SetDelAfterBack(afterBack);

        AbstractController controller = uiPrefab.GetComponent<PersonalInfoController>();
        prevController.PushView(controller);

        return controller;
    }
}
