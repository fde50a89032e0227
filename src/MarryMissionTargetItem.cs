/*
 * Shows one activity task row: a description with the completed and limit counts, the score it
 * gives, a display item and a done or not-done marker. Its button sends the player to the screen
 * where the task can be done. InitItem stores the table row, and GotoTargetOnClick casts its Type
 * to pick a destination. Several branches open a UI and, in the open callback, fire an event built
 * from the row's ParmID so the opened UI selects the matching tab or activity.
 */
using UnityEngine;
using Garrevex;
public class MarryMissionTargetItem : ComponentBase
{   

    #region 组件属性
    private UILabel m_DescLabel;
    private UILabel m_NumLabel;
    private UIItemCtrl m_ItemCtrl;

    private GameObject m_NoDaCheng;
    private GameObject m_DaCheng;
    #endregion

    private Tab_MarryActivityMission m_Data;
    private int m_BitNum;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(Games.Item.EItemShowTypeList.Colour);
        InitAttr();
    }

    private void InitAttr() 
    {
        AttributeList vList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(vList.m_lstGameObj[0]);
        m_NoDaCheng = vList.m_lstGameObj[1];
        m_DaCheng = vList.m_lstGameObj[2];
        m_DescLabel = vList.m_lstLabel[0];
        m_NumLabel = vList.m_lstLabel[1];
        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(GotoTargetOnClick));
    }

    public void InitItem(MarryMission.TargetItem vTargetItem)
    {
        var vData = vTargetItem.vData;
        if (vData == null) return;
        m_Data = vData;
        // The dictionary string is formatted with the times completed and the limit, for example 2
        // and 5.
        m_DescLabel.text = StrDictionary.GetClientDictionaryString(vData.DicId, vTargetItem.nCompTimes, vData.limitTimes);
        m_NumLabel.text = vData.Score.ToString();
        // State 0 means not completed; any other value shows the completed marker.
        if (vTargetItem.nState == 0)
        {
            m_NoDaCheng.SetActive(true);
            m_DaCheng.SetActive(false);
        }
        else
        {
            m_NoDaCheng.SetActive(false);
            m_DaCheng.SetActive(true);
        }
        // Only the item id is set, since the item is shown for display only.
        Games.Item.CItem item = new Games.Item.CItem();
        item.ItemId = vData.ShowItemId;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
    }

    private void GotoTargetOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Without a row (InitItem not yet called, or called with null data) a click only plays the
        // sound.
        if (m_Data == null) return;

        EMarryActivityMissionType vType = (EMarryActivityMissionType)m_Data.Type;

        // Task types that are not listed match no case, so the click only plays the sound.
        switch (vType)
        {
            case EMarryActivityMissionType.Type_Sendflower_9:
            case EMarryActivityMissionType.Type_Sendflower_99:
            case EMarryActivityMissionType.Type_Sendflower_999:
            {
                // Sending flowers needs a partner. Without one, HavePartner shows a tip and
                // nothing opens.
                if (!HavePartner()) return;
                PlayerData vPlayData = GameManager.gameManager.PlayerDataPool;
                // The partner name and guid are read at click time. The event fires once FlowerUI
                // reports it has opened, and it passes the row's ParmID.
                UIManager.ShowUI(UIInfo.FlowerUI, (bool a, object[] b)=>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_FlowerUIOpen, vPlayData.PartnerName, vPlayData.PartnerGuid, m_Data.ParmID);
                });
                break;
            }
            case EMarryActivityMissionType.Type_ExpCopyScene:
            {
                // ParmID is looked up as an activity id here. The activity row found is passed to
                // the entry panel together with the experience entry type.
                var actInfo = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ParmID);
                UIManager.ShowUI(UIInfo.SelectEnterPanel, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<Games.GlobeDefine.ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, Games.GlobeDefine.ECopySceneEnterType.Type_Exp, actInfo);
                });
                break;
            }
            case EMarryActivityMissionType.Type_MoNengFeiXuCopyScene:
            {
                // Same flow as the experience case, but the panel is opened with the TaiGuJiTanXu
                // entry type.
                var actInfo = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ParmID);
                UIManager.ShowUI(UIInfo.SelectEnterPanel, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<Games.GlobeDefine.ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, Games.GlobeDefine.ECopySceneEnterType.Type_TaiGuJiTanXu, actInfo);
                });
                break;
            }
            case EMarryActivityMissionType.Type_WorldBoss:
            {
                UIManager.ShowUI(UIInfo.NewWorldBossUI, WorldBossUILogic.OnItemBtnClick, 2);
                break;
            }
            case EMarryActivityMissionType.Type_MarryCopyScene:
            case EMarryActivityMissionType.Type_BuyGiftBoxForPartner:
            {
                // Both types open the diamond UI and select the tab given by ParmID once it has
                // opened.
                UIManager.ShowUI(UIInfo.DiamondMainUINew, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, m_Data.ParmID);
                });
                break;
            }
            case EMarryActivityMissionType.Type_FinishMarry_1:
            case EMarryActivityMissionType.Type_FinishMarry_2:
            case EMarryActivityMissionType.Type_FinishMarry_3:
            {
                // Marriage completion tasks open the same diamond UI without selecting a tab.
                UIManager.ShowUI(UIInfo.DiamondMainUINew, null);
                break;
            }
            case EMarryActivityMissionType.Type_CostYuanBao_1:
            case EMarryActivityMissionType.Type_CostYuanBao_2:
            case EMarryActivityMissionType.Type_CostYuanBao_3:
            case EMarryActivityMissionType.Type_CostBindYuanBao_1:
            case EMarryActivityMissionType.Type_CostBindYuanBao_2:
            case EMarryActivityMissionType.Type_CostBindYuanBao_3:
            {
                // Shop class 1 must exist in the table, or the click does nothing. The shop then
                // opens on tab 1, with ParmID as the second event argument.
                if (DataInstance<Tab_ShopClass>.Instance.GetDataById(1) == null)
                {   
                    return;
                }
                UIManager.ShowUI(UIInfo.ExShopMainUI, (bool bSucc, object[] param) =>
                {
                   CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, 1, m_Data.ParmID);
                });
                break;
            }
            case EMarryActivityMissionType.Type_TreasureSeeking:
            {
                UIManager.ShowUI(UIInfo.UIGodSeeking);
                break;
            }
        }
    }
    
    
    private bool HavePartner()
    {   
        // A partner guid of zero or below counts as having no partner.
        if (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0) 
        {
            MessageTipManager.ShowTips(2030454);
            return false;
        }

        return true;
    }
}
