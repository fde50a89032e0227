using System.Collections.Generic;
using Games.Item;
using UnityEngine;

/// <summary>
/// Logic of the bag window ("UIBag"): one BagItem slot for each item of the bag, refreshed when the
/// items change; a slot's click opens the item's tip with its buttons. An item action that needs
/// the second password first parks the chosen item here; once the password step is passed the
/// handlers take it back from here.
/// </summary>
public class UIBagCtrl : ComponentBase
{
    public CItem m_curSelectCitemForLevel2PwdUnLock;

    //背包格子
    private GameObject m_BagItemPrefab;
    //背包格子列表
    private UIGrid m_BagItemGrid;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_BagItemPrefab = attrList.m_lstGameObj[0];
        m_BagItemGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        OnEnable();
        AddAndProcessCoroutine(Delay());
    }

    // A tab cached in the open callback is read a frame later, as the VIP window does.
    private System.Collections.IEnumerator Delay()
    {
        yield return new WaitForEndOfFrame();
        SwitchPanel();
    }

    /// <summary>
    /// The cached page 5 (artifact - lingbao, TipsBtnItem's lingbao buttons) brings up the lingbao page; the cache is
    /// taken, so the bag reopened on its close does not bring it up again.
    /// </summary>
    private void SwitchPanel()
    {
        if (UIManager.GetCacheUIInfo() == 5)
        {
            UIManager.RemoveCacheUIInfo();
            UIManager.ShowUI(EUIID.EUID_LingbaoUI);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateBagItem);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_ShowEquipDecomposeMsgBox, ShowEquipDecomposeMsgBox);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
        UpdateBagItem();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateBagItem);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_ShowEquipDecomposeMsgBox, ShowEquipDecomposeMsgBox);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
    }

    /// <summary>
    /// The equipment tip's decompose button, past the password step (its item parked here): asks to
    /// confirm, then decomposes the piece (CG_DecomposeItem_Ask).
    /// </summary>
    private void ShowEquipDecomposeMsgBox(CItem item)
    {
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11640, item.GetName()), null,
            ObjManager.Instance.MainPlayer.DecomposeOjbectItem, null, item);
    }

    /// <summary>
    /// Fills the slots with the bag's items: slots are reused, added as needed, the rest hidden.
    /// </summary>
    private void UpdateBagItem()
    {
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        for (int i = 0; i < items.Count; i++)
        {
            GameObject go = UITool.GetOrCreateGo(i, m_BagItemGrid.transform, m_BagItemPrefab);
            go.name = i.ToString();
            BagItem bagItem = CheckAndAddComp<BagItem>(go);
            bagItem.InitItem();
            bagItem.m_ItemId = items[i].ItemId;
            bagItem.m_ItemCtrl.ChangeItem(items[i]);
        }
        UITool.SetChildActiveFalse(items.Count, m_BagItemGrid.transform);
        m_BagItemGrid.Reposition();
    }

    private void OnCloseBtnClick()
    {
        UIManager.CloseUI(77);
    }
}
