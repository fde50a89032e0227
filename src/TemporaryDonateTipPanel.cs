/*
 * A donation panel driven by the guild temporary items tip event, which carries a present type,
 * the id of the player to donate to and the requester's name. ShowCanDonateItems stores these and
 * clears any selection. It then collects the present row's item ids that the backpack holds, picks
 * item mode if that list has entries and vitality mode otherwise, and fills up to ten grid slots.
 * Pressing a slot switches to item mode and selects it, while the vitality icon switches back and
 * clears the selection. The donate button checks the current mode and sends the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.GlobeDefine;

public class TemporaryDonateTipPanel : ComponentBase
{
    public GameObject m_ChooseItemIcon;
    public GameObject m_ChooseVitalityIcon;
    public GameObject m_Grid;

    private List<int> CanDonateItemsList = new List<int>();
    private int mDonateType;
    private bool mHaveItemToDonate = false;
    private int mClickedDonatedItemId = -1;
    private GameObject mLastClickedDonateItem;
    private long mToDonatePlayerGuid;
    private string mRequestPlayerName;

    public override void Awake()
    {
        // Registered here and removed in OnDestroy with the same handler and type arguments, so
        // the panel only gets the event while it exists.
        CEventManager.Instance.RegisterEvent<int, long, string>(EEventType.Event_GuildTemporaryAttrItemsTip, ShowCanDonateItems);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, long, string>(EEventType.Event_GuildTemporaryAttrItemsTip, ShowCanDonateItems);
    }

    private void ShowCanDonateItems(int Type, long toDonatePlayerId, string requestName)
    {
        mDonateType = Type;
        mToDonatePlayerGuid = toDonatePlayerId;
        mRequestPlayerName = requestName;
        // The old selection is cleared before the list is rebuilt, so no highlight or item id
        // carries over from a previous request.
        SetChooseItemStateDefualt();
        GetCanDonateItemIdList(Type);
        SetHaveItemToDonateStateDefualt();
        SetDonateChooseIcon();
        ShowDonateListItems();
    }

    private void GetCanDonateItemIdList(int Type)
    {
        Tab_GuildPresent RequestTable = DataInstance<Tab_GuildPresent>.Instance.GetDataById(Type);
        if (RequestTable == null)
        {
            return;
        }
        // If the present row is missing, the method returns before this point, leaving the
        // previous list, and with it the previous mode and slots, in place.
        if (CanDonateItemsList.Count != 0)
        {
            CanDonateItemsList.Clear();
        }
        int backPackItemsCount = GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count;
        // The row's ids are walked from last to first, so the list is in reverse table order. The
        // inner loop stops at the first backpack match, so each table entry adds at most one id.
        // For example, ids [5, 7, 9] with 5 and 9 in the backpack give [9, 5].
        for (int i = RequestTable.ItemIDList.Count - 1; i >= 0; i--)
        {
            int canDonateItemId = RequestTable.ItemIDList[i];
            for (int j = 0; j < backPackItemsCount; j++)
            {
                if (canDonateItemId == GameManager.gameManager.PlayerDataPool.BackPack.ItemList[j].ItemId)
                {
                    CanDonateItemsList.Add(canDonateItemId);
                    break;
                }
            }
        }
    }

    private void SetHaveItemToDonateStateDefualt()
    {
        if (CanDonateItemsList.Count == 0)
        {
            mHaveItemToDonate = false;
            return;
        }
        mHaveItemToDonate = true;
    }

    /// <summary>
    /// Acts only when moving from vitality mode into item mode, and keeps the current selection.
    /// </summary>
    public void OnClickChooseItemIcon()
    {
        if (mHaveItemToDonate)
        {
            return;
        }
        mHaveItemToDonate = true;
        SetDonateChooseIcon();
    }

    /// <summary>
    /// Leaving item mode resets the selected id to -1 and removes its highlight.
    /// </summary>
    public void OnClickChooseVitalityIcon()
    {
        if (!mHaveItemToDonate)
        {
            return;
        }
        mHaveItemToDonate = false;
        SetChooseItemStateDefualt();
        SetDonateChooseIcon();
    }

    private void SetChooseItemStateDefualt()
    {
        mClickedDonatedItemId = -1;
        if (mLastClickedDonateItem != null)
        {
            mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        mLastClickedDonateItem = null;
    }

    private void SetDonateChooseIcon()
    {
        m_ChooseItemIcon.gameObject.SetActive(mHaveItemToDonate);
        m_ChooseVitalityIcon.gameObject.SetActive(!mHaveItemToDonate);
    }

    private void ShowDonateListItems()
    {
        Transform gridTrans = m_Grid.transform;
        // Ten slots are always walked, so m_Grid needs at least ten children, each with an Icon
        // child. Entries past the tenth are not shown, and unused slots hide their icon.
        for (int i = 0; i < 10; i++)
        {
            if (i < CanDonateItemsList.Count)
            {
                GameObject itemIconGameObject = gridTrans.GetChild(i).transform.Find("Icon").gameObject;
                itemIconGameObject.gameObject.SetActive(true);
                itemIconGameObject.GetComponent<UISprite>().spriteName = GetDonateItemIconContent(CanDonateItemsList[i]);
                CItem cItem = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(CanDonateItemsList[i]);
                // A slot whose item is not found keeps its icon visible but gets no click handler.
                // Its quality, count and id labels keep their earlier contents.
                if (cItem == null)
                {
                    LogModule.ErrorLog("Can not Get This item in backPack");
                    continue;
                }
                itemIconGameObject.transform.Find("Quality").GetComponent<UISprite>().spriteName = GetItemQualityContent(cItem.GetQuality());
                itemIconGameObject.transform.Find("ItemCountTxt").GetComponent<UILabel>().text = cItem.ItemCount.ToString();
                // The item id is kept as label text and parsed back by the press handler to know
                // which item was picked.
                itemIconGameObject.transform.Find("ItemId").GetComponent<UILabel>().text = CanDonateItemsList[i].ToString();
                UIEventListener.Get(itemIconGameObject).onClick = OnPressDonateItem;
            }
            else
            {
                gridTrans.GetChild(i).transform.Find("Icon").gameObject.SetActive(false);
            }
        }
    }

    private string GetDonateItemIconContent(int itemId)
    {
        string iconContent = null;
        Tab_CommonItem commonItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (commonItemTable == null)
        {
            LogModule.ErrorLog("Can not Get CommonItem Table");
            return null;
        }
        Tab_CommonItemDataAboutSex commonItemAboutSexConfig = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(itemId);
        // A per-sex row overrides the common icon: Sex 1 takes MenIcon and any other value takes
        // WomenIcon. Without that row the common icon is used, and a missing common row gives
        // null.
        if (commonItemAboutSexConfig != null)
        {
            if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
            {
                iconContent = commonItemAboutSexConfig.MenIcon;
            }
            else
            {
                iconContent = commonItemAboutSexConfig.WomenIcon;
            }
        }
        else
        {
            iconContent = commonItemTable.Icon;
        }
        return iconContent;
    }

    public static string GetItemQualityContent(int nQuality)
    {
        string s = string.Empty;
        // Only qualities 1 to 6 map to a sprite; for example, 3 gives "common_border_3". Any other
        // value returns an empty string.
        if (nQuality > 0 && nQuality < 7)
        {
            s = "common_border_" + nQuality;
        }
        return s;
    }

    private void OnClickDonateItem(GameObject go)
    {
        OnClickChooseItemIcon();
        if (mLastClickedDonateItem == go)
        {
            return;
        }
        if (mLastClickedDonateItem != null)
        {
            mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        go.transform.Find("SelectIcon").gameObject.SetActive(true);
        mClickedDonatedItemId = int.Parse(go.transform.Find("ItemId").GetComponent<UILabel>().text);
        mLastClickedDonateItem = go;
    }

    private void OnPressDonateItem(GameObject go)
    {
        // Pressing a slot first switches to item mode. It then checks the item is still in the
        // backpack before moving the highlight and storing the id.
        OnClickChooseItemIcon();
        int clickedItemId = int.Parse(go.transform.Find("ItemId").GetComponent<UILabel>().text);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(clickedItemId) == null)
        {
            LogModule.ErrorLog("Can not Get Item Form backPack");
            return;
        }
        if (mLastClickedDonateItem != null)
        {
            mLastClickedDonateItem.transform.Find("SelectIcon").gameObject.SetActive(false);
        }
        go.transform.Find("SelectIcon").gameObject.SetActive(true);
        mClickedDonatedItemId = clickedItemId;
        Vector3 iconPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        iconPos.x = 200;
        iconPos.y += go.transform.Find("Quality").GetComponent<UISprite>().height / 2;
        mLastClickedDonateItem = go;
    }

    public void OnClickDonateBtn()
    {
        if (!CanDonate())
        {
            return;
        }
        SendDonateMsg();
    }

    private bool CanDonate()
    {
        bool isItemCanDonate = true;
        if (!CanDonateByItem())
        {
            return false;
        }
        if (!CanDonateByVitality())
        {
            return false;
        }
        return isItemCanDonate;
    }

    /// <summary>
    /// Applies only in item mode. It needs a non-empty list and a picked slot, and each failure
    /// shows its own tip.
    /// </summary>
    private bool CanDonateByItem()
    {
        if (mHaveItemToDonate)
        {
            if (CanDonateItemsList.Count == 0)
            {
                MessageTipManager.ShowTips(1663163);
                return false;
            }
            if (mClickedDonatedItemId == -1)
            {
                MessageTipManager.ShowTips(1663164);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Applies only in vitality mode. The present row's JobLimit is the key into Tab_GodWordCharm,
    /// and current vitality must be at least that row's CraftReq. A missing row logs an error and
    /// refuses.
    /// </summary>
    private bool CanDonateByVitality()
    {
        if (!mHaveItemToDonate)
        {
            int currentVitality = GameManager.gameManager.PlayerDataPool.Money.GetMoney_Vitality();
            Tab_GuildPresent RequestTable = DataInstance<Tab_GuildPresent>.Instance.GetDataById(mDonateType);
            if (RequestTable == null)
            {
                LogModule.ErrorLog("Can not get guildPresent table");
                return false;
            }
            Tab_GodWordCharm godWordTable = DataInstance<Tab_GodWordCharm>.Instance.GetDataById(RequestTable.JobLimit);
            if (godWordTable == null)
            {
                LogModule.ErrorLog("Can not get godWordCharm table");
                return false;
            }
            if (currentVitality < godWordTable.CraftReq)
            {
                MessageTipManager.ShowTips(1663165);
                return false;
            }
        }
        return true;
    }

    private void SendDonateMsg()
    {
        CG_TemporaryIncantationDonation CGDonateData = new CG_TemporaryIncantationDonation();
        CGDonateData.RequestPlayerId = mToDonatePlayerGuid;
        // Item mode sends type 2 with the picked id. Vitality mode sends type 1 with id -1,
        // because every way into that mode clears the selection.
        CGDonateData.DonateType = mHaveItemToDonate ? 2 : 1;
        CGDonateData.RequestItemId = mClickedDonatedItemId;
        CGDonateData.RequestPlayerName = mRequestPlayerName;
        NetworkSystem.Instance.SendMessage(CGDonateData);
    }

    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UIInfo.TemporaryDonateTipPanel);
    }
}
