using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// ZaldaRa page of the VIP window: the recharge packs that give ZaldaRa (Tab_RMB rows with ZaldaRa
/// above 0, listed by the same rules as the recharge page: not a shop item, the channel, a platform
/// product id, the level and VIP show limits), each bought through Utils.Pay like the recharge page.
/// AttributeList: objects 0 grid, 1 pack prefab; each pack is a ZaldaRaProductItem.
/// </summary>
public class ZaldaRaRechargePanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_PackPrefab;
    private readonly List<Tab_RMB> m_Packs = new List<Tab_RMB>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_PackPrefab = attrList.m_lstGameObj[1];
        m_PackPrefab.SetActive(false);
        Init();
    }

    private static bool IsListed(Tab_RMB rmb)
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        return rmb.ShopId == 0 && rmb.ZaldaRa > 0
            && (rmb.ChannelType == -1 || (rmb.ChannelType == 1 && Utils.IsLyX7()) || (rmb.ChannelType != 1 && !Utils.IsLyX7()))
            && !string.IsNullOrEmpty(rmb.PlatformProductId) && !rmb.PlatformProductId.Equals("Nil")
            && (rmb.ShowLevelLimit == -1 || rmb.ShowLevelLimit <= playerData.AttrData.Level)
            && (rmb.ShowVipLimit == -1 || rmb.ShowVipLimit <= playerData.VipLvl);
    }

    public void Init()
    {
        m_Packs.Clear();
        List<Tab_RMB> listData = DataInstance<Tab_RMB>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if (IsListed(listData[i]))
            {
                m_Packs.Add(listData[i]);
            }
        }
        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < m_Packs.Count; i++)
        {
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_PackPrefab);
            go.SetActive(true);
            CheckAndAddComp<ZaldaRaProductItem>(go).OnInitData(m_Packs[i], i);
            UIEventListener.Get(go).onClick = OnPackClick;
        }
        for (int i = m_Packs.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }

    private void OnPackClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_RMB productData = CheckAndAddComp<ZaldaRaProductItem>(go).m_rmbData;
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        int price = productData.Price / 10;
        Utils.Pay(productData.Name, productData.ID, 1, productData.Price, productData.Name, playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerData.VipLvl.ToString(), productData.PlatformProductId, productData.ShopId, price.ToString());
    }
}
