/*
 * Cycles a list of UIInput fields, showing one at a time with its keyboard type set to the field's
 * index, and closes InputTestWnd from its close button.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InputTestWndComponent : MonoBehaviour
{
    public UIButton toNextInputBtn;
    public UIButton closeBtn;

    int curIndex = 0;
    public UILabel inputNameLabel;

    public List<UIInput> inputList = new List<UIInput>();
    // Use this for initialization
    void Start()
    {
        if (null != toNextInputBtn)
        {
            UIEventListener.Get(toNextInputBtn.gameObject).onClick = ToNextInput;
        }
        if(null!=closeBtn)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseBtn;
        }
        // Called once at start so the first input (index 0) is shown before any click.
        ToNextInput();
    }
    public void CloseBtn(GameObject go)
    {
        Game.GetUIManager().CloseWnd(InputTestWnd.NAME, false);
    }
    public void ToNextInput(GameObject go = null)
    {
        for (int index = 0; index < inputList.Count; ++index)
        {
            UIInput tempInput = inputList[index];
            if (index != curIndex)
            {
                tempInput.gameObject.SetActive(false);
            }
            else
            {
                tempInput.gameObject.SetActive(true);
                // The list index doubles as the UIInput.KeyboardType value, so list order decides
                // which keyboard each field gets.
                tempInput.keyboardType = (UIInput.KeyboardType)curIndex;
            }
        }
        inputNameLabel.text = ((UIInput.KeyboardType)curIndex).ToString("G");
        curIndex++;
        // With three inputs, curIndex goes 0, 1, 2, then hits 3 and wraps to 0, so the next click
        // shows the first field again.
        if (curIndex == inputList.Count)
        {
            curIndex = 0;
        }
    }
}
