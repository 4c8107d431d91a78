using UnityEngine;

/// <summary>
/// Holds the option tab widgets and the back delegate. SetSelected and SetDelegate index
/// itemOptions by OptionEnum value, so the tabs must be ordered to match the enum and TAB_LABELS.
/// </summary>
public class OptionView : AbstractView 
{
	public UIEventListener.VoidDelegate onBack;

	public ItemOptionTabWidget[] itemOptions;

	private void Awake()
	{
		for (int i = 0; i< itemOptions.Length; i++) 
		{
			itemOptions[i].SetLabel(OptionController.TAB_LABELS[i]);
		}
	}

	private void Start()
    {
    }

	public void SetSelected(int selection) 
	{
		itemOptions [selection].Selected ();
	}

	public void SetDelegate (int selection, UIEventListener.VoidDelegate onDel) 
	{
		itemOptions [selection].SetDelChange (onDel);
	}
}
