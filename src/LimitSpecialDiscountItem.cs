/*
 * Wraps one tab object of the gift-bag panel, holding its bound bag row and a click callback; the
 * static select tracks the single highlighted tab, whose Bg sprite is swapped between the normal
 * and highlighted names.
 */
using System;
using UnityEngine;

public class LimitSpecialDiscountItem
{
    GameObject obj;
    UISprite bg;
    UISprite label;
    public Garrevex.Tab_TimeLimitBag data;
    Action action;

    public static LimitSpecialDiscountItem select;

    public LimitSpecialDiscountItem(GameObject obj)
    {
        this.obj = obj;
        bg = obj.transform.Find("Bg").GetComponent<UISprite>();
        label = obj.transform.Find("Label").GetComponent<UISprite>();
        UIEventListener.Get(obj).onClick = OnClick;
    }

    public void Init(Garrevex.Tab_TimeLimitBag data, Action action)
    {
        this.data = data;
        label.spriteName = data.TabSprite;
        this.action = action;
    }

    public void SetState(bool state)
    {
        if (obj)
        {
            obj.SetActive(state);
        }
    }

    /// <summary>
    /// Unhighlights the previous selection, highlights this one and runs the callback; InitBtnList
    /// passes null for go to re-select a tab from code.
    /// </summary>
    public void OnClick(GameObject go)
    {
        if (select == null)
        {
            select = this;
            select.bg.spriteName = @"limitSpecialDiscount02";
        }
        else
        {
            select.bg.spriteName = @"limitSpecialDiscount01";
            select = this;
            select.bg.spriteName = @"limitSpecialDiscount02";
        }

        if (action != null)
        {
            action();
        }
    }

    public void SetBgDefault()
    {
        if (bg)
        {
            bg.spriteName = @"limitSpecialDiscount01";
        }
    }
}
