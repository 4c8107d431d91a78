/*
 * Drives the shared confirm dialog and alert. Awake points the view's ok, cancel and close
 * delegates at this controller's handlers. Each handler re-enables the back controller's view,
 * runs the caller's callback if one was given, re-enables the level view and closes. Closing plays
 * the out animation and removes the object after 0.2 seconds, or removes it at once when scaling
 * is disabled. The Init and Append methods return this so calls can be chained.
 */
using UnityEngine;

/**
 * 对话框及Alert共用
 */
public class DialogCommonController : AbstractController {
    private DialogCommonView mView;
    // Use this for initialization
    void Awake() {
        mView = this.GetComponent<DialogCommonView>();
        // These must be set in Awake, because the view's Start copies ah, ck and close into its
        // buttons.
        mView.ah = new UIEventListener.VoidDelegate(OnOk);
        mView.ck = new UIEventListener.VoidDelegate(OnCancel);
        mView.close = new UIEventListener.VoidDelegate(OnCancel);
        DisableLevelView();
    }

    void Start() {
	}

    /**
     * 关闭委托函数反转方法默认为OnCancel
     */
    public DialogCommonController ReverseDelClose(bool clearStore) {
        // The close button only sees this change if it is made before the view's Start binds
        // close. Back reads mView.close at call time, so it always uses the latest value.
        if (clearStore) {
            mView.close = new UIEventListener.VoidDelegate(OnHideCancel);
        } else {
            mView.close = new UIEventListener.VoidDelegate(OnOk);
        }
        return this;
    }

    /**
     * 修改提示内容、按钮文字大小（传null表示用默认大小）
     */
    public DialogCommonController InitText(int? contentId, int? okId, int? cancelId) {
        mView.InitText(contentId, okId, cancelId);
        return this;
    }
    /**
    * 修改提示内容、按钮文字大小（传null表示用默认大小）
    */
    public DialogCommonController InitTextSize(int? contentTextSize, int? okTextSize, int? cancelTextSize) {
        mView.InitTextSize(contentTextSize, okTextSize, cancelTextSize);
        return this;
    }

    public DialogCommonController InitContent(string content) {
        mView.InitContent(content);
        return this;
    }

    /**
     * 在文字后面追加购买信息，一般是提示货币。如果列出多种货币，在此追加多次。
     */
    public DialogCommonController AppendBuyInfo(BuyInfo buyInfo) {
        if (buyInfo != null && buyInfo.Value > 0) {
            mView.AppendBuyInfo(buyInfo);
        }
        return this;
    }

    public DialogCommonController DisableScale() {
        mView.DisableScale();
        return this;
    }


    private void OnOk(GameObject go) {
        if (null != mView.backController) {
            mView.backController.EnableView();
        }
        if (null != mView.eh) {
            mView.eh(go);
        }
        EnableLevelView();
        //关闭
        CloseExecute();
    }

    private void OnCancel(GameObject go) {
        if (null != mView.backController) {
            mView.backController.EnableView();
        }
        if (null != mView.ch) {
            mView.ch(go);
        }
        EnableLevelView();
        //关闭
        CloseExecute();
    }


    private void OnHideCancel(GameObject go) {
        if (null != mView.backController) {
            mView.backController.EnableView();
        }
        //商店队列
        EnableStoreView();
        EnableLevelView();
        //关闭
        CloseExecute();
    }

    /**
     * 缩小关后，再关于视图
     */
    private void CloseExecute() {
        if (mView.scaleEnble) {
            mView.MoveOut();
            // The 0.2 second delay matches the fade duration set in the view's MoveOut, so the
            // object is removed as the fade ends.
            Invoke("CloseInvoke", 0.2f);
        } else {
            CloseInvoke();
        }
    }

    protected void CloseInvoke() {
        Remove();
    }

    public override void Back(GameObject o) {
        mView.close(o);
    }
}
