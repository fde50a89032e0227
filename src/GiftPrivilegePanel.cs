/*
 * Drives a panel of three gift tiles plus a buy-all button. On enable it takes the first
 * Tab_IapGift2 row of type 12 and hands the first three RmbIdList entries to the tiles. It shows
 * buy-all only while neither the bundle nor any single gift has been bought, and it listens for
 * the purchase event. When that event arrives it hides buy-all and forwards the id to each tile,
 * turning a bundle purchase into -1 so every tile is marked bought. The listener is removed on
 * disable and again on destroy.
 */
using Games.GlobeDefine;
using Games.Mission;
using Garrevex;
using UnityEngine;

public class GiftPrivilegePanel : ComponentBase
{
    public GiftPrivilegeItem m_Gift1;

    public GiftPrivilegeItem m_Gift2;

    public GiftPrivilegeItem m_Gift3;

    public GameObject m_BtnBuyAll;

    private Tab_IapGift2 m_IapGift;

    public override void Awake()
    {
        // Objects 0 to 2 carry the tiles, with the component added if absent, and object 3 is the
        // buy-all button.
        var attrList = GetAttrList().m_lstGameObj;
        m_Gift1 = CheckAndAddComp<GiftPrivilegeItem>(attrList[0]);
        m_Gift2 = CheckAndAddComp<GiftPrivilegeItem>(attrList[1]);
        m_Gift3 = CheckAndAddComp<GiftPrivilegeItem>(attrList[2]);
        m_BtnBuyAll = attrList[3];
        UIEventListener.Get(m_BtnBuyAll).onClick = OnClickBuyAll;
        OnEnable();
    }

    public override void OnEnable()
    {
        var dataList = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            Tab_IapGift2 tab_IapGift = dataList[i];
            // Only the first type-12 row is used. If none exists, m_IapGift keeps its earlier
            // value, which is null on the first enable.
            if (tab_IapGift.Type == 12)
            {
                m_IapGift = tab_IapGift;
                break;
            }
        }
        // Returning here also skips the event registration further down.
        if (m_IapGift == null)
        {
            return;
        }
        // RmbIdList needs at least three entries, one for each tile.
        m_Gift1.Init(m_IapGift.RmbIdList[0]);
        m_Gift2.Init(m_IapGift.RmbIdList[1]);
        m_Gift3.Init(m_IapGift.RmbIdList[2]);
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGift.allBuyRmbId);
        // Any earlier purchase, whether of the whole bundle or of a single gift, removes the
        // buy-all option.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId) > 0 || m_Gift1.IsBought() || m_Gift2.IsBought() || m_Gift3.IsBought())
        {
            UIChecker.SetActive(m_BtnBuyAll, false);
        }
        else
        {
            UIChecker.SetActive(m_BtnBuyAll, true);
        }
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
    }

    public void OnClickBuyAll(GameObject vObj)
    {
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(m_IapGift.allBuyRmbId);
        int payNum = ((dataById.ShopId > 0) ? 1 : (dataById.Price / 10));
        Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), ObjManager.Instance.MainPlayer.GUID.ToString(), playerDataPool.MainPlayerBaseAttr.Level, playerDataPool.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerDataPool.VipLvl.ToString(), dataById.PlatformProductId, dataById.ShopId, payNum.ToString(), false);
    }

    private void OnEvent_BuyOver(int id)
    {
        // The button is hidden for every purchase event, whatever its id.
        UIChecker.SetActive(m_BtnBuyAll, false);
        // Tiles match only on their own Tab_RMB id, so the bundle id is translated into -1 to
        // reach all three.
        if (id == m_IapGift.allBuyRmbId)
        {
            m_Gift1.OnEvent_BuyOver(-1);
            m_Gift2.OnEvent_BuyOver(-1);
            m_Gift3.OnEvent_BuyOver(-1);
        }
        else
        {
            m_Gift1.OnEvent_BuyOver(id);
            m_Gift2.OnEvent_BuyOver(id);
            m_Gift3.OnEvent_BuyOver(id);
        }
    }
}
