/*
 * Builds a panel from mission data with two lists: on the left, every Tab_EternalTreasure target;
 * on the right, the Tab_EternalTreasureReward entries for the current EMD_EternalTreasureLevel,
 * plus a score label and a double-reward button. Awake fills references from the attribute list,
 * creates two holder nodes and lays out the double panel, then calls OnEnable, which registers
 * both treasure events and builds everything through InitPanel. Either event rebuilds only the
 * right panel, and InitRightTopPanel must run before the reward loops because GetTreasureRecord
 * reads the bDoubleReward it sets. The static IsCanReward and isLingQu check reward state without
 * an instance and borrow pooled lists that must go back through RecycleEternalTrLst.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

public class EternalTreasureUILogic : ComponentBase
{
    private UIScrollView m_TargetList;
    private UIGrid m_TargetGrid;
    private GameObject m_TargetObj;

    private UIScrollView m_RewardList;
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;

    private UILabel m_MoneyNum;

    /// <summary>
    /// Holder nodes passed as the second argument to NGUITools.HideChildren and GetChild:
    /// itemRoot01 for the reward grid, itemRoot02 for the target grid.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UIButton m_DoubleBtn;
    /// <summary>
    /// Cached EMF_TreasureDoubleReward flag, refreshed only by InitRightTopPanel; GetTreasureRecord
    /// reads it, so it is current only after that call.
    /// </summary>
    private bool bDoubleReward;

    private GameObject m_Tex2;
    private GameObject m_Tex3;
    private GameObject m_DoublePanel;
    private GameObject m_DoubleBtnEffect;

    /// <summary>
    /// Client dictionary string appended after the score number in m_MoneyNum.
    /// </summary>
    private string m_Mei;

    public override void Awake()
    {
        m_Mei = StrDictionary.GetClientDictionaryString(2003273);
        // InitAttr must run before InitDoublePanel, which uses m_DoublePanel, m_Tex2 and m_Tex3 as
        // filled here.
        InitAttr();
        // The holder nodes are created only when missing.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        InitDoublePanel();
        OnEnable();
    }

    void InitAttr()
    {
        AttributeList attrlist = GetAttrList();
        // References are read by fixed index, so the attribute list's order must match indices 0
        // to 10 and button 0; a shorter list fails with an out-of-range exception.
        m_TargetList = attrlist.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_TargetGrid = attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        m_TargetObj = attrlist.m_lstGameObj[2];

        m_RewardList = attrlist.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_RewardGrid = attrlist.m_lstGameObj[4].GetComponent<UIGrid>();
        m_RewardObj = attrlist.m_lstGameObj[5];

        m_MoneyNum= attrlist.m_lstGameObj[6].GetComponent<UILabel>();

        m_Tex2 = attrlist.m_lstGameObj[7];
        m_Tex3 = attrlist.m_lstGameObj[8];
        m_DoublePanel = attrlist.m_lstGameObj[9];
        m_DoubleBtnEffect = attrlist.m_lstGameObj[10];
        m_DoubleBtn = attrlist.m_lstUIButton[0];
        // A click opens the confirmation box through OnClickDoubleReward.
        attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickDoubleReward));
    }

    void InitDoublePanel()
    {
        var configInfo = DataInstance<Tab_ClientConfig>.Instance.GetDataById(7001);
        // With no config row, the panel keeps its current active state and the labels are not
        // moved.
        if (configInfo == null) return;
        // A Param of -1 hides the double panel. Any other value shows it and moves m_Tex2 up 10
        // and m_Tex3 up 20 local units; Awake calls this once, so each instance shifts them once.
        if (configInfo.Param == -1)
        {
            m_DoublePanel.SetActive(false);
            return;
        }
        //动态调整节点
        m_DoublePanel.SetActive(true);
        m_Tex2.transform.localPosition += new Vector3(0.0f, 10.0f, 0.0f);
        m_Tex3.transform.localPosition += new Vector3(0.0f, 20.0f, 0.0f);
    }

    public override void OnEnable()
    {
        // Both events rebuild the right panel through UpdateShopInfo and are unregistered in
        // OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_EChangeTreasure, UpdateShopInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_EDoubleTreasure, UpdateShopInfo);
        InitPanel();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EChangeTreasure, UpdateShopInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EDoubleTreasure, UpdateShopInfo);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the listeners are also dropped when the component is destroyed.
        OnDisable();
    }

    public void InitPanel()
    {
        RefreshTargetList();
        InitRightPanel();
        // Shows the EMD_EternalTreasureScore value followed by m_Mei; for example, a score of 320
        // gives "320" plus that string.
        m_MoneyNum.text = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EternalTreasureScore).ToString()+ m_Mei;
    }

    public void InitRightPanel()
    {

        InitRightTopPanel();
        // Clears the reward grid first; GetChild is then called once for each reward shown.
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // 未领取的放在前面
        List<Tab_EternalTreasureReward> vList = GetRewardList(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EternalTreasureLevel));
        // The first pass adds rewards for which GetTreasureRecord is true, the second adds the
        // rest; for flag values 0, 2, 0 the order is the first, third, then second entry.
        for (int i = 0; i < vList.Count; ++i)
        {
            Tab_EternalTreasureReward vInfo = vList[i];
            if (GetTreasureRecord(vInfo.FlagId))
            {
                GameObject obj = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
                CheckAndAddComp<TreasureRewardLogic>(obj).InitReward(vInfo);
            }
        }
        for (int i = 0; i < vList.Count; ++i)
        {
            Tab_EternalTreasureReward vInfo = vList[i];
            if (!GetTreasureRecord(vInfo.FlagId))
            {
                GameObject obj = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
                CheckAndAddComp<TreasureRewardLogic>(obj).InitReward(vInfo);
            }
        }
        // Returns the pooled list, so vList must not be used after this.
        RecycleEternalTrLst(vList);

        // Lays out the grid and scroll view only after every child is set.
        m_RewardGrid.Reposition();
        m_RewardList.ResetPosition();
    }

    public void InitRightTopPanel()
    {
        // Once the flag is set, the button is disabled and its effect hidden.
        bDoubleReward = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TreasureDoubleReward);
        m_DoubleBtn.isEnabled = !bDoubleReward;
        m_DoubleBtnEffect.SetActive(!bDoubleReward);
    }

    public void UpdateShopInfo()
    {
        InitRightPanel();
    }    

    /// <summary>
    /// Returns true as soon as any reward at the current level passes isLingQu, and false for an
    /// empty list; the pooled list is recycled before returning.
    /// </summary>
    public static bool IsCanReward()
    {
        int nEntranceLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EternalTreasureLevel);
        bool bLingQu = false;
        List<Tab_EternalTreasureReward> vList = GetRewardList(nEntranceLevel);
        for (int i = 0; i < vList.Count; ++i)
        {
            if (isLingQu(vList[i]))
            {
                bLingQu = true;
                break;
            }
        }
        RecycleEternalTrLst(vList);

        return bLingQu;
    }

    /// <summary>
    /// Reads the entry's FlagId as an EMissionDataId. A value of 0 qualifies when the score reaches
    /// ScoreLimit, a value of 1 qualifies only if the double flag is also set, and any other value
    /// never does; for example, ScoreLimit 100, score 120, value 1 and no double flag gives false.
    /// </summary>
    public static bool isLingQu(Tab_EternalTreasureReward vInfo)
    {
        int nTreasureScore = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EternalTreasureScore);
        bool isDoubleReward = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TreasureDoubleReward);

        // 避免玩家打开界面状态错误
        int nGetValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vInfo.FlagId);
        if (nGetValue == 0 || nGetValue == 1)
        {
            if (!isDoubleReward && nGetValue == 1) return false;
            if (nTreasureScore < vInfo.ScoreLimit) return false;
            return true;
        }
        return false;
    }

    bool GetTreasureRecord(int Index)
    {
        // Same 0/1 rule as isLingQu, but with no score check and using the cached bDoubleReward;
        // it only orders the reward list.
        int nGetValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Index);

        return (nGetValue == 0) || (bDoubleReward && nGetValue == 1) ? true : false;
    }


    public void RefreshTargetList()
    {
        // Unmet targets (mission data below Parm) come first and met ones after; with Parm 5, data
        // 3 lands in the first pass and data 5 in the second.
        NGUITools.HideChildren(m_TargetGrid, itemRoot02);
        List<Tab_EternalTreasure> vList = GetTargetList();
        for (int i = 0; i < vList.Count; ++i)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vList[i].MDID) < vList[i].Parm)
            {
                GameObject obj = NGUITools.GetChild(m_TargetGrid.gameObject, itemRoot02, m_TargetObj);
                CheckAndAddComp<TargetItemLogic>(obj).InitItem(vList[i]);
            }
        }

        for (int i = 0; i < vList.Count; ++i)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vList[i].MDID) >= vList[i].Parm)
            {
                GameObject obj = NGUITools.GetChild(m_TargetGrid.gameObject, itemRoot02, m_TargetObj);
                CheckAndAddComp<TargetItemLogic>(obj).InitItem(vList[i]);
            }
        }

        m_TargetGrid.Reposition();
        m_TargetList.ResetPosition();

        // After ResetPosition, the scroll view is forced back to the origin and the panel clip
        // offset is set to zero.
        m_TargetList.transform.localPosition = new Vector3(0, 0, 0);
        m_TargetList.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
    }

    /// <summary>
    /// Returns a new list, not a pooled one, holding every Tab_EternalTreasure row in table order,
    /// so it needs no recycling.
    /// </summary>
    List<Tab_EternalTreasure> GetTargetList()
    {
        List<Tab_EternalTreasure> vRList = new List<Tab_EternalTreasure>();

        var vList = DataInstance<Tab_EternalTreasure>.Instance.ListData;

        for (int i = 0; i < vList.Count; ++i)
        {
            Tab_EternalTreasure vInfo = vList[i];

            vRList.Add(vInfo);
        }

        return vRList;
    }


    public static void RecycleEternalTrLst(List<Tab_EternalTreasureReward> lst)
    {
        MyListPool<Tab_EternalTreasureReward>.Recycle(lst);
    }

    /// <summary>
    /// Takes a list from MyListPool and fills it with the reward rows whose Level equals nLevel, in
    /// table order; callers must pass it to RecycleEternalTrLst when done.
    /// </summary>
    public static List<Tab_EternalTreasureReward> GetRewardList(int nLevel)
    {
        List<Tab_EternalTreasureReward> vRList = MyListPool<Tab_EternalTreasureReward>.Get();

        var vList = DataInstance<Tab_EternalTreasureReward>.Instance.ListData;

        for (int i = 0; i < vList.Count; ++i)
        {
            Tab_EternalTreasureReward vInfo = vList[i];
            if (vInfo.Level == nLevel)
            {
                vRList.Add(vInfo);
            }
        }

        return vRList;
    }


    void OnClickDoubleReward()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // OnOkClick runs only as the callback given to the box.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(2040466), null, OnOkClick);
    }

    void OnOkClick()
    {
        var configInfo = DataInstance<Tab_ClientConfig>.Instance.GetDataById(7002);
        // The cost is 150 unless client config row 7002 supplies Param; with a Param of 200, at
        // least 200 of money type 1 is needed.
        int singleCost = 150;
        if (configInfo != null)
        {
            singleCost = configInfo.Param;
        }
        // Sends CG_DoubleTreasure_Ask only when money type 1 covers the cost; otherwise opens UI
        // 281.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= singleCost)
        {
            CG_DoubleTreasure_Ask ask = new CG_DoubleTreasure_Ask();
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            UIManager.ShowUI(281);
        }
    }

}
