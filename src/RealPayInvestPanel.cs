/*
 * Runs the investment panel, which has a button to buy the investment, a remaining-days label and
 * a scrolling list of daily reward rows built from RealPayInvestData. InitPanel chooses between
 * the pre-purchase list and the claimable list. After a purchase, the buy event rebuilds the panel
 * without replaying the entry animation. The claim event only refreshes the day count and each
 * row's buttons.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class RealPayInvestPanel : ComponentBase
{
    public GameObject m_KaiTongBtn;

    public GameObject m_DoneBtn;

    public UILabel m_ResidueInvestDays;

    public UIScrollView m_GiftScrollView;

    public UIGrid m_GiftGrid;

    public GameObject m_VIPInvestItemObj;

    /// <summary>
    /// Created under this object in Awake and passed to the NGUITools helpers that hide and supply
    /// the list rows.
    /// </summary>
    private GameObject itemRoot01;

    private RealPayInvestData m_RealPayInvestData => GameManager.gameManager.PlayerDataPool.RealPayInvestData;

    public override void Awake()
    {
        var attrList = GetAttrList().m_lstGameObj;
        m_KaiTongBtn = attrList[0];
        m_DoneBtn = attrList[1];
        m_ResidueInvestDays = attrList[2].GetComponent<UILabel>();
        m_GiftScrollView = attrList[3].GetComponent<UIScrollView>();
        m_GiftGrid = attrList[4].GetComponent<UIGrid>();
        m_VIPInvestItemObj = attrList[5];
        UIEventListener.Get(m_KaiTongBtn).onClick = KaiTongBtnOnClick;
        // Awake builds the list straight away and also calls OnEnable to register the event
        // handlers.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        EffectManager.Instance.CreateEffect(6005, m_KaiTongBtn);
        InitPanel();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealPayInvestByBuy, UpdateVIPInvestByBuy);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealPayInvestByGet, UpdateVIPInvestByGet);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealPayInvestByBuy, UpdateVIPInvestByBuy);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealPayInvestByGet, UpdateVIPInvestByGet);
    }

    private void InitPanel(bool fromBuy = false)
    {
        if (m_RealPayInvestData.IsHaveRealPayInvest())
        {
            m_KaiTongBtn.SetActive(value: false);
            m_DoneBtn.SetActive(value: true);
            // Utils.Day is appended after the count as its unit.
            m_ResidueInvestDays.text = (string)(m_RealPayInvestData.ResidueInvestDays.ToString() + Utils.Day);
            UpdateOpenList();
            MoveScrollView(fromBuy);
            // Once no days remain, the buy button shows again even though an investment exists,
            // while the list stays in its claimable state.
            if (m_RealPayInvestData.ResidueInvestDays == 0)
            {
                m_KaiTongBtn.SetActive(value: true);
                m_DoneBtn.SetActive(value: false);
            }
        }
        else
        {
            m_KaiTongBtn.SetActive(value: true);
            m_DoneBtn.SetActive(value: false);
            m_ResidueInvestDays.text = StrDictionary.GetClientDictionaryString(1662466);
            UpdateNoOpenList();
            // The pre-purchase list starts its animation from row 0.
            UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView, 0);
        }
    }

    /// <summary>
    /// Scrolls the seven-row list so the current day is visible, and picks the row the entry
    /// animation starts from. num counts the rows from today to the last row. Take cellHeight 100
    /// and panel height 350. With dayTags 1, num gives 600, which is too tall, so the view scrolls
    /// down by 100 to put day 1 at the top. With dayTags 5, num gives 200, which fits, but rows 0
    /// to 5 take 600, so the view jumps to the bottom: 700 minus 350, plus the clip softness.
    /// </summary>
    private void MoveScrollView(bool fromBuy = false)
    {
        int dayTags = m_RealPayInvestData.GetDayTags();
        int index = dayTags;
        float num = 7 - dayTags;
        UIPanel component = m_GiftScrollView.GetComponent<UIPanel>();
        if (num * (float)m_GiftGrid.cellHeight < component.height)
        {
            // When every row up to and including today fits, the list simply returns to its top.
            if ((float)((dayTags + 1) * m_GiftGrid.cellHeight) < component.height)
            {
                m_GiftGrid.Reposition();
                m_GiftScrollView.ResetPosition();
            }
            else
            {
                float num2 = 7f * (float)m_GiftGrid.cellHeight - component.height + component.clipSoftness.y;
                m_GiftScrollView.transform.localPosition = new Vector3(0f, num2, 0f);
                // clipOffset moves opposite to the transform so the clipped window stays over the
                // same screen area.
                component.clipOffset = new Vector2(0f, 0f - num2);
                // When the view is at the bottom, the animation starts at row 4.
                index = 4;
            }
        }
        else
        {
            m_GiftScrollView.transform.localPosition = new Vector3(0f, dayTags * m_GiftGrid.cellHeight, 0f);
            // This applies the same shift as the transform, except the clip offset carries an
            // extra 5 units.
            component.clipOffset = new Vector2(0f, 5f - (float)(dayTags * m_GiftGrid.cellHeight));
        }
        // Refreshes that follow a purchase skip the entry animation.
        if (!fromBuy)
        {
            UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView, index);
        }
    }

    private void UpdateVIPInvestByBuy()
    {
        InitPanel(fromBuy: true);
    }

    private void UpdateVIPInvestByGet()
    {
        m_ResidueInvestDays.text = (string)(m_RealPayInvestData.ResidueInvestDays.ToString() + Utils.Day);
        // Each grid child has its state refreshed from the latest claim data, and no rows are
        // rebuilt.
        for (int i = 0; i < m_GiftGrid.transform.childCount; i++)
        {
            CheckAndAddComp<RealPayInvestGiftItem>(m_GiftGrid.transform.GetChild(i).gameObject).UpdateByGCMsg();
        }
    }

    public void UpdateOpenList()
    {
        List<Tab_RealPayInvestReward> curGiftList = m_RealPayInvestData.GetCurGiftList();
        // A null or empty list leaves the current rows as they are.
        if (curGiftList != null && curGiftList.Count > 0)
        {
            NGUITools.HideChildren(m_GiftGrid, itemRoot01);
            for (int i = 0; i < curGiftList.Count; i++)
            {
                GameObject child = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_VIPInvestItemObj);
                // Row i receives index i, which its button logic compares with the current day.
                CheckAndAddComp<RealPayInvestGiftItem>(child).InitOpenState(curGiftList[i], i);
            }
            m_GiftGrid.Reposition();
            m_GiftScrollView.ResetPosition();
        }
    }

    public void UpdateNoOpenList()
    {
        List<Tab_RealPayInvestReward> noOpenGiftList = m_RealPayInvestData.GetNoOpenGiftList();
        if (noOpenGiftList != null && noOpenGiftList.Count > 0)
        {
            NGUITools.HideChildren(m_GiftGrid, itemRoot01);
            for (int i = 0; i < noOpenGiftList.Count; i++)
            {
                GameObject child = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_VIPInvestItemObj);
                CheckAndAddComp<RealPayInvestGiftItem>(child).InitNoOpenState(noOpenGiftList[i], i);
            }
            m_GiftGrid.Reposition();
            m_GiftScrollView.ResetPosition();
        }
    }

    public void KaiTongBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Uses row 13004 of Tab_RMB, and nothing happens if that row is missing.
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(13004);
        if (dataById != null)
        {
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            LoginData loginInfo = GameManager.gameManager.LoginInfo;
            int payNum = ((dataById.ShopId > 0) ? 1 : (dataById.Price / 10));
            Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById.PlatformProductId, dataById.ShopId, payNum.ToString(), false);
        }
    }
}
