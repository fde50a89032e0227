/*
 * Shows one day of the pass. Awake finds both reward slots by child name, and OnInitData stores
 * the table row, fills the first reward of each list and refreshes both slots from
 * ShenWangZhanLingData. A slot's state is the pass's state-list entry at index Days - 1, forced to
 * not reached while that pass is not bought, and it decides which of the lock, claim button and
 * claimed mark show. A claim click rechecks that state before it sends the request, so a stale
 * button sends nothing.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// One day of the battle pass screen (ShenWangZhanLingLogic): the day, the 无双 reward
/// (ItemIDList) and the 神王 reward (ItemIDGudingList, the additional one), each with its claim
/// button or claimed mark from the pass's day state. A claim sends CG_ZhanLingLibao_Ask with the
/// row id (isTakeAdd for the 神王 reward); the pass update events refresh the row.
/// Widgets: "Day" (label), "WuShuang" and "ShenWang", each with "Item" (UIItemCtrl), "GetBtn",
/// "HasGot" and "Lock".
/// </summary>
public class ShenWangZhanLingItem : ComponentBase
{
    /// <summary>
    /// Null until OnInitData; slot updates and claim clicks do nothing before that.
    /// </summary>
    private Tab_ZhanLingLibao m_Config;
    private UILabel m_DayLabel;
    private RewardSlot m_WuShuang;
    private RewardSlot m_ShenWang;

    /// <summary>
    /// A field stays null when the prefab lacks that child.
    /// </summary>
    private class RewardSlot
    {
        public UIItemCtrl Item;
        public GameObject GetBtn;
        public GameObject HasGot;
        public GameObject Lock;
    }

    private ShenWangZhanLingData PassData
    {
        // Read on each use, so updates always see the current state lists.
        get { return GameManager.gameManager.PlayerDataPool.ShenWangZhanLingData; }
    }

    public override void Awake()
    {
        Transform day = transform.Find("Day");
        m_DayLabel = day != null ? day.GetComponent<UILabel>() : null;
        m_WuShuang = FindSlot("WuShuang", OnWuShuangGetClick);
        m_ShenWang = FindSlot("ShenWang", OnShenWangGetClick);
    }

    private RewardSlot FindSlot(string strName, UIEventListener.VoidDelegate onGet)
    {
        RewardSlot slot = new RewardSlot();
        Transform root = transform.Find(strName);
        if (root == null)
        {
            // A missing root gives a slot with every field null.
            return slot;
        }
        Transform trans = root.Find("Item");
        if (trans != null)
        {
            slot.Item = ComponentFactory.Inst.CheckAndCreateComponent<UIItemCtrl>(trans.gameObject, true, null);
        }
        trans = root.Find("GetBtn");
        slot.GetBtn = trans != null ? trans.gameObject : null;
        if (slot.GetBtn != null)
        {
            // Assigning onClick replaces any handler bound earlier on the button.
            UIEventListener.Get(slot.GetBtn).onClick = onGet;
        }
        trans = root.Find("HasGot");
        slot.HasGot = trans != null ? trans.gameObject : null;
        trans = root.Find("Lock");
        slot.Lock = trans != null ? trans.gameObject : null;
        return slot;
    }

    /// <summary>Shows the day's row (the last day's own slot and today's slot show the same way).</summary>
    public void OnInitData(Tab_ZhanLingLibao config, bool isRight, bool isDaily)
    {
        m_Config = config;
        if (m_DayLabel != null)
        {
            m_DayLabel.text = config.Days.ToString();
        }
        // Only the first id and count of each list are shown.
        SetReward(m_WuShuang, config.ItemIDList, config.ItemNumList);
        SetReward(m_ShenWang, config.ItemIDGudingList, config.ItemNumGudingList);
        // Both slots refresh from the pass state as soon as the row is set.
        WuShuangAwardUpdate();
        ShenWangAwardUpdate();
    }

    public void WuShuangAwardUpdate()
    {
        UpdateSlot(m_WuShuang, PassData.IsUnLockWuShuangZhanLing(), PassData.WuShuangStateList);
    }

    public void WuShuangDailyUpdate()
    {
        // A daily update redraws the same way as an award update.
        WuShuangAwardUpdate();
    }

    public void ShenWangAwardUpdate()
    {
        UpdateSlot(m_ShenWang, PassData.IsUnLockShenWangZhanLing(), PassData.ShenWangStateList);
    }

    public void ShenWangDailyUpdate()
    {
        ShenWangAwardUpdate();
    }

    private static void SetReward(RewardSlot slot, List<int> itemIds, List<int> itemNums)
    {
        if (slot.Item == null)
        {
            return;
        }
        // An empty list or a first id of 0 or less hides the item, e.g. ItemIDList [0] shows
        // nothing.
        bool bHas = itemIds.Count > 0 && itemIds[0] > 0;
        slot.Item.gameObject.SetActive(bHas);
        if (!bHas)
        {
            return;
        }
        CItem item = new CItem();
        item.ItemId = itemIds[0];
        // The count defaults to 1 when the count list is empty.
        item.ItemCount = itemNums.Count > 0 ? itemNums[0] : 1;
        slot.Item.ChangeItem(item);
    }

    private int GetState(List<int> stateList)
    {
        if (m_Config == null)
        {
            return ShenWangZhanLingData.StateNotReached;
        }
        // Days is 1-based, e.g. Days 3 reads index 2; an index outside the list counts as not
        // reached.
        int nIndex = m_Config.Days - 1;
        return nIndex >= 0 && nIndex < stateList.Count ? stateList[nIndex] : ShenWangZhanLingData.StateNotReached;
    }

    private void UpdateSlot(RewardSlot slot, bool bUnLock, List<int> stateList)
    {
        if (m_Config == null)
        {
            return;
        }
        // A pass that is not bought counts as not reached, so only its lock shows.
        int nState = bUnLock ? GetState(stateList) : ShenWangZhanLingData.StateNotReached;
        UIChecker.SetActive(slot.Lock, !bUnLock);
        // Not reached shows neither the claim button nor the claimed mark.
        UIChecker.SetActive(slot.GetBtn, nState == ShenWangZhanLingData.StateClaimable);
        UIChecker.SetActive(slot.HasGot, nState == ShenWangZhanLingData.StateClaimed);
    }

    private void OnWuShuangGetClick(GameObject go)
    {
        RequestClaim(false, PassData.WuShuangStateList);
    }

    private void OnShenWangGetClick(GameObject go)
    {
        RequestClaim(true, PassData.ShenWangStateList);
    }

    private void RequestClaim(bool bTakeAdd, List<int> stateList)
    {
        // The sound plays on every click, including clicks that are ignored below.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_Config == null || GetState(stateList) != ShenWangZhanLingData.StateClaimable)
        {
            return;
        }
        CG_ZhanLingLibao_Ask msg = new CG_ZhanLingLibao_Ask();
        msg.IdData = m_Config.ID;
        // True only for the ShenWang reward; false claims the WuShuang one.
        msg.isTakeAdd = bTakeAdd;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
