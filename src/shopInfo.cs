/*
 * Renders one row of the CopyScene shop from a Tab_CopySceneShop row. InitItem fills the reward
 * icon, the name with its JieLvl caption, the cost icon and amount and the buy button state, and
 * keeps the row in ShopIndex and ShopInfo. A click on the buy button goes to echangeBtn, which
 * re-checks level and cost through JugleEchange before sending an exchange request for ShopIndex.
 * OnEChangeSuccess is the later refresh that greys the row when the player can no longer pay, and
 * InitInspector, run from Awake, must fill the fields before InitItem is called.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class shopInfo : ComponentBase
{
    private UILabel m_EquipName;

    private UILabel m_CostNum;

    private UILabel EquipJifenTips;

    private GameObject m_BuyBtn;

    private GrayUISprite m_noBuyBtn;

    private UIItemCtrl m_ItemIcon;
    private UIItemCtrl m_CostIcon;
    private int ShopIndex;
    private const int CostItemId = 105500001; //积分id
    private int nStartJie = 1667063;
    /// <summary>
    /// Set by InitItem; CsShop.SelectItem reads its JieLvl and JugleEchange reads its LevelLimit.
    /// </summary>
    public Garrevex.Tab_CopySceneShop ShopInfo { get; set; }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList l_attributeList = transform.GetComponent<AttributeList>();
        List<GameObject> l_Obj = l_attributeList.m_lstGameObj;
        m_BuyBtn = l_Obj[(int) shopInfoEnum.buybtn];
        m_noBuyBtn = l_Obj[(int) shopInfoEnum.noBuy].GetComponent<GrayUISprite>();
        m_ItemIcon = this.CheckAndAddComp<UIItemCtrl>(l_Obj[(int) shopInfoEnum.Icon01]);
        m_CostIcon = this.CheckAndAddComp<UIItemCtrl>(l_Obj[(int) shopInfoEnum.IconCost]);
        
        List<UILabel> l_Label = l_attributeList.m_lstLabel;
        m_EquipName = l_Label[(int)shopInfoEnum.NameLabel];
        m_CostNum = l_Label[(int)shopInfoEnum.CostLabel];
        EquipJifenTips = l_Label[(int)shopInfoEnum.EquipMarks];
    }


    public void echangeBtn(GameObject vObj)
    {
        if (JugleEchange())
        {
            Garrevex.CG_CSShopExchange_Ask send = new Garrevex.CG_CSShopExchange_Ask();
            send.Index = ShopIndex;
            Garrevex.NetworkSystem.Instance.SendMessage(send);
        }
    }

    /// <summary>
    /// Reloads the row by ShopIndex and returns true only when its item data exists, the player's
    /// level reaches ShopInfo.LevelLimit and the backpack holds at least ConsumNum of ConsumItemId.
    /// These checks run at click time, whatever the button looks like.
    /// </summary>
    public bool JugleEchange()
    {
        Garrevex.Tab_CopySceneShop infoelemnet = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.GetDataById(ShopIndex);
        if (infoelemnet == null)
        {
            return false;
        }

        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(infoelemnet.AwardItemId);
        if (item == null)
        {
            return false;
        }
        
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (ShopInfo.LevelLimit > level)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(infoelemnet.ConsumItemId) < infoelemnet.ConsumNum)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Only greys the button and reddens the cost when the count falls short and never restores
    /// them; InitItem does that.
    /// </summary>
    public void OnEChangeSuccess()
    {
        Garrevex.Tab_CopySceneShop infoelemnet = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.GetDataById(ShopIndex);
        if (infoelemnet == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(infoelemnet.ConsumItemId) < infoelemnet.ConsumNum)
        {
            m_CostNum.color = Utils.GetColorByString("F93F4C");
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;

        }
    }

    /// <summary>
    /// Fills the row from vShop; if the reward item has no data, it returns after setting ShopIndex
    /// and ShopInfo and leaves the rest of the row as it was.
    /// </summary>
    public void InitItem(Garrevex.Tab_CopySceneShop vShop)
    {
        ShopIndex = vShop.ID;
        ShopInfo = vShop;
        Games.Item.CItem l_Equip = new Games.Item.CItem();
        l_Equip.ItemId = vShop.AwardItemId;
        l_Equip.BindFlag = vShop.IsBind;
        Garrevex.Tab_CommonItem l_ItemTab = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vShop.AwardItemId);
        if (l_ItemTab == null)
        {
            return;
        }

        int l_Component = vShop.Component;
        Games.Item.CItem vWearItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(l_Component);
        if (vWearItem == null)
        {
            EquipJifenTips.text= StrDictionary.GetClientDictionaryString_WithNameSex(97002);
        }
        else
        {
            EquipJifenTips.text= StrDictionary.GetClientDictionaryString_WithNameSex(97003,vWearItem.GetCombatValue());
        }
        
        // The caption id is nStartJie plus JieLvl, so JieLvl 4 reads entry 1667067, and the name
        // becomes the item name, a middle dot and that caption.
        if (vShop.JieLvl >=0)
        {
            StringBuilder vSb = MyStrBuilder.Get();
            vSb.Append(l_ItemTab.Name);
            vSb.Append("·");
            vSb.Append(StrDictionary.GetClientDictionaryString(nStartJie+vShop.JieLvl));
            string l_Name = vSb.ToString();
            MyStrBuilder.Recycle(vSb);
            m_EquipName.text = l_Name;
        }
        

        m_ItemIcon.ChangeItem(l_Equip, Utils.GetBitNumOfItemShowTypeList(3302));
        m_ItemIcon.FakeComabtValue = vShop.Score;
        m_ItemIcon.SetBtnOnClickCopySceneShop();
        if (l_Equip.GetEquipAttrTab != null)
        {
            m_ItemIcon.SetCombat(vShop.Score,false);
        }
        else
        {
            m_ItemIcon.SetCombat(vShop.Score,true);
        }

        Games.Item.CItem l_JiFenEquip = new Games.Item.CItem();
        l_JiFenEquip.ItemId = vShop.ConsumItemId;
        l_JiFenEquip.ItemCount = vShop.ConsumNum;

        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        m_CostIcon.ChangeItem(l_JiFenEquip, Utils.GetBitNumOfItemShowTypeList(3303));

        m_CostIcon.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_CostNum.text = vShop.ConsumNum.ToString();
        int itemBindCount01 =
            GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vShop.ConsumItemId);
        // The level check and then the cost check can each grey the button, and the cost check
        // runs last, so the button stays active only when both pass. A level shortfall also
        // replaces the tips text set above.
        if (vShop.LevelLimit > level)
        {
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;
            //levelLimit
            EquipJifenTips.text= StrDictionary.GetClientDictionaryString_WithNameSex(97004,Utils.GetLvlString(vShop.LevelLimit, true)+Utils.Ji);
        }
        else
        {
            m_noBuyBtn.gameObject.SetActive(false);
            m_noBuyBtn.ClearGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = true;
        }

        if (itemBindCount01 < vShop.ConsumNum)
        {
            m_CostNum.color = Utils.GetColorByString("F93F4C");
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;
        }
        else
        {
            m_CostNum.color = Utils.GetColorByString("ffffff");
        }

        // Assigning rather than adding replaces any earlier handler, so calling InitItem again on
        // the same row does not stack clicks.
        UIEventListener.Get(m_BuyBtn).onClick = echangeBtn;
    }
}
