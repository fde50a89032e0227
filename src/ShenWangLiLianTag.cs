/*
 * Fills one row of the ShenWangLiLian list. InitTag stores the table ID and the stage, shows the
 * matching right-hand state object, then builds the reward icons and top labels from the table
 * entry with that ID. The claim button sends a type 1 request carrying the stored ID, and the
 * go-to button opens a UI or a shop chosen by that ID.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

internal class ShenWangLiLianTag : ComponentBase
{
    GameObject m_ItemCtrl;
    UITable m_Grid;

    GameObject m_Opened;
    GameObject m_CanOpen;
    GameObject m_NoOpen;

    UILabel m_DicStrLabel;
    UISprite m_IconSprite;
    UILabel m_GoalLabel;
    UILabel m_DicStrLabel_2;

    /// <summary>
    /// Table ID of the entry, not a list position. Both fill methods and both button handlers read
    /// it.
    /// </summary>
    int m_Index;
    /// <summary>
    /// Stage passed in by InitPanel; of all values, only 3 changes the goal label.
    /// </summary>
    int m_Stage;
    
    
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        m_ItemCtrl      = transform.Find("Item").gameObject;
        m_Grid          = transform.Find("ItemList").GetComponent<UITable>();
        m_Opened        = transform.Find("Right/Opened").gameObject;
        m_CanOpen       = transform.Find("Right/CanOpen").gameObject;
        m_NoOpen        = transform.Find("Right/NoOpen").gameObject;

        m_DicStrLabel   = transform.Find("Top/DicStr").GetComponent<UILabel>();
        m_IconSprite    = transform.Find("Top/Icon").GetComponent<UISprite>();
        m_GoalLabel     = transform.Find("Top/Label").GetComponent<UILabel>();
        m_DicStrLabel_2 = transform.Find("Top/MoneyNum").GetComponent<UILabel>();

        // Buttons are taken from the attribute list by position, so the order in the prefab
        // decides which click runs which handler.
        AttributeList vList = GetAttrList();
        //getbutton
        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickBtn));
        //gotobutton
        vList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickGoTo));
    }
    
    public void InitTag(int nStage, int nIndex)
    {
        m_Index = nIndex;
        m_Stage = nStage;
        // A stage of 0, or any value outside 1 to 3, shows no state object, but the rewards and
        // labels are still filled.
        switch (m_Stage)
        {
            case 1:
                m_Opened.SetActive(true);
                break;
            case 2:
                m_CanOpen.SetActive(true);
                break;
            case 3:
                m_NoOpen.SetActive(true);
                break;
        }

        InitReward();
        InitTopLabel();
    }

    void InitReward()
    {
        Tab_ShenWangLiLian temp = DataInstance<Tab_ShenWangLiLian>.Instance.GetDataById(m_Index);
        if (temp == null) return;

        for (int i = 0; i < temp.ItemIdList.Count; ++i)
        {
            // Ids of zero or below, and ids absent from Tab_CommonItem, are skipped. For example,
            // the list {0, 5, 7} with 7 missing from the item table yields one icon.
            if (temp.ItemIdList[i] > 0 && DataInstance<Tab_CommonItem>.Instance.GetDataById(temp.ItemIdList[i]) != null)
            {
                CItem item = new CItem();
                item.ItemId = temp.ItemIdList[i];

                // A copy of the row's Item child is added under ItemList for each valid id, and
                // the copy is activated after it is filled.
                GameObject gi = NGUITools.AddChild(m_Grid.gameObject, m_ItemCtrl, false);
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(gi);
                itemCtrl.ChangeItem(item);
                itemCtrl.m_ShowGetPath = false;
                itemCtrl.gameObject.SetActive(true);
            }
        }
        m_Grid.Reposition();    //调整位置
    }

         
    void InitTopLabel()
    {
        Tab_ShenWangLiLian temp = DataInstance<Tab_ShenWangLiLian>.Instance.GetDataById(m_Index);
        if (temp == null) return;

        //(1/1)
        string strNum = GetStageNum();

        string key = "";
        // A GoalNum of -1 selects the plain dictionary string; any other value is passed as the
        // format argument.
        if (temp.GoalNum == -1)
        {
            key = StrDictionary.GetClientDictionaryString(temp.DicStrId);

        }
        else
        {
            key = StrDictionary.GetClientDictionaryString(temp.DicStrId, temp.GoalNum);

        }
        m_DicStrLabel.text      = key;
        m_DicStrLabel_2.text    = temp.RewaredNum.ToString();
        m_IconSprite.spriteName = GetIconSpriteName(temp.RewaredId);
        m_GoalLabel.text        = GetStageNum();
    }

    string GetStageNum()
    {
        // Only stage 3 reads (0/1); stages 1 and 2, and any other value, read (1/1).
        if (m_Stage == 3)
        {
            return "(0/1)";
        }
        else
        {
            return "(1/1)";
        }
    }

    public void OnClickBtn()
    {
        CG_OpenShenWangShiLian Msg = new CG_OpenShenWangShiLian();
        Msg.SendType = 1;
        // Request type 1 carries the stored table ID, unlike the claim-all request of type 2.
        Msg.Index = m_Index;
        NetworkSystem.Instance.SendMessage(Msg);
    }

    public void OnClickGoTo()
    {
        if (Utils.IsInOtherWorld(true)) return;
        switch (m_Index)
        {
            // IDs 1 and 2 share one target. IDs 4 and 6 open the same UI only when it is not
            // already open, and they differ only in the cache info written once it is shown. IDs
            // outside 1 to 6 do nothing.
            case 1:
            case 2:
                UIManager.ShowUI(852);
                break;
            case 3:
                ShopHelper.OpenShopBuyItemById(110010043);
                break;
            case 4:
                if (UIManager.GetUIByUIInfo(881) == null)
                {
                    UIManager.ShowUI(881, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfo(0);
                    });
                }
                break;
            case 5:
                UIManager.ShowUI(309, (bSync, vParam) =>
                {
                    UIManager.AddCacheUIInfo(6);
                });
                    break;
            case 6:
                if (UIManager.GetUIByUIInfo(881) == null)
                {
                    UIManager.ShowUI(881, (bSync, vParam) =>
                    {
                        UIManager.AddCacheUIInfo(1);
                    });
                }
                break;
            default:
                break;
        }
    }
        
    public string GetIconSpriteName(int nId)
    {
        string vRet = "";
        // Two pairs of money types share a sprite; a type not listed returns an empty sprite name.
        switch ((MONEYTYPE)nId)
        {
            case MONEYTYPE.MONEYTYPE_BindMoney:
                vRet = "gold_001";
                break;
            case MONEYTYPE.MONEYTYPE_YUANBAO:
                vRet = "gold_003";
                break;
            case MONEYTYPE.MONEYTYPE_SENSE:
                vRet = "gold_005";
                break;
            case MONEYTYPE.MONEYTYPE_PvpMoney:
                vRet = "gold_008";
                break;
            case MONEYTYPE.MONEYTYPE_VITALITY:
                vRet = "gold_010";
                break;
            case MONEYTYPE.MONEYTYPE_ARENA:
                vRet = "gold_008";
                break;
            case MONEYTYPE.MONEYTYPE_TeamMoney:
                vRet = "gold_009";
                break;
            case MONEYTYPE.MONEYTYPE_CardScore:
                vRet = "gold_012";
                break;
            case MONEYTYPE.MONEYTYPE_PetPoint:
                vRet = "gold_010";
                break;
            case MONEYTYPE.MONEYTYPE_CHIVALROUS:
                vRet = "gold_013";
                break;
            case MONEYTYPE.MONEYTYPE_GuildMoney:
                vRet = "gold_007";
                break;
            case MONEYTYPE.MONEYTYPE_BindYuanBao:
                vRet = "gold_015";
                break;
            case MONEYTYPE.MONEYTYPE_RuneSpar:
                vRet = "gold_017";
                break;
            case MONEYTYPE.MONEYTYPE_RuneExp:
                vRet = "gold_016";
                break;
        }
        return vRet;
    }
}
