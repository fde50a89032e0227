/*
 * Holds one text row in an attribute tips grid; Awake caches its first label, and InitInfo
 * replaces that label's text.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;
public class TipsAttrItem : ComponentBase
{

    UILabel m_Attr;

    private void InitInspector()
    {
        List<UILabel> m_LabelList = GetAttrList().m_lstLabel;
        m_Attr = m_LabelList[0];

    }

    public override void Awake()
    {
        InitInspector();

    }

    public void InitInfo(string Str)
    {
        m_Attr.text = Str;
    }
}
