/*
 * Shows an assistant portrait with a chat bubble that types out its text. Create instantiates the
 * prefab under a parent and calls Init to offset depths and wire the done button. PrintChat starts
 * a repeating invoke of PrintChatInvoke that reveals the text one visible character at a time,
 * skipping whole colour tags. When the text ends, or when PrintChatImmediately is called, the done
 * button appears.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class ItemAssistantWidget : AbstractWidget
{

    public static Vector3 addWarehouseItemPos = new Vector3(-510, -160, 0);
    public static Vector3 markWarehouseItemPos = new Vector3(-120, -80, 0);
    public static Vector3 initWarehouseItemPos = new Vector3(0, 0, 0);
    public static float charSpeed = 0.05f;
    public UISprite spriteBackground;
    public GameObject tipBackground;
    public UILabel labChat;
    public ImageButtonWidget doneButton;
    public UISprite spriteAssistantIcon;

    private string invokeChatContent;

    private int invokeCharIndex;
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }

    public ItemAssistantWidget Init(int depthDelta, string content, bool isAssistantIcon, UIEventListener.VoidDelegate doneButtonDo)
    {
        spriteBackground.depth += depthDelta;
        spriteAssistantIcon.depth += depthDelta;
        //init
        doneButton.gameObject.SetActive(false);
        if (null != content)
        {
            labChat.text = content;
            tipBackground.GetComponent<UISprite>().depth += depthDelta;
            labChat.depth += depthDelta;
        }
        else
        {
            // Without content, the tip background is destroyed, not hidden.
            GameObject.Destroy(tipBackground);
        }
        SetDelegate(doneButtonDo);
        // Without a done handler, the collider is turned off so the widget takes no clicks.
        if (null == doneButtonDo)
        {
            this.GetComponent<BoxCollider>().enabled = false;
        }
        return this;
    }

    public static ItemAssistantWidget Create(GameObject parent, int depthDelta, string content, bool isAssistantIcon, UIEventListener.VoidDelegate doneButtonDo)
    {
        GameObject item = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemAssistant"));
        if (null == parent)
        {
            // With no parent given, the object tagged PanelRoot is used.
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        item.transform.parent = parent.transform;
        item.transform.localPosition = new Vector3(0, 0, 0);
        // Scale and rotation are copied from the parent rather than reset to identity.
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;
        return item.GetComponent<ItemAssistantWidget>().Init(depthDelta, content, isAssistantIcon, doneButtonDo);
    }

    public float PrintChat(string content, bool isShowDoneButton)
    {
        spriteBackground.gameObject.SetActive(true);
        labChat.text = string.Empty;
        if (!tipBackground.activeSelf)
        {
            tipBackground.SetActive(true);
        }
        this.invokeChatContent = content;
        this.invokeCharIndex = 0;
        // The pattern matches a literal '-', so pieces.Length - 1 counts the hyphens.
        string[] pieces = Regex.Split(this.invokeChatContent, @"[-]", RegexOptions.IgnoreCase);
        // Each hyphen is counted as one 3-character closing tag plus an 8-character opening tag,
        // so 11 untyped characters. For "[aabbcc]Hi[-]", 13 - 11 = 2 typed characters, giving 0.1
        // s.
        int typedLength = this.invokeChatContent.Length - (pieces.Length - 1) * 11;
        float duration = typedLength * ItemAssistantWidget.charSpeed;
        // Typing starts after 0.03 s and shows one more character every charSpeed seconds; the
        // done button appears one tick after the end. A typing still running is stopped first.
        CancelInvoke("PrintChatInvoke");
        InvokeRepeating("PrintChatInvoke", 0.03f, ItemAssistantWidget.charSpeed);
        return duration;
    }

    protected void PrintChatInvoke()
    {

        invokeCharIndex++;
        if (invokeCharIndex > invokeChatContent.Length)
        {
            CancelInvoke("PrintChatInvoke");
            ShowDoneButton();
        }
        else
        {
            // A '[' just passed starts a tag. A ']' two characters later marks a 3-character tag
            // and skips 3; a ']' seven later marks an 8-character tag and skips 8. Tags therefore
            // appear together with the next visible character. In "[aabbcc]Hi[-]", the first tick
            // shows "[aabbcc]H".
            if (invokeChatContent.Substring(invokeCharIndex - 1, 1).Equals("[") && invokeChatContent.Substring(invokeCharIndex + 1, 1).Equals("]"))
            {
                invokeCharIndex += 3;
            }
            else if (invokeChatContent.Substring(invokeCharIndex - 1, 1).Equals("[") && invokeChatContent.Substring(invokeCharIndex + 6, 1).Equals("]"))
            {
                invokeCharIndex += 8;
            }
            // A tag at the very end jumps past the text's length, so the whole text is shown.
            this.labChat.text = invokeChatContent.Substring(0, System.Math.Min(invokeCharIndex, invokeChatContent.Length));
        }
    }

    public void PrintChatImmediately()
    {
        // Stops the typing, shows the done button and sets the full text at once.
        CancelInvoke("PrintChatInvoke");
        ShowDoneButton();
        this.labChat.text = invokeChatContent;
    }

    private void ShowDoneButton()
    {
        doneButton.gameObject.SetActive(true);
    }

    public void ShowAd(string ads)
    {
    }

    public void HideChat()
    {
        tipBackground.SetActive(false);
    }

    public void ShowChat()
    {
        tipBackground.SetActive(true);
    }
    public void SetChat(string chat)
    {
        labChat.text = chat;
    }

    public void ShowAssistant()
    {
        spriteBackground.gameObject.SetActive(true);
    }

    public void HideAssistant()
    {
        spriteBackground.gameObject.SetActive(false);
    }
}
