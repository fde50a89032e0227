/*
 * Shows one equipment slot as a selectable tab in one of four states and routes clicks to match.
 * Init chooses the state: NONE with no item, OPEN when the slot's bit is set in the
 * EMD_EquipXiLianAll mission data, CANOPEN when the player level meets the slot's UnlockParam,
 * otherwise NOOPEN. It toggles one state object per state and then sets the silhouette background.
 * OnClickSelectEquip fires Event_UpdateXiLianEquip for OPEN and NONE, sends an open request for
 * CANOPEN, and shows a level tip for NOOPEN. UpdateRedPoint reads the state objects, so it only
 * gives the right answer after Init has toggled them.
 */
using System;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// 装备洗练页签
/// </summary>
public class XiLianEquipTag : ComponentBase
{
    /// <summary>
    /// ItemInfo
    /// </summary>
    private UIItemCtrl m_ItemCtrl;

    /// <summary>
    /// 状态
    /// </summary>
    private GameObject m_Open;

    /// <summary>
    /// 可开启
    /// </summary>
    private GameObject m_CanOpen;

    /// <summary>
    /// 未开启
    /// </summary>
    private GameObject m_NoOpen;

    /// <summary>
    /// 未装备
    /// </summary>
    private GameObject m_NoEquip;

    /// <summary>
    /// 已激活
    /// </summary>
    private GameObject m_Active;

    /// <summary>
    /// 未激活
    /// </summary>
    private GameObject m_UnActive;

    /// <summary>
    /// 状态文字
    /// </summary>
    private UILabel m_ItemState;

    /// <summary>
    /// 装备部位
    /// </summary>
    private UILabel m_ItemType;

    /// <summary>
    /// 开启特效
    /// </summary>
    private GameObject m_Effect;

    /// <summary>
    /// RedPoint
    /// </summary>
    private GameObject RedPoint;

    /// <summary>
    /// 可开锁装备Icon名称
    /// </summary>
    private UILabel m_itemName;

    /// <summary>
    /// 装备Icon名称
    /// </summary>
    private UILabel m_openItemName;

    /// <summary>
    /// 未开锁装备部位
    /// </summary>
    private UILabel m_NoOpenItemType;

    /// <summary>
    /// 空白时的背景图
    /// </summary>
    private UISprite m_EmptyBg;


    /// <summary>
    /// 装备等级
    /// </summary>
    public int nStarNum = 0;

    /// <summary>
    /// 当前页签装备
    /// </summary>
    public Games.Item.CItem vEquipItem;

    /// <summary>
    /// 是否为可开启装备
    /// </summary>
    private bool bMark = false;

    /// <summary>
    /// 控件状态
    /// 1.激活状态
    /// 2.未激活状态
    /// </summary>
    private int nState = 0;

    /// <summary>
    /// 装备部位
    /// </summary>
    public int EquipPoint = 0;

    /// <summary>
    /// 当前页签index
    /// </summary>
    public int nIndex = 0;

    //属性
    private AttributeList m_AttriList;

    /// <summary>
    /// Computed once in Awake from the show-type list and passed to every ChangeItem call.
    /// </summary>
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EquipShowType.EquipShowType_XiLianEquip);
        InitAttr();
    }

    /// <summary>
    /// Routes through OnDisable so the tab is left in its unselected look.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnDisable()
    {
        SetUnActive();
    }

    /// <summary>
    /// 初始化所有成员
    /// </summary>
    void InitAttr()
    {
        // The attribute list supplies the item control at object slot 0, five labels at slots 0 to
        // 4, the empty background at sprite slot 0, and the tab button at button slot 0.
        m_AttriList = GetAttrList();

        m_Open = transform.Find("ItemStateSprite/Open").gameObject;
        m_CanOpen = transform.Find("ItemStateSprite/CanOpen").gameObject;
        m_NoOpen = transform.Find("ItemStateSprite/NoOpen").gameObject;
        m_NoEquip = transform.Find("ItemStateSprite/NoEquip").gameObject;
        m_Active = transform.Find("Panel/ActivityBg").gameObject;
        m_UnActive = transform.Find("Panel/NoActivityBg").gameObject;
        m_Effect = transform.Find("ItemInfo/Effect").gameObject;
        RedPoint = transform.Find("ItemStateSprite/RedPoint").gameObject;
        nStarNum = 0;
        nState = 0;
        EquipPoint = 0;
        nIndex = 0;

        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[0], true);
        m_ItemState = m_AttriList.m_lstLabel[0];
        m_ItemType = m_AttriList.m_lstLabel[1];

        m_itemName = m_AttriList.m_lstLabel[2];
        m_openItemName = m_AttriList.m_lstLabel[3];
        m_NoOpenItemType = m_AttriList.m_lstLabel[4];

        m_EmptyBg = m_AttriList.m_lstSprite[0];

        UIButton btn = m_AttriList.m_lstUIButton[0];
        btn.onClick.Add(new EventDelegate(OnClickSelectEquip));
    }

    /// <summary>
    /// 初始化页签
    /// </summary>
    /// <param name="vItem">当前装备</param>
    /// <param name="nEquipPoint">装备部位</param>
    /// <param name="StarNum">装备等级</param>
    /// <param name="Index">控件Index</param>
    public void Init(CItem vItem, int nEquipPoint, int StarNum, int Index)
    {
        // Init can run before Awake, so the members are set up on demand.
        if (m_AttriList == null)
        {
            InitAttr();
        }
        nIndex = Index;
        // The red point is hidden on every Init, because UpdateRedPoint returns early for the
        // NOOPEN and NONE states without touching it.
        RedPoint.SetActive(false);
        EquipPoint = nEquipPoint;
        nStarNum = StarNum;

        if (vItem == null)
        {
            //未装备
            nState = (int)XiLianControlState.NONE;

            m_Open.SetActive(false);
            m_CanOpen.SetActive(false);
            m_NoOpen.SetActive(false);
            m_NoEquip.SetActive(true);
            m_ItemCtrl.gameObject.SetActive(false);

            // Slot names are dictionary entries offset by the slot number; for example, slot 3
            // reads entry 2003223.
            string strEquipPoint = StrDictionary.GetClientDictionaryString(2003220 + nEquipPoint);

            m_ItemState.text = StrDictionary.GetClientDictionaryString(9120);
            m_ItemType.text = StrDictionary.GetClientDictionaryString(2003248) + strEquipPoint;
        }
        else
        {
            // Each slot's unlock row sits at the slot number plus 71, so slot 0 uses row 71. If
            // the row is missing, Init returns before SetItemEmptyBg, and the state and labels
            // keep their previous values.
            Tab_FunctionBase vTableData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nEquipPoint + 71);
            if (vTableData == null)
            {
                return ;
            }
            //装备存在
            vEquipItem = vItem;

            // True when the player level is at least UnlockParam, meaning the level requirement is
            // met.
            bool btnClose = vTableData.UnlockParam <= GameManager.gameManager.PlayerDataPool.AttrData.Level;

            // Bit number nEquipPoint of this mission data marks the slot as already opened. It is
            // checked first, so an opened slot is OPEN whatever the level.
            bool btnOpen = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.
                Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianAll), nEquipPoint);

            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(vItem, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            m_openItemName.text = vItem.GetName();
            string strColor =Utils.GetItemNameColor(vItem.GetQuality());           
            m_openItemName.color = Utils.GetColorByString(strColor);

            if (btnOpen)
            {
                //已开启
                nState = (int)XiLianControlState.OPEN;
                m_Open.SetActive(true);
                m_CanOpen.SetActive(false);
                m_NoOpen.SetActive(false);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);

                // This call comes after the state objects are toggled, because UpdateRedPoint
                // decides from their activeSelf values.
                UpdateRedPoint();

                int nRepeatNum = 0;
                // The attribute list holds one entry per slot in groups of 11. Starting at this
                // slot and stepping by 11 visits every group, and each entry that is not -1 counts
                // as one. For example, with 44 entries and slot 2, indexes 2, 13, 24 and 35 are
                // checked.
                for (int i = EquipPoint; i < GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue.Count; i+=11)
                {
                    if (GameManager.Instance.PlayerDataPool.EquipXiLianAttrAndValue[i] != -1)
                    {
                        nRepeatNum ++;
                    }
                }
       
                m_ItemState.text = StrDictionary.GetClientDictionaryString(9108,nRepeatNum);
            }
            else if (btnClose)
            {
                //可开启
                nState = (int)XiLianControlState.CANOPEN;
                m_Open.SetActive(false);
                m_CanOpen.SetActive(true);
                m_NoOpen.SetActive(false);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);

                m_ItemState.text = StrDictionary.GetClientDictionaryString(9102);
                m_itemName.text = vItem.GetName();

                UpdateRedPoint();
            }
            else
            {
                //未开启
                nState = (int)XiLianControlState.NOOPEN;
                m_Open.SetActive(false);
                m_CanOpen.SetActive(false);
                m_NoOpen.SetActive(true);
                m_NoEquip.SetActive(false);
                m_ItemCtrl.gameObject.SetActive(true);

                m_ItemState.text = StrDictionary.GetClientDictionaryString(9119, vTableData.UnlockParam);

                string strEquipPoint = StrDictionary.GetClientDictionaryString(2003220 + nEquipPoint);
                m_NoOpenItemType.text = StrDictionary.GetClientDictionaryString(2003248) + strEquipPoint;
            }
        }
        // Runs after every state branch, because the background choice depends on whether m_Open
        // is now active.
        SetItemEmptyBg(nEquipPoint);
    }

    private void SetItemEmptyBg(int nEquipPoint)
    {
        if (m_EmptyBg == null)
            return;
        
        // Only the OPEN state hides the silhouette; every other state shows it.
        if (m_Open.activeSelf)
        {
            m_EmptyBg.gameObject.SetActive(false); //已锁开启就不显示空白图片
        }
        else
        {
            m_EmptyBg.gameObject.SetActive(true);
            string spriteName = "";
            switch (nEquipPoint)
            {
                //主武器
                case 0:
                    {
                        spriteName = "equip_silhouette_mainWeapon";
                        break;
                    }
                //衣服
                case 1:
                    {
                        spriteName = "equip_silhouette_cloth";
                        break;
                    }
                //项链
                case 2:
                    {
                        spriteName = "equip_silhouette_neckLace";
                        break;
                    }
                //副武器
                case 3:
                    {
                        spriteName = "equip_silhouette_subWeapon";
                        break;
                    }
                //手套
                case 4:
                    {
                        spriteName = "equip_silhouette_hand";
                        break;
                    }
                //裤子
                case 5:
                    {
                        spriteName = "equip_silhouette_pants";
                        break;
                    }
                //腰带
                case 6:
                    {
                        spriteName = "equip_silhouette_belt";
                        break;
                    }
                //鞋
                case 7:
                    {
                        spriteName = "equip_silhouette_shoe";
                        break;
                    }
                //戒指
                case 8:
                // Slots 8 and 9 share the ring silhouette. Any slot outside 0 to 10 gets an empty
                // sprite name.
                case 9:
                    {
                        spriteName = "equip_silhouette_ring";
                        break;
                    }
                //护臂
                case 10:
                    {
                        spriteName = "equip_silhouette_guard";
                        break;
                    }
            }
            m_EmptyBg.spriteName = spriteName;
        }
      
    }

    /// <summary>
    /// 解锁
    /// </summary>
    public void OnClickLock()
    {
        // Uses the same slot-plus-71 row as Init to show the required level.
        Tab_FunctionBase vTableData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(EquipPoint + 71);
        if (vTableData != null)
        {
            MessageTipManager.ShowTips(9111, vTableData.UnlockParam);
        }
    }

    /// <summary>
    /// 开锁
    /// </summary>
    public void OnClickCanUnLock()
    {
        //请求开启部位逻辑协议
        CG_OpenEquipXiLian_Ask vMsg = new CG_OpenEquipXiLian_Ask();
        // Only the slot number is sent; the tab's state changes when Init runs again.
        vMsg.OpenPoint = EquipPoint;
        NetworkSystem.Instance.SendMessage(vMsg);
    }
    /// <summary>
    /// 装备页点击
    /// </summary>
    public void OnClickSelectEquip()
    {
        //装备页签点击音效逻辑
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDefineId.SelectUI);

        //状态1不用再选
        if (m_Active.activeSelf && nState != (int)XiLianControlState.CANOPEN )
        {
            return ;
        }
        else if (nState == (int)XiLianControlState.OPEN
            || nState == (int)XiLianControlState.NONE)
        {
            //状态3更新并且选中
            CEventManager.Instance.FireEvent<int,int>(EEventType.Event_UpdateXiLianEquip,EquipPoint,nState);
        }
        else if (nState == (int)XiLianControlState.CANOPEN)
        {
            //状态2开锁
            OnClickCanUnLock();
        }
        else
        {
            //未达到等级提示
            OnClickLock();
        }
    }

    /// <summary>
    /// 更新中间栏
    /// </summary>
    public void SelectEquip()
    {
        // Fires the same event as an OPEN or NONE click, without the sound or the state checks.
        CEventManager.Instance.FireEvent<int,int>(EEventType.Event_UpdateXiLianEquip, EquipPoint, nState);
    }

    public void SetActive()
    {
        m_Active.SetActive(true);
        m_UnActive.SetActive(false);
    }

    /// <summary>
    /// OnDisable calls this, so a disabled tab always comes back unhighlighted.
    /// </summary>
    public void SetUnActive()
    {
        m_Active.SetActive(false);
        m_UnActive.SetActive(true);
    }

    /// <summary>
    /// 播放开锁特效
    /// </summary>
    public void SetOpenEffect()
    {
        m_Effect.SetActive(true);
        // The effect is created under m_Effect, so SetCloseEffect hides it by deactivating that
        // object.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xilian_07", m_Effect, 0, "XilianEffect");
    }
    /// <summary>
    /// 关闭开锁特效
    /// </summary>
    public void SetCloseEffect()
    {
        m_Effect.SetActive(false);
    }
    /// <summary>
    /// 更新小红点
    /// </summary>
    public void UpdateRedPoint()
    {
        // Returns without changing the red point in NOOPEN and NONE, relying on Init having hidden
        // it already.
        if (m_NoOpen.activeSelf || m_NoEquip.activeSelf)
        {
            return;
        }
        else if (m_CanOpen.activeSelf)
        {
            RedPoint.SetActive(true);
            return;
        }

        // This local hides the nIndex field; here it only counts set bits.
        int nIndex = 0;

        // Each slot has its own mission data ID, offset from EMD_EquipXiLianItem00 by the slot
        // number.
        int nData = GameManager.gameManager.MissionManager.
        Missions.GetMissionDataById((EMissionDataId)EquipPoint + (int)EMissionDataId.EMD_EquipXiLianItem00);
        //两个红点判断逻辑
        //更换材料红点      
        for (int i = 0; i < 4; i++)
        {
            // Counts the set bits among the low four. For example, a value of 5 (binary 0101)
            // gives 2, which selects Tab_EquipRecast row 2.
            if (BitOperator.GetBitFlag(nData, i))
            {
                nIndex++;
            }
        }

        // If no row exists for that count, the red point keeps its current state.
        Tab_EquipRecast vData = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nIndex);
        if (vData != null)
        {
            // Shown when the backpack holds enough of the required item, when the low two decimal
            // digits of EMD_EquipXiLianTime are above 0, or when the state is CANOPEN.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.MustItemId) 
                >= vData.MustItemNum ||
                GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianTime) % 100 > 0
                || nState == (int )XiLianControlState.CANOPEN)
            {
                RedPoint.SetActive(true);
                return;
            }
            else
            {
                // The stored value packs a day stamp above the last two decimal digits and a count
                // in those two digits. For example, 1234502 splits into the stamp 12345 and the
                // count 2.
                int nTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EquipXiLianTime);

                int nDayTime = TimeCheckHelp.CheckRefreshTime((nTime / 100), ERefreshType.DailyAtFive);

                int nRefreshNum = 0;
                // When the refresh helper returns a value other than the stored stamp, the count
                // is taken as 3; otherwise the stored count is used.
                if ((nTime / 100) != nDayTime)
                {
                    nRefreshNum = 3;
                }
                else
                {
                    nRefreshNum = nTime % 100;
                }

                //免费次数红点
                if (nRefreshNum > 0)
                {
                    RedPoint.SetActive(true);
                    return;
                }
                else
                {
                    // This is the only path that clears the red point for an OPEN slot.
                    RedPoint.SetActive(false);
                }
            }
        }
    }
}
