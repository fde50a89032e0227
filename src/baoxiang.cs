/*
 * Drives a reward window that shows the items opened from a box or granted as VIP daily gifts.
 * Awake binds widgets from the attribute list by fixed index and wires the buttons, while OnEnable
 * registers the box-info and VIP-gift handlers. Each handler hides all old slots and picks the
 * first scroll view for fewer than ten entries or the second otherwise. It then starts a coroutine
 * that fills reused or cloned slots, lays out both grids and reveals the slots one by one before
 * updating the multiple-use button. BoxId is set only on the box path and is shared with the claim
 * and multiple-use buttons, which use that backpack item or close the window. Rune quality effects
 * are pooled per quality by RecycleEffect and SetQuality.
 */
using UnityEngine;
using System;
using System.Collections;
using Garrevex;
using System.Collections.Generic;
using Games.Item;

public class baoxiang : ComponentBase
{
    private UIScrollView m_AwardScrollView;
    private UIGrid m_AwardGrid;
    private UIScrollView m_AwardScrollView2;
    private UIGrid m_AwardGrid2;
    private GameObject m_AwardTypeObj;
    private UIItemCtrl m_BaoXiangItemCtrl;
    private UILabel m_LingQubtn;
    private Transform m_Effect;

    private GameObject m_MoneyPanel;
    private UILabel m_MoneyNum;

    /// <summary>
    /// Hidden in Awake and shown only by AddLimitLabel when the box item has a positive use limit.
    /// </summary>
    private UILabel m_LimitLabel;

    private GameObject m_MultipleUseBtn;
    private UIGrid m_BtnGrid;

    // AddEffect
    GameObject TitleEffectPrefab = null;
    GameObject ItemEffectPrefab = null;
    /// <summary>
    /// Indexed directly by item quality; SetQuality adds nothing for a quality whose slot is null.
    /// </summary>
    GameObject[] QualityEffectPrefab = null;
    Transform QualityEffectParent = null;

    UIButton m_ColseBtn;
    /// <summary>
    /// Item id of the last opened box, written only by the GC_OpenBoxInfo coroutine and read by
    /// both buttons and UpdateMultipleUseBtn; the VIP path leaves it unchanged.
    /// </summary>
    private int BoxId;

    private AttributeList m_AttriList;

    /// <summary>
    /// Show-type bit values read once in Awake: m_BitNum for the box icon, the normal and rune
    /// values for reward slots in ResetNormalItem.
    /// </summary>
    private int m_BitNum = 0;
    private int m_NormalBitNum = 0;
    private int m_RuneBitNum = 0;

    #region Init
    /// <summary>
    /// Every widget comes from a fixed index in the attribute lists, so those indices must keep
    /// matching the list order on the attached object.
    /// </summary>
    public override void Awake()
    {
        //获得奖励ui类型（后面考虑根据配置控制不同形象）
        int BitName2 = 4901;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(BitName2);
        int BitName = 4902;
        m_NormalBitNum = Utils.GetBitNumOfItemShowTypeList(BitName);
        int nBitName3 = 4903;
        m_RuneBitNum = Utils.GetBitNumOfItemShowTypeList(nBitName3);

        m_AttriList = GetAttrList();
        m_LingQubtn = m_AttriList.m_lstLabel[0];

        m_MoneyPanel = m_AttriList.m_lstGameObj[15];
        m_MoneyNum = m_AttriList.m_lstLabel[1];
        m_LimitLabel = m_AttriList.m_lstLabel[2];
        m_LimitLabel.gameObject.SetActive(false);

        m_AwardScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardGrid = m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_AwardScrollView2 = m_AttriList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_AwardGrid2 = m_AttriList.m_lstGameObj[3].GetComponent<UIGrid>();

        m_AwardTypeObj = m_AttriList.m_lstGameObj[4];
        
        m_Effect = m_AttriList.m_lstGameObj[5].transform;

        // adding effect
        TitleEffectPrefab = m_AttriList.m_lstGameObj[6];
        ItemEffectPrefab = m_AttriList.m_lstGameObj[7];
        // Seven slots, one per quality 0 to 6; only qualities 3 to 6 get a prefab.
        QualityEffectPrefab = new GameObject[7];
        QualityEffectPrefab[0] = null;
        QualityEffectPrefab[1] = null;
        QualityEffectPrefab[2] = null;
        QualityEffectPrefab[3] = m_AttriList.m_lstGameObj[8];
        QualityEffectPrefab[4] = m_AttriList.m_lstGameObj[9];
        QualityEffectPrefab[5] = m_AttriList.m_lstGameObj[10];
        QualityEffectPrefab[6] = m_AttriList.m_lstGameObj[11];
        QualityEffectParent = m_AttriList.m_lstGameObj[12].transform;

        m_ColseBtn = m_AttriList.m_lstGameObj[13].GetComponent<UIButton>();
        m_ColseBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(closeBtn)));

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(LingquBtn)));

        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnMultipleUseBtnClick)));

        m_MultipleUseBtn = m_AttriList.m_lstUIButton[1].gameObject;
        m_BtnGrid = m_AttriList.m_lstGameObj[17].GetComponent<UIGrid>();

        // The title effect is cloned once under m_Effect during setup.
        UnityEngine.Object.Instantiate<GameObject>(TitleEffectPrefab, m_Effect);

        m_BaoXiangItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[14]);

        // Setup ends by calling OnEnable, so both event handlers are registered as soon as the
        // widgets are bound.
        OnEnable();
    }

    /// <summary>
    /// These two registrations are paired with the unregistrations in OnDisable, which must use the
    /// same event types and handlers.
    /// </summary>
    public override void OnEnable()
    {
        //注册更新宝箱开启信息事件
        CEventManager.Instance.RegisterEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, InitBaoXiang);
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_ShowGetVipDayGifts, ShowGetVipItem);
    }


    public override void OnDestroy()
    {
        base.OnDisable();
        m_AwardScrollView = null;
        m_AwardGrid = null;
        m_AwardScrollView2 = null;
        m_AwardGrid2 = null;
        m_AwardTypeObj = null;
        m_BaoXiangItemCtrl = null;
        m_LingQubtn = null;
        m_Effect = null;
        m_MoneyPanel = null;
        m_MoneyNum = null;
        TitleEffectPrefab = null;
        ItemEffectPrefab = null;
        QualityEffectPrefab = null;
        QualityEffectParent = null;
        m_ColseBtn = null;
        
        // Only the pool lists are cleared; the pooled effect objects themselves are not destroyed
        // here.
        m_QualityEffectDic.Clear();
        m_AttriList = null;
    }

    public override void OnDisable()
    {
        //关闭界面的时候去掉宝箱开启信息事件
        CEventManager.Instance.UnRegisterEvent<GC_OpenBoxInfo>(EEventType.Event_UpdateBoxInfo, InitBaoXiang);
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_ShowGetVipDayGifts, ShowGetVipItem);
    }
    #endregion

    /// <summary>
    /// Handles an opened-box message. The entry count is AwardItemCount's length unless
    /// AwardItemGuid is non-empty, which then wins. Example: 12 guids and 0 counts give 12, so the
    /// second scroll view shows and the first hides.
    /// </summary>
    private void InitBaoXiang(GC_OpenBoxInfo vMsg)
    {
        int count;
        int i;
        // Every slot left from an earlier opening is hidden first; the coroutine reactivates only
        // the slots it fills.
        for (i = 0; i < m_AwardGrid.transform.childCount; i++)
        {
            m_AwardGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (i = 0; i < m_AwardGrid2.transform.childCount; ++i)
        {
            m_AwardGrid2.transform.GetChild(i).gameObject.SetActive(false);
        }

        count = vMsg.AwardItemCount.Count;
        if (vMsg.AwardItemGuid.Count > 0)
        {
            count = vMsg.AwardItemGuid.Count;
        }
        m_AwardScrollView.ResetPosition();
        m_AwardScrollView2.ResetPosition();
        // The coroutine chooses its grid by the same threshold, so the visible scroll view always
        // holds the grid being filled.
        m_AwardScrollView.gameObject.SetActive(count < 10);
        m_AwardScrollView2.gameObject.SetActive(count >= 10);

        // The money panel is shown only when the message sets MoneyNum.
        if (vMsg.MoneyNumSpecified)
        {
            m_MoneyNum.text = vMsg.MoneyNum.ToString();
            m_MoneyPanel.SetActive(true);
        }
        else
        {
            m_MoneyPanel.SetActive(false);
        }

        //更新宝箱内容
        AddLimitLabel(vMsg.BoxId);

        AddAndProcessCoroutine(InitBoxInfo(vMsg));
    }

    /// <summary>
    /// Same layout steps for VIP daily gifts, where idList and countList are parallel: entry i is
    /// item idList[i] with count countList[i]. The ten-entry threshold counts every id, including
    /// ones the coroutine later skips, and the money panel is always hidden.
    /// </summary>
    private void ShowGetVipItem(List<int> idList, List<int> countList)
    {
        int count;
        int i;
        for (i = 0; i < m_AwardGrid.transform.childCount; i++)
        {
            m_AwardGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (i = 0; i < m_AwardGrid2.transform.childCount; ++i)
        {
            m_AwardGrid2.transform.GetChild(i).gameObject.SetActive(false);
        }

        count = idList.Count;
        m_AwardScrollView.ResetPosition();
        m_AwardScrollView2.ResetPosition();
        m_AwardScrollView.gameObject.SetActive(count < 10);
        m_AwardScrollView2.gameObject.SetActive(count >= 10);

         m_MoneyPanel.SetActive(false);

        AddAndProcessCoroutine(InitBoxInfo(idList,countList));
    }

    //显示vip礼包获取到的东西
    private IEnumerator InitBoxInfo(List<int> idList, List<int> countList)
    {
        // Fills slots for VIP gifts with the box icon hidden. Valid ids take consecutive slots
        // from 0, so the slot index and the list index can differ. Example: ids [A, X, B] with X
        // missing from the table fill slot 0 named "0" and slot 1 named "2".
        GameManager.gameManager.SoundManager.PlaySoundEffect(23019);
        int count = idList.Count;
        m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);

        m_BaoXiangItemCtrl.gameObject.SetActive(false);
        UIGrid grid = (count >= 10) ? m_AwardGrid2 : m_AwardGrid;

        int lastExistItemNum = 0;

        LogModule.DebugLog(idList.Count);

        for (int i = 0; i < count; ++i)
        {
            // Entries missing from the item table are skipped and take no slot.
            if (DataInstance<Tab_CommonItem>.Instance.GetDataById(idList[i]) == null) continue;

            GameObject itemObj = null;
            // Existing grid children are reused in order, and m_AwardTypeObj is cloned only after
            // all of them are used.
            if (lastExistItemNum < grid.transform.childCount)
            {
                itemObj = grid.transform.GetChild(lastExistItemNum).gameObject;
            }
            else
            {
                itemObj = UnityEngine.Object.Instantiate<GameObject>(m_AwardTypeObj, grid.transform);
            }
            if (itemObj != null)
            {
                lastExistItemNum++;

                itemObj.name = i.ToString();
                itemObj.SetActive(true);
                ResetNormalItem(itemObj.transform, idList[i], countList[i], true);
            }

        }

        // Slots past the filled count are hidden; the filled ones are collected in slot order for
        // the reveal.
        List<GameObject> itemList = new List<GameObject>();
        for (int j = 0; j < grid.transform.childCount; ++j)
        {
            GameObject item = grid.transform.GetChild(j).gameObject;
            if (j < lastExistItemNum)
            {
                itemList.Add(item);
                item.SetActive(true);
            }
            else
            {
                item.SetActive(false);
            }
        }
        //position items
        m_AwardGrid.Reposition();
        // Layout runs with exactly the filled slots active; the next loop hides them again so they
        // can appear one at a time.
        m_AwardGrid2.Reposition();

        //enable item
        for (int j = 0; j < itemList.Count; ++j)
        {
            itemList[j].SetActive(false);
        }

        GameObject go = null;
        // The first slot appears after one frame and each later one 0.2 seconds after the
        // previous. Example: five slots finish 0.8 seconds after the first.
        for (int i = 0; i < itemList.Count; ++i)
        {
            if (i > 0)
            {
                yield return new WaitForSeconds(0.2f);
            }
            else
                yield return 0;
            go = itemList[i];
            if (go != null)
            {
                go.SetActive(true);
            }
        }
        // A last layout pass runs once every slot is visible, then the multiple-use button is
        // refreshed for the current BoxId.
        m_AwardGrid.Reposition();
        m_AwardGrid2.Reposition();

        UpdateMultipleUseBtn();
    }
    //显示开出来的东西
    private IEnumerator InitBoxInfo(GC_OpenBoxInfo vMsg)
    {
        // Fills slots for an opened box. It stores BoxId, refreshes the box icon with the count
        // still in the backpack, sets the claim label from that count, fills slots by box type and
        // then reveals them like the VIP path.
        GameManager.gameManager.SoundManager.PlaySoundEffect(23019);

        int count = vMsg.AwardItemCount.Count;
        if (vMsg.AwardItemGuid.Count > 0)
        {
            count = vMsg.AwardItemGuid.Count;
        }
        // boxNum is how many of this box remain in the backpack; 0 hides the box icon.
        int boxNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vMsg.BoxId);
        if (boxNum == 0)
        {
            m_BaoXiangItemCtrl.gameObject.SetActive(false);
            m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);
        }

        BoxId = vMsg.BoxId;

        // A BoxId of -1 skips the icon and label refresh; otherwise the icon control's current
        // CItem is reused when it has one.
        if (BoxId != -1)
        {
            CItem item = m_BaoXiangItemCtrl.Item;
            if (item == null)
                item = new CItem();
            item.ItemId = vMsg.BoxId;
            item.ItemCount = boxNum;

            m_BaoXiangItemCtrl.ChangeItem(item, m_BitNum);
            m_BaoXiangItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            // With boxes left the claim label takes one dictionary string, and with none the same
            // string as the empty case above.
            if (boxNum > 0)
            {
                m_LingQubtn.text = StrDictionary.GetClientDictionaryString(2003261);
            }
            else
            {
                m_LingQubtn.text = StrDictionary.GetClientDictionaryString(1990001);
            }
        }

        List<GameObject> itemList = new List<GameObject>();
        // A message that leaves Type unset is treated as Type_Normal.
        EItemBoxType vType = EItemBoxType.Type_Normal;
        if (vMsg.TypeSpecified)
        {
            vType = (EItemBoxType)vMsg.Type;
        }
        UIGrid grid = (count >= 10) ? m_AwardGrid2 : m_AwardGrid;
        // For ShenShou and BenYuan boxes every entry takes a slot, so the filled count starts at
        // count; the normal branch recounts it from 0.
        int lastExistItemNum = count;

        // ShenShou and BenYuan rewards are read by guid from the player's data, one slot per entry
        // in message order. Only slots 0 to 8 get the item effect, so the tenth entry and later
        // show none.
        if (vType == EItemBoxType.Type_ShenShou || vType == EItemBoxType.Type_BenYuan)
        {
            for (int i = 0; i < count; ++i)
            {
                GameObject itemObj = null;
                if (grid != null)
                {
                    if (i < grid.transform.childCount)
                    {
                        itemObj = grid.transform.GetChild(i).gameObject;
                    }
                    if (itemObj == null)
                    {
                        itemObj = UnityEngine.Object.Instantiate<GameObject>(m_AwardTypeObj, grid.transform);
                    }
                }

                if (itemObj != null)
                {
                    // 策划叫做的特效过滤逻辑，也很是奇怪，无语至极
                    bool showEffect = i < 9;

                    itemObj.name = i.ToString();
                    itemObj.SetActive(true);
                    if (vType == EItemBoxType.Type_ShenShou)
                    {
                        ResetShenShouItem(itemObj.transform, vMsg.AwardItemGuid[i], showEffect);
                    }
                    else if (vType == EItemBoxType.Type_BenYuan)
                    {
                        ResetBenYuanItem(itemObj.transform, vMsg.AwardItemGuid[i], showEffect);
                    }
                    else
                    {
                        ResetNormalItem(itemObj.transform, vMsg.AwardItemId[i], vMsg.AwardItemCount[i], showEffect);
                    }
                }
            }
        }
        else
        {
            lastExistItemNum = 0;
            // Normal rewards are placed by descending quality, scanning the whole list once for
            // each q from 9 down to 0. Entries with no table row or a quality outside 0 to 9 get
            // no slot. Example: qualities [2, 5, 5] put entry 1 in slot 0, entry 2 in slot 1 and
            // entry 0 in slot 2.
            for (int q = 9; q > -1; q--)
            {
                for (int i = 0; i < count; ++i)
                {
                    Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.AwardItemId[i]);
                    if (itemData == null) continue;
                    if (itemData.Quality != q) continue;

                    GameObject itemObj = null;
                    // Children are taken in placement order, so slots follow quality order.
                    if (lastExistItemNum < grid.transform.childCount)
                    {
                        itemObj = grid.transform.GetChild(lastExistItemNum).gameObject;
                    }
                    else
                    {
                        itemObj = UnityEngine.Object.Instantiate<GameObject>(m_AwardTypeObj, grid.transform);
                    }
                    if (itemObj != null)
                    {
                        lastExistItemNum++;

                        itemObj.name = i.ToString();
                        itemObj.SetActive(true);
                        ResetNormalItem(itemObj.transform, vMsg.AwardItemId[i], vMsg.AwardItemCount[i], true);
                    }
                }
            }
        }

        // Same hide-and-collect pass as the VIP path, based on the filled count from whichever
        // branch ran.
        for (int j = 0; j < grid.transform.childCount; ++j)
        {
            GameObject item = grid.transform.GetChild(j).gameObject;
            if (j < lastExistItemNum)
            {
                itemList.Add(item);
                item.SetActive(true);
            }
            else
            {
                item.SetActive(false);
            }
        }
        //position items
        m_AwardGrid.Reposition();
        m_AwardGrid2.Reposition();

        //enable item
        for (int j = 0; j < itemList.Count; ++j)
        {
            itemList[j].SetActive(false);
        }

        GameObject go = null;
        for (int i = 0; i < itemList.Count; ++i)
        {
            if (i > 0)
            {
                yield return new WaitForSeconds(0.2f);
            }
            else
                yield return 0;
            go = itemList[i];
            if (go != null)
            {
                go.SetActive(true);
            }
        }
        m_AwardGrid.Reposition();
        m_AwardGrid2.Reposition();

        UpdateMultipleUseBtn();
    }

    //开完后显示ult奖励
    private void ResetBenYuanItem(Transform trans, long lGuid, bool ShowEffect = true)
    {
        // Switches a slot to its BenYuan view, with the item looked up by guid in the bag.
        // SquareItemBig and BenYuanItem must both exist, or it returns early with only the toggles
        // made so far. NormalItem and ShenShouItem are hidden when present.
        WELTATROBenYuanItemUnit vBenYuanItem = GameManager.gameManager.PlayerDataPool.BenYuanData.GetBenYuanItemInBagByGuid(lGuid);
        Transform squareBigItem = trans.Find("SquareItemBig");
        if (squareBigItem == null)
            return;
        squareBigItem.gameObject.SetActive(false);

        Transform benyuanItem = trans.Find("BenYuanItem");
        if (benyuanItem == null)
            return;
        benyuanItem.gameObject.SetActive(true);

        Transform normalItem = trans.Find("NormalItem");
        if (normalItem != null)
            normalItem.gameObject.SetActive(false);

        Transform shenShouItem = trans.Find("ShenShouItem");
        if (shenShouItem != null)
            shenShouItem.gameObject.SetActive(false);

        BenYuanItemCtrl benyuanItemCtrl = CheckAndAddComp<BenYuanItemCtrl>(benyuanItem.gameObject);
        if (benyuanItemCtrl == null)
            return;

        benyuanItemCtrl.ChangeItem(vBenYuanItem);
        benyuanItemCtrl.IsShowBtn(false);

        //特效
        Transform effectPoint = benyuanItem.Find("EffectPoint");
        // The item effect is cloned only when EffectPoint has no child yet, so a reused slot keeps
        // one copy instead of stacking clones.
        if(effectPoint != null && effectPoint.childCount <= 0 && ShowEffect)
        {
            UnityEngine.Object.Instantiate<GameObject>(ItemEffectPrefab, effectPoint);
        }
        // The reward sound plays once per filled slot, whether or not the effect was shown.
        GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
    }

    /// <summary>
    /// Works like ResetBenYuanItem for ShenShou rewards, except ShenShouItem is shown before
    /// SquareItemBig is checked. The control is filled through SetItem with fixed -1, -1, null
    /// arguments and shown without buttons and not equipped.
    /// </summary>
    private void ResetShenShouItem(Transform trans, long lGuid, bool ShowEffect = true)
    {
        WELTATROShenShouItem vShenShouItem = GameManager.gameManager.PlayerDataPool.ShenShouData.GetShenShouItemByGuid(lGuid);
        Transform shenShouItem = trans.Find("ShenShouItem");
        if (shenShouItem == null)
            return;
        shenShouItem.gameObject.SetActive(true);

        Transform squareBigItem = trans.Find("SquareItemBig");
        if (squareBigItem == null)
            return;
        squareBigItem.gameObject.SetActive(false);

        Transform normalItem = trans.Find("NormalItem");
        if (normalItem != null)
            normalItem.gameObject.SetActive(false);
        
        Transform benyuanItem = trans.Find("BenYuanItem");
        if (benyuanItem != null)
            benyuanItem.gameObject.SetActive(false);

        ShenShouItemCtrl vShenShouItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(shenShouItem.gameObject);
        vShenShouItemCtrl.SetItem(vShenShouItem, -1, -1, null);
        vShenShouItemCtrl.IsShowBtn(false);
        vShenShouItemCtrl.IsEquiped(false);

        //特效
        Transform effectPoint = shenShouItem.Find("EffectPoint");
        if (effectPoint != null && effectPoint.childCount <= 0 && ShowEffect)
        {
            UnityEngine.Object.Instantiate<GameObject>(ItemEffectPrefab, effectPoint);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
    }

    /// <summary>
    /// Switches a slot to the square item view for a table item, and returns early if the id has no
    /// table row or the slot has no SquareItemBig. The slot's existing CItem is cleaned and reused,
    /// or a new one is created. Runes use the rune bit value and every other class uses the normal
    /// one.
    /// </summary>
    private void ResetNormalItem(Transform trans, int nItemId, int nItemCount, bool ShowEffect = true)
    {
        Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (itemData == null) return;

        Transform squareBigItem = trans.Find("SquareItemBig");
        if (squareBigItem == null)
            return;
        squareBigItem.gameObject.SetActive(true);

        Transform shenShouItem = trans.Find("ShenShouItem");
        if (shenShouItem != null)
            shenShouItem.gameObject.SetActive(false);

        Transform benyuanItem = trans.Find("BenYuanItem");         
        if (benyuanItem != null)
            benyuanItem.gameObject.SetActive(false);

        UIItemCtrl vItemCtrl = CheckAndAddComp<UIItemCtrl>(squareBigItem.gameObject);

        CItem item = vItemCtrl.Item;
        if (item == null)
            item = new CItem();

        //refash numbers
        item.CleanUp();

        item.ItemId = nItemId;
        item.ItemCount = nItemCount;

        EItemClass nItemClass = Games.Item.ItemTool.GetItemClass(nItemId);
        if (nItemClass == EItemClass.EItem_Rune)
        {
            vItemCtrl.ChangeItem(item, m_RuneBitNum);
            vItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            vItemCtrl.ChangeItem(item, m_NormalBitNum);
            vItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        Transform effectPoint = squareBigItem.Find("EffectPoint");
        if (effectPoint != null && effectPoint.childCount <= 0 && ShowEffect)
        {
            UnityEngine.Object.Instantiate<GameObject>(ItemEffectPrefab, effectPoint);
        }

        Transform normalEff = squareBigItem.Find("NormalEff");
        //特效

        GameManager.gameManager.SoundManager.PlaySoundEffect(21043);

		// NormalEff is hidden for every item and shown again only for runes, so a slot reused
		// after a rune drops its quality effect.
		normalEff.gameObject.SetActive(false);
        if (nItemClass == EItemClass.EItem_Rune)
        {
            normalEff.gameObject.SetActive(true);
            NGUITools.AddMissingComponent<UIParticleClip>(normalEff.gameObject);

            // 先回收所有自己的孩子
            for (int i = 0; i < normalEff.childCount; i++)
            {
                RecycleEffect(normalEff.GetChild(i).gameObject);
            }

            // The effect pooled or cloned here is named by quality, which lets RecycleEffect
            // return it on the next reuse; qualities 0 to 2 or above 6 attach nothing.
            SetQuality(normalEff, itemData.Quality);
        }
    }

    /// <summary>
    /// The button shows only when the backpack holds this box, it is off cooldown and its table row
    /// sets IsCanMultipleUse. The button grid is laid out again after the toggle.
    /// </summary>
    void UpdateMultipleUseBtn()
    {
        bool showBtn = false;

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BoxId) > 0)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);

            if (item != null && item.GetItemCDTimeLeft() <= 0 && item.GetCommonItemTab != null)
            {
                if (item.GetCommonItemTab.IsCanMultipleUse)
                {
                    showBtn = true;
                }
            }
        }
        m_MultipleUseBtn.SetActive(showBtn);
        m_BtnGrid.Reposition();
    }

    /// <summary>
    /// Uses one box when any remain and the backpack item is off cooldown. A cooldown with boxes
    /// left does nothing, and an empty stack closes the window.
    /// </summary>
    public void LingquBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(BoxId) > 0)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);
            if (item != null && item.GetItemCDTimeLeft() <= 0)
                Singleton<ObjManager>.Instance.MainPlayer.UseItem(item);
        }
        else
        {
            UIManager.CloseUI(265);
        }
    }

    /// <summary>
    /// Uses up to a full stack in one call, capped by the table's MaxStackSize. Example: 150 boxes
    /// with MaxStackSize 99 use 99. Any failed check, cooldown included, closes the window instead.
    /// </summary>
    public void OnMultipleUseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(BoxId);

        if (item != null && item.ItemCount > 0 && item.GetItemCDTimeLeft() <= 0 && item.GetCommonItemTab != null)
        {
            int num = Mathf.Min(item.ItemCount, item.GetCommonItemTab.MaxStackSize);

            Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, num);
        }
        else
        {
            UIManager.CloseUI(265);
        }
    }

    #region Effect

    /// <summary>
    /// Pool of hidden quality effects keyed by quality, filled by RecycleEffect and drained by
    /// SetQuality.
    /// </summary>
    Dictionary<int, List<GameObject>> m_QualityEffectDic = new Dictionary<int, List<GameObject>>();
    /// <summary>
    /// The quality key is read back from the object's name, as set by SetQuality, and a child whose
    /// name isn't an integer stays where it is. Example: a child named "4" is moved under
    /// QualityEffectParent, hidden and added to list 4.
    /// </summary>
    void RecycleEffect(GameObject go)
    {
        int eQuality = -1;
        if (int.TryParse(go.name, out eQuality) == false)
        {
            return;
        }

        if (m_QualityEffectDic.ContainsKey(eQuality) == false)
            m_QualityEffectDic[eQuality] = new List<GameObject>();

        go.transform.parent = QualityEffectParent;
        go.SetActive(false);
        m_QualityEffectDic[eQuality].Add(go);
    }

    /// <summary>
    /// Takes the oldest pooled effect for the quality or clones its prefab under t. It then names
    /// the effect with the quality, parents it to t and resets its local transform so it sits at
    /// t's origin.
    /// </summary>
    void SetQuality(Transform t, int nQuality)
    {
        if ((nQuality < 0) || (nQuality >= QualityEffectPrefab.Length))
        {
            return;
        }
        if (QualityEffectPrefab[nQuality] == null)
        {
            return;
        }
        GameObject effect = null;
        if (m_QualityEffectDic.ContainsKey(nQuality))
        {
            var list = m_QualityEffectDic[nQuality];
            if (list != null && list.Count > 0)
            {
                effect = list[0];
                list.RemoveAt(0);
            }
        }
        if (effect == null)
        {
            effect = UnityEngine.Object.Instantiate<GameObject>(QualityEffectPrefab[nQuality], t);
        }
        effect.name = nQuality.ToString();
        effect.SetActive(true);
        effect.transform.parent = t;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
        effect.transform.localRotation = Quaternion.identity;
    }
    #endregion

    /// <summary>
    /// Shows today's use count against UseLimitNum and returns at once for a missing row or a limit
    /// of 0 or less. The stored mission value divided by 100 is compared with CheckRefreshTime's
    /// result, and on a match its last two digits are today's count; otherwise the count is 0.
    /// Example: a stored 1234507 against a result of 12345 gives 7.
    /// </summary>
    private void AddLimitLabel(int nItemId)
    {
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tabItem == null)
        {
            return;
        }

        if (tabItem.UseLimitNum <= 0)
        {
            return;
        }

        if (m_LimitLabel != null)
        {
            m_LimitLabel.gameObject.SetActive(true);
        }

        int totalMDNumBuf = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabItem.LimitMDId);
        int newCheckeRefreshBuf = TimeCheckHelp.CheckRefreshTime(totalMDNumBuf, ERefreshType.DailyAtFive);
        int todayMDNum = 0;
        if (totalMDNumBuf / 100 == newCheckeRefreshBuf)
        {
            todayMDNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabItem.LimitMDId) % 100;
        }
        else
        {
            todayMDNum = 0;
        }

        // The first color tag is used once today's count reaches the limit, the second while uses
        // remain; the tag goes in front of the count only.
        string strColor = todayMDNum >= tabItem.UseLimitNum ? "[F93F4C]" : "[34BA45]";
        string strShow = StrDictionary.GetClientDictionaryString(1663015, new object[] { strColor + todayMDNum.ToString(), tabItem.UseLimitNum });
        if (m_LimitLabel != null)
        {
            m_LimitLabel.text = strShow;
        }
    }

    /// <summary>
    /// Closes the same UI id that both use buttons close when no usable box is left.
    /// </summary>
    public void closeBtn()
    {
        UIManager.CloseUI(265);
    }
}
