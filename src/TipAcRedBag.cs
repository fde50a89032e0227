using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 天赐红福的红包提示 (UIInfo.AcRedBagTipRoot). A red bag button of the main chat (AcRedBagBtnItem) opens it, makes its
/// bag AcRedBagData.CurAcRedbagData and fires Event_ShowTipAcRedBag; the claim button asks for that bag
/// (CG_GetRedPackage), whose answer (GC_GetRedPackageHandler) marks the bag claimed, keeps the item got and fires the
/// event again, when the tip shows that item.
/// </summary>
public class TipAcRedBag : ComponentBase
{
    private GameObject m_BagRoot;   //未领取的红包
    private GameObject m_ItemRoot;  //领取到的道具

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowTipAcRedBag, ShowTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowTipAcRedBag, ShowTip);
    }

    public override void OnDestroy()
    {
        m_BagRoot = null;
        m_ItemRoot = null;
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_BagRoot = attrList.m_lstGameObj[0];
        m_ItemRoot = attrList.m_lstGameObj[1];
        attrList.m_lstUIButton[0].onClick.Clear();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Clear();
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickGet));
    }

    private void ShowTip(bool isShow)
    {
        AcRedBagData data = GameManager.gameManager.PlayerDataPool.AcRedBagData;
        // An unclaimed bag (status 0) shows itself with its claim button; a claimed one the item it gave.
        bool isGot = data.CurAcRedbagData.RedPackageStatu == 1;
        m_BagRoot.SetActive(!isGot);
        m_ItemRoot.SetActive(isGot);
        if (isGot)
        {
            CItem item = new CItem();
            item.ItemId = data.AwItemId;
            item.ItemCount = data.AwItemNum;
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemRoot);
            itemCtrl.ChangeItem(item);
        }
    }

    private void OnClickGet()
    {
        CG_GetRedPackageHandler.Execute(GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData.GetRedPackageIndex);
    }

    private void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_UI.Sound_Jinliang_18,
            SoundParam.s_SoundEffectRateDefault);
        UIManager.CloseUI(UIInfo.AcRedBagTipRoot);
    }
}
