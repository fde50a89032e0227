/*
 * Runs a tabbed panel. Awake binds prefab objects by their position in the attribute list. It then
 * opens one of two pages: the ShenWangLiLian page when the cached UI info ends in the digit 2, or
 * otherwise the first page whose function bit is set. Most Switch methods reset every tab
 * highlight and hide every content panel before showing one, so after a switch only the chosen
 * panel is visible. OnEnable hides tabs whose open conditions fail, refreshes red points and
 * registers three events that OnDisable removes; those event handlers reuse the same Switch
 * methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class ShenQiShenWangPanel : ComponentBase
{
    /// <summary>
    /// Root of the tab strip. CloseAllTab walks the children of its first child, and each of those
    /// children must contain both an Active and an UnActive child.
    /// </summary>
    private GameObject m_TabList;

    private GameObject m_SignObj;

    private GameObject m_LevelObj;

    private GameObject m_ShenQiRenZhuObj;

    private GameObject m_KaiFuJiZiObj;

    
    private GameObject m_OnLineObj;

    private GameObject m_CDKObj;

    private GameObject m_ShenWangLiLianObj;
    
    /// <summary>
    /// Button for the ShenWangLiLian page; its UnActive child opens the page and its RedPoint child
    /// carries that page's red point.
    /// </summary>
    private GameObject m_shenWangLiLianButton;
    
    private GameObject m_LevelTag;
    
    private GameObject m_ShenQiRenZhuTag;
    
    private GameObject m_ShenWangLiLianTag;

    private GameObject m_OppoTag;

    private GameObject m_KaiFuJiZiTag;
    
    private GameObject m_OnLineTag;
    
    private GameObject m_CDKTag;
    
    /// <summary>
    /// Four buttons that all open the ShenQiRenZhu panel, each on a different sub-tab, 0 to 3 in
    /// order.
    /// </summary>
    private GameObject m_RenZhuButton_1;
    
    private GameObject m_RenZhuButton_2;
    
    private GameObject m_RenZhuButton_3;
    
    private GameObject m_RenZhuButton_4;
    
    private ShenQiRenZhuPanel m_ShenQiRenZhuPanelScript;

    /// <summary>
    /// Read from GameManager on every access, so CheckAllKaiQi always sees the config object that
    /// is current at that moment.
    /// </summary>
    private ServerConfig vConfig => GameManager.gameManager.ServerCfg;

    private UIButton m_closeButton;

    /// <summary>
    /// Binds fields from the inspector attribute list by position, so reordering the list in the
    /// prefab silently rebinds every field below the moved entry.
    /// </summary>
    private void InitInspector()
    {
        AttributeList vAttrList = GetAttrList();
        List<GameObject> lstGameObj = vAttrList.m_lstGameObj;
        m_TabList                   = lstGameObj[0];
        m_SignObj                   = lstGameObj[1];
        m_LevelObj                  = lstGameObj[2];
        m_ShenQiRenZhuObj           = lstGameObj[3];
        m_KaiFuJiZiObj              = lstGameObj[4];
        m_OnLineObj                 = lstGameObj[5];
        m_CDKObj                    = lstGameObj[6];
        m_ShenWangLiLianObj         = lstGameObj[7];
        m_shenWangLiLianButton      = lstGameObj[8];
        m_RenZhuButton_1            = lstGameObj[9];
        m_RenZhuButton_2            = lstGameObj[10];
        m_RenZhuButton_3            = lstGameObj[11];
        m_RenZhuButton_4            = lstGameObj[12];
        m_LevelTag                  = lstGameObj[13];
        m_ShenQiRenZhuTag           = lstGameObj[14];
        m_ShenWangLiLianTag         = lstGameObj[15];
        m_OppoTag                   = lstGameObj[16];
        m_KaiFuJiZiTag              = lstGameObj[17];
        m_OnLineTag                 = lstGameObj[18];
        m_CDKTag                    = lstGameObj[19];
        // Kept so SwitchToTab_1 to SwitchToTab_4 can select a sub-tab. The ShenWangLiLian
        // component added next is not stored, because it rebuilds itself when enabled.
        m_ShenQiRenZhuPanelScript   = CheckAndAddComp<ShenQiRenZhuPanel>(m_ShenQiRenZhuObj);
        CheckAndAddComp<ShenWangLiLian>(m_ShenWangLiLianObj);
        
        m_closeButton               = vAttrList.m_lstUIButton[0];
        
        //绑定按钮
        //神王历练
        UIEventListener.Get (m_shenWangLiLianButton.transform.Find("UnActive").gameObject).onClick = SwitchShenWangLiLian;
        // Handlers are bound to each button's UnActive child, which the Switch methods hide once
        // that button is selected. Clicks therefore reach these handlers only while the button
        // shows its unselected look.
        UIEventListener.Get (m_closeButton.gameObject).onClick                                     = OnClickClose;
        UIEventListener.Get (m_RenZhuButton_1.transform.Find("UnActive").gameObject).onClick       = SwitchToTab_1;
        UIEventListener.Get (m_RenZhuButton_2.transform.Find("UnActive").gameObject).onClick       = SwitchToTab_2;
        UIEventListener.Get (m_RenZhuButton_3.transform.Find("UnActive").gameObject).onClick       = SwitchToTab_3;
        UIEventListener.Get(m_RenZhuButton_4.transform.Find("UnActive").gameObject).onClick        = SwitchToTab_4;
    }
    
    void CloseAllTabAndPanel()
    {
        // Tabs are reset first. A caller that highlights a tab must do so after this call, or the
        // reset would clear the highlight again.
        CloseAllTab();
        CloseAllPanel();
    }

    void OpenRenZhuPanel()
    {
        if (!m_ShenQiRenZhuObj.gameObject.activeSelf)
        {
            m_ShenQiRenZhuObj.SetActive(true);
        }
    }
    
    /// <summary>
    /// Buttons 1 to 4 map to sub-tabs 0 to 3 of the same panel. Every panel is closed first, so
    /// only the ShenQiRenZhu panel stays visible.
    /// </summary>
    public void SwitchToTab_1(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(0);
    }
    
    public void SwitchToTab_2(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(1);
    }
    
    public void SwitchToTab_3(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(2);
    }
    
    public void SwitchToTab_4(GameObject obj)
    {
        CloseAllTabAndPanel();
        OpenRenZhuPanel();
        m_ShenQiRenZhuPanelScript.SwitchTag(3);
    }
    
    public override void Awake()
    {
        InitInspector();
        // Compares the last decimal digit of the cached UI info with 2, the value
        // SwitchShenWangLiLian passes to AddCacheUIInfo. A match opens that page directly and
        // skips Init's choice.
        if (UIManager.GetCacheUIInfo() % 10 == 2)
        {
            SwitchShenWangLiLian(null);
        }
        else
        {
            Init();
        }
        // Called directly so that event registration, tab hiding and red points also run during
        // Awake.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.EventCheckFuLiRedPoint, CheckAllRedPoint);
        CheckAllKaiQi();
        CheckAllRedPoint();
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.EventCheckFuLiRedPoint, CheckAllRedPoint);
        // Cleared on disable so the level-panel flag does not stay set after this panel is hidden.
        GameManager.gameManager.PlayerDataPool.IsOpenLevelPanel = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKaiFuJizi, ShowKaiFuJizi);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowShenQiRenZhu, ShowShenQiRenZhu);
    }
    

    public void Init()
    {
        // When both functions are open, the ShenQiRenZhu page wins. When neither is open, no tab
        // is highlighted and the panels keep whatever state the prefab gave them.
        if (IsOpenShenQiRenZhu())
        {
            SwitchShenQiRenZhu(null);
        }
        else if (IsOpenShenWangLiLian())
        {
            SwitchShenWangLiLian(null);
        }
    }

    public void OnClickClose(GameObject vObj)
    {
        // Closes through UIManager by id, the same id SwitchOppo closes, rather than deactivating
        // this object directly.
        UIManager.CloseUI(286);
    }

    void ShowKaiFuJizi()
    {
        SwitchKaiFuJiZi(null);
    }
    
    public void SwitchLevel(GameObject vObj)
    {
        CloseAllTab();
        // CloseAllTab has just shown every UnActive child, so only this tab is flipped to its
        // Active look before its panel is shown.
        m_LevelTag.transform.Find("Active").gameObject.SetActive(true);
        m_LevelTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_LevelObj.SetActive(true);
    }
    
    public void SwitchShenQiRenZhu(GameObject vObj)
    {
        CloseAllTab();
        m_ShenQiRenZhuTag.transform.Find("Active").gameObject.SetActive(true);
        m_ShenQiRenZhuTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_ShenQiRenZhuObj.SetActive(true);
    }

    public void SwitchOnLine(GameObject vObj)
    {
        CloseAllTab();
        m_OnLineTag.transform.Find("Active").gameObject.SetActive(true);
        m_OnLineTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_OnLineObj.SetActive(true);
    }

    public void SwitchKaiFuJiZi(GameObject vObj)
    {
        CloseAllTab();
        m_KaiFuJiZiTag.transform.Find("Active").gameObject.SetActive(true);
        m_KaiFuJiZiTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_KaiFuJiZiObj.SetActive(true);
    }
    
    public void SwitchCDK(GameObject vObj)
    {
        CloseAllTab();
        m_CDKTag.transform.Find("Active").gameObject.SetActive(true);
        m_CDKTag.transform.Find("UnActive").gameObject.SetActive(false);
        CloseAllPanel();
        m_CDKObj.SetActive(true);
    }
    public void SwitchShenWangLiLian(GameObject vObj)
    {
        CloseAllTabAndPanel();
        m_shenWangLiLianButton.transform.Find("Active").gameObject.SetActive(true);
        m_shenWangLiLianButton.transform.Find("UnActive").gameObject.SetActive(false);
        m_ShenWangLiLianObj.SetActive(true);
        m_ShenQiRenZhuObj.SetActive(false);
        // Records 2 in the UI cache info, which Awake later tests with % 10 == 2 to reopen this
        // page.
        UIManager.AddCacheUIInfo(2);
    }

    public void SwitchOppo(GameObject vObj)
    {
        // Unlike the other Switch methods, this one resets no tabs or panels, because the whole UI
        // is closed right after.
        m_OppoTag.transform.Find("Active").gameObject.SetActive(true);
        m_OppoTag.transform.Find("UnActive").gameObject.SetActive(false);
        UIManager.CloseUI(286);
        UIManager.ShowUI(361);
    }

    void CloseAllPanel()
    {
        m_CDKObj.SetActive(false);
        m_KaiFuJiZiObj.SetActive(false);
        m_ShenQiRenZhuObj.SetActive(false);
        m_OnLineObj.SetActive(false);
        m_LevelObj.SetActive(false);
        m_SignObj.SetActive(false);
        m_ShenWangLiLianObj.SetActive(false);
    }
    public void CloseAllTab()
    {
        // Only direct children of the first child are reset; with 5 tags under it, the loop flips
        // 5 Active/UnActive pairs. If a child lacks either name, Find returns null and the next
        // call throws.
        Transform vTrans = m_TabList.transform;
        int       nCount = vTrans.GetChild(0).childCount;
        for (int i = 0; i < nCount; i++)
        {
            vTrans.GetChild(0).GetChild(i).Find("Active").gameObject.SetActive(false);
            vTrans.GetChild(0).GetChild(i).Find("UnActive").gameObject.SetActive(true);
        }
    }

    void ShowShenQiRenZhu()
    {
        SwitchShenQiRenZhu(null);
    }

    public void CheckAllKaiQi()
    {
        // Each check here only hides a tag and nothing shows one again, so a tag hidden once stays
        // hidden on later OnEnable calls of this instance.
        if (!IsOpenKaiFuJiZi())
        {
            m_KaiFuJiZiTag.SetActive(false);
        }        
        if (!IsOpenOnLine())
        {
            m_OnLineTag.SetActive(false);
        }
        if (!IsOpenLevel())
        {
            m_LevelTag.SetActive(false);
        }
        if (!IsOppoChannel())
        {
            m_OppoTag.SetActive(false);
        }
        // The early return skips the config check, since the CDK tag is already hidden on this
        // path.
        if (Utils.IsIosPingShen())
        {
            m_CDKTag.SetActive(false);
            return;
        }
        if (vConfig.ISCanShowCDk == 0)
        {
            m_CDKTag.SetActive(false);
        }
    }
    private bool IsOppoChannel()
    {
        return false;
    }

    private bool IsOpenKaiFuJiZi()
    {
        
        // Holds DateTime ticks, and zero or below means there is no activity. The tab stays open
        // up to and including the end instant; one tick later it is hidden.
        long vActivityEnd   = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (vActivityEnd > 0)
        {
            DateTime time = new DateTime(vActivityEnd);
            if (ServerTimeHelper.GetCurDateTime() <= time)
            {
                return true;
            }
        }
        return false;
    }

    private bool IsOpenLevel()
    {
        // A level of 30 shows the tab; a level of 29 hides it.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 30)
        {
            return true;
        }
        return false;
    }

    private bool IsOpenOnLine()
    {
        // Only the exact value 1023 hides the online tab; any other value, including 0, keeps it.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum) == 1023)
        {
            return false;
        }
        return true;
    }

    private bool IsOpenSign()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 60)
        {
            return true;
        }
        return false;
    }

    private bool IsOpenShenQiRenZhu()
    {
        // Bit 145 of the function-open flags. Init tests this bit before bit 187 of
        // IsOpenShenWangLiLian.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 145))
        {
            return true;
        }
        return false;
    }

    private bool IsOpenShenWangLiLian()
    {
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 187))
        {
            return true;
        }
        return false;
    }
        
    public void CheckAllRedPoint()
    {
        // Each checker's result goes to one tag's RedPoint child. The CDK point is always cleared,
        // and the online point is not touched by this refresh.
        SetFirstTabRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckSignRedPoint());
        SetLevelRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckLevelGift());
        SetShenQiRenZhuRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckShenQiRenZhu());
        SetKaiFuJiZiRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckKaiFuJiZiRedPoint());
        SetOppoRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckOppoRedPoint());
        SetShenWangLiLianRedPoint(GameManager.gameManager.UpAndRedPointManager.CheckShenWangLiLian());
        SetCDKRedPoint(false);
    }
        
    public void SetFirstTabRedPoint(bool IsRedPoint)
    {
        // The null check covers calls made before InitInspector has bound the field. A tag without
        // a RedPoint child still throws.
        if (m_shenWangLiLianButton != null)
        {
            m_shenWangLiLianButton.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
        
    public void SetShenWangLiLianRedPoint(bool IsRedPoint)
    {
        if (m_shenWangLiLianButton != null)
        {
            m_shenWangLiLianButton.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
    public void SetShenQiRenZhuRedPoint(bool IsRedPoint)
    {
        if (m_ShenQiRenZhuTag != null)
        {
            m_ShenQiRenZhuTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
        
    public void SetLevelRedPoint(bool IsRedPoint)
    {
        if (m_LevelTag != null)
        {
            m_LevelTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
        
    public void SetKaiFuJiZiRedPoint(bool IsRedPoint)
    {
        if (m_KaiFuJiZiTag != null)
        {
            m_KaiFuJiZiTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetOppoRedPoint(bool IsRedPoint)
    {
        if (m_OppoTag != null)
        {
            m_OppoTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }
    
    public void SetOnLineRedPoint(bool IsRedPoint)
    {
        if (m_OnLineTag != null)
        {
            m_OnLineTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    public void SetCDKRedPoint(bool IsRedPoint)
    {
        if (m_CDKTag != null)
        {
            m_CDKTag.transform.Find("RedPoint").gameObject.SetActive(IsRedPoint);
        }
    }

    //打开神王历练页面
    public void OnShenWangLiLianClick(GameObject obj)
    {
        // Swaps only the two content panels. Tab highlights and the UI cache info are left
        // unchanged.
        m_ShenQiRenZhuObj.SetActive(false);
        m_ShenWangLiLianObj.SetActive(true);
    }
}
