/*
 * Shows a short popup message. Toast instantiates the toast prefab under the given parent, or
 * under the object tagged PanelRoot when there is none. It sets the text, grows the background for
 * each extra line and returns the length of the toast animation clip so the caller can wait.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class ToastWidget : AbstractWidget
{
    public UISprite mBackgroundSprite;
    public UILabel mToastText;

    public override void Start()
    {
        base.Start();
    }

    void InitView(string text)
    {
        mToastText.text = text;

        // Each newline adds 20 to the background height, so three lines add 40.
        string[] toasts = Regex.Split(text, "\n", RegexOptions.IgnoreCase);
        if (toasts.Length - 1 > 0)
        {
            mBackgroundSprite.height += 20 * (toasts.Length - 1);
        }
    }

    public static float Toast(string text)
    {
        return Toast(null, text);
    }

    public static float Toast(GameObject parent, string text)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemToast")) as GameObject;
        if (null == parent)
        {
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        item.transform.parent = parent.transform;
        // The toast copies the parent's own local position rather than sitting at zero.
        item.transform.localPosition = parent.transform.localPosition;
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;
        item.GetComponent<ToastWidget>().InitView(text);
        // Returns the length in seconds of the "AniItemToast" animation state.
        return item.GetComponent<ToastWidget>().GetComponent<Animation>()["AniItemToast"].length;
    }
}
