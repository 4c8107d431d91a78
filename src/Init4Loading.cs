/*
 * Shows a random tip after a prefix and starts an asynchronous load of the scene named in
 * Constant.replaceToScene. Each frame it then writes the load progress as a whole percentage.
 */
using UnityEngine;
using System.Collections;

public class Init4Loading : MonoBehaviour
{

    public UILabel txtTip;
    public UILabel txtProgress;

    AsyncOperation async = null;
    int progress = 0;

    void Start()
    {
        if (null != txtTip)
        {
            txtTip.text = "提示：" + TipInfoModel.GetRandomTip();
        }

        if (!string.IsNullOrEmpty(Constant.replaceToScene))
        {
            StartCoroutine(LoadNewLevel(Constant.replaceToScene));
        }
    }

    IEnumerator LoadNewLevel(string level)
    {
        yield return async = Application.LoadLevelAsync(level);
    }

    void Update()
    {
        if (async != null)
        {
            // The cast truncates, so a progress of 0.899 shows as 89%.
            progress = (int)(async.progress * 100);
        }

        if (null != txtProgress)
        {
            txtProgress.text = progress + "%";
        }
    }
}
