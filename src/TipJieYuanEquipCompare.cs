/*
 * Holds two TipJieYuanEquip panels side by side plus an anchor widget for scaling. ScaleEffect
 * gives the anchor a scale-in tween that runs once from zero to full size over a quarter of a
 * second, independent of time scale. CloseUIBtnOnClick closes the compare UI through UIManager.
 */
using Garrevex;
using UnityEngine;

public class TipJieYuanEquipCompare : ComponentBase
{
    public TipJieYuanEquip m_MyEquip_Left;        //左边undress物品
    public TipJieYuanEquip m_MyEquip_Right;       //右边wear物品 
    public UIWidget        m_AnchorWidget;       //锚点，缩放用

    #region tweener
    /// <summary>
    /// 缩放effect
    /// </summary>
    void ScaleEffect()
    {
        if (m_AnchorWidget != null)
        {
            // An existing TweenScale is reused and one is added only when none exists, so repeated
            // calls do not stack components.
            TweenScale tweenScale = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tweenScale == null)
            {
                tweenScale = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            tweenScale.from = Vector3.zero;
            tweenScale.to = new Vector3(1, 1, 1);

            tweenScale.style = UITweener.Style.Once;
            tweenScale.duration = 0.25f;
            tweenScale.delay = 0.0f;

            tweenScale.ignoreTimeScale = true;
            // With these keys the scale is about 0.65 a quarter of the way through the tween and
            // then eases to 1.
            tweenScale.animationCurve = new AnimationCurve(new Keyframe(0f, 0.0017089844f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.320960f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f));
        }
    }
    #endregion
    /// <summary>
    /// 初始化界面属性
    /// </summary>
    public void InitCompare(WELTATROJieYuanItemUnit vLeft, WELTATROJieYuanItemUnit vRight, bool bIsShowBtn = true)
    {
    }
    #region CloseUI
    /// <summary>
    /// 可在面板绑定关闭UI事件
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        // Meant to be bound to a close button on the panel.
        UIManager.CloseUI(UIInfo.TipJieYuanEquipCompare);
    }
    #endregion
}
