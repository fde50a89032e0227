/*
 * One row in the second panel's right list, filled by InitItem after Awake has bound its widgets.
 * It shows an item, its name, a link label and a claimed marker checked against
 * BaiWanGetItemList2. A link click caches panel 855 and the target panel, then either opens the
 * target or, for UI 321, sends a CG_YunGou_Ask, and records a dot ID tied to the row index.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class BaiWanRightItem2 : ComponentBase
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
    /// Row and index from InitItem; every per-row list is indexed by subId.
    /// </summary>
    private Tab_baiwanjijie2 vTab;
    private int subId;
    private int m_BitNum;
    /// <summary>
    /// Slot order is name label, path label, item and claimed marker, and the path label's UIButton
    /// gets the click handler.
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
    public void InitItem(Tab_baiwanjijie2 tab, int index)
    {
        if (tab == null) return;
        vTab = tab;
        subId = index;

        CItem vCItem = new CItem();
        vCItem.ItemId = tab.ItemIdList[index];
        m_ItemCtr.ChangeItem(vCItem, m_BitNum);
        m_ItemCtr.SetBtnOnClickNoneBtn();
        m_nameLabel.text = vCItem.GetName();
        m_pathLabel.text = "[url=0_" + Utils.GetColorByString("139422") + "][u]" + tab.NameIdList[index] + "[/u][/url]";
       SetHasGetState();
    }

    /// <summary>
    /// Shows the marker when BaiWanGetItemList2 holds this row's item ID.
    /// </summary>
    void SetHasGetState()
    {
        m_HasGot.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.BaiWanGetItemList2.Contains(vTab.ItemIdList[subId]));
    }
    /// <summary>
    /// Both cache entries are added before either branch, so the target UI and its param are cached
    /// even when UI 321 is not opened here.
    /// </summary>
    void PathBtnOnClick()
    {
        if (vTab == null)
        {
            LogModule.ErrorLog("==vTab  is  null===");
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.AddCacheUIInfoToUI(855, 0);
        UIManager.AddCacheUIInfoToUI(vTab.UiInfoIdList[subId], vTab.ParamIdList[subId]);
        // For UI 321, no panel is shown at this point; a CG_YunGou_Ask with OptType 0 goes out
        // through NetworkSystem instead.
        if (vTab.UiInfoIdList[subId] == 321)
        {
            CG_YunGou_Ask vMsg = new();

            vMsg.OptType = 0; // 请求直购首页
           
            NetworkSystem.Instance.SendMessage(vMsg);
        }
        else
        {
            UIManager.ShowUI(vTab.UiInfoIdList[subId], (bSyncc, vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, vTab.ParamIdList[subId]);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        
        // Runs after either branch. Each row index gets its own dot ID: index 0 gives 10408 and
        // index 3 gives 10411.
        int vDotId = 10408 + subId;
        DotUtil.Inst.Dot(vDotId);

        
    }
}
