/*
 * Edits the player's name and head picture. Start stores the saved name and head, puts the name
 * into the input and checks the matching head toggle. OnNameSubmit cleans and saves a new name.
 * Callback reports the values captured at Start, so a change can be detected when the page closes.
 */
using UnityEngine;

public class ItemProfileWidget : AbstractWidget
{
	public UILabel labName;
	public UIInput inputName;
	public UILabel labHead;
	public GameObject objHeadRoot;
	
	private string oldName;
	private string oldHead;
	
	private void Awake()
    {
		labName.text = i18n.GetString(430);
		labHead.text = i18n.GetString(431);
	}
	
	public override void Start()
    {
        UMengConstant.CheckFirstPersonalView();
        
        // Captured only once, when the page first starts. Later Hide and Show cycles keep these
        // first values.
        oldName = GameSettings.HeroName;
		oldHead = GameSettings.HeroHead;
		
		inputName.value = GameSettings.HeroName;
		
		foreach (UIToggle toggle in objHeadRoot.GetComponentsInChildren<UIToggle>()) 
		{
			// The head whose sprite name equals the saved head is checked; none matches if
			// nothing is saved.
			if (GameSettings.HeroHead.Equals(toggle.GetComponentInChildren<UISprite>().spriteName)) 
			{
				toggle.value = true;
				break;
			}
		}
	}
	
	/// <summary>
	/// Strips NGUI symbol markup and keeps at most 8 characters. Example: "ABCDEFGHIJ" is saved as
	/// "ABCDEFGH", and the input is updated to match. If nothing is left after stripping, the input
	/// falls back to the saved name and nothing is written.
	/// </summary>
	public void OnNameSubmit()
	{
		string newName = NGUIText.StripSymbols(inputName.value);
		if (!string.IsNullOrEmpty(newName)) 
		{
			if (newName.Length > 8) 
			{
				newName = newName.Substring (0, 8);
				inputName.value = newName;
			}
			GameSettings.HeroName = newName;
		} else 
		{
			inputName.value = GameSettings.HeroName;
		}
	}
	
	public void Init()
    {
        AdaptView();
    }
    
    public void Callback()
    {
        UMengConstant.CheckFirstPersonalChange(oldName, oldHead);
    }
    
    public static ItemProfileWidget Create (GameObject objParent)
    {
        GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemProfile"));
        obj.transform.parent = objParent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = objParent.transform.localScale;
        obj.transform.localEulerAngles = objParent.transform.localEulerAngles;
        
        ItemProfileWidget item = obj.GetComponent<ItemProfileWidget>();
        item.Init();
        return item;
    }
}
