/*
 * Weekly privilege panel for recharge row 30014. It shows the row's price, swaps the buy button
 * for a bought marker, and shows a red point on the daily gift. Awake binds widgets before
 * registering events and filling data, since the handlers read those fields. Buying goes through
 * Utils.Pay. The purchase-flag event re-checks the bought state, and the daily-update event
 * refreshes the red point.
 */
using System;
using Garrevex;
using UnityEngine;

public class MoYuTeQuanPanel : ComponentBase
{
    private UILabel m_BuyLabel;
    private GameObject m_DailyGiftRedPoint;
    private GameObject m_HasGetGo;
    private UIButton m_buyBtn;
    /// <summary>
    /// 初始函数
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitInfo();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MoYuTeQuanDailyUpdate, UpdateRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoYuTeQuanDailyUpdate, UpdateRedPoint);
    }
    #region 初始化
    private void InitInspector()
    {
        AttributeList vAttris = GetAttrList();
        m_HasGetGo = vAttris.m_lstGameObj[0];
        m_DailyGiftRedPoint = vAttris.m_lstGameObj[1];
        m_BuyLabel = vAttris.m_lstLabel[0];

        // Buttons 0 to 2 are close, buy and daily gift.
        vAttris.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_buyBtn = vAttris.m_lstUIButton[1];
        m_buyBtn.onClick.Add(new EventDelegate(OnClickBuyBtnClick));
        vAttris.m_lstUIButton[2].onClick.Add(new EventDelegate(OnGetDailyGiftBtnClick));
    }

    private void InitInfo()
    {
        Tab_RMB itemdata = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if(itemdata != null)
        {
            // Price is divided by 100 with integer division, so 650 shows as 6.
            m_BuyLabel.text = StrDictionary.GetClientDictionaryString(40002003, itemdata.Price / 100);
        }
        UpdateBtnState();
        UpdateRedPoint();
    }

    private void UpdateBtnState()
    {
        bool isBought = IsBought();
        m_buyBtn.gameObject.SetActive(!isBought);
        m_HasGetGo.gameObject.SetActive(isBought);
    }

    public bool IsBought()
    {
        // Starts true, so a missing table row counts as bought and hides the buy button.
        bool isBought = true;
        Tab_RMB tableData = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if (tableData != null)
        {
            int missionTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tableData.MDId);
            // The stored mission value is divided by 100 before use. When the weekly refresh time
            // computed from it is later than that value, the panel treats the item as not bought.
            if (TimeCheckHelp.CheckRefreshTime(missionTime / 100, ERefreshType.Weekly) > (missionTime / 100))
            {
                isBought = false;
            }
        }
        return isBought;
    }

    public void UpdateRedPoint()
    {
        bool vHasReward = CanGetRewardByActivityId();
        m_DailyGiftRedPoint.SetActive(vHasReward);
    }
    #endregion 
    #region 响应事件
    private void OnClickBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        Tab_RMB rmbRecord = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if (rmbRecord == null)
        {
            return;
        }
        PlayerData playData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        // With no positive shop id the rate is the price divided by 10, so 600 gives 60; with a
        // positive shop id it is 1.
        int vExchangeRate = rmbRecord.ShopId > 0 ? 1 : (rmbRecord.Price / 10);
        Utils.Pay(rmbRecord.Name, rmbRecord.ID, 1, rmbRecord.Price, rmbRecord.Name, playData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
             playData.MainPlayerBaseAttr.Level, playData.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
             playData.VipLvl.ToString(), rmbRecord.PlatformProductId, rmbRecord.ShopId, vExchangeRate.ToString());
    }

    private void OnGetDailyGiftBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        CG_RewardType create = new CG_RewardType();
        // Type 19 with parameter 2002 picks the reward the server grants. This handler does not
        // clear the red point itself; the point changes only when UpdateRedPoint runs again.
        create.Type = 19;
        create.nParam1 = 2002;
        NetworkSystem.Instance.SendMessage(create);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.CloseUI(899);
    }
    #endregion
    #region 红点
    public bool CanGetRewardByActivityId()
    {
        int missionTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_MoYuPrivilegeReward);
        int now = TimeCheckHelp.CheckRefreshTime(missionTime / 100, ERefreshType.DailyAtFive);
        // Any difference between the stored value divided by 100 and the daily refresh time counts
        // as a claimable reward, whether that value is earlier or later.
        if (missionTime / 100 != now)
        {
            return true;
        }
        return false;
    }
    #endregion

    public void OnEvent_BuyOver(int id)
    {
        // Both -1 and 30014 refresh the buttons; other product ids are ignored.
        if(id != -1 && id != 30014)
        {
            return;
        }
        UpdateBtnState();
    }
}
