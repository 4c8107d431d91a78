/*
 * Shows a labelled progress bar with a number. By default it drives the UISlider value as a ratio.
 * After ResetLength or ResetLengthWithBack sets a positive length, it sets the foreground width in
 * pixels instead and disables the slider component. The maximum must be set through Init or a
 * reset before SetValue.
 */
using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget
{
    private float mMaxValue;

    public UILabel nameLabel;
    public UILabel mTextLabel;
    public UISlider mSlider;
    public UISprite background;
    public UISprite foreground;

    // 0 or less than are hided
    private int mMaxLength = -1;

    public float maxValue
    {
        get { 
            return mMaxValue; 
        }
        set
        {
            mMaxValue = value;
        }
    }

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void Init(string name, float max)
    {
        SetLabelItem(name);
        maxValue = max;
    }

    public void ResetLength(float max, int maxLength)
    {
        mMaxValue = max;
        mMaxLength = maxLength;
        // The background is as wide as the bar, whereas ResetLengthWithBack lets the background
        // width differ.
        background.width = maxLength;
        mSlider.enabled = false;
    }

    public void ResetLengthWithBack(float max, int maxLength, int backgroundLength)
    {
        mMaxValue = max;
        mMaxLength = maxLength;
        background.width = backgroundLength;
        mSlider.enabled = false;
    }

    public void SetLabelItem(string itemName)
    {
        nameLabel.text = itemName;
    }

    public void SetValue(float value)
    {
        SetValue(value, null);
    }

    public void SetValue(float value, string format)
    {
        // The single value is treated as fromValue, with 0 added.
        SetValue(value, 0, format);
    }
    
    /// <summary>
    /// The label shows fromValue + value, but the bar shows only fromValue. For example, 30, 10 and
    /// a max of 100 give the label "40" and a bar at 0.3; in pixel mode with length 200, the bar
    /// width is 60 - 6 = 54.
    /// </summary>
    public void SetValue(float fromValue, float value, string format)
    {
        if (format == null)
        {
            mTextLabel.text = (fromValue + value) + "";
        }
        else
        {
            mTextLabel.text = string.Format(format, (fromValue + value));
        }
        
        if (null != mSlider)
        {
            if (mMaxLength > 0)
            {
                foreground.width = (int)((fromValue / mMaxValue) * mMaxLength) - 6;//x-6为蓝槽填充花边
            }
            else
            {
                mSlider.value = (fromValue / mMaxValue);
            }
        }
    }

    public void SetValueOnly(float value)
    {
        mTextLabel.text = value + "";  
    }

    /// <summary>
    /// The label shows fromValue, and the bar fills by (value - fromValue) / max. For example,
    /// value 100, fromValue 25, max 100 and length 200 give a width of 150 - 6 = 144.
    /// </summary>
    public void SetValueReverse(float fromValue, float value, float max)
    {
        mTextLabel.text = fromValue + "";
        if (null != mSlider)
        {
            if (mMaxLength > 0)
            {
                foreground.width = (int)(((value - fromValue) / max) * mMaxLength) -6;
            }
            else
            {
                mSlider.value = ((value - fromValue) / max);
            }
        }
    }

    /// <summary>
    /// This always drives the slider, even in pixel mode. The label shows max times percent, for
    /// example 80 * 0.5 = 40.
    /// </summary>
    public void SetPercent(float percent)
    {
        mSlider.value = percent;
        mTextLabel.text = (mMaxValue * percent) + "";  
    }
}
