using UnityEngine;

public class HelpView : AbstractView {

	public GameObject helpGrid;
	public UIEventListener.VoidDelegate closeDelegate;

	// Use this for initialization
	void Awake () {
		
	}

	// Use this for initialization
	void Start () {
		// One item per help row, passing the row index.
		for(int i = 0; i < HelpInfoData.helpInfoArray.Length; i++){
			ItemQAWidget.Create(helpGrid, i);
		}
	}
}
