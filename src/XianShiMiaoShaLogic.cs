using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class XianShiMiaoShaLogic : ComponentBase
{
    public UnityEngine.GameObject[] m_Items = new UnityEngine.GameObject[5];

    public UILabel m_Price;
    private UILabel m_LeftTime;

    public UIButton m_BtnClose;
    public UIButton m_BtnBuy;

    private GameObject m_HasBuyObj;
    
    private GameObject m_OptionCheckSp;

    private Tab_IapGift2 m_IapGift;
    private Tab_RMB m_RMB;
    private Tab_IapGiftReward2 m_IapGiftReward;
    
    private int m_lastSecond = -1;
    private DateTime m_EndTime;

    public override void Awake()
    {
        AttributeList _attrList = GetAttrList();
        for (int i = 0; i < 5; i++)
        {
            m_Items[i] = _attrList.m_lstGameObj[i];
        }
        m_HasBuyObj = _attrList.m_lstGameObj[6];
        m_OptionCheckSp = _attrList.m_lstGameObj[7];
        
        m_LeftTime = _attrList.m_lstLabel[0];

        m_Price = _attrList.m_lstLabel[1];

        m_BtnClose = _attrList.m_lstUIButton[0];
        m_BtnBuy = _attrList.m_lstUIButton[1];

        m_BtnClose.onClick.Add(new EventDelegate(OnClickClose));
        m_BtnBuy.onClick.Add(new EventDelegate(OnClickBuy));
        _attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickOptionCheck));

        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    
    public override void OnEnable()
    {

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);

        Init();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }


    public override void Update()
    {
        UpdateTime();
    }


    public void UpdateTime()
    {
        var serverCfg = GameManager.gameManager.ServerCfg;
        
        TimeSpan span = m_EndTime - ServerTimeHelper.GetCurDateTime();
        
        //有变化时才刷新
        if (m_lastSecond != span.Seconds)
        {
            if (span.Days > 0)
            {
                string strLeftTime = span.Days.ToString()+Utils.Day+span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = strLeftTime;
            }else if (span.Hours > 0)
            {
                string strLeftTime = span.Hours.ToString() + Utils.Hour + span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = strLeftTime;
            } else if (span.Minutes > 0)
            {
                string strLeftTime = span.Minutes.ToString() + Utils.Minute + span.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = strLeftTime;
            } else if (span.TotalSeconds >= 0)
            {
                string strLeftTime = span.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = strLeftTime;
            }
            else
            {
               m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013);
            }

            m_lastSecond = span.Seconds;
        }
    }

    public void Init()
    {
        DateTime serverDateTime = ServerTimeHelper.GetCurDateTime();
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        for (int i = 0; i < serverCfg.DirectPurchaseActivities.Count; i++)
        {
            if (serverCfg.DirectPurchaseActivities[i].Kind == (int) EDirectPurchaseType.Limit_t1)
            {
                List<Tab_IapGift2> list = Tab_IapGift2.Instance.ListData;
                for (int j = 0; j < list.Count; j++)
                {
                    var iapGift = list[j];
                    System.DateTime beginDateTime = new DateTime(serverCfg.DirectPurchaseActivities[i].StartTime);
                    System.DateTime endDateTime = new DateTime(serverCfg.DirectPurchaseActivities[i].EndTime);
                    if (serverDateTime >= beginDateTime && serverDateTime < endDateTime &&
                        iapGift != null && iapGift.Type == (int) EDirectPurchaseType.Limit_t1 &&
                        iapGift.IapId == serverCfg.DirectPurchaseActivities[i].ActivityId)
                    {
                        m_IapGift = iapGift;
                        m_EndTime = endDateTime;
                        break;
                    }
                }

                if (m_IapGift != null)
                {
                    break;
                }
            }
        }

        if (m_IapGift == null)
        {
            LogModule.ErrorLog("m_IapGift Is Null");
            return;
        }

        m_RMB = Tab_RMB.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        m_IapGiftReward = Tab_IapGiftReward2.Instance.GetDataById(m_IapGift.RmbIdList[0]);
        
        for (int i = 0; i < m_IapGiftReward.ItemIdList.Count; i++)
        {
            if (m_IapGiftReward.ItemIdList[i] > 0)
            {
                m_Items[i].SetActive(true);
                CItem item = new CItem();
                item.ItemId = m_IapGiftReward.ItemIdList[i];
                item.ItemCount = (int)m_IapGiftReward.ItemCountList[i];
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_Items[i], true);
                itemCtrl.ChangeItem(item,
                    Utils.GetBitNumOfItemShowTypeList((int) ItemAddType.RechargeGift));
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                itemCtrl.SetItemQuality();
            }
            else
            {
                m_Items[i].SetActive(false);
            }

        }
        
        // 是否已购买
        bool bHaveBuy = GameManager.gameManager.PlayerDataPool.XianShiMiaoShaData.IsBought(m_IapGiftReward,m_RMB);

        m_BtnBuy.gameObject.SetActive(!bHaveBuy);
        m_HasBuyObj.gameObject.SetActive(bHaveBuy);


        m_Price.text = StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100);
        
        UpdateShowOptionCheckSp();
    }
    
    void UpdateShowOptionCheckSp()
    {
        bool _isShow = GameManager.gameManager.XianShiMiaoShaPanel;
        m_OptionCheckSp.SetActive(_isShow);
    }

    void OnClickClose()
    {
        //关闭 限时秒杀(1)
        UIManager.CloseUI((int) systemid.XianShiMiaoSha);
    }

    void OnClickBuy()
    {
        var serverCfg = GameManager.gameManager.ServerCfg;

        TimeSpan span = m_EndTime - ServerTimeHelper.GetCurDateTime();

        if (span.TotalSeconds <= 0)
        {
            MessageTipManager.ShowTips(139013);
            return;
        }

        PlayerData _playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;

        int payCur = m_RMB.ShopId > 0 ? 1 : (m_RMB.Price / 10);

        Utils.Pay(
            m_RMB.Name,
            m_RMB.ID, 1,
            m_RMB.Price / 100,
            m_RMB.Name,
            _playerData.Money.GetMoney_YuanBao(),
            ObjManager.Instance.MainPlayer.GUID.ToString(),
            _playerData.MainPlayerBaseAttr.Level,
            _playerData.MainPlayerBaseAttr.RoleName,
            loginInfo.AccData.m_nServerId.ToString(),
            loginInfo.AccData.m_strServerName,
            _playerData.VipLvl.ToString(),
            m_RMB.PlatformProductId,
            m_RMB.ShopId,
            payCur.ToString()
#if !MSDKHYGAME&&!MSDK_WEGAME&&!BELNONEX
            ,false
#endif      
            
            );
    }

    void OnClickOptionCheck()
    {
        bool _isShow = GameManager.gameManager.XianShiMiaoShaPanel;
        GameManager.gameManager.XianShiMiaoShaPanel = !_isShow;

        UpdateShowOptionCheckSp();
    }

    /// <summary>
    /// 购买成功：更新显示
    /// </summary>
    public void OnEvent_BuyOver(int id)
    {
        if (id != -1 && id != m_RMB.ID)
        {
            return;
        }
        m_BtnBuy.gameObject.SetActive(false);
        m_HasBuyObj.gameObject.SetActive(true);
    }
}
