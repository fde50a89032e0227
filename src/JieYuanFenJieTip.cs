using Garrevex;
using UnityEngine;

/// <summary>
/// The decomposition block of a jie yuan (劫缘) tip: what decomposing the piece gives. A piece that
/// cannot be decomposed (no value in its row) hides the block.
/// </summary>
public class JieYuanFenJieTip : ComponentBase
{
    private UILabel m_FenJieLab;

    public override void Awake()
    {
        InitBind();
    }

    private void InitBind()
    {
        if (m_FenJieLab != null)
        {
            return;
        }
        AttributeList attrList = GetAttrList();
        m_FenJieLab = attrList.m_lstLabel[0];
    }

    public void InitFenJie(Tab_JieYuanBase vData)
    {
        InitBind();
        if (vData == null || vData.Decompose <= 0)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        m_FenJieLab.text = vData.Decompose.ToString();
    }
}
