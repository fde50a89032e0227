/*
 * Renders one day's row of the investment reward list and handles its buttons. The panel calls
 * InitOpenState once an investment exists, or InitNoOpenState before that; both fill the reward
 * icons from a Tab_RealPayInvestReward row. Later, UpdateByGCMsg re-evaluates only the button
 * state when claim data changes. The state compares the row index with the claimed bit in
 * InvestTags and with the current day from GetDayTags, so exactly one of Done, Get, NoOpen or Miss
 * is visible. Clicking Get either sends a claim request or, without an investment, offers the
 * purchase.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class RealPayInvestGiftItem : ComponentBase
{
    public GameObject m_GiftRoot;

    public UILabel m_ZhouQi;

    public GameObject m_GetBtn;

    public GameObject m_NoOpenBtn;

    public GameObject m_DoneBtn;

    public GameObject m_MissBtn;

    public GameObject m_TouZiTitle;

    public GameObject m_RedPoint;

    public UILabel m_DayIndex;

    /// <summary>
    /// This effect is attached to the Get button in Awake.
    /// </summary>
    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";

    /// <summary>
    /// This is the row's position in the list. Only InitOpenState sets it, and the state checks and
    /// click handlers read it.
    /// </summary>
    private int m_Index;

    private int m_BitNum;

    private RealPayInvestData m_RealPayInvestData => GameManager.gameManager.PlayerDataPool.RealPayInvestData;

    public override void Awake()
    {
        // The show flags for the item widgets are computed once here and reused for every gift
        // slot.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5603);
        // Objects 0 to 7 and object 9 are bound here, starting with the gift root and ending with
        // the day label.
        var attrList = GetAttrList().m_lstGameObj;
        m_GiftRoot = attrList[0];
        m_ZhouQi = attrList[1].GetComponent<UILabel>();
        m_GetBtn = attrList[2];
        m_NoOpenBtn = attrList[3];
        m_DoneBtn = attrList[4];
        m_MissBtn = attrList[5];
        m_TouZiTitle = attrList[6];
        m_RedPoint = attrList[7];
        m_DayIndex = attrList[9].GetComponent<UILabel>();
        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;
        UIEventListener.Get(m_NoOpenBtn).onClick = NoOpenBtnOnClick;
        EffectManager.Instance.CreateEffect(effectName, m_GetBtn, 0, effectName);
        OnEnable();
    }

    public void InitOpenState(Tab_RealPayInvestReward vData, int nIndex)
    {
        m_Index = nIndex;
        UpdateGiftList(vData);
        int zhouQi = m_RealPayInvestData.GetZhouQi();
        m_ZhouQi.text = zhouQi.ToString();
        // Day labels are 1-based, so index 0 shows day 1.
        m_DayIndex.text = StrDictionary.GetClientDictionaryString(1662460, nIndex + 1);
        m_TouZiTitle.SetActive(value: false);
        m_RedPoint.SetActive(value: false);
        // A set bit at this row's index means its reward was claimed, and that outcome wins over
        // any day comparison.
        if (!BitOperator.GetBitFlag(m_RealPayInvestData.InvestTags, m_Index))
        {
            int num = m_RealPayInvestData.GetDayTags();
            // Suppose GetDayTags returns 2. Rows 0 and 1 then show Miss, row 2 shows Get with the
            // red point, and rows 3 onward show NoOpen.
            if (m_Index < num)
            {
                m_DoneBtn.SetActive(value: false);
                m_GetBtn.SetActive(value: false);
                m_NoOpenBtn.SetActive(value: false);
                m_MissBtn.SetActive(value: true);
            }
            else if (m_Index == num)
            {
                m_DoneBtn.SetActive(value: false);
                m_MissBtn.SetActive(value: false);
                m_GetBtn.SetActive(value: true);
                m_NoOpenBtn.SetActive(value: false);
                m_RedPoint.SetActive(value: true);
            }
            else if (m_Index > num)
            {
                m_DoneBtn.SetActive(value: false);
                m_MissBtn.SetActive(value: false);
                m_GetBtn.SetActive(value: false);
                m_NoOpenBtn.SetActive(value: true);
            }
        }
        else
        {
            m_MissBtn.SetActive(value: false);
            m_GetBtn.SetActive(value: false);
            m_NoOpenBtn.SetActive(value: false);
            m_DoneBtn.SetActive(value: true);
        }
    }

    /// <summary>
    /// This is the layout before any investment. Every row shows the investment title, and only the
    /// first row offers Get, which here leads to the purchase prompt. m_Index is left as it was,
    /// and the click handlers read it only when an investment exists.
    /// </summary>
    public void InitNoOpenState(Tab_RealPayInvestReward vData, int nIndex)
    {
        UpdateGiftList(vData);
        m_DayIndex.text = StrDictionary.GetClientDictionaryString(1662460, nIndex + 1);
        m_TouZiTitle.SetActive(value: true);
        m_DoneBtn.SetActive(value: false);
        m_MissBtn.SetActive(value: false);
        m_RedPoint.SetActive(value: false);
        if (nIndex == 0)
        {
            m_GetBtn.SetActive(value: true);
            m_NoOpenBtn.SetActive(value: false);
        }
        else
        {
            m_GetBtn.SetActive(value: false);
            m_NoOpenBtn.SetActive(value: true);
        }
    }

    /// <summary>
    /// Repeats the button logic of InitOpenState using the stored m_Index, without touching the
    /// reward icons or labels. It therefore needs InitOpenState to have run first for this row.
    /// </summary>
    public void UpdateByGCMsg()
    {
        m_RedPoint.SetActive(value: false);
        if (!BitOperator.GetBitFlag(m_RealPayInvestData.InvestTags, m_Index))
        {
            int num = m_RealPayInvestData.GetDayTags();
            if (m_Index < num)
            {
                m_GetBtn.SetActive(value: false);
                m_NoOpenBtn.SetActive(value: false);
                m_DoneBtn.SetActive(value: false);
                m_MissBtn.SetActive(value: true);
            }
            else if (m_Index == num)
            {
                m_MissBtn.SetActive(value: false);
                m_GetBtn.SetActive(value: true);
                m_NoOpenBtn.SetActive(value: false);
                m_DoneBtn.SetActive(value: false);
                m_RedPoint.SetActive(value: true);
            }
            else if (m_Index > num)
            {
                m_GetBtn.SetActive(value: false);
                m_NoOpenBtn.SetActive(value: true);
                m_DoneBtn.SetActive(value: false);
                m_MissBtn.SetActive(value: false);
            }
        }
        else
        {
            m_MissBtn.SetActive(value: false);
            m_GetBtn.SetActive(value: false);
            m_NoOpenBtn.SetActive(value: false);
            m_DoneBtn.SetActive(value: true);
        }
    }

    private void UpdateGiftList(Tab_RealPayInvestReward vData)
    {
        // The row's gift list must match the number of child slots under the gift root one-to-one;
        // otherwise the icons are left untouched.
        if (vData.GiftIDList.Count != m_GiftRoot.transform.childCount)
        {
            return;
        }
        for (int i = 0; i < vData.GiftIDList.Count; i++)
        {
            int num = vData.GiftIDList[i];
            // -1 marks an empty slot, which is hidden; any other slot is shown. Item classes not
            // listed below leave its content as it was.
            if (num != -1)
            {
                m_GiftRoot.transform.GetChild(i).gameObject.SetActive(value: true);
                switch (ItemTool.GetItemClass(num))
                {
                case EItemClass.EItem_ShenShou:
                    // Each item class gets its own widget type on the slot, added if absent.
                    CheckAndAddComp<ShenShouItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject).SetItem(num);
                    break;
                case EItemClass.EItem_ShenWangEquip:
                    CheckAndAddComp<ZhanJiaItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject).SetItem(num);
                    break;
                case EItemClass.EItem_CommonItem:
                case EItemClass.EItem_Equip:
                case EItemClass.EItem_Card:
                case EItemClass.EItem_Title:
                case EItemClass.EItem_Pose:
                case EItemClass.EItem_Rune:
                case EItemClass.EItem_JuHun:
                {
                    UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_GiftRoot.transform.GetChild(i).gameObject);
                    CItem cItem = new CItem();
                    cItem.ItemId = num;
                    cItem.ItemCount = vData.GiftNumList[i];
                    // Common items are shown as bound and without the get-path link.
                    cItem.ItemShowGetPath = false;
                    cItem.BindFlag = true;
                    uIItemCtrl.ChangeItem(cItem, m_BitNum);
                    uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    break;
                }
                }
            }
            else
            {
                m_GiftRoot.transform.GetChild(i).gameObject.SetActive(value: false);
            }
        }
    }

    public void GetBtnOnClick(GameObject vObj)
    {
        // With an investment, the click sends a request carrying OptType 3 and this row's index.
        // Without one, a confirmation box leads on to MakeSureInvest.
        if (m_RealPayInvestData.IsHaveRealPayInvest())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_VIPInvest_Ask cG_VIPInvest_Ask = new CG_VIPInvest_Ask();
            cG_VIPInvest_Ask.OptType = 3;
            cG_VIPInvest_Ask.Index = m_Index;
            NetworkSystem.Instance.SendMessage(cG_VIPInvest_Ask);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(60007018), null, MakeSureInvest);
        }
    }

    private void MakeSureInvest()
    {
        // Makes the same purchase as the panel's open button, using Tab_RMB row 13004, and does
        // nothing if that row is absent. payNum follows the rule used elsewhere: 1 with a ShopId,
        // or Price / 10.
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(13004);
        if (dataById != null)
        {
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            LoginData loginInfo = GameManager.gameManager.LoginInfo;
            int payNum = ((dataById.ShopId > 0) ? 1 : (dataById.Price / 10));
            Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById.PlatformProductId, dataById.ShopId, payNum.ToString(), false);
        }
    }

    public void NoOpenBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Without an investment, one fixed tip is shown. With one, a tip appears only for missed
        // or future rows, while a claimed or current row shows nothing.
        if (m_RealPayInvestData.IsHaveRealPayInvest())
        {
            if (!BitOperator.GetBitFlag(m_RealPayInvestData.InvestTags, m_Index))
            {
                int num = m_RealPayInvestData.GetDayTags();
                if (m_Index < num)
                {
                    MessageTipManager.ShowTips(1662463);
                }
                else if (m_Index > num)
                {
                    MessageTipManager.ShowTips(1662464);
                }
            }
        }
        else
        {
            MessageTipManager.ShowTips(1662465);
        }
    }
}
