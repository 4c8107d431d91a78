using UnityEngine;

/// <summary>
/// A single tab in the options view. It shows a localized label and, when its toggle turns on,
/// calls the delegate stored by SetDelChange.
/// </summary>
public class ItemOptionTabWidget : AbstractWidget
{
	private static Color ON_COLOR = new Color(0, 0.2f, 0.6f, 0.3f);
	private static Color OFF_COLOR = new Color(1, 1, 1, 0.3f);
	
	public UISprite spriteSel;
	
	public UILabel labelName;
	
	/// <summary>
	/// Fetched in Awake, so Selected and OnChange must not run before Awake.
	/// </summary>
	private UIToggle toggle;
	
	private UIEventListener.VoidDelegate onDel;
	
	private void Awake()
    {
		toggle = GetComponent<UIToggle>();
    }
	
	public override void Start ()
    {
        base.Start ();
    }

	public void SetLabel(int stringId)
	{
		labelName.text = i18n.GetString(stringId);;
	}

	public void SetDelChange(UIEventListener.VoidDelegate onDel)
	{
		this.onDel = onDel;
	}

	public void Selected()
	{
		toggle.value = true;
	}

	/// <summary>
	/// On turning on, the tab tints its sprite and calls the stored delegate with a null
	/// GameObject. Turning off only restores the other tint, so the tab handler runs only on
	/// selection.
	/// </summary>
	public void OnChange() 
	{
		if (toggle.value) 
		{
			spriteSel.color = OFF_COLOR;
			if (onDel != null) 
			{
				onDel(null);
			}
		} else 
		{
			spriteSel.color = ON_COLOR;
		}
	}
}
