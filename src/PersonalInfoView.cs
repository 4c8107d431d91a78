/*
 * Backs the personal info panel: Awake sets the two titles from i18n, then Start fills the name
 * input and switches on the first head toggle whose sprite name matches the saved head.
 * GetInputName and SetInputName give the controller access to the input text.
 */
using UnityEngine;

/**渲染界面类*/
public class PersonalInfoView : AbstractView
{
    public UILabel mTitle;
    public UIInput mNameInput;
    public UILabel mHeadTitle;
    public GameObject mHeadsRoot;
    public UIEventListener.VoidDelegate OnBackFunc;
    /**初始化UI内容*/
    void Awake()
    {
        mTitle.text = i18n.GetString(430);
        mHeadTitle.text = i18n.GetString(431);
    }

    /**绑定功能*/
    void Start()
    {
        mNameInput.value = GameSettings.HeroName;
        UIToggle[] toggles = mHeadsRoot.GetComponentsInChildren<UIToggle>();
        foreach (UIToggle tog in toggles)
        {
            string spriteName = GameSettings.HeroHead;
            if (spriteName.Equals(tog.GetComponentInChildren<UISprite>().spriteName))
            {
                tog.value = true;
                break;
            }
        }
        
    }
    public string GetInputName()
    {
        return mNameInput.value;
    }
    public void SetInputName(string newName)
    {
        mNameInput.value = newName;
    }
    
}
