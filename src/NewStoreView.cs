/*
 * Shows the diamond total from GameSettings. Awake reads it and OnChanged reads it again after
 * each purchase. Start calls UMengConstant.CheckFirstStoreView.
 */
using UnityEngine;

public class NewStoreView : AbstractView
{
    public UnityEngine.GameObject goodsPar;

    public ImageButtonWidget backBtn;

    public UILabel labelDia;

    private void Awake()
    {
        this.labelDia.text = GameSettings.CountDiamond.ToString();
    }

    private void Start()
    {
        UMengConstant.CheckFirstStoreView();
    }

    public void SetBackDelegate(UIEventListener.VoidDelegate del)
    {
        this.backBtn.SetDelegate(del);
    }

    public void OnChanged(GameObject go)
    {
        this.labelDia.text = GameSettings.CountDiamond.ToString();
    }
}
