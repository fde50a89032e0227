/*
 * Shows a gem next to its next level and sends the level-up request. Init records the equipment
 * and socket, and SetDiamondInfo fills the left side from the current gem id and the right side
 * from id + 1, along with the cost. The button checks the target, unlock state and money before
 * sending CG_DiamondLevelUp_Ask. The GC_DiamondLevelUp_Ret reply arrives through CEventManager,
 * and the handler is registered while the panel is enabled. UpdateDiamondLevelUp then refreshes
 * from the returned id, so the panel can keep leveling the same socket.
 */
using UnityEngine;
using Games.Item;
using Garrevex;
using System.Text;

public class DiamondLevelUpPanel : ComponentBase
{
    #region 左右的物体

    /// <summary>
    /// 左边的物体
    /// </summary>
    public UIItemCtrl m_leftItemCtrl;
    public UIGrid m_leftGrid;

    public GameObject m_fullLevelContainer;
    public GameObject m_notFullLevelContainer;

    /// <summary>
    /// 右边的物体
    /// </summary>
    public UIItemCtrl m_rightItemCtrl;
    public UIGrid m_rightGrid;

    #endregion

    public UISprite m_goldIcon;
    public UILabel m_goldNumLabel;
    public GameObject m_moneyContainer;

    public GameObject m_levelUpBtn;

    public int SlotIndex { get; set; }
    public int DiamondId { get; set; }

    private Tab_DiamondBase m_leftDiamondBase;
    private Tab_DiamondBase m_rightDiamondBase;

    public CItem m_equipInfo;


    public override void Awake()
    {
        SetAttributes();
        // Awake also registers the level-up reply handler by calling OnEnable directly.
        OnEnable();
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_leftItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
        m_leftGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();

        m_fullLevelContainer = attr.m_lstGameObj[2];
        m_notFullLevelContainer = attr.m_lstGameObj[3];
        m_rightItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[4]);
        m_rightGrid = attr.m_lstGameObj[5].GetComponent<UIGrid>();

        m_goldIcon = attr.m_lstGameObj[6].GetComponent<UISprite>();
        m_goldNumLabel = attr.m_lstGameObj[7].GetComponent<UILabel>();
        m_moneyContainer = attr.m_lstGameObj[8];

        m_levelUpBtn = attr.m_lstGameObj[9];

        // Entry 10 is the close button. It is only wired up and not kept in a field.
        attr.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_levelUpBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LevelUpBtnOnClick));
    }

    public void Init(CItem vEquip, int nEquipPoint, int nSlotIndex, int nCurDiamondId)
    {
        m_equipInfo = vEquip;
        SlotIndex = nSlotIndex;
        SetDiamondInfo(nCurDiamondId);
    }

    private void SetDiamondInfo(int nCurDiamondId)
    {
        DiamondId = nCurDiamondId;
        Tab_DiamondBase diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nCurDiamondId);
        // For an unknown gem id the panel is left unchanged, including the previous
        // m_leftDiamondBase.
        if (diamondBase == null) return;
        m_leftDiamondBase = diamondBase;

        CItem cItem = new CItem();
        cItem.ItemId = nCurDiamondId;
        m_leftItemCtrl.ChangeItem(cItem);
        m_leftItemCtrl.SetShowGetWay(false);
        InitGridProperty(m_leftGrid, diamondBase, false);

        // At max level there is no right side. Clearing m_rightDiamondBase makes LevelUpBtnOnClick
        // return at once.
        if (InlayData.IsDiamondMaxLevel(diamondBase))
        {
            m_fullLevelContainer.SetActive(true);
            m_notFullLevelContainer.SetActive(false);

            m_moneyContainer.SetActive(false);

            m_levelUpBtn.SetActive(false);
            m_rightDiamondBase = null;
        }
        else
        {
            m_fullLevelContainer.SetActive(false);
            m_notFullLevelContainer.SetActive(true);

            m_levelUpBtn.SetActive(true);

            m_moneyContainer.SetActive(true);

            // The displayed cost is the current gem's MoneyConsume, which is the price of going
            // from this level to the next.
            m_goldNumLabel.text = m_leftDiamondBase.MoneyConsume.ToString();
            // The next level is the next id, for example 12 to 13.
            diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nCurDiamondId + 1);
            if(diamondBase == null) return;
            m_rightDiamondBase = diamondBase;
            InitGridProperty(m_rightGrid, diamondBase, true);

            // The cost label is coloured as enough when the player's YuanBao is at least the cost.
            UIManager.SetLabelColorByEnough(m_goldNumLabel, GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= m_leftDiamondBase.MoneyConsume);

            cItem = new CItem();
            cItem.ItemId = nCurDiamondId + 1;
            m_rightItemCtrl.ChangeItem(cItem);
            m_rightItemCtrl.SetShowGetWay(false);
        }
        
    }

    /// <summary>
    /// All grid children are hidden first. Then grid child n shows attribute n of the gem. On the
    /// right side, bShow marks attributes that the previous level (id - 1) does not have. On the
    /// left side bShow stays false.
    /// </summary>
    private void InitGridProperty(UIGrid vGrid, Tab_DiamondBase vDiamondBase, bool bIsRight)
    {
        {
            int cnt = vGrid.transform.childCount;
            for (int i = 0; i < cnt; ++i)
            {
                vGrid.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        bool bShow = false;
        Tab_DiamondBase leftDiamond = null;
        if (bIsRight)
        {
            leftDiamond = DataInstance<Tab_DiamondBase>.Instance.GetDataById(vDiamondBase.Id - 1);
        }

        for (int propertyCnt = 0; propertyCnt < vDiamondBase.AttributeIDList.Count; propertyCnt++)
        {
            if (vDiamondBase.AttributeIDList[propertyCnt] != -1)
            {
                if (bIsRight)
                {
                    bShow = !IsExistInLeftGrid(vDiamondBase.AttributeIDList[propertyCnt], leftDiamond);
                }
                GameManager.gameManager.PlayerDataPool.InlayData.InitOnePropertyLine(vGrid.GetChild(propertyCnt), vDiamondBase.AttributeIDList[propertyCnt], vDiamondBase.AttributeValueList[propertyCnt], bShow);
            }
        }
    }

    /// <summary>
    /// Returns true when the right-side attribute id appears among the left gem's attribute ids.
    /// Entries of -1 are ignored.
    /// </summary>
    private bool IsExistInLeftGrid(int nRightPropertyId, Tab_DiamondBase vLeftDiamondBase)
    {
        int propertyCnt = vLeftDiamondBase.AttributeIDList.Count;
        for (int i = 0; i < propertyCnt; ++i)
        {
            if (vLeftDiamondBase.AttributeIDList[i] != -1 && nRightPropertyId == vLeftDiamondBase.AttributeIDList[i])
            {
                return true;
            }
        }
        return false;
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The close animation runs first. OnCloseFinished then deactivates the panel, which
        // triggers OnDisable and unregisters the handler.
        UIAnimationUtil.CommonCloseUI(gameObject, new EventDelegate.Callback(OnCloseFinished));
    }

    private void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }

    public void LevelUpBtnOnClick()
    {
        if (m_rightDiamondBase == null) return;
        // The unlock check uses the equipment table's Component as the equip point. The request
        // below uses AdjustEquipPoint instead.
        if (!InlayData.IsSlotUnLock(m_equipInfo, m_equipInfo.GetEquipAttrTab.Component, SlotIndex))
        {
            MessageTipManager.ShowTips(1611);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_leftDiamondBase.MoneyConsume)
        {
            MessageTipManager.ShowTips(3103);
            return;
        }
        CG_DiamondLevelUp_Ask netMsg = new CG_DiamondLevelUp_Ask();
        netMsg.curDiamondId = DiamondId;
        netMsg.equipPoint = GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(m_equipInfo);
        netMsg.slotIndex = SlotIndex;
        // Nothing changes locally here. The panel updates only when the matching reply event
        // arrives.
        NetworkSystem.Instance.SendMessage(netMsg);
    }

    private void UpdateDiamondLevelUp(GC_DiamondLevelUp_Ret vMsg)
    {
        // Replies for other equip points or sockets are ignored, so an open panel reacts only to
        // its own socket.
        if (vMsg.equipPoint == GameManager.gameManager.PlayerDataPool.InlayData.AdjustEquipPoint(m_equipInfo) && vMsg.slotIndex == SlotIndex)
        {
            // The panel refreshes from the returned id, so the new level moves to the left side
            // and the right side shows the level after it.
            SetDiamondInfo(vMsg.curDiamondId);
            string strEffResName = "BG_UI_baoshi_fang_sao_up";
            StringBuilder sb = new StringBuilder();
            sb.Append("UIEffect/").Append(strEffResName);
            EffectManager.Instance.CreateEffect(sb.ToString(), m_rightItemCtrl.gameObject, 0, strEffResName, 2000);
            

            GameManager.gameManager.SoundManager.PlaySoundEffect(22037, 1f);
            sb = null;
        }
    }

    private void SetMoney()
    {

    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_DiamondLevelUp_Ret>(EEventType.Event_DiamondLevelUp, UpdateDiamondLevelUp);
    }

    public override void OnDestroy()
    {
        // Unregisters on destroy as well, going through OnDisable.
        OnDisable();
    }

}
