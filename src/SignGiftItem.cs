/*
 * Drives one reward cell in a sign-in or gift grid. Init binds the effect, item control, done mark
 * and shadow from the attached attribute list, and then either Inititem_Daily or InitItem_Common
 * fills the cell. The daily path decodes the packed reward-time mission value to decide whether
 * this cell's index is already signed. It also fires a sign-button refresh event when the stored
 * day is behind the server day. SetDone and the two effect methods let the owner change the cell
 * afterwards.
 */
using Games.Item;
using Garrevex;
using System;
using UnityEngine;
using System.Security;

public class SignGiftItem:ComponentBase
{
    public CommonEffect m_Effect;
    public UIScrollView m_MaxScrollView;
    public UIItemCtrl m_ItemCtrl;
    public GameObject m_Done;
    public GameObject m_Shadow;
    private AttributeList m_AttriList;
    private int m_BitNum;
    public Tab_SignInReward m_GiftData
    {
        get;
        set;
    }
    public bool IsDone
    {
        get;
        set;
    }
    public bool IsCommon
    {
        get;
        set;
    }
    public int ItemId
    {
        get;
        set;
    }
    public int Index
    {
        get;
        set;
    }
    public int SigninRewardDays
    {
        get;
        set;
    }
    public GameObject MySelf
    {
        get;
        set;
    }
    public override void Awake()
    {
        Init();
    }
    public void Init()
    {
        // The null check makes Init idempotent, so Awake and both fill methods can each call it in
        // any order. The attribute list must hold at least four objects, in the order effect, item
        // control, done mark, shadow.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Effect = this.CheckAndAddComp<CommonEffect>(m_AttriList.m_lstGameObj[0]);
            m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[1]);
            m_Done = m_AttriList.m_lstGameObj[2];
            m_Shadow = m_AttriList.m_lstGameObj[3];
        }
    }
    public void Inititem_Daily(Tab_SignInReward vData, int nIndex,bool bIsCommon)
    {
        Init();
        m_GiftData = vData;
        Index = nIndex;
        IsCommon = bIsCommon;
        MySelf = gameObject;
        Tab_CommonItem tmpItemDt = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.ItemID);
        // An unknown item id returns here, leaving IsDone and the done and shadow objects as they
        // were.
        if (tmpItemDt == null)
        {
            return;
        }
        CItem stItem = new CItem { ItemId = tmpItemDt.Id, ItemCount = vData.ItemNum };
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6201);
        m_ItemCtrl.ChangeItem(stItem,m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // The reward-time value packs a day and a count: v % 100 is the signed-day count kept
        // here, and v / 100 is the day compared below.
        SigninRewardDays = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100;
        // 首先是隔天情况下手动更新一下玩家身上的红点
        long TmpCurTime = ServerTimeHelper.CurServerTime;
        // The server time is added as milliseconds to the start of DateTime year 1 in UTC.
        DateTime TmpBaseTime = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        DateTime TmpTime = TmpBaseTime.AddMilliseconds(TmpCurTime);
        // The modulo keeps only the last two year digits, giving a yyMMdd number in the same form
        // as the stored day.
        int nCurDay = (TmpTime.Year * 10000 + TmpTime.Month * 100 + TmpTime.Day) % 1000000;
        int nLastDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) / 100;
        if (nCurDay > nLastDay && nLastDay > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateSignBtnState);
        }
        // 如果不是同一个月就重置
        if ((nCurDay / 100) != (nLastDay / 100))
        {
            // Dividing both days by 100 compares year and month only, so in a new month every cell
            // starts unsigned.
            SigninRewardDays = 0;
        }
        // Cells whose index is below the count are done. With 7 signed days, indices 0 through 6
        // show the mark and shadow.
        if (nIndex < SigninRewardDays)
        {
            IsDone = true;
        }
        else
        {
            IsDone = false;
        }
        m_Done.SetActive(IsDone);
        m_Shadow.SetActive(IsDone);
    }
    public void SetDone()
    {
        IsDone = true;
        m_Done.SetActive(IsDone);
        m_Shadow.SetActive(IsDone);
    }
    public void InitItem_Common(int nItemId, int nItemCount,bool bIsCommon = true)
    {
        Init();
        IsCommon = bIsCommon;
        ItemId = nItemId;
        MySelf = gameObject;
        Tab_CommonItem tmpItemDt = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tmpItemDt == null)
        {
            return;
        }
        CItem stItem = new CItem { ItemId = nItemId, ItemCount = nItemCount };
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6201);
        m_ItemCtrl.ChangeItem(stItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIDragScrollView[] tmpDrags = m_ItemCtrl.gameObject.GetComponents<UIDragScrollView>();
        // The second drag component is pointed at m_MaxScrollView only when the item control
        // carries exactly two, so dragging the item scrolls that outer view.
        if (tmpDrags.Length == 2 && m_MaxScrollView != null)
        {
            tmpDrags[1].scrollView = m_MaxScrollView;
        }
        Tab_EquipAttr tmpEquipment = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nItemId);
        if (tmpEquipment != null)
        {
            _ = tmpEquipment.StarCount;
        }
    }
    public void SetEffectTrue()
    {
        m_Effect.EffectActive();
    }
    public void SetEffectFalse()
    {
        m_Effect.EffectInactive();
    }
}
