/*
 * Boss target board with a drop preview for boss copy scenes. Each enable registers for the init
 * and update boss-board events and builds the panel from WorldBossData.GoToBossId: drop items,
 * target text and title. The init event rebuilds the drops from the boss's WorldBossType, clears
 * isBitboss and refreshes. RefreshBitBossNum writes a red 0 while the boss has HP and a green 1
 * once it reaches zero, and skips repeat writes while the boss is alive. Both handlers ignore
 * events while the panel is hidden.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;

internal class CopySceneBossAwardDropPanel : ComponentBase
{
    private UILabel m_LabelTarget;
    private UILabel m_Title;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    private GameObject m_SquareItemBig;

    private GameObject m_ShenShouItem;

    /// <summary>
    /// Set after the first update that sees the boss alive, so later alive updates leave the label
    /// alone; InitBossTargetBoard clears it.
    /// </summary>
    private bool isBitboss = false;

    //个数最多3个 不足三个的时候，有验证去掉
    private byte[] itemIndexs; 

    #region Init
    public override void Awake()
    {
        InitInspector();
        InitVar();
        // Binds the widgets and then builds the panel right away.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);

        CEventManager.Instance.RegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard, RefreshBitBossNum);

        InitPanel();
    }


    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);
        CEventManager.Instance.UnRegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard, RefreshBitBossNum);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        m_Title = attrList.m_lstLabel[0];

        m_LabelTarget = attrList.m_lstLabel[1];

        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();

        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();

        m_SquareItemBig = attrList.m_lstGameObj[2];
        m_ShenShouItem = attrList.m_lstGameObj[3];
    }

    private void InitVar()
    {
        isBitboss = false;
        itemIndexs = new byte[3] { 0, 2, 4 };
    }

    private void ResetInspector()
    {
        // Drops the widget references when the component is destroyed.
        m_Title = null;
        m_LabelTarget = null;
        m_ScrollView = null;
        m_Grid = null;
    }

    private void ResetVar()
    {
        isBitboss = false;
        itemIndexs = null;
    }

    #endregion

    private void InitPanel()
    {
        var playerData = GameManager.gameManager.PlayerDataPool;

        if (playerData == null)
        {
            return;
        }

        //目标
        Tab_WorldBoss tabBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(playerData.WorldBossData.GoToBossId);
        if (tabBossData != null)
        {
            InitDropAward(tabBossData);
            Tab_RoleBaseAttr RB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tabBossData.Param);
            if (RB != null)
            {
                int infoId;
                // Only scenes 1701, 416 and 413 have a target text; any other scene skips the
                // target label.
                if (playerData.CopySceneId == 1701)
                    infoId = 2020208;
                else if(playerData.CopySceneId == 416)
                    infoId = 2020206;
                else if(playerData.CopySceneId == 413)
                    infoId = 2020208;
                else
                {
                    infoId = 0;
                }

                if (infoId != 0)
                    UIManager.SetLabel(m_LabelTarget, StrDictionary.GetClientDictionaryString(infoId,RB.Name, "[F93F4C]" + "0" + "[-]"));
            }
        }

        //标题
        Tab_CopySceneLimit tabCSL = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (tabCSL != null)
        {
            UIManager.SetLabel(m_Title, tabCSL.Name);
        }
    }
    
    void InitBossTargetBoard(Games.LogicObj.Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        // Hidden panels skip the event; InitPanel rebuilds the board on the next enable.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        // The world boss row comes from the role's WorldBossType, not from GoToBossId as in
        // InitPanel.
        Tab_RoleBaseAttr tabRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vObj.BaseAttr.RoleBaseID);
        Tab_WorldBoss tabBossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(
            tabRoleBaseAttr.WorldBossType
            );
        if (tabBossData != null)
        {
            InitDropAward(tabBossData);
        }

        Tab_CopySceneLimit tabCSL = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (tabCSL != null)
        {
            UIManager.SetLabel(m_Title, tabCSL.Name);
        }

        // Clearing the flag makes the refresh below write the label unconditionally.
        isBitboss = false;
        RefreshBitBossNum( vObj, nOldHp, nCurHp, nMaxhp );
    }

    private void RefreshBitBossNum(Games.LogicObj.Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        Tab_RoleBaseAttr tabRoleBaseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vObj.BaseAttr.RoleBaseID);

        // Ratio is current HP over the HP per ShowNameBoard step: with max 1000, ShowNameBoard 10
        // and current 500, it is 500 / 100 = 5. It stays above 0 while any HP is left and is 0 at
        // zero HP.
        double fCurHpPercent = ((double)nCurHp / ((double)nMaxhp / (double)tabRoleBaseAttr.ShowNameBoard));
        if (fCurHpPercent > 0 && isBitboss)
        {
            return;
        }

        if (fCurHpPercent > 0)
        {
            isBitboss = true;
        }

        int infoId;
        if (GameManager.gameManager.PlayerDataPool.CopySceneId == 1701)
            infoId = 2020208;
        else if (GameManager.gameManager.PlayerDataPool.CopySceneId == 416)
            infoId = 2020206;
        else if (GameManager.gameManager.PlayerDataPool.CopySceneId == 413)
            infoId = 2020208;
        else
        {
            return;
        }            

        // A red 0 means the boss is alive; a green 1 means its HP reached zero.
        string strHP = fCurHpPercent > 0
            ? "[F93F4C]" + "0" + "[-]"
            : "[34BA45]" + "1" + "[-]";
        UIManager.SetLabel(m_LabelTarget, StrDictionary.GetClientDictionaryString(infoId,vObj.BaseAttr.RoleName, strHP));
    }

    void InitDropAward( Tab_WorldBoss data )
    {
        if (data == null)
        {
            return;
        }

        // Old grid children are removed before each rebuild so items don't pile up.
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);

        // Ids whose hundreds part is 140 (14003 / 100 = 140) show up to the first three list
        // entries, stop early on a shorter list and skip negative ids.
        if (data.Id / 100 == 140)//惊喜地狱
        {
            for (int i = 0; i < 3; i++)
            {
                if (i >= data.ShowItemIDList.Count)
                    break;

                int nItemId = data.ShowItemIDList[i];
                if (nItemId < 0)
                    continue;

                InitComItem(nItemId);
            }
            
        }
        else
        {
            for (int i = 0; i < itemIndexs.Length; i++)
            {
                var nItemId = data.ShowItemIDList[itemIndexs[i]];

                // Shen shou class items use their own prefab and controller; every other class
                // uses the common item cell.
                if (ItemTool.GetItemClass(nItemId) == EItemClass.EItem_ShenShou)
                {
                    InitShowShouItem(nItemId);
                }
                else
                {
                    InitComItem(nItemId);
                }
            }
        }

        // Lays out the grid after every child has been added.
        m_Grid.Reposition();
    }

    private void InitComItem(int nItemId)
    {
        GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_SquareItemBig);
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(item);

        CItem cItem = itemCtrl.Item;
        // A fresh CItem carries only the item id into ChangeItem.
        cItem = new CItem();
        cItem.ItemId = nItemId;
        itemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList((int)eShopTypeId.Special));
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        itemCtrl.SetShowGetWay(false);
    }

    private void InitShowShouItem(int nItemId)
    {
        Tab_ShenShouEquipBase tabSSEB = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
        if (tabSSEB == null)
            return;

        GameObject item = NGUITools.AddChild(m_Grid.gameObject, m_ShenShouItem);
        ShenShouItemCtrl itemCtrl = CheckAndAddComp<ShenShouItemCtrl>(item);
        UIButton btn = item.GetComponent<UIButton>();
        itemCtrl.SetItem(nItemId);
        itemCtrl.SetBtnOnCkickNone();
        // Clearing first leaves the preview as the only click action.
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(itemCtrl.PreviewBtnOnClick));
    }
}
