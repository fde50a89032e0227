/*
 * Drives a shop window that lists rows of the CopyScene shop table as shopInfo rows in a scrolling
 * grid, in three views. The full list for the player's MenPai group is built by InitShopInfo and
 * scrolled to the first useful row. A list filtered to one JieLvl is chosen from a dropdown of
 * tags through SelectEquipJie and InitShopInfoSelectJie. The recommended view, built by
 * ShowRecommendEquip, holds only rows at the highest JieLvl the player qualifies for. IsShowAll
 * and nEquipJie record the active view, and PlayerDataPool.IsSLbossRecomm carries the recommended
 * choice between openings; Awake reads it and, in this class, only SelectShopInfoBtn writes it.
 * InitInspector must run first because every other method uses the fields it fills.
 */
using System.Collections.Generic;
using UnityEngine;

public class CsShop : ComponentBase
{
    private UIGrid m_CopySceneShopGrid;
    private Transform m_CopySceneShopGridTr;
    private UIScrollView m_CopySceneShopScrollView;
    private GameObject m_CopySceneShopObj;
    private GameObject m_SelectJie;
    private GameObject m_arrow;
    private GameObject m_SelectTag;
    private GameObject m_SelectTrue;
    private UIScrollView m_EquipJieList;
    private UIGrid m_EquipJieGrid;
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    private UILabel m_SelectJieLabel;
    private UILabel m_MoneyNum;
    private const int MaxJie = 12;
    private const int TotalCount = 3;
    
    
    /// <summary>
    /// Tag values for the JieLvl dropdown, indexed in step with Jie; Init turns entry i into the
    /// tag id 202+JieNum[i]-1, so 4 becomes 205 and 15 becomes 216.
    /// </summary>
    private int[] JieNum = {4,5,6,7,8,9,10,11,12,13,14,15};
    /// <summary>
    /// Upper limit for the list's scroll offset; InitShopInfo recomputes it from the row count
    /// before using it.
    /// </summary>
    private int MaxIndex = 1378;

    /// <summary>
    /// Dictionary ids for the dropdown tag captions, read in Init with the same index as JieNum.
    /// </summary>
    private int[] Jie =
    {
        1667067, //一
        1667068, //二
        1667069, //三
        1667070, //四
        1667071, //五
        1667072, //六
        1667073, //七
        1667074, //八
        1667075, //九
        1667076, //十
        1667077, //十一
        1667078, //十二
    };
    
    
    /// <summary>
    /// True while the full or JieLvl-filtered list is shown and false in the recommended view;
    /// SelectShopInfoBtn uses it to decide which way to toggle.
    /// </summary>
    private bool IsShowAll = true;
    /// <summary>
    /// JieLvl filter for InitShopInfoSelectJie: a value above 0 keeps only rows of that JieLvl,
    /// while 0 and the initial -1 keep all of them.
    /// </summary>
    private int nEquipJie = -1;

    private UICommonTitle m_title;
    
    
    /// <summary>
    /// Binds the fields to the objects and labels in AttributeList by enum index and sets up the
    /// title bar. It also creates itemRoot01 and itemRoot02, which the row and tag rebuilds pass to
    /// NGUITools.HideChildren and GetChild, and hooks the three buttons.
    /// </summary>
    private void InitInspector()
    {
        AttributeList l_attributeList = transform.GetComponent<AttributeList>();
        List<GameObject> l_Obj = l_attributeList.m_lstGameObj;

        m_CopySceneShopGrid = l_Obj[(int) CsShopEnum.m_CopySceneShopGrid].GetComponent<UIGrid>();
        m_CopySceneShopGridTr = m_CopySceneShopGrid.transform;
        m_CopySceneShopScrollView = l_Obj[(int) CsShopEnum.m_CopySceneShopScrollView].GetComponent<UIScrollView>();
        m_CopySceneShopObj = l_Obj[(int) CsShopEnum.m_CopySceneShopObj];
        m_SelectJie = l_Obj[(int) CsShopEnum.m_SelectJie];
        m_SelectTag = l_Obj[(int) CsShopEnum.m_SelectTag];
        m_SelectTrue = l_Obj[(int) CsShopEnum.m_SelectJieTrue];
        m_EquipJieList = l_Obj[(int) CsShopEnum.m_EquipJieList].GetComponent<UIScrollView>();
        m_EquipJieGrid = l_Obj[(int) CsShopEnum.m_EquipJieGrid].GetComponent<UIGrid>();
        m_title = this.CheckAndAddComp<UICommonTitle>(l_Obj[(int) CsShopEnum.m_BtnTittle]);
        m_title.Init(253, true, false, Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,
            Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        m_arrow = l_Obj[(int) CsShopEnum.m_Arrow];
        List<UILabel> l_Label = l_attributeList.m_lstLabel;
        m_SelectJieLabel = l_Label[(int) CsShopEnum.m_SelectJieLabel];
        m_MoneyNum = l_Label[(int)CsShopEnum.m_MoneyNum];
        // The null checks create each node only once even if this runs again.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        l_attributeList.m_lstUIButton[(int) BtnEnum.SelectJie].onClick
            .Add(new EventDelegate(new EventDelegate.Callback(OnClickSelectJie)));
        l_attributeList.m_lstUIButton[(int) BtnEnum.CloseSelect].onClick
            .Add(new EventDelegate(new EventDelegate.Callback(OnCloseSelect)));
        l_attributeList.m_lstUIButton[(int) BtnEnum.SelectJieTrue].onClick
            .Add(new EventDelegate(new EventDelegate.Callback(SelectShopInfoBtn)));
    }

    /// <summary>
    /// Shows the recommended view when the stored flag is set and the full list otherwise. OnEnable
    /// is then called directly to register events and refresh the money label, and Init builds the
    /// JieLvl tags.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        int itemCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500061);
        m_MoneyNum.text = itemCount01.ToString();
        if (GameManager.gameManager.PlayerDataPool.IsSLbossRecomm)
        {
            m_SelectTrue.SetActive(true);
            ShowRecommendEquip();
            IsShowAll = false;
        }
        else
        {
            InitShopInfo();
        }

        m_title.closeCallBack = CloseBtn;
        OnEnable();
        Init();
    }

    public override void OnEnable()
    {
        // Each handler registered here is removed in OnDisable with the same event type and
        // delegate, so change both together.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CsShopEChange, UpdateShopInfo);
        CEventManager.Instance.RegisterEvent<int,string>(EEventType.Event_CopySceneShopJie, SelectEquipJie);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopSelect, SelectItem);
        int itemCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500061);
        m_MoneyNum.text = itemCount01.ToString();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CsShopEChange, UpdateShopInfo);
        CEventManager.Instance.UnRegisterEvent<int,string>(EEventType.Event_CopySceneShopJie, SelectEquipJie);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopSelect,SelectItem);
    }

    /// <summary>
    /// Scrolls the list so the first row whose JieLvl equals ItemId % 100 comes to the top. index
    /// counts the rows before that match, so with ItemId 307 and rows of JieLvl 4, 5, 6, 7 it stops
    /// at 3 and the offset is 318. With no match, index ends at the number of rows.
    /// </summary>
    public void SelectItem(int ItemId)
    {
        int ShopIndex = ItemId % 100;
        GameObject element = null;
        shopInfo eInfo = null;
        int index = 0;
        for (int i = 0; i < m_CopySceneShopGridTr.childCount; i++)
        {
            element = m_CopySceneShopGridTr.GetChild(i).gameObject;
            eInfo = this.CheckAndAddComp<shopInfo>(element);
            if (eInfo != null)
            {
                if (eInfo.ShopInfo.JieLvl == ShopIndex)
                {
                    break;
                }
                ++index;
            }
        }

        m_CopySceneShopGrid.Reposition();
        m_CopySceneShopScrollView.ResetPosition();
        // clipOffset and localPosition move by the same amount in opposite directions, so the
        // visible window stays in place while the content shifts by 106 per row.
        m_CopySceneShopScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -106 * index);
        m_CopySceneShopScrollView.gameObject.transform.localPosition = new Vector3(0,  106 * index);
    }

    public  void CloseBtn()
    {
    }

    /// <summary>
    /// Applies a choice from the JieLvl dropdown and leaves the recommended view, resetting
    /// IsShowAll and m_SelectTrue but not PlayerDataPool.IsSLbossRecomm. The value is taken modulo
    /// 100: 205 gives 5 and then nEquipJie 4, and 201 gives 1 and then 0, so every JieLvl is shown.
    /// 200 gives 0 and switches to InitShopInfo, with the caption from entry 1671029 instead of
    /// nTagName.
    /// </summary>
    public void SelectEquipJie(int nJie,string nTagName)
    {
        nJie %= 100;
        nEquipJie = nJie;
        IsShowAll = true;
        m_SelectTrue.SetActive(false);
        if (nJie != 0)
        {
            nEquipJie--;
            m_SelectJieLabel.text = nTagName;
            InitShopInfoSelectJie();
        }
        else
        {
            nEquipJie = 0;
            m_SelectJieLabel.text = StrDictionary.GetClientDictionaryString(1671029);
            InitShopInfo();
        }
            
        // Closes the dropdown and restores the arrow, as OnCloseSelect does.
        m_SelectJie.SetActive(false);
        m_arrow.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Toggles the dropdown; the arrow is flipped with a y scale of -1 while it is open, and every
    /// path that closes the dropdown sets the scale back to one.
    /// </summary>
    public void OnClickSelectJie()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_SelectJie.activeSelf)
        {
            m_SelectJie.SetActive(false);
            m_arrow.transform.localScale = Vector3.one;
        }
        else
        {
            m_SelectJie.SetActive(true);
            m_arrow.transform.localScale = new Vector3(1, -1,1);
        }
    }

    public void OnCloseSelect()
    {
        m_SelectJie.SetActive(false);
        m_arrow.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Rebuilds the grid from the table. It skips rows without item data, rows of another JieLvl
    /// when nEquipJie is above 0, and rows of another MenPai group.
    /// </summary>
    public void InitShopInfoSelectJie()
    {
        NGUITools.HideChildren(m_CopySceneShopGrid, itemRoot01);
        List<Garrevex.Tab_CopySceneShop> l_listData = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.ListData;
        if (l_listData == null || l_listData.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < l_listData.Count; i++)
        {
            Garrevex.Tab_CopySceneShop l_Info = l_listData[i];

            Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(l_Info.AwardItemId);
            if (item == null)
            {
                continue;
            }

            if (l_Info.JieLvl != nEquipJie && nEquipJie > 0)
            {
                continue;
            }

            // Groups are compared after integer division by 10: MenPai 21 matches a MenPaiRequire
            // of 25 since both give 2, but not one of 31.
            if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai /10 != item.MenPaiRequire /10)
            {
                continue;
            }
            
            GameObject element = NGUITools.GetChild(m_CopySceneShopGrid.gameObject,itemRoot01, m_CopySceneShopObj);
            shopInfo info = this.CheckAndAddComp<shopInfo>(element);
            info.InitItem(l_Info);
        }
        m_CopySceneShopGrid.Reposition();
        m_CopySceneShopScrollView.ResetPosition();
    }

    /// <summary>
    /// SelectShopInfoBtn sets nEquipJie to 0 before calling this, so from there it always rebuilds
    /// the full list.
    /// </summary>
    public void NoShowRecommendEquip()
    {
        if (nEquipJie >0)
        {
            InitShopInfoSelectJie();
        }
        else
        {
            InitShopInfo();
        }
    }

    /// <summary>
    /// Switches between the recommended view and the full list and stores the choice in
    /// PlayerDataPool.IsSLbossRecomm, which Awake reads on the next opening. Leaving the
    /// recommended view also drops any JieLvl filter.
    /// </summary>
    public void SelectShopInfoBtn()
    {
        if (IsShowAll)
        {
            m_SelectTrue.SetActive(true);
            m_SelectJieLabel.text = StrDictionary.GetClientDictionaryString(1671032);
            ShowRecommendEquip();
            GameManager.gameManager.PlayerDataPool.IsSLbossRecomm = true;
            IsShowAll = false;
        }
        else
        {
            m_SelectTrue.SetActive(false);
            nEquipJie = 0;
            NoShowRecommendEquip();
            GameManager.gameManager.PlayerDataPool.IsSLbossRecomm = false;
            IsShowAll = true;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Builds the dropdown tags. Twelve JieLvl tags are created from index 11 down to 0 with ids
    /// 216 down to 205, then one tag with id 201 and one with id 200. The list is then reset and
    /// moved to a fixed offset.
    /// </summary>
    private void Init()
    {
        NGUITools.HideChildren(m_EquipJieGrid, itemRoot02);
        m_EquipJieList.ResetPosition();
        for (int i = 11; i >= 0; i--)
        {
            GameObject element = NGUITools.GetChild(m_EquipJieGrid.gameObject,itemRoot02, m_SelectTag);
            this.CheckAndAddComp<CopysceneShopTag>(element).Init(StrDictionary.GetClientDictionaryString(Jie[i]), 202+JieNum[i]-1);
        }

        GameObject elementjie = NGUITools.GetChild(m_EquipJieGrid.gameObject,itemRoot02, m_SelectTag);
        this.CheckAndAddComp<CopysceneShopTag>(elementjie).Init(StrDictionary.GetClientDictionaryString(1671029), 201);
        GameObject elementjieList = NGUITools.GetChild(m_EquipJieGrid.gameObject,itemRoot02, m_SelectTag);
        this.CheckAndAddComp<CopysceneShopTag>(elementjieList).Init(StrDictionary.GetClientDictionaryString(1671030), 200);
        m_EquipJieList.GetComponent<UIPanel>().clipOffset = new Vector2(0, -450);
        m_EquipJieList.gameObject.transform.localPosition = new Vector3(78, 450);
    }

    /// <summary>
    /// Rebuilds the full list for the player's MenPai group and scrolls to the first useful row. A
    /// row is useful when IsRecommendEquip or IsEquipTiSheng accepts it and its JieLvl is not above
    /// nMaxJie. Rows with JieLvl above nMaxJie are still added but are not counted in index.
    /// </summary>
    public void InitShopInfo()
    {
        int itemBindCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500061);
        m_MoneyNum.text = itemBindCount01.ToString();
        NGUITools.HideChildren(m_CopySceneShopGrid, itemRoot01);
        List<Garrevex.Tab_CopySceneShop> l_listData = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.ListData;
        if (l_listData == null || l_listData.Count <= 0)
        {
            return;
        }
        int nMaxJie = -1;
        int index = 0;
        bool bFoundUseful = false;
        int nPlayerMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        GetRecommendMaxJie(ref nMaxJie);
        m_CopySceneShopScrollView.ResetPosition();
        for (int i = 0; i < l_listData.Count; i++)
        {
            bool bShow = true;
            Garrevex.Tab_CopySceneShop l_Info = l_listData[i];

            Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(l_Info.AwardItemId);
            if (item == null)
            {
                continue;
            }

            if (nPlayerMenPai / 10 != item.MenPaiRequire /10)
            {
                continue;
            }

            // When nothing qualifies, nMaxJie stays -1, so no row of JieLvl 0 or more is counted
            // and the list stays at the top.
            if (l_Info.JieLvl>nMaxJie)
            {
                bShow = false;
            }
            
            // index counts the counted rows seen before the first useful one and stops growing
            // once bFoundUseful is set. For rows of JieLvl 4, 5 and 6 with nMaxJie 6 and only the
            // JieLvl 6 row useful, index ends at 2 and the offset is 212.
            if ((IsRecommendEquip(nMaxJie,l_Info) && bShow) ||(IsEquipTiSheng(l_Info)&& bShow))
            {
                bShow = false;
                bFoundUseful = true;
            }
            else if(bShow && !bFoundUseful)
            {
                index++;
            }
            GameObject element = NGUITools.GetChild(m_CopySceneShopGrid.gameObject,itemRoot01, m_CopySceneShopObj);
            
            shopInfo info = this.CheckAndAddComp<shopInfo>(element);
            info.InitItem(l_Info);
        }

        // The largest scroll offset leaves the last 4 rows on screen: 10 rows at cell height 106
        // give (10 - 4) * 106 = 636. With fewer than 4 rows it stays at 0.
        MaxIndex = Mathf.Max(0, (m_CopySceneShopGridTr.childCount - 4) *(int)m_CopySceneShopGrid.cellHeight);
        // Clamping to MaxIndex keeps the list from scrolling past its last rows; with MaxIndex
        // 636, index 8 would give 848 and is held at 636.
        if (106 * index >= MaxIndex)
        {
            m_CopySceneShopScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -MaxIndex);
            m_CopySceneShopScrollView.gameObject.transform.localPosition = new Vector3(0,  MaxIndex);
        }
        else
        {
            m_CopySceneShopScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -106 * index);
            m_CopySceneShopScrollView.gameObject.transform.localPosition = new Vector3(0,  106 * index);
        }
        m_CopySceneShopGrid.Reposition();
    }
    
    /// <summary>
    /// Says whether a shop row beats the player's equipment by combat value. For JieLvl 7 and above
    /// it returns true if any item in EquipPack whose EquipAttr Component is 1, 4, 5, 6 or 7 has a
    /// combat value below vShop.Score, without matching the row's own slot. Below JieLvl 7 it
    /// compares only with the item worn in the Component read from the EquipAttr table.
    /// </summary>
    public bool IsEquipTiSheng(Garrevex.Tab_CopySceneShop vShop)
    {
        Garrevex.Tab_CommonItem l_ItemTab = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vShop.AwardItemId);
        if (l_ItemTab == null)
        {
            return false;
        }

        if (vShop.JieLvl >= 7)
        {
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipPack.GetList().Count; i++)
            {
                Games.Item.CItem vItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetList()[i];
                if (vItem.GetEquipAttrTab.Component == 1 ||
                    vItem.GetEquipAttrTab.Component == 4 ||
                    vItem.GetEquipAttrTab.Component == 5 ||
                    vItem.GetEquipAttrTab.Component == 6 ||
                    vItem.GetEquipAttrTab.Component == 7)
                {
                    if (vItem.GetCombatValue() < vShop.Score)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        Garrevex.Tab_EquipAttr l_TabEquipAttr = Garrevex.DataInstance<Garrevex.Tab_EquipAttr>.Instance.GetDataById(vShop.AwardItemId);

        if (l_TabEquipAttr == null)
        {
            return false;
        }
        int l_Component = l_TabEquipAttr.Component;
        Games.Item.CItem vWearItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(l_Component);
        long l_CurCombat = 0;
        long l_NextCombat = vShop.Score;
        // With nothing worn in that slot the current value stays 0, so any positive Score counts;
        // equal values do not, as worn 1500 against Score 1500 returns false.
        if (vWearItem != null)
        {
            l_CurCombat = vWearItem.GetCombatValue();
        }

        if (l_CurCombat < l_NextCombat)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Handles Event_CsShopEChange by refreshing the money label and letting each row re-check its
    /// cost, which can only grey rows out, not re-enable them.
    /// </summary>
    public void UpdateShopInfo()
    {
        int itemBindCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500061);
        m_MoneyNum.text = itemBindCount01.ToString();
        for (int i = 0; i < m_CopySceneShopGrid.GetChildList().Count; i++)
        {
            GameObject element = m_CopySceneShopGrid.GetChildList()[i].gameObject;
            shopInfo info = this.CheckAndAddComp<shopInfo>(element);
            info.OnEChangeSuccess();
        }
    }
    
    /// <summary>
    /// Raises MaxJie to the highest JieLvl among rows the player qualifies for. A row qualifies
    /// with a positive MenPaiRequire no greater than ChangeJobId and in the same group after
    /// dividing by 10, and a LevelLimit the player's level meets. Callers start it at -1, which
    /// remains when nothing qualifies or the table is empty. The parameter hides the class constant
    /// MaxJie inside this method.
    /// </summary>
    public void GetRecommendMaxJie(ref int MaxJie)
    {
        List<Garrevex.Tab_CopySceneShop> l_listData = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.ListData;
        if (l_listData == null || l_listData.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < l_listData.Count; i++)
        {
            Garrevex.Tab_CopySceneShop l_Info = l_listData[i];

            Garrevex.Tab_CommonItem item =
                Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(l_Info.AwardItemId);
            if (item == null)
            {
                continue;
            }

            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            int nMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
            // ChangeJobId 23 passes a requirement of 22 but fails 24 (too high) and 31 (other
            // group); only a strictly higher JieLvl replaces MaxJie.
            if (item.MenPaiRequire<= 0 ||nMenPai < item.MenPaiRequire ||
                nMenPai / 10 != item.MenPaiRequire /10||
                nLevel < l_Info.LevelLimit ||
                l_Info.JieLvl <= MaxJie)
            {
                continue;
            }

            MaxJie = l_Info.JieLvl;
        }
    }

    /// <summary>
    /// Uses the same eligibility checks as GetRecommendMaxJie and accepts only rows at exactly the
    /// given JieLvl, so only the top level found there is recommended.
    /// </summary>
    public bool IsRecommendEquip(int MaxJie, Garrevex.Tab_CopySceneShop vData)
    {
        Garrevex.Tab_CommonItem item =
            Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vData.AwardItemId);
        if (item == null)
        {
            return false;
        }
        int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int nPlayerMenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int nMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        if (item.MenPaiRequire<= 0 ||nMenPai < item.MenPaiRequire ||
            nMenPai / 10 != item.MenPaiRequire /10)
        {
            return false; //无职业
        }
        if (nLevel < vData.LevelLimit)
        {
            return false; //没等级
        }

        if (vData.JieLvl != MaxJie)
        {
            return false; //不是最大等级
        }

        return true;
    }

    /// <summary>
    /// Shows only the rows IsRecommendEquip accepts at the highest JieLvl from GetRecommendMaxJie.
    /// When that stays -1, the grid is left empty after the old rows are hidden.
    /// </summary>
    public void ShowRecommendEquip()
    {
        int itemBindCount01 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500061);
        m_MoneyNum.text = itemBindCount01.ToString();
        NGUITools.HideChildren(m_CopySceneShopGrid, itemRoot01);
        int nMaxJie = -1;
        GetRecommendMaxJie(ref nMaxJie);
        List<Garrevex.Tab_CopySceneShop> l_listData = Garrevex.DataInstance<Garrevex.Tab_CopySceneShop>.Instance.ListData;
        if (l_listData == null || l_listData.Count <= 0)
        {
            return;
        }

        if (nMaxJie != -1)
        {
            for (int i = 0; i < l_listData.Count; i++)
            {
                Garrevex.Tab_CopySceneShop l_Info = l_listData[i];
                if (IsRecommendEquip(nMaxJie, l_Info))
                {
                    GameObject element = NGUITools.GetChild(m_CopySceneShopGrid.gameObject, itemRoot01,m_CopySceneShopObj);
                    shopInfo info = this.CheckAndAddComp<shopInfo>(element);
                    info.InitItem(l_Info);
                }
            }
        }

        m_CopySceneShopGrid.Reposition();
        m_CopySceneShopScrollView.ResetPosition();
    }
}
