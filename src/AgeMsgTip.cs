/*
 * Wires the first AttributeList button to hide this object. Show, called from outside, switches it
 * on or off through UIChecker.
 */
using UnityEngine;

/// <summary>
/// 登录界面的适龄提示：文字在预制体里，关闭按钮隐藏它，再次点击适龄按钮时重新显示
/// </summary>
public class AgeMsgTip : ComponentBase
{
    public override void Awake()
    {
        base.Awake();
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClicked));
    }

    private void OnCloseBtnClicked()
    {
        Show(false);
    }

    public void Show(bool status)
    {
        UIChecker.SetActive(gameObject, status);
    }
}
