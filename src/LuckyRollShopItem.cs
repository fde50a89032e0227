/*
 * Drives one cell of a shop list in which items are bought with a score kept in mission data.
 * InitItem stores the shop entry, fills the name and item icon, and calls OnEcharge. OnEcharge
 * reads the score and the entry's purchase counter to set the cost text, the remaining-count text
 * and the ready effect. EchargeBtn uses the same remaining-count formula to block the purchase,
 * send a single-purchase request, or open a bulk-purchase dialog. Awake must run before InitItem,
 * because the labels and the item control are looked up there.
 */
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class LuckyRollShopItem : ComponentBase
{
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ITEM_SHOW_TYPE.LINGQIADEHAOYOU);
        InitVariables();
        InitInspector();
        CreatItemCell();
    }

    void InitInspector()
    {
        AttributeList vAttrList = GetAttrList();
        List<GameObject> vListGobj = vAttrList.m_lstGameObj;

        // Indices follow the order of objects and labels in this prefab's AttributeList, so
        // reordering that list breaks these assignments.
        m_ItemCell        = vListGobj[0];
        m_ItemParent      = vListGobj[1];
        CanBtn            = vListGobj[2];
        NoBtn             = vListGobj[3];
        m_CanEff          = vListGobj[4];

        List<UILabel> vListLabel = vAttrList.m_lstLabel;
        m_ItemName       = vListLabel[0];
        m_Cost           = vListLabel[1];
        m_ItemEchNum     = vListLabel[2];
        // The label's starting colour is cached so OnEcharge can restore it after painting the
        // count red.
        m_EchNumColor    = m_ItemEchNum.color;

        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.EchargeBtn)));
    }

    public override void OnDestroy()
    {
        m_ItemName      = null;
        m_Cost          = null;
        m_ItemEchNum    = null;
        m_ShowItem      = null;
        CanBtn         = null;
        NoBtn          = null;
    }

    public void EchargeBtn()
    {
        int nAllNum = vInfo.CanBuyNum;
        // Remaining purchases are the entry's limit minus a counter kept in mission data.
        // ItemIndex 1 reads EMD_StarrySkyShop_1 and ItemIndex 3 reads the id two past it. For
        // example, a limit of 10 with 4 bought gives 6.
        int nEchNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.EMD_StarrySkyShop_1 + vInfo.ItemIndex - 1));
        // A limit of zero or less skips this block, so such entries fall through to the
        // single-purchase request below.
        if (nAllNum > 0 && nEchNum <= 0)
        {
            MessageTipManager.ShowTips(1663057);
            return;
        }
        // Up to five remaining sends one request for a single unit. More than five, as in the 6
        // above, opens the bulk-purchase dialog capped at the remaining count.
        if (nEchNum <= 5)
        {
            CG_TimeLimitActivity_Ask cg = new CG_TimeLimitActivity_Ask();
            cg.TimeLimitActivityId = 26; //TIMELIMITACTIVITYID.LUCKYROLL;
            cg.ReqType = (int)LuckyRoll_ReqType.DuiHuanLiBao;
            cg.SelectIndex = vInfo.ShopId;
            cg.BuyNum = 1;
            NetworkSystem.Instance.SendMessage(cg);

        }
        else
        {
            // 批量购买
            Singleton<TipsManager>.Instance.ShowBulkBuyTips(BulkBuyType.StarGrainShop, vInfo.ShopId, vInfo.ConsumNum, vInfo.ItemId, nEchNum);
        }


    
    }

    void InitVariables()
    {
        ShopMoneyId = 150000009;
        vInfo = null;
    }

    void CreatItemCell()
    {
        // The template cell is cloned under the parent and activated; the clone, not the template,
        // receives the item control.
        GameObject vItem = Instantiate(m_ItemCell, m_ItemParent.transform) as GameObject;
        vItem.SetActive(true);
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(vItem, true);
        m_ShowItem.ChangeItem(null);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    public void OnEcharge()
    {
        long nowNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LuckyRollShopScore);
        // Same remaining-count formula as EchargeBtn, clamped at zero for display.
        int nEchNum = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.EMD_StarrySkyShop_1 + vInfo.ItemIndex - 1));
        if(nEchNum < 0)
        {
            nEchNum = 0;
        }
        if(nEchNum <= 0 || vInfo.ConsumNum > nowNum)
        {
            m_CanEff.SetActive(false);
            CanBtn.SetActive(true);
        }
        else
        {
            m_CanEff.SetActive(false);
            CanBtn.SetActive(true);
        }
        // The effect ends up visible only when purchases remain and the score covers the cost, for
        // example a score of 120 against a cost of 100 with 2 left.
        if(nEchNum > 0 && vInfo.ConsumNum <= nowNum )
            m_CanEff.SetActive(true);
        StringBuilder vSB1 = MyStrBuilder.Get();
        // The cost text reads score/cost, prefixed by an NGUI colour tag that switches when the
        // score falls short; the short case uses the same red as the exhausted count.
        vSB1.Append((vInfo.ConsumNum <=nowNum)?"[34BA45]":"[F93F4C]");
        vSB1.Append(nowNum);
        vSB1.Append("/");
        vSB1.Append(vInfo.ConsumNum);
        string vResult = vSB1.ToString();
        MyStrBuilder.Recycle(vSB1);
        m_Cost.text = vResult;
        m_ItemEchNum.text = nEchNum.ToString(); 
        // The colour is set to red when nothing remains, and back to the label's original colour
        // otherwise.
        if(nEchNum <= 0)
            m_ItemEchNum.color = Utils.GetColorByString("F93F4C");
        else
            m_ItemEchNum.color = m_EchNumColor;
    }


    public void InitItem(Garrevex.FestivalShopItemInfo Info)
    {
        // vInfo is stored before the table lookup, so it is set even when the item id has no table
        // row and the rest of the display is skipped.
        vInfo = Info;
        Tab_CommonItem vData = DataInstance<Tab_CommonItem>.Instance.GetDataById(Info.ItemId);
        if(vData == null){return;}

        
        m_ItemName.text = vData.Name;
        OnEcharge();
        CItem vShowItem = new CItem();
        vShowItem.ItemId = vInfo.ItemId;
        vShowItem.BindFlag = true;
        m_ShowItem.ChangeItem(vShowItem,m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();

        
    }

    public int ShopMoneyId;

    public FestivalShopItemInfo vInfo;

    GameObject  m_ItemCell;
    GameObject  m_ItemParent;
    GameObject  CanBtn;
    GameObject  NoBtn;
    GameObject  m_CanEff;
    UILabel     m_ItemName;
    UILabel     m_Cost;
    UILabel     m_ItemEchNum;
    Color       m_EchNumColor;
    UIItemCtrl  m_ShowItem;


    private int m_BitNum;
    
}
