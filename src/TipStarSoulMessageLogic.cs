/*
 * Fills a result panel from the GC_EquipTunSHiByGuaJi_Ret carried by an Event_InitStarSoulMessage
 * event. Awake calls OnEnable itself, so the eight widgets are bound by index and the listener is
 * registered as soon as the component wakes. OnDisable removes the listener. Event data that is
 * missing closes UI 245 instead of filling the panel. Destroying the component sends a
 * CG_GuaJiOperation_Ask with Type 10.
 */
using System;
using Garrevex;
using UnityEngine;

public class TipStarSoulMessageLogic : ComponentBase
{
    private UILabel m_EquipCount;
    private UILabel m_ExpLabel;
    private UILabel m_OldAtk;
    private GameObject m_Arrow1;
    private UILabel m_CurAtk;
    private UILabel m_OldLevel;
    private GameObject m_Arrow2;
    private UILabel m_CurLevel;

    private AttributeList m_attrlist;
    public override void Awake()
    {
        base.Awake();
        OnEnable();
    }
    public override void OnEnable()
    {
        InitBing();
        //设置监听
        CEventManager.Instance.RegisterEvent<EventUnit>(EEventType.Event_InitStarSoulMessage, InitStarSoulMessage);
    }
    public override void OnDisable()
    {
        // The listener is removed so a disabled or closed panel no longer handles the event.
        CEventManager.Instance.UnRegisterEvent<EventUnit>(EEventType.Event_InitStarSoulMessage, InitStarSoulMessage);
    }

    public override void OnDestroy()
    {
        CG_GuaJiOperation_Ask vNetData = new CG_GuaJiOperation_Ask();
        vNetData.Type = 10;
        NetworkSystem.Instance.SendMessage(vNetData);
    }



    void InitBing()
    {
        // Indices 0 to 7 must match the order of objects in the attribute list. Entries 3 and 6
        // are the arrows and the rest must carry a UILabel, otherwise the binding fails.
        m_attrlist = GetAttrList();
        m_EquipCount = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
        m_ExpLabel = m_attrlist.m_lstGameObj[1].GetComponent<UILabel>();
        m_OldAtk = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
        m_Arrow1 = m_attrlist.m_lstGameObj[3];
        m_CurAtk = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        m_OldLevel = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        m_Arrow2 = m_attrlist.m_lstGameObj[6];
        m_CurLevel = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
    }
    
    public void InitStarSoulMessage(EventUnit vData)
    {
        // The Equals(null) test also rejects data that reports itself equal to null. Any missing
        // piece closes the panel rather than leaving it showing stale values.
        if(vData == null || vData.GuaJiTunShiData == null || vData.GuaJiTunShiData.Equals(null))
        {
            UIManager.CloseUI(245, true);
            return;
        }

        GC_EquipTunSHiByGuaJi_Ret info = vData.GuaJiTunShiData;

        m_EquipCount.text = info.EquipCount.ToString() ?? "";
        m_ExpLabel.text = info.TunShiExp.ToString() ?? "";

        // A level change shows old values next to gains. For example, OldLvl 3 with attack 100 and
        // CurLvl 5 with attack 160 show "100" then "+60", and "3" then "+2".
        if(info.OldLvl != info.CurLvl)
        {
            var oldData = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(info.OldLvl);
            var curData = DataInstance<Tab_StarSoulLevel>.Instance.GetDataById(info.CurLvl);
            m_Arrow1.SetActive(true);
            m_Arrow2.SetActive(true);

            // If either level row is missing, the arrows are shown but the four labels keep their
            // previous text.
            if (oldData != null && curData != null)
            {
                m_OldAtk.text = oldData.AttackValue.ToString();
                m_CurAtk.text = "+" + (curData.AttackValue - oldData.AttackValue).ToString();
                m_OldLevel.text = info.OldLvl.ToString();
                m_CurLevel.text = "+" + (info.CurLvl - info.OldLvl).ToString();
            }
        }
        else
        {
            // With no level change the gain labels are blanked and both arrows hidden, leaving
            // only zeros.
            m_OldAtk.text = "0";
            m_Arrow1.SetActive(false);
            m_CurAtk.text = "";
            m_OldLevel.text = "0";
            m_Arrow2.SetActive(false);
            m_CurLevel.text = "";
        }
    }
    
    //关闭按钮
	public void CloseUIBtnOnClick()
	{
		UIManager.CloseUI(245);
	}
}
