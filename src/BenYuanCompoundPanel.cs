/*
 * Drives a compound (synthesis) panel: a left-hand list of compound categories, a detail area that
 * shows the selected recipe's base BenYuan item, two material slots and the result, and a compose
 * button that sends the request to the server. A click on a list entry stores the recipe id in
 * m_CurId and rebuilds the detail area through InitComposePanel, which also caches m_Unit,
 * m_TargetId and the help-text parameters that OnComposeBtnClick and OnHelpBtnClick read later.
 * Init must be called with the category list to build the entries and to auto-select one when
 * BenYuanData.CurrentItemId is set. A server refresh event rebuilds the detail area again and
 * replays the success effect.
 */
#region using

using Garrevex;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class BenYuanCompoundPanel : ComponentBase
{
    #region 字段

    /// <summary>
    /// Read through the global player data pool on each access, so it always reflects the current
    /// player state.
    /// </summary>
    private BenYuanData BenYuanData => GameManager.gameManager.PlayerDataPool.BenYuanData;

    private UITable m_BenYuanComposeList;
    private Transform m_BenYuanComposeListTr;
    private UIScrollView m_ScrollView;
    private BenYuanItemCtrl m_TargetItemCtrl;
    private BenYuanItemCtrl m_RedItemCtrl;
    /// <summary>
    /// Two material slots: slot 0 shows RequireIDList[1] and slot 1 shows RequireIDList[2] of the
    /// selected recipe.
    /// </summary>
    private UIItemCtrl[] m_ComposeItemCtrl = new UIItemCtrl[2];
    private GameObject m_BenYuanComposeItemPrefab;
    private GameObject m_ComposeBtn;

    private GameObject m_EffectPrefab;   //特效组件
    private Transform m_EffectParent;  //特效的挂载点

    private UILabel m_TargetName;
    private UILabel m_RedItemCountLabel;
    private UILabel m_RateLabel;

    /// <summary>
    /// Id of the selected Tab_ItemCompoundBase row; any negative value means nothing is selected
    /// and the detail area is shown locked.
    /// </summary>
    private int m_CurId = -1;
    /// <summary>
    /// Result item id chosen by InitComposePanel; OnComposeBtnClick derives the id it sends from
    /// it.
    /// </summary>
    private int m_TargetId;
    /// <summary>
    /// Owned BenYuan unit used as the base of the compound; null when the player owns none of the
    /// required base item, which blocks composing.
    /// </summary>
    private WELTATROBenYuanItemUnit m_Unit;
    private GameObject m_Effect;

    private GameObject m_LastClickGo;
    private UIButton m_LastClickButton;

    /// <summary>
    /// Help-text arguments filled by InitComposePanel: [0] the base BenYuan name, [1] and [2] the
    /// two material names.
    /// </summary>
    private string[] m_HelpParms = { string.Empty, string.Empty, string.Empty };

    private List<Tab_ItemCompoundType> m_itemCompoundTypeList;
    #endregion

    public override void Awake()
    {
        InitInspector();

        // InitInspector must have run first, because it supplies both the prefab and the parent
        // used here.
        m_Effect = Object.Instantiate(m_EffectPrefab, m_EffectParent);
        m_Effect.SetActive(false);
        var renderers = m_Effect.GetComponentsInChildren<Renderer>(true);
        foreach (var renderer in renderers)
        {
            // Every renderer of the effect, including inactive ones, is moved to this sorting
            // layer so the particle effect draws in that layer rather than its default one.
            renderer.sortingLayerName = "TYPE_STORY";
        }

        // Called directly so the initial locked state and the event registration happen as soon as
        // the panel is set up.
        OnEnable();
    }

    private void InitInspector()
    {
        // Widgets come from fixed slots of the AttributeList, so the order of its lists in the
        // prefab must match the indices used below.
        var attrList = transform.GetComponent<AttributeList>();
        var goList = attrList.m_lstGameObj;
        var labelList = attrList.m_lstLabel;
        var btnList = attrList.m_lstUIButton;

        //用来绑定装备刷新以及升级特效组件
        m_BenYuanComposeList = goList[0].GetComponent<UITable>();
        m_BenYuanComposeListTr = m_BenYuanComposeList.transform;
        m_ScrollView = goList[1].GetComponent<UIScrollView>();
        m_TargetItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(goList[2]);
        m_RedItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(goList[3]);

        m_BenYuanComposeItemPrefab = goList[4];
        m_ComposeBtn = goList[5];
        m_EffectPrefab = goList[6];
        m_EffectParent = goList[7].transform;

        for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
        {
            // Material slots are read from goList[8] and goList[9], right after the effect parent.
            m_ComposeItemCtrl[i] = this.CheckAndAddComp<UIItemCtrl>(goList[8 + i]);
        }

        m_TargetName = labelList[0];
        m_RedItemCountLabel = labelList[1];
        m_RateLabel = labelList[2];

        // Button 0 is the compose button and button 1 the help button.
        btnList[0].onClick.Add(new EventDelegate(OnComposeBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }

    public override void OnEnable()
    {
        // Only the empty (locked) layout is built here; a kept selection is left as it was until
        // the next click or refresh event.
        if (m_CurId < 0)
        {
            InitComposePanel();
        }

        CEventManager.Instance.RegisterEvent(EEventType.Event_BenYuanCompoundRefresh, OnComposeSuccess);
    }

    public override void OnDisable()
    {
        if (m_Effect != null)
        {
            m_Effect.SetActive(false);
        }
        // Unregisters the refresh handler so a hidden or destroyed panel no longer reacts to
        // compound results.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BenYuanCompoundRefresh, OnComposeSuccess);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handler is released on destruction as well.
        OnDisable();
    }

    public void OnComposeParentBtnClick(GameObject go)
    {
        // List entries are named after a Tab_ItemCompoundBase id (see InitLeftPanel), so the id is
        // parsed back from the clicked object's name; unknown names are ignored.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (Tab_ItemCompoundBase.Instance.GetDataById(id) == null)
        {
            return;
        }

        // Re-enables the previously selected button and disables the clicked one, so the disabled
        // state marks the current selection.
        if (m_LastClickButton != null)
        {
            m_LastClickButton.isEnabled = true;
        }
        var button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = false;
            m_LastClickButton = button;
        }

        m_CurId = id;
        InitComposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnComposeItemBtnClick(GameObject go)
    {
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (Tab_ItemCompoundBase.Instance.GetDataById(id) == null)
        {
            return;
        }

        if (m_LastClickButton != null)
        {
            m_LastClickButton.isEnabled = true;
        }
        var button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = false;
            m_LastClickButton = button;
        }

        m_CurId = id;
        InitComposePanel();

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnComposeBtnClick()
    {
        if (m_CurId < 0)
        {
            return;
        }

        if (m_Unit == null)
        {
            MessageTipManager.ShowTips(25114);
            return;
        }

        // Keeps the thousands and above, sets the hundreds to 0 and the tens to 1, and keeps the
        // units digit: for example 12345 becomes 12000 + 10 + 5 = 12015.
        int targetID = m_TargetId / 1000 * 1000 + 10 + m_TargetId % 10;   //改成无光->浪涵光
        // The request is only sent when the local data allows this compound; no message is shown
        // here when it does not.
        if (!BenYuanData.CanCompoundBenYuan(targetID))
        {
            return;
        }

        var send = new CG_BenYuanCompound();
        send.Guid = m_Unit.Guid;
        send.TargetId = targetID;
        NetworkSystem.Instance.SendMessage(send);
    }

    public void OnHelpBtnClick()
    {
        if (m_CurId < 0)
        {
            return;
        }

        var title = StrDictionary.GetClientDictionaryString(1554);
        // The dictionary string receives the material names first and the base BenYuan name last,
        // so the argument order differs from the array order.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25111, m_HelpParms[1], m_HelpParms[2], m_HelpParms[0]), title, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Entry point for the owner of the panel; a null list leaves the panel unchanged.
    /// </summary>
    public void Init(List<Tab_ItemCompoundType> data)
    {
        if (data == null)
        {
            return;
        }

        m_itemCompoundTypeList = data;
        InitLeftPanel();
        CheckSelectItem();
    }

    private void InitLeftPanel()
    {
        // Existing child objects are reused by index and only missing ones are instantiated;
        // children beyond the list count are left as they are.
        for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
        {
            var m_item = m_itemCompoundTypeList[i];
            GameObject childGo = null;
            if (i < m_BenYuanComposeListTr.childCount)
            {
                childGo = m_BenYuanComposeListTr.GetChild(i).gameObject;
            }
            else
            {
                childGo = Object.Instantiate(m_BenYuanComposeItemPrefab, m_BenYuanComposeListTr);
            }
            ResetComposeParent(childGo.transform, m_item);
            // The name is set to the category's first compound id, which the click handlers parse;
            // CompoundIDList must therefore have at least one element.
            childGo.name = m_item.CompoundIDList[0].ToString();
        }

        // Repositioning the table and resetting the scroll view after all entries are filled puts
        // the list back at its start.
        m_BenYuanComposeList.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void CheckSelectItem()
    {
        // A value other than -1 is a pending request to preselect the recipe whose
        // RequireIDList[1] equals that item id.
        if (BenYuanData.CurrentItemId != -1)
        {
            int child = m_BenYuanComposeListTr.childCount;
            for (int i = 0; i < child; i++)
            {
                var go = m_BenYuanComposeListTr.GetChild(i).gameObject;
                if (int.TryParse(go.gameObject.name, out int id))
                {
                    var itemCompoundBase = Tab_ItemCompoundBase.Instance.GetDataById(id);
                    if (itemCompoundBase != null)
                    {
                        // Compares the recipe's first material id with the requested item; the
                        // first match is selected as if it were clicked.
                        int resultItemId = itemCompoundBase.RequireIDList[1];
                        if (BenYuanData.CurrentItemId == resultItemId)
                        {
                            OnComposeParentBtnClick(go);
                            break;
                        }
                    }
                }
            }
            // The request is consumed whether or not a match was found, so it is acted on only
            // once.
            BenYuanData.CurrentItemId = -1;
        }
    }

    private void ResetComposeParent(Transform trans, Tab_ItemCompoundType data)
    {
        if (data == null)
        {
            return;
        }

        var nameTrans = trans.Find("Name");
        if (nameTrans != null)
        {
            UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), data.Name);
        }

        var button = trans.GetComponent<UIButton>();
        if (button != null)
        {
            // Clears the NGUI button delegates and assigns, rather than adds, the listener, so a
            // reused entry never ends up with stacked click handlers.
            button.onClick.Clear();
            UIEventListener.Get(button.gameObject).onClick = OnComposeParentBtnClick;
        }
    }

    private void ResetComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }

        GameObject itemGo = null;
        // When bNew is true the template child at index 0 is filled in place; otherwise a copy of
        // it is appended to the list.
        if (bNew)
        {
            itemGo = list.GetChild(0).gameObject;
        }
        else
        {
            itemGo = Object.Instantiate(list.GetChild(0).gameObject, list);
        }
        itemGo.name = data.ID.ToString();

        var nameTrans = itemGo.transform.Find("Name");
        if (nameTrans != null)
        {
            UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), data.Name);
        }

        var button = itemGo.GetComponent<UIButton>();
        if (button != null)
        {
            button.onClick.Clear();
            UIEventListener.Get(button.gameObject).onClick = OnComposeItemBtnClick;
        }
    }

    /// <summary>
    /// Collapses every list entry and returns the index of go among the children, or 0 when go is
    /// not one of them.
    /// </summary>
    private int SetAllParentChildFalse(GameObject go)
    {
        int index = 0;
        for (int i = 0; i < m_BenYuanComposeListTr.childCount; i++)
        {
            Transform t = m_BenYuanComposeListTr.GetChild(i);
            if (t != null)
            {
                SetComposeParentActive(t, false);
                if (t.gameObject == go)
                {
                    index = i;
                }
            }
        }
        return index;
    }

    private void SetComposeParentActive(Transform trans, bool bActive)
    {
        // Shows or hides the entry's "ChildList" and "HeightLight" children together; the grid is
        // repositioned only when shown, since its layout depends on the active children.
        var childListTrans = trans.Find("ChildList");
        if (childListTrans != null)
        {
            childListTrans.gameObject.SetActive(bActive);
            if (bActive)
            {
                var childGrid = childListTrans.GetComponent<UIGrid>();
                if (childGrid != null)
                {
                    childGrid.Reposition();
                }
            }
        }

        childListTrans = trans.Find("HeightLight");
        if (childListTrans != null)
        {
            childListTrans.gameObject.SetActive(bActive);
        }
    }

    private void SetItemCtrlActive(Transform trans, bool bActive)
    {
        // "Active" and "Lock" are always set opposite to each other, so a slot shows exactly one
        // of the two states.
        var childListTrans = trans.Find("Active");
        if (childListTrans != null)
        {
            childListTrans.gameObject.SetActive(bActive);
        }

        childListTrans = trans.Find("Lock");
        if (childListTrans != null)
        {
            childListTrans.gameObject.SetActive(!bActive);
        }
    }

    private void InitComposePanel()
    {
        // With no selection every slot is locked, the target and compose button are hidden and the
        // rate label gets its default text.
        if (m_CurId < 0)
        {
            m_TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_RedItemCtrl.transform.parent, false);
            for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemCtrl[i].transform.parent, false);
            }
            UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(1663011));

            m_ComposeBtn.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_RedItemCtrl.transform.parent, true);
            for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemCtrl[i].transform.parent, true);
            }
            m_ComposeBtn.gameObject.SetActive(true);
        }

        var compoundBase = Tab_ItemCompoundBase.Instance.GetDataById(m_CurId);
        if (compoundBase == null)
        {
            return;
        }

        if (compoundBase.RequireIDList != null && compoundBase.RequireIDList.Count > 0)
        {
            // Only the first three required ids are used (index 0 is the BenYuan base, 1 and 2 are
            // materials) and negative ids are skipped; RequireNumList is indexed in parallel and
            // must be at least as long.
            for (int i = 0; i < compoundBase.RequireIDList.Count; i++)
            {
                if (i < 3)
                {
                    int requireId = compoundBase.RequireIDList[i];
                    if (requireId >= 0)
                    {
                        if (i == 0)
                        {
                            m_RedItemCtrl.gameObject.name = requireId.ToString();
                            int countByBase = BenYuanData.GetBenYuanItemCountById(requireId);
                            // NGUI colour tags render the owned count red when it is zero and
                            // white otherwise, followed by the required amount, e.g. "0/3" in red.
                            if (countByBase == 0)
                            {
                                string limitNumber = string.Format("[ff0000]{0}[-]/{1}", countByBase, compoundBase.RequireNumList[i]);
                                m_RedItemCountLabel.text = limitNumber;
                                // No owned unit: compose is blocked, and the target falls back to
                                // the recipe's own CompoundID with the recipe name.
                                m_Unit = null;

                                m_TargetId = m_CurId;
                                m_RedItemCtrl.ChangeItem(requireId);
                                m_RedItemCtrl.SetButtonNoneBtnOnClick();

                                var benYuanItem = Tab_BenYuanItemBase.Instance.GetDataById(m_CurId);
                                if (benYuanItem == null)
                                {
                                    // Returning here, or at the other returns below, skips the
                                    // remaining indices, so the material slots keep whatever they
                                    // showed before.
                                    return;
                                }
                                m_HelpParms[0] = benYuanItem.Name;

                                if (compoundBase.CompoundID > 0)
                                {
                                    m_TargetItemCtrl.ChangeItem(compoundBase.CompoundID);
                                    m_TargetItemCtrl.SetButtonNoneBtnOnClick();
                                    UIManager.SetLabel(m_TargetName, compoundBase.Name);   //浪涵光质
                                }
                            }
                            else if (countByBase > 0)
                            {
                                string limitNumber = string.Format("[ffffff]{0}[-]/{1}", countByBase, compoundBase.RequireNumList[i]);
                                m_RedItemCountLabel.text = limitNumber;
                                // The owned unit is what the compose request sends by Guid.
                                m_Unit = BenYuanData.GetBenYuanCompoundItem(requireId);
                                m_RedItemCtrl.ChangeItem(m_Unit);
                                m_RedItemCtrl.SetButtonNoneBtnOnClick();

                                var benyuanItem = Tab_BenYuanItemBase.Instance.GetDataById(m_Unit.Id);
                                if (benyuanItem == null)
                                {
                                    return;
                                }

                                m_HelpParms[0] = benyuanItem.Name;
                                if (compoundBase.CompoundID > 0)
                                {
                                    // Keeps all digits of the owned item's id except the units
                                    // digit, which is taken from CompoundID: for example Id 3021
                                    // with CompoundID 4008 gives 3020 + 8 = 3028.
                                    int targetID = m_Unit.Id / 10 * 10 + compoundBase.CompoundID % 10;  //根据基础品质id10位确定锁定id10位
                                    var targetData = Tab_BenYuanItemBase.Instance.GetDataById(targetID);  //锁定的id 根据productId确定
                                    if (targetData == null)
                                    {
                                        return;
                                    }

                                    m_TargetId = targetID;
                                    m_TargetItemCtrl.ChangeItem(targetID);
                                    m_TargetItemCtrl.SetButtonNoneBtnOnClick();
                                    UIManager.SetLabel(m_TargetName, StrDictionary.GetClientDictionaryString(1663012) + targetData.Name);   //浪涵光质
                                }
                            }
                        }
                        else if (i == 1)
                        {
                            m_ComposeItemCtrl[0].gameObject.name = requireId.ToString();
                            var item = new Games.Item.CItem();
                            item.ItemId = requireId;
                            item.ItemCount = compoundBase.RequireNumList[i];
                            m_ComposeItemCtrl[0].ChangeItem(item);
                            m_HelpParms[1] = item.GetName();
                            // Materials are counted in the backpack, not in BenYuanData, while the
                            // slot itself displays the required amount.
                            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(requireId);   //根据参数的物品配置数据ID，返回拥有个数
                            if (itemCount == 0)
                            {
                                string limitNumber = string.Format("[ff0000]{0}[-]/{1}", itemCount, compoundBase.RequireNumList[i]);
                                m_ComposeItemCtrl[0].SetCountLabel(limitNumber);   //拼接字符显示合成所需和拥有个数的对比
                            }
                            else if (itemCount > 0)
                            {
                                string limitNumber = string.Format("[ffffff]{0}[-]/{1}", itemCount, compoundBase.RequireNumList[i]);
                                m_ComposeItemCtrl[0].SetCountLabel(limitNumber);
                            }
                        }
                        else if (i == 2)
                        {
                            m_ComposeItemCtrl[1].gameObject.name = requireId.ToString();
                            var item = new Games.Item.CItem();
                            item.ItemId = requireId;
                            item.ItemCount = compoundBase.RequireNumList[i];
                            m_ComposeItemCtrl[1].ChangeItem(item);
                            m_HelpParms[2] = item.GetName();
                            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(requireId);
                            if (itemCount == 0)
                            {
                                string limitNumber = string.Format("[ff0000]{0}[-]/{1}", itemCount, compoundBase.RequireNumList[i]);
                                m_ComposeItemCtrl[1].SetCountLabel(limitNumber);
                            }
                            else if (itemCount > 0)
                            {
                                string limitNumber = string.Format("[ffffff]{0}[-]/{1}", itemCount, compoundBase.RequireNumList[i]);
                                m_ComposeItemCtrl[1].SetCountLabel(limitNumber);
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnComposeSuccess()
    {
        // Counts, owned unit and target are rebuilt from the updated data before the effect plays.
        InitComposePanel();

        // Deactivating before activating restarts the effect even if it is still active from a
        // previous success.
        m_Effect.SetActive(false);
        m_Effect.SetActive(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
    }
}
