/*
 * Shows a confirmation panel for paying a shop entry partly with vouchers, where the player steps
 * the voucher amount up or down in tens before confirming. The static Buy opens the panel. In the
 * show callback it stores the entry id on the instance registered in Awake and refreshes the text
 * through UpdateContent, which clamps the amount and writes it back to the input through SetMoney.
 * Confirm either sends a voucher-use request to the server or hands off to UseSdkWithDJQ, and
 * SdkBuy handles the server's reply by closing the panel. The IsInCharge flag is cleared on every
 * enable and disable.
 */
using Games.GlobeDefine;
using UnityEngine;

using Garrevex;
using System.Xml.Serialization;

public class PayTip : ComponentBase
{
    /// <summary>
    /// Id of the Tab_RMB row being paid for; -1 means none, and it is reset to -1 on close and on
    /// destroy.
    /// </summary>
    private int mRmbId = -1;
    private UILabel contentLab;
    private UIInput moneyInput;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so the static Buy can only reach a panel that has
    /// already woken up.
    /// </summary>
    private static PayTip inst;
    /// <summary>
    /// Blocks a second confirm; only OnEnable and OnDisable clear it.
    /// </summary>
    private bool IsInCharge;

	// Use this for initialization
	public override void Awake ()
    {
        base.Awake();
        AttributeList attrList = GetAttrList();
        contentLab = attrList.m_lstLabel[0];
        moneyInput = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnConfirmBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCancelBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnMniusBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnAddBtnClick));
        inst = this;
        // The input only displays the amount; it changes only through the add and minus buttons.
        moneyInput.enabled = false;
	}
    long GetMyMoneyToken()
    {
        return -1;
    }
    public void UpdateContent(long useMoneyToken)
    {
        long totalMoney = GetMyMoneyToken();//拥有的代金卷数
        Tab_RMB _RMB = DataInstance<Tab_RMB>.Instance.GetDataById(mRmbId);

        // Price is divided by 100 to get the voucher count needed; a price of 600 gives 6, and
        // with integer division a price of 650 also gives 6.
        int con = _RMB.Price / 100;
        // Caps the amount at what the entry needs, so asking for 10 against a need of 6 shows 6
        // and leaves 0 still to pay in the last format argument.
        if (useMoneyToken > con)//使用消耗数大于需要的消耗数时
        {
            useMoneyToken = con;
        }
        SetMoney(useMoneyToken);

        // The amount is passed twice, so the dictionary string can use it in two placeholders.
        string content = string.Format(DataInstance<Tab_StrDictionary>.Instance.GetDataById(90000004).StrDictionary,
            totalMoney,
            useMoneyToken,
            useMoneyToken,
            con - useMoneyToken);

        UIManager.SetLabel(contentLab, content);
    }
    public static void Buy(int rmbId)
    {
        Tab_RMB _RMB = DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);

        // The lambda runs once the UI is shown, so mRmbId is set before UpdateContent looks it up.
        UIManager.ShowUI(862, (b, obj) =>
        {
            inst.mRmbId = rmbId;
            inst.UpdateContent(inst.GetMyMoneyToken());
        });
    }
    public void SetMoney(long money)
    {
        // Negative amounts are written to the input as 0.
        if (money < 0)
        {
            money = 0;
        }
        moneyInput.value = money.ToString();
    }
    void OnAddBtnClick()
    {
        long v;
        if (long.TryParse(moneyInput.value, out v))
        {
            // Steps by 10 and caps at the token count from GetMyMoneyToken; UpdateContent then
            // caps again at the entry's need.
            v += 10;
            if (v > GetMyMoneyToken())
            {
                v = GetMyMoneyToken();
            }
            UpdateContent(v);
        }
    }
    void OnMniusBtnClick()
    {
        int v;
        // An input that does not parse makes the click do nothing; otherwise the amount drops by
        // 10 and is floored at 0.
        if (int.TryParse(moneyInput.value, out v))
        {
            v -= 10;
            if (v < 0)
            {
                v = 0;
            }
            UpdateContent(v);
        }
    }
    void OnCloseBtnClick()
    {
        UIManager.CloseUI(862);
        // Clearing the id means a later confirm without a new Buy looks up -1.
        mRmbId = -1;
    }
    void OnCancelBtnClick()
    {
        UseSdkWithDJQ(mRmbId);
    }

    void OnConfirmBtnClick()
    {
        if (IsInCharge)
        {
            MessageTipManager.ShowTips(DataInstance<Tab_StrDictionary>.Instance.GetDataById(1662068).StrDictionary);
            return;
        }
        // Set before the Tab_RMB lookup, so a missing row returns with the flag still set until
        // the panel is disabled or enabled again.
        IsInCharge = true;

        Tab_RMB _RMB = DataInstance<Tab_RMB>.Instance.GetDataById(mRmbId);
        if (_RMB == null)
            return;

        int con = _RMB.Price / 100;
        int useMoneyToken;
        if (int.TryParse(moneyInput.value, out useMoneyToken))
        {
            // Vouchers alone pay for the entry only when the amount is at least the needed count
            // and no more than the tokens owned; then a voucher-use message with UsesType 1 goes
            // to the server, otherwise UseSdkWithDJQ takes over.
            if (useMoneyToken >= con && useMoneyToken <= GetMyMoneyToken())
            {
                CG_UseVoucher p = new CG_UseVoucher();
                p.Amount = useMoneyToken;
                p.RmbId = mRmbId;
                p.UsesType = 1;
                NetworkSystem.Instance.SendMessage(p);
            }
            else
            {
                UseSdkWithDJQ(mRmbId, useMoneyToken);
            }
        }
    }

    public static void UseSdkWithDJQ(int rmbId, int useMoneyTokey = 0)
    {
        PlayerData _PlayerData = GameManager.gameManager.PlayerDataPool;
        LoginData _LoginData = GameManager.gameManager.LoginInfo;
        Tab_RMB _RMB = DataInstance<Tab_RMB>.Instance.GetDataById(rmbId);

        int resShopID = _RMB.ShopId;
        int gearLevel;
        // A ShopId of zero or less derives gearLevel from Price / 10 (600 gives 60); any positive
        // ShopId uses gear 1.
        if (resShopID <= 0)
        {
            gearLevel = _RMB.Price / 10;
        }
        else
        {
            gearLevel = 1;
        }

        int resPay = _RMB.Price / 100;
        // Closes the same UI id that Buy opened.
        UIManager.CloseUI(862);
    }
    public static void SdkBuy(GC_UseVoucher vMsg)
    {
        // Logs the reply's RmbId, Amount and Matched fields before closing the panel.
        LogModule.DebugLog(string.Format("### GC_UseVoucher RmbId:{0} Amount:{1} Matched:{2}", vMsg.RmbId, vMsg.Amount, vMsg.Matched));
        UIManager.CloseUI(862);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        mRmbId = -1;
        // Clears the static reference taken in Awake.
        inst = null;
    }

    public override void OnDisable()
    {
        base.OnDisable();
        IsInCharge = false;
    }

    public override void OnEnable()
    {
        base.OnEnable();
        IsInCharge = false;
    }
}
