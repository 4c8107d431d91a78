/*
 * Draws an integer with digit sprites, capped at maxValue. It redraws only when the value changes
 * and can hide itself one second later.
 */
using UnityEngine;

public class RaceUI_Num : AbstractWidget {

    public int maxValue = 999;

    private int[] nums = new int[4];

    protected static readonly string[] symbolArray = new string[]{
        "efx_0","efx_1","efx_2","efx_3","efx_4","efx_5",
        "efx_6","efx_7","efx_8","efx_9"
	};

    private static readonly Vector3 offset = new Vector3(50f, 0f, 0f);

    public UISprite[] array;
    public GameObject whole;

    private int currentValue = -1;
	protected int checkIndex;

    public virtual void Show(int value, bool autoHide) {
		if(value > maxValue) {
			value = maxValue;
		}
		// The same value returns early, so it neither redraws nor restarts the auto-hide timer.
		if(currentValue == value) {
			return;
		}
		currentValue = value;

		if(!whole.activeSelf) {
			whole.SetActive(true);
		}


		// Collects digits least-significant first, then writes them reversed so array[0] holds the
		// leading digit. For example, 305 gives nums 5, 0, 3 and shows 3, 0, 5, and the remaining
		// sprites are cleared. nums holds 4 digits.
		checkIndex = 0;
		while(value >= 10) {
			nums[checkIndex++] = value % 10;
			value /= 10;
		}
		nums[checkIndex] = value;
		
		for(int i = 0; i <= checkIndex ; i++) {
			array[i].spriteName = symbolArray[(nums[checkIndex-i])];
		}
		for(int i = checkIndex+1; i < array.Length; i++) {
			array[i].spriteName = null;
		}

		if(autoHide) {
			AsyncHide();
		}
    }

	public override void Hide() {
		CancelInvoke("Hide");
		whole.SetActive(false);
	}

	/// <summary>
	/// Each call restarts the one-second hide timer.
	/// </summary>
	public void AsyncHide() {
		CancelInvoke("Hide");
		Invoke("Hide", 1.0f);
	}
}
