using UnityEngine;

/// <summary>
/// Rescales a top or bottom edge background by Constant.vpScreenRatio and shifts it so the outer edge stays
/// put. Left and right do nothing.
/// </summary>
public class BorderWidget : MonoBehaviour
{

    public bool isTop;
    public bool isBottom;
    public bool isLeft;
    public bool isRight;
    public UISprite background;

    private void Start()
    {
        // When a SwitchWidget is present, its basePosition is shifted instead of the transform,
        // and isNotBorder is then set.
        SwitchWidget switchWidget = this.gameObject.GetComponent<SwitchWidget>();
        if (background)   
        {
            if (isTop)
            {
                if (null == switchWidget)
                {
                    // The shift is half the height truncated, times (1 - Ratio): with height 100
                    // and Ratio 0.8 it is 50 * 0.2 = 10.
                    this.transform.localPosition += new Vector3(0, ((int)(background.height / 2)) * (1 - Constant.vpScreenRatio), 0);
                }else{
                    switchWidget.basePosition += new Vector3(0, ((int)(background.height / 2)) * (1 - Constant.vpScreenRatio), 0);
                }
                // The height is scaled after the shift because the shift reads the old height.
                background.height = Mathf.RoundToInt(background.height * Constant.vpScreenRatio);
            }
            else if (isBottom)
            {
                if (null == switchWidget)
                {
                    this.transform.localPosition -= new Vector3(0, ((int)(background.height / 2)) * (1 - Constant.vpScreenRatio), 0);
                }else{
                    switchWidget.basePosition -= new Vector3(0, ((int)(background.height / 2)) * (1 - Constant.vpScreenRatio), 0);
                }
                background.height = Mathf.RoundToInt(background.height * Constant.vpScreenRatio);
            }
            else if (isLeft)
            {
            }
            else if (isRight)
            {

            }
        }
        if (null != switchWidget)
        {
            switchWidget.isNotBorder = true;
        }
    }
}
