using Garrevex;
using UnityEngine;

/// <summary>
/// The decomposition block of a trait (特质) tip: the experience decomposing the trait gives. A
/// trait that gives none hides the block.
/// </summary>
public class TeZhiFenJieTip : ComponentBase
{
    private UILabel m_ExpLab;

    public override void Awake()
    {
        InitBind();
    }

    private void InitBind()
    {
        if (m_ExpLab != null)
        {
            return;
        }
        AttributeList attrList = GetAttrList();
        m_ExpLab = attrList.m_lstLabel[0];
    }

    public void InitFenJie(int nExp)
    {
        InitBind();
        if (nExp <= 0)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        m_ExpLab.text = nExp.ToString();
    }
}
