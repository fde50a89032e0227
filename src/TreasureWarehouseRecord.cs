/*
 * Shows one warehouse record: Awake takes the first label from the attribute list, and Init writes
 * the given text into it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreasureWarehouseRecord : ComponentBase
{
    public UILabel m_RecocdLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        List<UILabel> labelList = attrList.m_lstLabel;
        m_RecocdLabel = labelList[0];
    }

    public void Init(string vLabel)
    {
        m_RecocdLabel.text = vLabel;
    }
}
