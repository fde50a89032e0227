/*
 * Drives one row of the exchange shop. InitItem binds the widgets through SetAttributeList, stores
 * the shop entry in vInfo, sets the name, refreshes cost and button state through OnEcharge, and
 * sets the shown item and cost icons. A negative ConsumMoney means the price is ConsumNum of the
 * item ConsumItemId. Otherwise ConsumMoney is a currency type passed to GetMoneyByType. The
 * purchases left are CanBuyNum minus the mission data counter for the row. EchargeBtn only sends a
 * request for one purchase. The row changes only when OnEcharge is called again, which
 * KeepsakeExchangePanel.UpdateShopInfo does for its grid rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class KeepsakeExchangeItem : ComponentBase
{
    public UILabel m_ItemName;
    public UILabel m_Cost;
    public UIItemCtrl m_CostItem;
    public UIItemCtrl m_ShowItem;
    public const int ShopMoneyId = 150000009;
    /// <summary>
    /// Holds the shop entry from the last InitItem call. EchargeBtn and OnEcharge read it, so
    /// neither may run before InitItem.
    /// </summary>
    public Garrevex.FestivalShopItemInfo vInfo;
    public GameObject CanBtn;
    public GameObject NoBtn;

    private GameObject m_effectRoot;

    private int m_BitNum;

    /// <summary>
    /// Runs on every InitItem call. The click handler is assigned with "=", which replaces any
    /// earlier handler, and the effect is created only while its root is empty, so re-initializing
    /// a row adds no second handler or effect.
    /// </summary>
    void SetAttributeList()
    {
        // Passed to both ChangeItem calls in InitItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(9003);
        AttributeList attrList = GetAttrList();
        List<GameObject> objList = attrList.m_lstGameObj;
        m_CostItem = CheckAndAddComp<UIItemCtrl>(objList[0]);
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(objList[1]);
        CanBtn = objList[2];
        NoBtn = objList[3];
        m_effectRoot = objList[4];

        List<UILabel> labList = attrList.m_lstLabel;
        m_ItemName = labList[0];
        m_Cost = labList[1];

        UIEventListener.Get(CanBtn).onClick = EchargeBtn;

        if (m_effectRoot.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_smaller", m_effectRoot, 0, "WS_UI_anniutishi_01_smaller");
        }
    }

    public void EchargeBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The purchase counter for this row is the mission data id at EMD_ActivityItemMDID6_0 plus
        // ItemIndex minus one, so ItemIndex is 1-based. The request goes out only while CanBuyNum
        // minus the bought count is above zero.
        if ((vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)((int)Garrevex.EMissionDataId.EMD_ActivityItemMDID6_0 + vInfo.ItemIndex - 1))) > 0) //限购
        {
            // Only item-priced rows check stock on the client. Currency-priced rows skip this
            // check and go straight to the free-slot test. The tip shows the name of the missing
            // item.
            if (vInfo.ConsumMoney < 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) < vInfo.ConsumNum)
            {
                var vConsumItem = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vInfo.ConsumItemId);
                MessageTipManager.ShowTips(2713, vConsumItem.Name);
                return;
            }

            // The request is sent only while the backpack reports at least one free slot.
            // Otherwise tip 13050 is shown.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
            {
                Garrevex.CG_TimeLimitActivity_Ask vMsg = new Garrevex.CG_TimeLimitActivity_Ask();
                // Each click asks for exactly one unit of shop entry ShopId under activity id 8.
                vMsg.TimeLimitActivityId = 8;
                vMsg.SelectIndex = vInfo.ShopId;
                vMsg.BuyNum = 1;
                Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
            }
            else
            {
                MessageTipManager.ShowTips(13050);
            }
        }
    }

    /// <summary>
    /// Sets the buy buttons and the "have/need" cost text. Both branches follow the same rule. The
    /// buy button shows only when purchases remain and the player has at least ConsumNum. The cost
    /// text is red when short and white otherwise, written in NGUI [RRGGBB] color tags.
    /// </summary>
    public void OnEcharge() //刷新
    {
        if (vInfo.ConsumMoney < 0)
        {
            int ItemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId);
            int canby = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)((int)Garrevex.EMissionDataId.EMD_ActivityItemMDID6_0 + vInfo.ItemIndex - 1)); // 限购数量
            // A counter above CanBuyNum makes canby negative, and it is clamped to 0. Example:
            // CanBuyNum 3 with counter 3 gives 0, so NoBtn shows.
            if (canby < 0)
            {
                canby = 0;
            }
            if (canby <= 0 || vInfo.ConsumNum > ItemCountByDataId )
            {
                CanBtn.SetActive(false);
                NoBtn.SetActive(true);
            }
            else
            {
                CanBtn.SetActive(true);
                NoBtn.SetActive(false);
            }
            if (vInfo.ConsumNum > ItemCountByDataId)
            {
                // Holding 2 of a price of 5 gives "[F93F4C]2/5".
                m_Cost.text = "[F93F4C]" + ItemCountByDataId + "/" + vInfo.ConsumNum;
            }
            else
            {
                m_Cost.text = "[FBFFFF]" + ItemCountByDataId + "/" + vInfo.ConsumNum;
            }
        }
        else
        {
            // The balance is a long and is compared directly with the int ConsumNum.
            long vMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vInfo.ConsumMoney);
            int canby = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)((int)Garrevex.EMissionDataId.EMD_ActivityItemMDID6_0 + vInfo.ItemIndex - 1)); // 限购数量
            if (canby < 0)
            {
                canby = 0;
            }
            if (canby <= 0 || vInfo.ConsumNum > vMoney)
            {
                CanBtn.SetActive(false);
                NoBtn.SetActive(true);
            }
            else
            {
                CanBtn.SetActive(true);
                NoBtn.SetActive(false);
            }
            if (vInfo.ConsumNum > vMoney)
            {
                m_Cost.text = "[F93F4C]" + vMoney + "/" + vInfo.ConsumNum;
            }
            else
            {
                m_Cost.text = "[FBFFFF]" + vMoney + "/" + vInfo.ConsumNum;
            }
        }
    }

    public void InitItem(Garrevex.FestivalShopItemInfo Info)
    {
        SetAttributeList();
        vInfo = Info;
        var iteminfo = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(Info.ItemId);
        // When the item has no table row, vInfo is already replaced but the name, buttons and
        // icons keep whatever the reused row showed before.
        if (iteminfo == null)
        {
            return;
        }

        m_ItemName.text = iteminfo.Name;

        // Runs before the icons are set. It only touches CanBtn, NoBtn and m_Cost.
        OnEcharge();

        Games.Item.CItem vItem = new Games.Item.CItem();
        vItem.ItemId = vInfo.ItemId;
        // Only the id is set, so the item is shown with the CItem default count.
        m_ShowItem.ChangeItem(vItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        // ConsumMoney exactly 0 takes the currency branch here, as OnEcharge treats 0 as a currency
        // type.
        if (vInfo.ConsumMoney >= 0)
        {
            // Every currency-priced row shows the same ShopMoneyId icon, whatever currency type
            // ConsumMoney names.
            Games.Item.CItem vItem2 = new Games.Item.CItem();
            vItem2.ItemId = ShopMoneyId;
            m_CostItem.ChangeItem(vItem2, m_BitNum);
            m_CostItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            // Item-priced rows show the consumed item with its get-path enabled, both on the item
            // and on the control, and keep the item button behavior that the other branch removes.
            Games.Item.CItem vItem2 = new Games.Item.CItem();
            vItem2.ItemShowGetPath = true;
            vItem2.ItemId = vInfo.ConsumItemId;
            m_CostItem.ChangeItem(vItem2, m_BitNum);
            m_CostItem.m_ShowGetPath = true;
            m_CostItem.SetBtnOnClickNoneBtn();
        }
    }
}
