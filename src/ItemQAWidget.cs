/*
 * Shows one question-and-answer row on the help screen. Create instantiates the row, stacks it by
 * index and fills both labels through i18n from HelpInfoData.helpInfoArray.
 */
using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
    public UILabel mQuestion;
    public UILabel mAnwser;

    public override void Start()
    {
        base.Start();
    }

    public void SetQuestion(string question)
    {
        mQuestion.text = question;
    }

    public void SetAnswer(string answer)
    {
        mAnwser.text = answer;
    }

    public static void Create(GameObject parent, int index)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemQA")) as GameObject;
        item.transform.parent = parent.transform;
        // Rows are 130 apart going downward: index 0 at y 130, 1 at y 0 and 2 at y -130.
        item.transform.localPosition = new Vector3(0, 130 * (1 - index), 0);
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;
        // Questions are numbered from 1. The question text comes from ContentIndex and the answer
        // from HeadIndex.
        item.GetComponent<ItemQAWidget>().SetQuestion((1 + index) + "." + i18n.GetString(HelpInfoData.helpInfoArray[index].ContentIndex));
        item.GetComponent<ItemQAWidget>().SetAnswer(i18n.GetString(HelpInfoData.helpInfoArray[index].HeadIndex));
    }
}
