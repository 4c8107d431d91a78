using UnityEngine;

public class FinishedUI : MonoBehaviour {

	public UILabel labelStatus;
	/// <summary>
	/// Maps a finish status code to its label text; any code other than 0, 1 or 2 yields null,
	/// which clears the label.
	/// </summary>
	private string GetStatusText(int status) {
		switch (status) {
		case 0:
			return "到达终点";
		case 1:
			return "时间耗尽";
		case 2:
			return "车辆报废";
		}
		return null;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void Show(int status) {
		labelStatus.text = GetStatusText(status);
	}
}
