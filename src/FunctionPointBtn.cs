/*
 * Dot-style indicator button: SetStatus shows the selected object and hides the unselected one, or
 * the reverse, and SetData only records an index.
 */
using UnityEngine;

/// <summary>
/// 点状按钮
/// </summary>
class FunctionPointBtn : ComponentBase
{
    private GameObject mSelectGo;
    private GameObject mUnSelectGo;

    private int index;

    public override void Awake()
    {
        base.Awake();
        AttributeList attrList = GetAttrList();

        mUnSelectGo = attrList.m_lstGameObj[0];
        mSelectGo = attrList.m_lstGameObj[1];
    }

    public void SetStatus(bool isSelect)
    {
        UIChecker.SetActive(mSelectGo, isSelect);
        UIChecker.SetActive(mUnSelectGo, !isSelect);
    }

    public void SetData(int idx)
    {
        index = idx;
    }
}
