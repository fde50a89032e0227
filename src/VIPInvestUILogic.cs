/*
 * Drives the VIP investment panel. Awake binds widgets by position from the attribute list, wires
 * the activate button and fills the gift grid through InitPanel. With an active investment the
 * grid shows the current gift list and scrolls to the day tag; otherwise it shows the not-opened
 * list from row 0. Buy and claim events, registered in OnEnable, lead back here: a buy rebuilds
 * the whole panel without the entrance animation, and a claim only refreshes the day count and the
 * existing items.
 */
using Garrevex;
using UnityEngine;


using System.Collections.Generic;



/// <summary>

/// VIP投资-ui逻辑层

/// </summary>

public class VIPInvestUILogic : ComponentBase

{

    #region 成员变量

    /// <summary>
    /// The six widget fields are assigned in Awake from positions 0 to 5 of the attribute list, so
    /// that list's order must match this order.
    /// </summary>
    public GameObject m_KaiTongBtn;

    public GameObject m_DoneBtn;

    public UILabel m_ResidueInvestDays;

    public UIScrollView m_GiftScrollView;

    public UIGrid m_GiftGrid;

    public GameObject m_VIPInvestItemObj;

    /// <summary>
    /// An extra node, created once under this panel, that is passed with the grid to
    /// NGUITools.HideChildren and GetChild whenever the gift items are rebuilt.
    /// </summary>
    private GameObject itemRoot01 = null;

    private VIPInvestData m_VIPInvestData

    {

        // Read from the player data pool on every access, so each refresh sees the current
        // investment state rather than a stored copy.
        get { return GameManager.gameManager.PlayerDataPool.VIPInvestData; }

    }

    #endregion



    #region 初始化界面 及数据操作

    //--绑定需要操作的物件引用

    public override void Awake()

    {

        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;

        m_KaiTongBtn = lstGameObj[0];

        m_DoneBtn = lstGameObj[1];

        m_ResidueInvestDays = lstGameObj[2].GetComponent<UILabel>();

        m_GiftScrollView = lstGameObj[3].GetComponent<UIScrollView>();

        m_GiftGrid = lstGameObj[4].GetComponent<UIGrid>();

        m_VIPInvestItemObj = lstGameObj[5];

        UIEventListener.Get(m_KaiTongBtn).onClick = KaiTongBtnOnClick;

        if (itemRoot01 == null)

        {

            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        }



        //加载粒子特效

        EffectManager.Instance.CreateEffect(6005, m_KaiTongBtn);

        // InitPanel runs before the events are registered, so the first fill uses the data already
        // in the pool.
        InitPanel();

        // Called directly here so that the buy and claim handlers are registered as part of Awake.
        OnEnable();

    }

    public override void OnEnable()

    {

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVIPInvestByBuy, UpdateVIPInvestByBuy);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVIPInvestByGet, UpdateVIPInvestByGet);

    }

    public override void OnDisable()

    {

        // Removes the same two handlers OnEnable adds, so a disabled panel stops reacting to buy
        // and claim updates.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVIPInvestByBuy, UpdateVIPInvestByBuy);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVIPInvestByGet, UpdateVIPInvestByGet);

    }



    /// <summary>

    /// 初始化界面

    /// </summary>

    private void InitPanel(bool fromBuy = false)

    {

        if (m_VIPInvestData.IsHaveVIPInvest())/**已经享受特权*/

        {

            m_KaiTongBtn.SetActive(false);

            m_DoneBtn.SetActive(true);

            m_ResidueInvestDays.text = m_VIPInvestData.ResidueInvestDays.ToString() + Utils.Day;

            UpdateOpenList();

            MoveScrollView(fromBuy);

            // With zero days left the investment still counts as held, so the list stays in the
            // opened state but the activate button comes back for renewal.
            if (m_VIPInvestData.ResidueInvestDays == 0)

            {

                m_KaiTongBtn.SetActive(true);

                m_DoneBtn.SetActive(false);

            }

        }

        else/**没有享受特权*/

        {

            m_KaiTongBtn.SetActive(true);

            m_DoneBtn.SetActive(false);

            m_ResidueInvestDays.text = StrDictionary.GetClientDictionaryString(1662466);

            UpdateNoOpenList();

            UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView, 0);

        }

    }



    /// <summary>

    /// 滚动到第几排

    /// </summary>

    private void MoveScrollView(bool fromBuy = false)

    {

        // The day tag is used as a row index in a grid of 7 rows. For example, with cellHeight 100
        // and clip height 350: index 1 leaves 600 of rows, so the else branch puts row 1 at the
        // top (y 100, clipOffset -95). Index 5 leaves 200, but rows 0 to 5 need 600, so the view
        // is pinned to the bottom at y = 700 - 350 + softness, and the animation target becomes 4.
        int _index_ = m_VIPInvestData.GetDayTags();

        int _targetIndex_ = _index_;

        float _residueRows_ = 7f - _index_;

        UIPanel _clipPanel_ = m_GiftScrollView.GetComponent<UIPanel>();



        if (_residueRows_ * m_GiftGrid.cellHeight < _clipPanel_.height)

        {

            // If the rows up to and including the tag fit in the view, the default top position
            // already shows that row.
            if ((_index_ + 1) * m_GiftGrid.cellHeight < _clipPanel_.height)

            {

                m_GiftGrid.Reposition();

                m_GiftScrollView.ResetPosition();

            }

            else

            {

                float _targetY_ = (7f) * m_GiftGrid.cellHeight - _clipPanel_.height + _clipPanel_.clipSoftness.y;

                m_GiftScrollView.transform.localPosition = new Vector3(0f, _targetY_, 0f);

                _clipPanel_.clipOffset = new Vector2(0f, -_targetY_);

                _targetIndex_ = 4;

            }



        }

        else

        {

            m_GiftScrollView.transform.localPosition = new Vector3(0f, _index_ * m_GiftGrid.cellHeight, 0f);

            _clipPanel_.clipOffset = new Vector2(0f, 5f - _index_ * m_GiftGrid.cellHeight);

        }



        // After a buy the entrance animation is skipped, so only the scroll position changes.
        if (!fromBuy)

        {

            UIAnimationUtil.Animation_4(m_GiftGrid, m_GiftScrollView, _targetIndex_);

        }

    }



    /// <summary>

    /// 购买之后刷新

    /// </summary>

    private void UpdateVIPInvestByBuy() => InitPanel(true);



    /// <summary>

    /// 领取之后刷新

    /// </summary>

    private void UpdateVIPInvestByGet()

    {

        // A claim only changes item states, so the existing children are updated in place instead
        // of being rebuilt.
        m_ResidueInvestDays.text = m_VIPInvestData.ResidueInvestDays.ToString() + Utils.Day;

        for (int i = 0; i < m_GiftGrid.transform.childCount; i++)

        {

            CheckAndAddComp<VIPInvestGiftItem>(m_GiftGrid.transform.GetChild(i).gameObject).UpdateByGCMsg();

        }

    }



    /// <summary>

    /// 享受特权之后(礼包列表)

    /// </summary>

    public void UpdateOpenList()

    {

        List<Garrevex.Tab_VIPInvestReward> _lstGift_ = m_VIPInvestData.GetCurGiftList();

        // A null or empty list leaves the grid's current items untouched.
        if (_lstGift_ != null && _lstGift_.Count > 0)

        {

            NGUITools.HideChildren(m_GiftGrid, itemRoot01, 0);

            for (int i = 0; i < _lstGift_.Count; i++)

            {

                GameObject _go = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_VIPInvestItemObj);

                CheckAndAddComp<VIPInvestGiftItem>(_go).InitOpenState(_lstGift_[i], i);

            }

            m_GiftGrid.Reposition();

            m_GiftScrollView.ResetPosition();

        }

    }



    /// <summary>

    /// 没有享受特权

    /// </summary>

    public void UpdateNoOpenList()

    {

        List<Garrevex.Tab_VIPInvestReward> _lstNoOpenGift_ = m_VIPInvestData.GetNoOpenGiftList();

        if (_lstNoOpenGift_ != null && _lstNoOpenGift_.Count > 0)

        {

            NGUITools.HideChildren(m_GiftGrid, itemRoot01, 0);

            for (int i = 0; i < _lstNoOpenGift_.Count; i++)

            {

                GameObject _go = NGUITools.GetChild(m_GiftGrid.gameObject, itemRoot01, m_VIPInvestItemObj);

                CheckAndAddComp<VIPInvestGiftItem>(_go).InitNoOpenState(_lstNoOpenGift_[i], i);

            }

            m_GiftGrid.Reposition();

            m_GiftScrollView.ResetPosition();

        }

    }



    #endregion



    #region 事件处理方法

    /// <summary>

    /// 开通

    /// </summary>

    public void KaiTongBtnOnClick(GameObject _obj)

    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffect.Sound_General_btnclick);

        // Activation first asks the server to show the second-level password window for the VIP
        // investment type; no purchase request is sent here.
        Garrevex.CG_Level2PwdShow cmd = new Garrevex.CG_Level2PwdShow();

        cmd.type = (byte)Level2PswWindowType.VIPInvest;

        Garrevex.NetworkSystem.Instance.SendMessage(cmd);

    }

    /// <summary>

    /// 确认开通特权

    /// </summary>

    void MakeSureInvest()

    {

        // The investment request is sent only when the YuanBao balance is at least 300; otherwise
        // the not-enough-YuanBao UI opens.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= 300)

        {

            Garrevex.CG_VIPInvest_Ask cmd = new Garrevex.CG_VIPInvest_Ask();

            cmd.OptType = (int)VIPInvestOptType.InvestType;

            cmd.VIPInvestType = (int)VIPInvestType.IVP1;

            Garrevex.NetworkSystem.Instance.SendMessage(cmd);

        }

        else

        {

            UIManager.ShowUI(UIInfo.NoYuanBaoUI);

        }

    }



    /// <summary>

    /// 关闭界面

    /// </summary>

    public void CloseUIBtnOnClick()

    {

    }

    #endregion

}
