/*
 * Drives one row of a reward track: a free slot and two paid slots, each showing either a generic
 * UIItemCtrl or a ZhanJiaItemCtrl depending on the item's class. InitItem fills the slots from a
 * table row. It then sets the lock mask, highlight effects, claimed icons and click handlers from
 * the player's painting data. UpdateInfo redoes only that state part, using the row InitItem
 * stored, so it must run after InitItem. Player state is read fresh from GameManager on every
 * check. Clicking a claimable slot plays a sound and sends a CG_GetPaintingReward request.
 */
using Garrevex;
using UnityEngine;

internal class PaintRewardItem : ComponentBase
{
    /// <summary>
    /// Shows the level derived from the table row ID, not the ID itself.
    /// </summary>
    private UILabel m_level;

    /// <summary>
    /// Generic item widgets for the free slot and the two paid slots. Each pairs with the
    /// ZhanJiaItemCtrl of the same role below, and InitItem makes at most one of each pair visible.
    /// </summary>
    private UIItemCtrl m_normalItem;
    private UIItemCtrl m_payItem1;
    private UIItemCtrl m_payItem2;

    private ZhanJiaItemCtrl m_normalZhanJia;
    private ZhanJiaItemCtrl m_payZhanJia1;
    private ZhanJiaItemCtrl m_payZhanJia2;

    /// <summary>
    /// Highlight objects, switched on only while the matching slot can be claimed right now.
    /// </summary>
    private UnityEngine.GameObject m_normalEffect;
    private UnityEngine.GameObject m_payItemEffect1;
    private UnityEngine.GameObject m_payItemEffect2;

    private UnityEngine.GameObject m_normalZhanjiaEffect;
    private UnityEngine.GameObject m_payZhanjiaEffect1;
    private UnityEngine.GameObject m_payZhanjiaEffect2;

    /// <summary>
    /// Claimed markers. Free-slot icons follow RewardLevelList membership of the row ID; both paid
    /// slots follow PayRewardLevelList.
    /// </summary>
    private UnityEngine.GameObject m_normalGetIcon;
    private UnityEngine.GameObject m_payItemGetIcon1;
    private UnityEngine.GameObject m_payItemGetIcon2;
    private UnityEngine.GameObject m_normalZhanjiaGetIcon;
    private UnityEngine.GameObject m_payZhanjiaGetIcon1;
    private UnityEngine.GameObject m_payZhanjiaGetIcon2;
    /// <summary>
    /// Covers slots that cannot be claimed. Its height depends on the state: 379 when the level is
    /// not reached, 218 when only the paid part is locked, and 0 (hidden) in the paid state.
    /// </summary>
    private UISprite m_lockMask;

    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call, so all three generic
    /// widgets format items the same way.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Row from the last InitItem call. UpdateInfo reads its ID, so UpdateInfo needs InitItem to
    /// have run at least once.
    /// </summary>
    private Garrevex.Tab_ShenWangZhanJiaPaintingReward m_Tab;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);

        InitInspector();
        // Fields are bound before OnEnable is called, so it runs with every reference set.
        // OnDestroy pairs this with OnDisable.
        OnEnable();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        // Positions in the AttributeList are fixed: 0 level label, 1–3 item widgets, 4 mask, 5–7
        // item effects, 8–10 item claimed icons, 11–13 ZhanJia widgets, 14–16 their effects, 17–19
        // their icons. Reordering or shortening the prefab list breaks these lookups.
        var list = transform.GetComponent<AttributeList>().m_lstGameObj;

        m_level = list[0].GetComponent<UILabel>();
        m_normalItem = CheckAndAddComp<UIItemCtrl>(list[1], true);
        m_payItem1 = CheckAndAddComp<UIItemCtrl>(list[2], true);
        m_payItem2 = CheckAndAddComp<UIItemCtrl>(list[3], true);
        m_lockMask = list[4].GetComponent<UISprite>();
        m_normalEffect = list[5];
        m_payItemEffect1 = list[6];
        m_payItemEffect2 = list[7];

        m_normalGetIcon = list[8];
        m_payItemGetIcon1 = list[9];
        m_payItemGetIcon2 = list[10];
        m_normalZhanJia = CheckAndAddComp<ZhanJiaItemCtrl>(list[11], true);
        m_payZhanJia1 = CheckAndAddComp<ZhanJiaItemCtrl>(list[12], true);
        m_payZhanJia2 = CheckAndAddComp<ZhanJiaItemCtrl>(list[13], true);

        m_normalZhanjiaEffect = list[14];
        m_payZhanjiaEffect1 = list[15];
        m_payZhanjiaEffect2 = list[16];

        m_normalZhanjiaGetIcon = list[17];
        m_payZhanjiaGetIcon1 = list[18];
        m_payZhanjiaGetIcon2 = list[19];
    }

    /// <summary>
    /// 初始化积分reward item显示
    /// </summary>
    /// <param name="vTab">配表信息</param>
    /// <param name="isShowMask">是否初次显示,当开始编辑之前不应该显示遮罩，编辑开始之后才显示遮罩</param>
    public void InitItem(Garrevex.Tab_ShenWangZhanJiaPaintingReward vTab, bool isShowMask = true)
    {
        // Kept so UpdateInfo can recompute level and claim state for the same row.
        m_Tab = vTab;
        // Level is the ID modulo 1000, e.g. ID 12034 gives level 34. It is shown in the label and
        // compared against PaintingLevel below.
        int level = vTab.ID % 1000;
        m_level.text = level.ToString();

        // All six widgets start hidden so a reused row shows nothing stale. Each slot block below
        // then turns on at most one widget of its pair.
        m_normalItem.gameObject.SetActive(false);
        m_payItem1.gameObject.SetActive(false);
        m_payItem2.gameObject.SetActive(false);

        m_normalZhanJia.gameObject.SetActive(false);
        m_payZhanJia1.gameObject.SetActive(false);
        m_payZhanJia2.gameObject.SetActive(false);

        // An ID of -1 marks an empty slot, and both of its widgets stay hidden.
        if (vTab.ItemId != -1)
        {
            // Items of class EItem_ShenWangEquip get the ZhanJiaItemCtrl view, fed from a
            // Tab_ShenWangZhanJiaEquip row. Every other class uses the generic widget with a fresh
            // CItem.
            if (Games.Item.ItemTool.GetItemClass(vTab.ItemId) == EItemClass.EItem_ShenWangEquip)
            {
                var info = new WELTATROShenWangEquip();
                var zhanjiaData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.ItemId);
                // A missing equip row ends the whole method here, so later slots, effects, icons,
                // handlers and the mask are not set by this call.
                if (zhanjiaData == null)
                {
                    return;
                }
                info.TabId = vTab.ItemId;
                info.Component = zhanjiaData.Component;
                // The free slot takes its count from ItemNum. Paid slots take it from the
                // PayItemNunList entry with the same index as their PayItemIdList entry.
                info.Num = vTab.ItemNum;

                // Button, equipped mark and combat display are turned off so the widget shows only
                // the reward.
                m_normalZhanJia.IsShowBtn(false);
                m_normalZhanJia.IsEquiped(false);
                m_normalZhanJia.IsShowCombat(false);
                m_normalZhanJia.SetItem(info);
                m_normalZhanJia.gameObject.SetActive(true);

                m_normalItem.gameObject.SetActive(false);
            }
            else
            {
                // A new CItem carrying only ID and count is enough for ChangeItem to display the
                // reward.
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = vTab.ItemId;
                item.ItemCount = vTab.ItemNum;
                m_normalItem.ChangeItem(item, m_BitNum);
                m_normalItem.gameObject.SetActive(true);

                m_normalZhanJia.gameObject.SetActive(false);
            }
        }
        else
        {
            m_normalItem.gameObject.SetActive(false);
            m_normalZhanJia.gameObject.SetActive(false);
        }

        // 显示付费item0
        if (vTab.PayItemIdList[0] != -1)
        {
            // Same logic as the free slot, using index 0 of the paid lists for the first paid
            // pair.
            if (Games.Item.ItemTool.GetItemClass(vTab.PayItemIdList[0]) == EItemClass.EItem_ShenWangEquip)
            {
                var info = new WELTATROShenWangEquip();
                var zhanjiaData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.PayItemIdList[0]);
                if (zhanjiaData == null)
                {
                    return;
                }
                info.TabId = vTab.PayItemIdList[0];
                info.Component = zhanjiaData.Component;
                info.Num = vTab.PayItemNunList[0];

                m_payZhanJia1.IsShowBtn(false);
                m_payZhanJia1.IsEquiped(false);
                m_payZhanJia1.IsShowCombat(false);
                m_payZhanJia1.SetItem(info);
                m_payZhanJia1.gameObject.SetActive(true);

                m_payItem1.gameObject.SetActive(false);
            }
            else
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = vTab.PayItemIdList[0];
                item.ItemCount = vTab.PayItemNunList[0];
                m_payItem1.ChangeItem(item, m_BitNum);
                m_payItem1.gameObject.SetActive(true);

                m_payZhanJia1.gameObject.SetActive(false);
            }
        }
        else
        {
            m_payItem1.gameObject.SetActive(false);
            m_payZhanJia1.gameObject.SetActive(false);
        }

        // 显示付费item1
        if (vTab.PayItemIdList[1] != -1)
        {
            // Index 1 of the paid lists feeds the second paid pair, so both paid lists need at
            // least two entries.
            if (Games.Item.ItemTool.GetItemClass(vTab.PayItemIdList[1]) == EItemClass.EItem_ShenWangEquip)
            {
                var info = new WELTATROShenWangEquip();
                var zhanjiaData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vTab.PayItemIdList[1]);
                if (zhanjiaData == null)
                {
                    return;
                }
                info.TabId = vTab.PayItemIdList[1];
                info.Component = zhanjiaData.Component;
                info.Num = vTab.PayItemNunList[1];

                m_payZhanJia2.IsShowBtn(false);
                m_payZhanJia2.IsEquiped(false);
                m_payZhanJia2.IsShowCombat(false);
                m_payZhanJia2.SetItem(info);
                m_payZhanJia2.gameObject.SetActive(true);

                m_payItem2.gameObject.SetActive(false);
            }
            else
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = vTab.PayItemIdList[1];
                item.ItemCount = vTab.PayItemNunList[1];
                m_payItem2.ChangeItem(item, m_BitNum);
                m_payItem2.gameObject.SetActive(true);

                m_payZhanJia2.gameObject.SetActive(false);
            }
        }
        else
        {
            m_payItem2.gameObject.SetActive(false);
            m_payZhanJia2.gameObject.SetActive(false);
        }

        // Every effect and claimed icon is reset first, and the state branches below switch on
        // only what applies.
        m_normalEffect.SetActive(false);
        m_payItemEffect1.SetActive(false);
        m_payItemEffect2.SetActive(false);
        m_normalZhanjiaEffect.SetActive(false);
        m_payZhanjiaEffect1.SetActive(false);
        m_payZhanjiaEffect2.SetActive(false);

        m_normalGetIcon.SetActive(false);
        m_payItemGetIcon1.SetActive(false);
        m_payItemGetIcon2.SetActive(false);
        m_normalZhanjiaGetIcon.SetActive(false);
        m_payZhanjiaGetIcon1.SetActive(false);
        m_payZhanjiaGetIcon2.SetActive(false);

        // Old click handlers are cleared first. Every branch below then gives each of the six
        // widgets either onItemOnClick or a no-op handler.
        m_normalItem.ClearListenerClick();
        m_payItem1.ClearListenerClick();
        m_payItem2.ClearListenerClick();

        m_normalZhanJia.SetBtnOnClickNone();
        m_payZhanJia1.SetBtnOnClickNone();
        m_payZhanJia2.SetBtnOnClickNone();

        // With isShowMask false the row is a preview: no mask, no clickable slot, and the claimed
        // icons below are forced off by the && isShowMask terms.
        if (!isShowMask)
        {
            m_lockMask.gameObject.SetActive(false);

            m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_normalZhanJia.SetNoneBtnOnClick();
            m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia1.SetNoneBtnOnClick();
            m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia2.SetNoneBtnOnClick();
        }
        else
        {
            m_lockMask.gameObject.SetActive(true);

            // 积分未达到
            if (ZhanJiaPaintingData.PaintingLevel < level)
            {
                // Level not reached: the mask is at its tallest and none of the six widgets is
                // clickable.
                m_lockMask.height = 379;

                m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_normalZhanJia.SetNoneBtnOnClick();
                m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia1.SetNoneBtnOnClick();
                m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia2.SetNoneBtnOnClick();
            }
            // 积分已达到，付费未领取
            else if (ZhanJiaPaintingData.PaintingPayId == 0)
            {
                // Level reached but PaintingPayId is 0: the mask is shortened, and only the free
                // slot can be claimed, and only while the row ID is absent from RewardLevelList.
                m_lockMask.height = 218;
                if (!ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID))
                {
                    m_normalEffect.SetActive(true);
                    m_normalZhanjiaEffect.SetActive(true);

                    m_normalItem.SetButtonClick(onItemOnClick);
                    m_normalZhanJia.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_normalEffect.SetActive(false);
                    m_normalZhanjiaEffect.SetActive(false);

                    m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_normalZhanJia.SetNoneBtnOnClick();
                }

                // Paid slots stay inert in this state whatever PayRewardLevelList holds.
                m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();

                m_payZhanJia1.SetNoneBtnOnClick();
                m_payZhanJia2.SetNoneBtnOnClick();
            }
            // 积分已达到，付费已领取
            else
            {
                // A non-zero PaintingPayId hides the mask. Paid and free slots are each claimable
                // until the row ID appears in their own list. The two paid slots share one claim
                // state, so they light and unlock together.
                m_lockMask.height = 0;
                m_lockMask.gameObject.SetActive(false);

                if (!ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID))
                {
                    m_payItemEffect1.SetActive(true);
                    m_payZhanjiaEffect1.SetActive(true);

                    m_payItem1.SetButtonClick(onItemOnClick);
                    m_payZhanJia1.SetButtonClick(onItemOnClick);
                    m_payItemEffect2.SetActive(true);
                    m_payZhanjiaEffect2.SetActive(true);

                    m_payItem2.SetButtonClick(onItemOnClick);
                    m_payZhanJia2.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_payItemEffect1.SetActive(false);
                    m_payZhanjiaEffect1.SetActive(false);

                    m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payZhanJia1.SetNoneBtnOnClick();
                    m_payItemEffect2.SetActive(false);
                    m_payZhanjiaEffect2.SetActive(false);

                    m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_payZhanJia2.SetNoneBtnOnClick();
                }

                // The free-slot check repeats the unpaid case and does not depend on the paid
                // outcome.
                if (!ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID))
                {
                    m_normalEffect.SetActive(true);
                    m_normalZhanjiaEffect.SetActive(true);

                    m_normalItem.SetButtonClick(onItemOnClick);
                    m_normalZhanJia.SetButtonClick(onItemOnClick);
                }
                else
                {
                    m_normalEffect.SetActive(false);
                    m_normalZhanjiaEffect.SetActive(false);

                    m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                    m_normalZhanJia.SetNoneBtnOnClick();
                }
            }
        }

        // item显示已领取图标
        m_normalGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID) && isShowMask);
        // Icons follow list membership alone, so they also show in the locked state. For example,
        // an ID in PayRewardLevelList but not in RewardLevelList lights the paid icons and leaves
        // the free icons off.
        m_payItemGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payItemGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);

        m_normalZhanjiaGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payZhanjiaGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
        m_payZhanjiaGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(vTab.ID) && isShowMask);
    }

    // 根据当前状态刷新信息
    public void UpdateInfo()
    {
        // Refreshes state only. Slot contents and which widget of each pair is visible stay as
        // InitItem left them. There is no preview mode here, so it acts like InitItem with
        // isShowMask true.
        int level = m_Tab.ID % 1000;

        // Same reset as InitItem, so no effect, icon or handler from the previous state survives
        // into the new one.
        m_normalEffect.SetActive(false);
        m_payItemEffect1.SetActive(false);
        m_payItemEffect2.SetActive(false);
        m_normalZhanjiaEffect.SetActive(false);
        m_payZhanjiaEffect1.SetActive(false);
        m_payZhanjiaEffect2.SetActive(false);

        m_normalGetIcon.SetActive(false);
        m_payItemGetIcon1.SetActive(false);
        m_payItemGetIcon2.SetActive(false);
        m_normalZhanjiaGetIcon.SetActive(false);
        m_payZhanjiaGetIcon1.SetActive(false);
        m_payZhanjiaGetIcon2.SetActive(false);

        m_normalItem.ClearListenerClick();
        m_payItem1.ClearListenerClick();
        m_payItem2.ClearListenerClick();

        m_normalZhanJia.SetBtnOnClickNone();
        m_payZhanJia1.SetBtnOnClickNone();
        m_payZhanJia2.SetBtnOnClickNone();

        // 积分未达到
        if (ZhanJiaPaintingData.PaintingLevel < level)
        {
            // The mask is activated in each branch because UpdateInfo has no earlier step that
            // turns it on, for example after a preview InitItem hid it.
            m_lockMask.height = 379;
            m_lockMask.gameObject.SetActive(true);
            m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_normalZhanJia.SetNoneBtnOnClick();
            m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia1.SetNoneBtnOnClick();
            m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payZhanJia2.SetNoneBtnOnClick();
            // Returns before the icon step, so every claimed icon stays off while the level is not
            // reached.
            return;
        }
        // 积分已达到，付费未领取
        else if (ZhanJiaPaintingData.PaintingPayId == 0)
        {
            // Level reached, PaintingPayId still 0: only the free slot may be claimable, and both
            // paid slots get no-op handlers.
            m_lockMask.height = 218;
            m_lockMask.gameObject.SetActive(true);

            if (!ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID))
            {
                m_normalEffect.SetActive(true);
                m_normalZhanjiaEffect.SetActive(true);

                m_normalItem.SetButtonClick(onItemOnClick);
                m_normalZhanJia.SetButtonClick(onItemOnClick);
            }
            else
            {
                m_normalEffect.SetActive(false);
                m_normalZhanjiaEffect.SetActive(false);

                m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_normalZhanJia.SetNoneBtnOnClick();
            }

            m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();

            m_payZhanJia1.SetNoneBtnOnClick();
            m_payZhanJia2.SetNoneBtnOnClick();
        }
        // 积分已达到，付费已领取
        else
        {
            // Paid state: the mask is hidden, then paid and free claims are decided separately
            // from their own lists.
            m_lockMask.height = 0;
            m_lockMask.gameObject.SetActive(false);

            if (!ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID))
            {
                m_payItemEffect1.SetActive(true);
                m_payZhanjiaEffect1.SetActive(true);

                m_payItem1.SetButtonClick(onItemOnClick);
                m_payZhanJia1.SetButtonClick(onItemOnClick);
                m_payItemEffect2.SetActive(true);
                m_payZhanjiaEffect2.SetActive(true);

                m_payItem2.SetButtonClick(onItemOnClick);
                m_payZhanJia2.SetButtonClick(onItemOnClick);
            }
            else
            {
                m_payItemEffect1.SetActive(false);
                m_payZhanjiaEffect1.SetActive(false);
                m_payItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia1.SetNoneBtnOnClick();

                m_payItemEffect2.SetActive(false);
                m_payZhanjiaEffect2.SetActive(false);
                m_payItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_payZhanJia2.SetNoneBtnOnClick();
            }

            if (!ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID))
            {
                m_normalEffect.SetActive(true);
                m_normalZhanjiaEffect.SetActive(true);

                m_normalItem.SetButtonClick(onItemOnClick);
                m_normalZhanJia.SetButtonClick(onItemOnClick);
            }
            else
            {
                m_normalEffect.SetActive(false);
                m_normalZhanjiaEffect.SetActive(false);

                m_normalItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                m_normalZhanJia.SetNoneBtnOnClick();
            }
        }

        // item显示已领取图标
        m_normalGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID));
        // Icons are set from the lists without any isShowMask condition, since UpdateInfo has no
        // such flag.
        m_payItemGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
        m_payItemGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));

        m_normalZhanjiaGetIcon.SetActive(ZhanJiaPaintingData.RewardLevelList.Contains(m_Tab.ID));
        m_payZhanjiaGetIcon1.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
        m_payZhanjiaGetIcon2.SetActive(ZhanJiaPaintingData.PayRewardLevelList.Contains(m_Tab.ID));
    }

    /// <summary>
    /// Read through GameManager on every access, so each check sees the player's current painting
    /// data at the moment it runs.
    /// </summary>
    private Garrevex.WELTATROZhanJiaPainting ZhanJiaPaintingData => GameManager.gameManager.PlayerDataPool.ZhanJiaData.ZhanJiaPaintingData;

    private void onItemOnClick(GameObject vObj)
    {
        // Any enabled slot, free or paid, goes through this one handler.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // The request sets only Type, so the same message is sent whichever row or slot was
        // clicked.
        var req = new CG_GetPaintingReward();
        req.Type = 2;
        Garrevex.NetworkSystem.Instance.SendMessage(req);
    }
}
