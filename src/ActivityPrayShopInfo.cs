/*
 * Drives one row of the prayer exchange shop. InitInspector binds widgets from AttributeList by
 * fixed position and hooks the exchange button. OnInitData then takes the shop config and this
 * row's index into its parallel lists, and shows the item, its cost and the remaining count.
 * UpdateRemindCount can run again after exchanges, but it needs OnInitData to have stored a config
 * first. A click sends a WishExchange request that carries the row index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityPrayShopInfo : ComponentBase
{
    private GameObject m_ChangeBtn;
    private GrayUISprite m_NoChangeBtn;
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_PointValue;
    private UILabel m_RemindCount;
    
    private int m_ShopIndex;
    private Garrevex.Tab_ActivityPrayShop m_ShopConfig;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList attrlist = this.GetComponent<AttributeList>();
        List<GameObject> goList = attrlist.m_lstGameObj;
        // The prefab's AttributeList order is fixed: objects 0 exchange button, 1 grayed button, 2
        // item slot; labels 0 cost, 1 remaining count.
        m_ChangeBtn = goList[0];
        m_NoChangeBtn = goList[1].GetComponent<GrayUISprite>();
        
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(goList[2], true);
        
        List<UILabel> labelList = attrlist.m_lstLabel;
        m_PointValue = labelList[0];
        m_RemindCount = labelList[1];
        UIEventListener.Get(m_ChangeBtn).onClick = OnChangeBtnClick;
    }

    //初始化信息
    public void OnInitData(int index, Garrevex.Tab_ActivityPrayShop vConfig)
    {
        m_ShopIndex = index;
        m_ShopConfig = vConfig;

        if (m_ShopConfig == null)
        {
            return;
        }
        
        // m_ShopIndex indexes ChangeItemList, CostNumList and LimitList alike, so those lists must
        // stay aligned entry for entry.
        int showItemId = vConfig.ChangeItemList[m_ShopIndex];
        Games.Item.CItem cItem = new Games.Item.CItem();
        cItem.ItemId = showItemId;
        cItem.ItemCount = 1;
        m_ItemCtrl.ChangeItem(cItem);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIManager.SetLabel(m_PointValue, m_ShopConfig.CostNumList[m_ShopIndex].ToString());
        //剩余兑换次数
        UpdateRemindCount();
    }
    //更新剩余兑换次数
    public void UpdateRemindCount()
    {
        int goodCount = GameManager.gameManager.PlayerDataPool.ActivityPrayData.GetGoodCountByItemId(m_ShopConfig.ChangeItemList[m_ShopIndex]);
        // Remaining is the limit minus the goods already bought. A limit of 5 with 2 bought gives
        // 3 and picks the first string; 0 or less picks the second string.
        int remindCount = m_ShopConfig.LimitList[m_ShopIndex] - goodCount;
        if(remindCount > 0)
        {
            UIManager.SetLabel(m_RemindCount, StrDictionary.GetClientDictionaryString(1663056, remindCount));

        }
        else
        {
            UIManager.SetLabel(m_RemindCount, StrDictionary.GetClientDictionaryString(1663055, remindCount));
        }
    }

    //兑换
    public void OnChangeBtnClick(GameObject vObj)
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(CConstant.SoundCommon.BUTTON_CLICK);
        // Param carries the config index, not the row's slot position, so the server sees which
        // list entry is wanted even after skipped entries.
        var msg = new Garrevex.CG_ActivityPray_Ask
        {
            Action = (int)Garrevex.ActivityPrayAction.WishExchange,
            ActivityId = GameManager.gameManager.ServerCfg.ActivityPrayActivityId,
            Param = m_ShopIndex
        };
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }
}
