using Garrevex;

/// <summary>
/// The recharge prompt (UIConfig.CZkuang), opened when the money for a price is short, with
/// Event_SetRechargeTipsLabel telling whether the short money is bound yuan bao (else yuan bao):
/// it shows that money's name and opens the recharge window on its recharge tab.
/// AttributeList: labels 0 money; buttons 0 recharge, 1 close.
/// </summary>
public class RechargeTipsUILogic : ComponentBase
{
    // Recharge window and its recharge tab, as the other recharge entries open it.
    private const int RechargeUIId = 881;

    private UILabel m_MoneyLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_MoneyLabel = attrList.m_lstLabel[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnRechargeBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetRechargeTipsLabel, SetLabel);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetRechargeTipsLabel, SetLabel);
    }

    private void SetLabel(bool isBindYuanBao)
    {
        m_MoneyLabel.text = Utils.GetMoneyName(isBindYuanBao ? MONEYTYPE.MONEYTYPE_BindYuanBao : MONEYTYPE.MONEYTYPE_YUANBAO);
    }

    private void OnRechargeBtnClick()
    {
        UIManager.CloseUI(UIConfig.CZkuang);
        if (UIManager.GetUIByUIInfo(RechargeUIId) == null)
        {
            UIManager.ShowUI(RechargeUIId, delegate (bool bSync, object[] vParam)
            {
                UIManager.AddCacheUIInfo((int)UI_Charge_Type.UI_TYPE_RECHARGE);
            });
        }
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIConfig.CZkuang);
    }
}
