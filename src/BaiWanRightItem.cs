/*
 * One row in the first panel's right list, showing an item, its name, an underlined link label and
 * a claimed marker. The owner calls InitItem with a row and an index once Awake has bound the
 * widgets. The stored row and index then drive both the claimed check and the link click, which
 * opens a panel named in the row.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class BaiWanRightItem : ComponentBase
{
    /// <summary>
    /// 名字
    /// </summary>
    private UILabel m_nameLabel;
    /// <summary>
    /// 获取途径
    /// </summary>
    private UILabel m_pathLabel;
    /// <summary>
    /// 物品组件
    /// </summary>
    private UIItemCtrl m_ItemCtr;
    /// <summary>
    /// 已领取物体
    /// </summary>
    private GameObject m_HasGot;

    /// <summary>
    /// Set by InitItem. Every list in the row is read at subId, so NameIdList, UiInfoIdList and
    /// ParamIdList must be at least as long as ItemIdList.
    /// </summary>
    private Tab_baiwanjijie vTab;
    private int subId;
    private int m_BitNum;
    /// <summary>
    /// Slots 0 to 3 must hold the name label, path label, item and claimed marker, and the path
    /// label must carry a UIButton for the click.
    /// </summary>
    void Initspec()
    {
        AttributeList vAttrList = GetAttrList();
        m_nameLabel = vAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_pathLabel = vAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_ItemCtr = CheckAndAddComp<UIItemCtrl>(vAttrList.m_lstGameObj[2]);
        m_HasGot = vAttrList.m_lstGameObj[3];
        EventDelegate.Add(m_pathLabel.GetComponent<UIButton>().onClick, PathBtnOnClick);

    }
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        Initspec();
    }
    public void InitItem(Tab_baiwanjijie tab, int index)
    {
        if (tab == null) return;
        vTab = tab;
        subId = index;

        CItem vCItem = new CItem();
        vCItem.ItemId = tab.ItemIdList[index];
        m_ItemCtr.ChangeItem(vCItem, m_BitNum);
        m_ItemCtr.SetBtnOnClickNoneBtn();
        m_nameLabel.text = vCItem.GetName();
        // NGUI url and underline markup wraps the NameIdList entry, using a color from
        // Utils.GetColorByString.
        m_pathLabel.text = "[url=0_" + Utils.GetColorByString("139422") + "][u]" + tab.NameIdList[index] + "[/u][/url]";
       SetHasGetState();
    }

    /// <summary>
    /// The marker shows when BaiWanGetItemList contains this row's item ID.
    /// </summary>
    void SetHasGetState()
    {
        m_HasGot.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.BaiWanGetItemList.Contains(vTab.ItemIdList[subId]));
    }
    /// <summary>
    /// Caches panel 841 with param 0, then the target panel with its param, before showing the
    /// target. Once the target is shown, the callback fires tab selection with the same param and
    /// then a panel switch.
    /// </summary>
    void PathBtnOnClick()
    {
        if (vTab == null)
        {
            LogModule.ErrorLog("==vTab  is  null===");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.AddCacheUIInfoToUI(841, 0);
        UIManager.AddCacheUIInfoToUI(vTab.UiInfoIdList[subId], vTab.ParamIdList[subId]);

        UIManager.ShowUI(vTab.UiInfoIdList[subId], (bSyncc, vParams) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, vTab.ParamIdList[subId]);
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
        });
    }
}
