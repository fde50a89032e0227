using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Tip of one red bag (UIInfo.AcRedBagTipRoot). A red bag button of the main chat (AcRedBagBtnItem) opens it,
/// makes its bag AcRedBagData.CurAcRedbagData and fires Event_ShowTipAcRedBag; the open button claims that bag
/// (CG_GetRedPackage), and the answer (GC_GetRedPackageHandler) marks the bag opened, keeps the item got and
/// fires the event again, when the tip shows that item.
/// AttributeList: buttons 0 close, 1 open; objects 0 the unopened bag, 1 the item got (an item slot).
/// </summary>
public class TipAcRedBag : ComponentBase
{
    private GameObject m_BagRoot;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_BagRoot = attrList.m_lstGameObj[0];
        m_ItemRoot = attrList.m_lstGameObj[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickOpen));
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowTipAcRedBag, ShowTip);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowTipAcRedBag, ShowTip);
    }

    private void ShowTip(bool isShow)
    {
        AcRedBagData data = GameManager.gameManager.PlayerDataPool.AcRedBagData;
        // An unopened bag (status 0) shows itself and its open button; an opened one the item it gave.
        bool isOpened = data.CurAcRedbagData.RedPackageStatu == 1;
        m_BagRoot.SetActive(!isOpened);
        m_ItemRoot.SetActive(isOpened);
        if (isOpened)
        {
            CItem item = new CItem();
            item.ItemId = data.AwItemId;
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemRoot);
            itemCtrl.ChangeItem(item);
            itemCtrl.SetCountLabel(data.AwItemNum);
        }
    }

    private void OnClickOpen()
    {
        CG_GetRedPackageHandler.Execute(GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData.GetRedPackageIndex);
    }

    private void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.AcRedBagTipRoot);
    }
}
