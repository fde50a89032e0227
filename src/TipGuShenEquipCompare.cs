using UnityEngine;
using Garrevex;

/// <summary>
/// Comparison of two old god equipment pieces for the same slot: the one worn on the left, the
/// chosen one on the right (with its buttons when asked), scaled in like the other tips.
/// AttributeList: objects 0 left tip, 1 right tip, 2 scaled anchor; button 0 close (optional).
/// </summary>
public class TipGuShenEquipCompare : ComponentBase
{
    private TipGuShenEquip m_LeftTip;
    private TipGuShenEquip m_RightTip;
    private UIWidget m_AnchorWidget;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_LeftTip = CheckAndAddComp<TipGuShenEquip>(attrList.m_lstGameObj[0]);
        m_RightTip = CheckAndAddComp<TipGuShenEquip>(attrList.m_lstGameObj[1]);
        m_AnchorWidget = attrList.m_lstGameObj[2].GetComponent<UIWidget>();
        if (attrList.m_lstUIButton.Count > 0)
        {
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }
    }

    public void InitCompare(WELTATROOldGodItemUnit vWorn, WELTATROOldGodItemUnit vChosen, bool bIsShowBtn = true)
    {
        ProcessInit();
        ScaleEffect();
        m_LeftTip.InitEquip(vWorn, false);
        m_RightTip.InitEquip(vChosen, bIsShowBtn);
    }

    private void ScaleEffect()
    {
        if (m_AnchorWidget == null)
        {
            return;
        }
        TweenScale tweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
        if (tweenScale == null)
        {
            tweenScale = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
        }
        tweenScale.from = Vector3.zero;
        tweenScale.to = Vector3.one;
        tweenScale.style = UITweener.Style.Once;
        tweenScale.duration = 0.25f;
        tweenScale.delay = 0f;
        tweenScale.ignoreTimeScale = true;
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI((int)eUIName.TipGuShenEquipCompare);
    }
}
