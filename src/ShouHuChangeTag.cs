/*
 * Fills a purchase card for an item that can be bought through either of two shop rows, one priced
 * in bind currency and one in regular currency. Prices come from the Tab_ShopItem table. Clicking
 * a price button sends a one-unit shop buy request, or opens the recharge panel when the player's
 * balance in that currency is too low. Init must run after Awake, because it writes through the
 * widget references that InitInspector resolves. While the item is not owned, a repeating timer
 * drives UpdateTips to cycle a fading tip label. OnDisable removes that timer through DisVar, and
 * OnDestroy clears references and state.
 */
using Games;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using System;
using UnityEngine;

public class ShouHuChangeTag : ComponentBase
{
    private GameObject m_BtnBindMoney;
    private GameObject m_BtnMoney;
    private GameObject m_BtnHaveBought;
    private GameObject m_EffectRoot;
    private UILabel m_LabBtnBindMoney;
    private UILabel m_LabBtnMoney;
    private UILabel m_LabDes;
    private UILabel m_LabTipsDialog;
    private TweenAlpha m_TwnAlphaTipsDialog;
    private UISprite m_SprName;
    /// <summary>
    /// Two sprite names indexed by variant: 0 for the exp-add variant and 1 otherwise; filled in
    /// InitVar and read in Init.
    /// </summary>
    private string[] m_ResNames;

    private bool m_IsExpAddShouHu;
    private int m_ShopBindId = -1;
    private int m_ShopId = -1;
    /// <summary>
    /// Id of the repeating tip timer, or -1 when none exists; InitTimerDialog creates a timer only
    /// while this is -1, and DisVar removes it and restores -1.
    /// </summary>
    private int timerID = -1;
    /// <summary>
    /// Countdown read by UpdateTips; it starts at 0, so the first tick drops it below zero and
    /// shows a tip at once.
    /// </summary>
    private int leftTime;
    /// <summary>
    /// Last tip dictionary id shown, used to avoid showing the same tip twice in a row.
    /// </summary>
    private int lastRandomId;

    public override void Awake()
    {
        // InitInspector has to run first, since Init writes to the widgets and click handlers it
        // sets up.
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {
        DisVar();
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// Called after Awake with the bind and regular shop row ids, the variant flag, ownership, the
    /// owned item and a duration number shown when not owned. A missing shop row shows -1 as its
    /// price. When owned, the description shows the remaining whole days from GetShouHuRemain
    /// instead of nTime.
    /// </summary>
    public void Init(int nShopBindId, int nShopId, bool isExpAddShouHu, bool isHave, CItem cItem, int nTime)
    {
        m_ShopBindId = nShopBindId;
        m_ShopId = nShopId;
        m_IsExpAddShouHu = isExpAddShouHu;

        GetTabShopItem(nShopBindId, out int payBindGold, out MONEYTYPE bindGoldType);
        m_LabBtnBindMoney.text = payBindGold.ToString();

        GetTabShopItem(nShopId, out int payGold, out MONEYTYPE goldType);
        m_LabBtnMoney.text = payGold.ToString();

        string strTime = string.Empty;
        if (!isHave)
            strTime = StrDictionary.GetClientDictionaryString(9712, nTime);
        else
            strTime = StrDictionary.GetClientDictionaryString(9713, GetShouHuRemain(cItem));
        // The description key is 9704 for the exp-add variant and 9705 otherwise, with the time
        // string inserted.
        m_LabDes.text = StrDictionary.GetClientDictionaryString(isExpAddShouHu ? 9704 : 9705, strTime);
        m_SprName.spriteName = m_ResNames[isExpAddShouHu ? 0 : 1];

        // Button visibility and the tip timer both follow ownership: owned hides both price
        // buttons and stops the tips.
        SetBuyState(isHave);
        InitTimerDialog(isHave);

        // The effect anchor x is 69 for the exp-add variant and 50 otherwise; y stays -35.
        if (isExpAddShouHu)
            m_EffectRoot.transform.localPosition = new Vector3(69, -35, 0);
        else
            m_EffectRoot.transform.localPosition = new Vector3(50, -35, 0);
    }

    private void InitInspector()
    {
        // Widgets are taken by fixed index, so the prefab's attribute list must keep its game
        // objects, labels and sprite in this order; the tip tween lives on the same object as
        // label 3.
        AttributeList attrList = GetAttrList();
        m_BtnBindMoney = attrList.m_lstGameObj[0];
        m_BtnMoney = attrList.m_lstGameObj[1];
        m_BtnHaveBought = attrList.m_lstGameObj[2];
        m_EffectRoot = attrList.m_lstGameObj[3];
        m_LabBtnBindMoney = attrList.m_lstLabel[0];
        m_LabBtnMoney = attrList.m_lstLabel[1];
        m_LabDes = attrList.m_lstLabel[2];
        m_LabTipsDialog = attrList.m_lstLabel[3];
        m_TwnAlphaTipsDialog = attrList.m_lstLabel[3].gameObject.GetComponent<TweenAlpha>();
        m_SprName = attrList.m_lstSprite[0];

        // Both buttons route into EventBtnClick, each with its own shop row id.
        UIEventListener.Get(m_BtnBindMoney).onClick = OnBtnBindMoney;
        UIEventListener.Get(m_BtnMoney).onClick = OnBtnMoney;
    }

    //初始化变量
    void InitVar()
    {
        m_ResNames = new string[2];
        m_ResNames[0] = "shouhuname01";
        m_ResNames[1] = "shouhuname02";
    }

    private void ResetInspector()
    {
        m_BtnBindMoney = null;
        m_BtnMoney = null;
        m_BtnHaveBought = null;
        m_EffectRoot = null;
        m_LabBtnBindMoney = null;
        m_LabBtnMoney = null;
        m_LabDes = null;
        m_LabTipsDialog = null;
        m_SprName = null;
        m_TwnAlphaTipsDialog = null;
    }

    //重置数据
    void ResetVar()
    {
        m_ResNames = null;
        m_ShopBindId = -1;
        m_ShopId = -1;
        m_IsExpAddShouHu = false;
        leftTime = 0;
        lastRandomId = 0;
    }

    void DisVar()
    {
        // Stops the tip cycle; resetting timerID to -1 lets a later InitTimerDialog create a new
        // timer.
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }
    private void OnBtnBindMoney(GameObject go)
    {
        EventBtnClick(m_ShopBindId);
    }

    private void OnBtnMoney(GameObject go)
    {
        EventBtnClick(m_ShopId);
    }

    /// <summary>
    /// Outputs -1 and MONEYTYPE_INVALID when the shop row is missing, which EventBtnClick reads as
    /// a reason to do nothing.
    /// </summary>
    private void GetTabShopItem(int shopId, out int payGold, out MONEYTYPE goldType)
    {
        payGold = -1;
        goldType = MONEYTYPE.MONEYTYPE_INVALID;

        Tab_ShopItem item = DataInstance<Tab_ShopItem>.Instance.GetDataById(shopId);
        if (item == null)
            return;

        payGold = item.PayGold;
        goldType = (MONEYTYPE)item.GoldType;
    }

    /// <summary>
    /// With isHave true the two price buttons are hidden and the bought object shown; false does
    /// the reverse. Each SetActive is skipped when the object is already in the wanted state.
    /// </summary>
    private void SetBuyState(bool isHave = true)
    {
        if (m_BtnBindMoney.activeSelf == isHave)
            m_BtnBindMoney.SetActive(!isHave);

        if (m_BtnMoney.activeSelf == isHave)
            m_BtnMoney.SetActive(!isHave);

        if (m_BtnHaveBought.activeSelf != isHave)
            m_BtnHaveBought.SetActive(isHave);
    }

    /// <summary>
    /// Shows the dictionary text for diaId and restarts the fade-in tween from its start; does
    /// nothing if the label is gone.
    /// </summary>
    private void SetLabTipsDialog(int diaId)
    {
        if (m_LabTipsDialog == null || m_LabTipsDialog.gameObject == null)
            return;

        m_LabTipsDialog.text = StrDictionary.GetClientDictionaryString(diaId);
        SetLabTipsDialogState(true);

        m_TwnAlphaTipsDialog.enabled = true;
        m_TwnAlphaTipsDialog.PlayForward();
        m_TwnAlphaTipsDialog.ResetToBeginning();
    }

    private void SetLabTipsDialogState(bool flag)
    {
        if (m_LabTipsDialog != null && m_LabTipsDialog.gameObject != null && m_LabTipsDialog.gameObject.activeSelf != flag)
            m_LabTipsDialog.gameObject.SetActive(flag);
    }

    /// <summary>
    /// Called once per timer tick. One cycle spans six ticks: when leftTime drops below 0 it is set
    /// to 5 and a tip is shown; at 4 the fade-in tween is stopped; at 1 it plays in reverse to fade
    /// out; at 0 the label is hidden; the next tick starts over.
    /// </summary>
    private void UpdateTips(object obj)
    {
        leftTime--;
        if (leftTime < 0)
        {
            leftTime = 5;
            // Unity's integer Range excludes the upper bound, so this yields 9707 or 9708. If it
            // equals the last shown id nothing new is shown this cycle, though the countdown still
            // runs and hides the label at its end.
            int itemId = UnityEngine.Random.Range(9707, 9709);
            if (itemId != lastRandomId)
            {
                SetLabTipsDialog(itemId);
                lastRandomId = itemId;
            }
        }

        if (leftTime == 0)
            SetLabTipsDialogState(false);
        if (leftTime == 4)
            m_TwnAlphaTipsDialog.enabled = false;

        if (leftTime == 1)
        {
            m_TwnAlphaTipsDialog.enabled = true;
            m_TwnAlphaTipsDialog.PlayReverse();
            m_TwnAlphaTipsDialog.ResetToBeginning();
        }
    }

    /// <summary>
    /// Hides the tip label, then stops the timer when the item is owned, or starts one when none
    /// exists. The timer's first argument is a random value between 0 and 2.
    /// </summary>
    private void InitTimerDialog(bool isHave)
    {
        SetLabTipsDialogState(false);
        if (isHave)
            DisVar();

        if (timerID == -1 && !isHave)
        {
            float fStartTime = UnityEngine.Random.Range(0.0f, 2.0f);
            timerID = TimerManager.Inst.CreateTimer
            (
                fStartTime,
                1,
                -1,
                false,
                UpdateTips,
                null,
                null,
                null
            );
        }
    }

    /// <summary>
    /// Checks the player's balance in the row's currency before buying. Example: a price of 100
    /// with a balance of 60 opens the recharge panel, fires Event_SetRechargeTipsLabel with whether
    /// the currency is MONEYTYPE_BindYuanBao, closes SHHeChengGetPanel and returns without sending;
    /// with a balance of 100 or more, a request for one unit of that shop row goes to the server.
    /// </summary>
    private void EventBtnClick(int nShopId)
    {
        GetTabShopItem(nShopId, out int payGold, out MONEYTYPE goldType);
        if (goldType == MONEYTYPE.MONEYTYPE_INVALID)
            return;

        long fGold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)goldType);
        if (payGold > fGold)
        {
            UIManager.ShowUI((int)(UIConfig.CZkuang), (vbSync, vs) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetRechargeTipsLabel, goldType == MONEYTYPE.MONEYTYPE_BindYuanBao, null);
            });
            UIManager.CloseUI((int)UIConfig.SHHeChengGetPanel);
            return;
        }

        CG_ShopBuy_Ask ask = new CG_ShopBuy_Ask();
        ask.moneyType = (int)goldType;
        ask.shopItemId = nShopId;
        ask.shopItemNum = 1;

        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// Returns the whole days between the item's ActiveTime and the current server time, or 0 when
    /// less than a day remains or the end has passed. Both values are multiplied by 10000 to become
    /// DateTime ticks, which treats them as milliseconds.
    /// </summary>
    private int GetShouHuRemain(CItem m_EquipItem)
    {
        int nRemainLimit = 0;
        long nEndTime = m_EquipItem.ActiveTime;
        long nCurTime = ServerTimeHelper.CurServerTime;
        
        // An ActiveTime of -1 is treated as ending 7200000 ms, two hours, after now, which gives
        // ts.Days 0 and a result of 0.
        if (nEndTime == -1)
            nEndTime = (nCurTime + 7200000) * 10000;
        else
            nEndTime *= 10000;

        DateTime FeZhengTime = new DateTime(nEndTime);
        DateTime CurTime = new DateTime(nCurTime * 10000);

        if (nEndTime - nCurTime * 10000 > 0)
        {
            TimeSpan ts1 = new TimeSpan(FeZhengTime.Ticks);
            TimeSpan ts2 = new TimeSpan(CurTime.Ticks);
            // Example: an end 3.5 days after now gives a span of 3 days 12 hours, so 3 is
            // returned.
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            if (ts.Days > 0)
                nRemainLimit = ts.Days;
        }

        return nRemainLimit;
    }
}
