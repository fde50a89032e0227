/*
 * Comparison tip holding two TipTeZhiEquip panels. InitCompare runs ScaleEffect. On first use,
 * ScaleEffect finds the left and right panels and the anchor widget from the AttributeList, then
 * plays the pop-in scale tween.
 */
using UnityEngine;
using Games.Item;
using Garrevex;

/// <summary>
/// 符文对比
/// </summary>
public class TipTeZhiEquipCompare : ComponentBase
{
    TipTeZhiEquip m_MyEquip_Left;
    TipTeZhiEquip m_MyEquip_Right;

    UIWidget m_AnchorWidget;//缩放动效的Widget

    private AttributeList m_AttriList;

    #region 固定方法
    private void ScaleEffect()
    {
        // The lookup runs only while m_AttriList is null, so later calls reuse the cached panels.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_MyEquip_Left = CheckAndAddComp<TipTeZhiEquip>(m_AttriList.m_lstGameObj[0], true);
            m_MyEquip_Right = CheckAndAddComp<TipTeZhiEquip>(m_AttriList.m_lstGameObj[1], true);
            m_AnchorWidget = m_AttriList.m_lstGameObj[2].GetComponent<UIWidget>();
        }

        if (m_AnchorWidget != null)
        {
            // Unlike the single-item tips, the pivot and child offsets are left as they are. An
            // existing TweenScale is reused and scales from zero to full size over 0.25 s on
            // unscaled time.
            TweenScale TweenScaleCom = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (TweenScaleCom == null) TweenScaleCom = m_AnchorWidget.gameObject.AddComponent<TweenScale>();

            TweenScaleCom.from = Vector3.zero;
            TweenScaleCom.to = new Vector3(1, 1, 1);
            TweenScaleCom.style = UITweener.Style.Once;
            TweenScaleCom.duration = 0.25f;
            TweenScaleCom.delay = 0f;
            TweenScaleCom.ignoreTimeScale = true;
            TweenScaleCom.animationCurve = new AnimationCurve(new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }
    #endregion

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="vLeft">特质1（左）</param>
    /// <param name="vRight">特质2（右）</param>
    /// <param name="bIsShowBtn">是否显示按钮</param>
    public void InitCompare(WELTATROTeZhiItem vLeft, WELTATROTeZhiItem vRight, bool bIsShowBtn = true)
    {
        ScaleEffect();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TipTeZhiEquipCompare);
    }
}
