/*
 * Shows a voucher payment prompt for a Tab_RMB row. It is filled in whenever
 * Event_TraditionalPayTipUpdate fires with a row and a use type while the panel is enabled.
 * InitContent writes the text and button labels for either the special-voucher case or the
 * time-limited-voucher case. It stores the row, the type, today's remaining time-limited quota and
 * the isShowAll flag. The buy button checks that quota and sends a voucher-use message to the
 * server, and the SDK button either sends a special-voucher message when isShowAll is set or
 * starts a platform payment.
 */
using Garrevex;
using System;
using UnityEngine;

public class TraditionalPayTip : ComponentBase
{
    /// <summary>
    /// Last use type received; -1 until the first update.
    /// </summary>
    private int m_useType = -1;
    private UILabel m_Content;
    private UIButton m_BuyBtn;
    private UIButton m_SDKBuyBtn;
    private UIButton m_CloseBtn;
    private Tab_RMB vRmb;
    private UILabel m_okBtnLabel;
    private UILabel m_cancelBtnLabel;
    /// <summary>
    /// Remaining time-limited uses for today, computed only in the time-limited branch; -1 before
    /// that.
    /// </summary>
    private int m_resRealPayNum = -1;
    /// <summary>
    /// Set when vouchers cover the row's special voucher cost; no code here sets it back to false,
    /// so it stays set for later updates of this instance.
    /// </summary>
    private bool isShowAll;
    
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Registered on enable and removed on disable, so updates arrive only while the panel is
        // active.
        CEventManager.Instance.RegisterEvent<Tab_RMB, int>(EEventType.Event_TraditionalPayTipUpdate, InitContent);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_RMB, int>(EEventType.Event_TraditionalPayTipUpdate, InitContent);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();

        m_Content           = attrList.m_lstLabel[0];
        m_okBtnLabel        = attrList.m_lstLabel[1];
        m_cancelBtnLabel    = attrList.m_lstLabel[2];

        m_BuyBtn            = attrList.m_lstUIButton[0];
        m_SDKBuyBtn         = attrList.m_lstUIButton[1];
        m_CloseBtn          = attrList.m_lstUIButton[2];
        m_BuyBtn.isEnabled = true;

        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_SDKBuyBtn.onClick.Add(new EventDelegate(SDKBtnOnClick));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    private void InitContent(Tab_RMB rmb, int useType)
    {
        // A null row leaves the previous row, type and labels in place.
        if (rmb == null)
            return;

        vRmb        = rmb;
        m_useType   = useType; // 2 直接购买(现金) , 3 限时代金充值

        switch (useType)
        {
            // Special case: shows the row's voucher cost and the player's total vouchers.
            case (int)EVoucherUsedType.eVUT_Special:
                {
                    int singlePay = rmb.IsCanVoucherUse;
                    int totalDaiJin = Utils.DaiJinCount();
                    m_Content.text = StrDictionary.GetClientDictionaryString(30001230, singlePay, totalDaiJin);
                    m_okBtnLabel.text = StrDictionary.GetClientDictionaryString(30001233);
                    m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001234);
                }
                break;
            case (int)EVoucherUsedType.eVUT_VoucherLimitByTime:
                {
                    int singlePay = rmb.IsCanVoucherLimitUse;
                    // The time-limited voucher balance is read as a long from the money store.
                    long totalDaiJin = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_VoucherTimeLimit);               
                    int voucherLimitTodayBaseValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitAddCountToday);
                    int voucherLimitTotalBaseValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitAddCountTotal);
                    int voucherLimitToteayVipValue = 0;

                    Tab_VIPLimit vipLimitData = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)EVipLimitType.eVLT_VoucherLimitByTimeLimitPayTodayCount);
                    if (vipLimitData != null)
                    {
                        int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                        // The VIP bonus comes from VIPList at the player's VIP level; a level
                        // outside the list adds 0.
                        if (vipLvl >= 0 && vipLvl < vipLimitData.VIPList.Count)
                        {
                            voucherLimitToteayVipValue = vipLimitData.VIPList[vipLvl];
                        }
                    }

                    int voucherLimitTodayUsedValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitUsedCountToday);
                    // Today's allowance is today's base plus the total base plus the VIP bonus;
                    // with values 2, 1 and 3 and 4 already used, 2 remain.
                    int voucherLimitTodayTotalValue = voucherLimitTodayBaseValue + voucherLimitTotalBaseValue + voucherLimitToteayVipValue;
                    m_resRealPayNum = voucherLimitTodayTotalValue - voucherLimitTodayUsedValue;
                    m_Content.text = StrDictionary.GetClientDictionaryString(60007011, singlePay, totalDaiJin, voucherLimitTodayTotalValue - voucherLimitTodayUsedValue, Utils.DaiJinCount());
                    m_okBtnLabel.text = StrDictionary.GetClientDictionaryString(60007015);
                    m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001234); 

                    // When the player's ordinary vouchers cover the row's special cost, and that
                    // cost is above zero, the second button offers full voucher payment instead.
                    if (Utils.DaiJinCount() >= rmb.IsCanVoucherUse && rmb.IsCanVoucherUse > 0)
                    {
                        isShowAll = true;
                        m_cancelBtnLabel.text = StrDictionary.GetClientDictionaryString(30001233);
                    }

                    break;
                }
        }
    }

    private void BuyBtnOnClick()
    {
        if (vRmb == null)
        {
            return;
        }
        if (m_useType == 3)
        {
            // Time-limited payments need quota left, and at least as much left as one payment
            // uses: 2 remaining against a cost of 5 closes the prompt with a tip.
            if (m_resRealPayNum <= 0)
            {
                UIManager.CloseUI(864);
                MessageTipManager.ShowTips(60007019);
                return;
            }
            else if (vRmb.IsCanVoucherLimitUse > m_resRealPayNum)
            {
                UIManager.CloseUI(864);
                MessageTipManager.ShowTips(60007019);
                return;
            }
        }
        CG_UseVoucher _msg = new CG_UseVoucher();
        _msg.RmbId = vRmb.ID;

        // Amount is set only for the two known types; any other type sends the message's default
        // amount.
        switch (m_useType)
        {
            case (int)EVoucherUsedType.eVUT_Special:
                _msg.Amount = vRmb.IsCanVoucherUse;
                break;
            case (int)EVoucherUsedType.eVUT_VoucherLimitByTime:
                _msg.Amount = vRmb.IsCanVoucherLimitUse;
                break;
        }
        // The server receives the stored use type unchanged.
        _msg.UsesType = m_useType; 
        NetWorkHelper.Instance.SendMessage(_msg);
    }

    private void SDKBtnOnClick()
    {
        if (vRmb == null)
            return;

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectsId.MusicBuy);

        // Full voucher payment skips the platform and always goes out as the special type with the
        // row's special cost.
        if (isShowAll)
        {
            CG_UseVoucher _msg = new CG_UseVoucher();
            _msg.RmbId = vRmb.ID;
            _msg.Amount = vRmb.IsCanVoucherUse;
            _msg.UsesType = (int)EVoucherUsedType.eVUT_Special; ;
            NetWorkHelper.Instance.SendMessage(_msg);
            m_SDKBuyBtn.isEnabled = false;//点击后按钮不起作用
            return;
        }

        PlayerData _PlayerData = GameManager.gameManager.PlayerDataPool;
        LoginData _LoginData = GameManager.gameManager.LoginInfo;
        if (vRmb != null)
        {
            int resShopID = vRmb.ShopId;
            int gearLevel;
            // Same gear rule as elsewhere: a ShopId of zero or less gives Price / 10, otherwise 1.
            if (resShopID <= 0)
            {
                gearLevel = vRmb.Price / 10;
            }
            else
            {
                gearLevel = 1;
            }
            // Price is passed divided by 100 here, and the last argument is true.
            Utils.Pay(vRmb.Name,
                        vRmb.ID,
                        1,
                        vRmb.Price / 100,
                        vRmb.Name,
                        _PlayerData.Money.GetMoney_YuanBao(),
                        ObjManager.Instance.MainPlayer.GUID.ToString(),
                        _PlayerData.MainPlayerBaseAttr.Level,
                        _PlayerData.MainPlayerBaseAttr.RoleName,
                        _LoginData.AccData.m_nServerId.ToString(),
                        _LoginData.AccData.m_strServerName,
                        _PlayerData.VipLvl.ToString(),
                        vRmb.PlatformProductId,
                        vRmb.ShopId,
                        gearLevel.ToString(),
                        true
                        );
        }
    }

    private void CloseBtnOnClick()
    {
        UIManager.CloseUI(864);
    }
}
