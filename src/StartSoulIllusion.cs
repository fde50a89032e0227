/*
 * Drives a UI panel that lists the Tab_XingHunUnitBase rows for the player's MenPai group, shows
 * the selected one's model, effect, attributes, power and unlock conditions, and sends change
 * requests to the server. Awake has to run first: InitInspector fills every widget field from the
 * attribute lists, and then NowSelectId is seeded from player data. NowSelectId is the state all
 * the methods share. SetSelectStarSoul changes it, and RefreshPanel rebuilds the dependent widgets
 * from it. Panel refreshes and selection changes arrive through CEventManager events, which are
 * registered in OnEnable and removed in OnDisable.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;
using Games;

public class StartSoulIllusion : ComponentBase
{
    /// <summary>
    /// Drives the preview model; UpdateFakeObj re-initialises it, and its camera's target texture
    /// is shown in FakeTexture.
    /// </summary>
    private FakeObject FakeObj = new FakeObject();
    private UIItemCtrl m_ExpItem;
    // 星魂列表
    private UIScrollView m_ItemList;
    private UIGrid m_ItemGrid;
    private GameObject m_Icon;
    private GameObject itemRoot01;
    private GameObject m_Lock1;
    private GameObject m_Lock2;
    private GameObject m_Lock3;
    private GameObject m_LockPanel;
    private GameObject m_EquipBtn;
    private GameObject m_YiEquipBtn;
    private GameObject m_CombatEffectRoot;
    private GameObject m_CanLock;
    private GameObject m_NoCanLock;
    private GameObject m_Eff;
    
    private UILabel m_Dic1;
    private UILabel m_Dic2;
    private UILabel[] m_CurAttItem;
    private UILabel[] m_AttName;
    private UILabel m_AttrPowerByLevel;
    //模型
    private UITexture FakeTexture;
    private UISprite m_ModleName;


    
    /// <summary>
    /// Stays -1 until Awake copies the player's XingHunSelectId into it, so nothing that reads it
    /// should run before Awake.
    /// </summary>
    private int NowSelectId = -1;
    private const int ExpItemId = 103053000;
    /// <summary>
    /// Holds the path of the effect currently created on m_Eff, which doubles as its EffectManager
    /// group name, so the old effect can be removed by name when the selection's EffectPath
    /// changes.
    /// </summary>
    private string effectName = "";
    
    public override void OnEnable()
    {
        // Both handlers read fields filled by InitInspector, so this registration depends on Awake
        // having run.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, SetSelectStarSoul);
        if (FakeObj!=null)
        {
            FakeObj.ShowFakeObj();
        }
        InitLevelUpItem();
        SetRedStarSoul();

        // Each grid child gets its IllusionItem refreshed, so state changed while the panel was
        // disabled shows on re-enable.
        for (int idx = 0; idx < m_ItemGrid.GetChildList().Count; ++idx)
        {
            IllusionItem kTabCtrl = CheckAndAddComp<IllusionItem>(m_ItemGrid.GetChildList()[idx].gameObject);
            kTabCtrl.SetBattle();
            kTabCtrl.SetAct();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataStarSoulHuanHua, SetSelectStarSoul);
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }
    }

    public override void OnDestroy()
    {
        // Unregisters the event handlers first, then hides the fake object with true, whereas
        // OnDisable passes false.
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    //当前星魂等级
    public int GetStarSoulLevel()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
    }

    //当前幻化星魂
    void UpdateFakeObj(int nId)
    {
        // Only the id varies between calls; every call re-initialises the same FakeObj in the
        // active scene's fake-object transform.
        FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,-1,-1,-1,-1,-1,-1,-1, EFakeObjActivityAvatarType.Type_UIShow);
        // Re-binds the texture each time, so the UI shows the fake-object camera's current render
        // target.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    public int GetSelectId()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
    }

    //升星道具经验
    public int GetStarSoulExp()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunExp;
    }

    //组件Inspector
    private void InitInspector()
    {
        // The indices below must match the order of objects, labels, buttons, textures and sprites
        // in the attached AttributeList, and a shorter list throws here.
        AttributeList allComp = GetAttrList();
        List<GameObject> lslGameObj = allComp.m_lstGameObj;
        // Both arrays are fixed at three entries, which caps how many attributes InitAttPanel can
        // show.
        m_CurAttItem = new UILabel[3];
        m_AttName = new UILabel[3];
        m_ExpItem = CheckAndAddComp<UIItemCtrl>(lslGameObj[0]);
        m_ItemList = lslGameObj[1].GetComponent<UIScrollView>();
        m_ItemGrid = lslGameObj[2].GetComponent<UIGrid>();
        m_Icon = lslGameObj[3];
        m_Lock1 = lslGameObj[4];
        m_Lock2 = lslGameObj[5];
        m_Lock3 = lslGameObj[6];
        m_LockPanel = lslGameObj[7];
        m_EquipBtn = lslGameObj[8];
        m_YiEquipBtn = lslGameObj[9];
        m_CanLock = lslGameObj[10];
        m_NoCanLock = lslGameObj[11];
        m_CombatEffectRoot = lslGameObj[12];
        m_Eff = lslGameObj[13];

        List<UILabel> llabels = allComp.m_lstLabel;
        m_Dic1 = llabels[0];
        m_Dic2 = llabels[1];
        m_CurAttItem[0] = llabels[2];
        m_CurAttItem[1] = llabels[3];
        m_CurAttItem[2] = llabels[4];
        m_AttName[0] = llabels[5];
        m_AttName[1] = llabels[6];
        m_AttName[2] = llabels[7];
        m_AttrPowerByLevel = llabels[8];

        List<UIButton> lBtn = allComp.m_lstUIButton;
        lBtn[0].onClick.Add(new EventDelegate(OnClickItemCultivate));
        lBtn[1].onClick.Add(new EventDelegate(OnClickChangeUnit));
        lBtn[2].onClick.Add(new EventDelegate(OnClickZhuanJing));

        FakeTexture = allComp.m_lstTexture[0];

        List<UISprite> lSprite = allComp.m_lstSprite;
        m_ModleName = lSprite[0];

        // The empty node is created once and is passed to InitItemList as the item root for the
        // grid.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }
    //幻化形象
    int GetShowFakeObjId()
    {
        // Returns the FakeObjId of the selected row, or -1 when NowSelectId has no table row, for
        // example while it is still -1.
        int id = NowSelectId;
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(id);
        if (unitBase!=null)
        {
            return unitBase.FakeObjId;
        }
        else
        {
            return -1;
        }
    }

    //计算玩家评分
    public void InitPowerByLevel()
    {
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase!=null)
        {
            int power = 0;
            // The power is the sum of (int)(Ratio * value) over the entries that have a power row
            // and a positive value, with each term truncated on its own. For example, with a Ratio
            // of 0.5 and values 7 and 9, the terms are 3 and 4, so the label shows 7, not 8.
            for (int i = 0; i < unitBase.AttrIdList.Count; i++)
            {
                Tab_AttrPowerBase attrBase = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(unitBase.AttrIdList[i]);
                if (attrBase!=null&&unitBase.AttrValueList[i]>0)
                {
                    power += (int)(attrBase.Ratio * unitBase.AttrValueList[i]);
                }
            }
            // When the selected row is missing the label is not touched and keeps its earlier
            // text.
            m_AttrPowerByLevel.text = power.ToString();
        }
    }

    //星魂升星
    public void InitLevelUpItem()
    {
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        // A locked selection shows the lock panel and no equip button. An activated one hides the
        // lock panel and shows exactly one of the two equip buttons.
        if (!GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(NowSelectId))
        {
            m_LockPanel.SetActive(true);
            m_EquipBtn.SetActive(false);
            m_YiEquipBtn.SetActive(false);
            if (unitBase != null)
            {
                // All three lock widgets are hidden first, so only the conditions listed for this
                // row become visible again.
                m_Lock1.SetActive(false);
                m_Lock2.SetActive(false);
                m_Lock3.SetActive(false);
                for (int i = 0; i < unitBase.UnLockTypeList.Count; i++)
                {
                    if (unitBase.UnLockTypeList[i] == 3) //物品
                    {
                        InitItemLock(unitBase.UnLockParamList[0], unitBase.UnLockParamList[1]);
                    }
                    else if(unitBase.UnLockTypeList[i] == 2) //星魂专精
                    {
                        InitZhuanJingLock(unitBase.UnLockParamList[i]);
                    }
                    else if (unitBase.UnLockTypeList[i] == 1) //主角等级
                    {
                        InitLevelUpLock(unitBase.UnLockParamList[i]);
                    }
                    else if (unitBase.UnLockTypeList[i] == 0) //转职
                    {
                        InitZhuanZhiLock();
                    }
                }
                // The m_CanLock and m_NoCanLock pair is only updated for locked rows that exist in
                // the table.
                if (JugleCanAct(NowSelectId))
                {
                    m_CanLock.SetActive(true);
                    m_NoCanLock.SetActive(false);
                    return;
                }
                else
                {
                    m_CanLock.SetActive(false);
                    m_NoCanLock.SetActive(true);
                    return;
                }
            }
        }
        else
        {
            m_LockPanel.SetActive(false);
            m_EquipBtn.SetActive(false);
            m_YiEquipBtn.SetActive(false);
            // When the selection equals the player's stored XingHunSelectId, m_YiEquipBtn is shown
            // in place of m_EquipBtn.
            if (GetSelectId() == NowSelectId)
            {
                m_YiEquipBtn.SetActive(true);
                m_EquipBtn.SetActive(false);
            }
            else
            {
                m_YiEquipBtn.SetActive(false);
                m_EquipBtn.SetActive(true);
            }
        }

    }
    //锁住的星魂所需物品
    public void InitItemLock(int ItemId, int NeedCount)
    {
        m_Lock3.SetActive(true);
        int nItemId = ItemId;
        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
        // Reuses the CItem already held by the control when it has one, and clears it before
        // writing the id and the current backpack count.
        CItem kItem = m_ExpItem.Item;
        if (kItem == null)
            kItem = new CItem();
        kItem.CleanUp();
        kItem.ItemId = nItemId;
        kItem.ItemCount = nItemCount;
        // Passes the required count separately from the owned count set on the item above.
        m_ExpItem.SetNeedCount(NeedCount,true,false);
        m_ExpItem.ChangeItem(kItem);
    }

    //星魂专精
    public void InitZhuanJingLock(int ZhuanJingId)
    {
        Tab_XingHunZhuanJingBase ZhuanJingBase = DataInstance<Tab_XingHunZhuanJingBase>.Instance.GetDataById(ZhuanJingId);
        if (ZhuanJingBase != null)
        {
            string ZhuanJingName = ZhuanJingBase.Name;
            // The dictionary text is the same in both branches; only the colour tag differs,
            // depending on whether the player has this ZhuanJing unit.
            if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnit(ZhuanJingId) == null)
            {
                m_Dic2.text = "[ff0a0aff]"+ StrDictionary.GetClientDictionaryString(4318,ZhuanJingName);//掌握星魂专精
            }
            else
            {
                m_Dic2.text = "[00c200ff]"+ StrDictionary.GetClientDictionaryString(4318, ZhuanJingName);//掌握星魂专精
            }      
        }
        // Shown even when the ZhuanJing row is missing, in which case m_Dic2 keeps its earlier
        // text.
        m_Lock2.SetActive(true);
    }

    //锁住的星魂转职
    public void InitZhuanZhiLock()
    {
        m_Dic1.text = StrDictionary.GetClientDictionaryString(8825);
        m_Lock1.SetActive(true);
    }

    //星魂角色等级
    public void InitLevelUpLock(int Level)
    {
        // Level serves both as the Tab_XingHunLevelUp row id and as the threshold compared against
        // XingHunLvl below.
        Tab_XingHunLevelUp XingHunLevelUpBase = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(Level);
        if (XingHunLevelUpBase!=null)
        {
            int SubLevel = XingHunLevelUpBase.SubLevel;
            int Step = XingHunLevelUpBase.Step;
            if (DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId) == null)
            {
                // This early return leaves m_Lock1 hidden, whereas a missing level-up row still
                // shows it with its previous text.
                return ;
            }
            // Picks the first colour tag when XingHunLvl is below Level and the second otherwise,
            // around the same Step/SubLevel text.
            if (GetStarSoulLevel()<Level)
            {
                m_Dic1.text = "[ff0a0aff]"+ StrDictionary.GetClientDictionaryString(4317, Step, SubLevel);
            }
            else
            {
                m_Dic1.text = "[00c200ff]"+ StrDictionary.GetClientDictionaryString(4317,Step, SubLevel);
            }
        }
        m_Lock1.SetActive(true);
    }

    public void InitAttPanel()
    {
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase==null)
        {
            return;
        }
        // An id of -1 hides the matching label slot. Index i is used directly on the three-entry
        // arrays, so rows with more than three attributes would go out of range.
        for (int i = 0; i < unitBase.AttrIdList.Count; i++)
        {
            if (unitBase.AttrIdList[i] == -1)
            {
                m_CurAttItem[i].gameObject.SetActive(false);
            }
            else
            {
                m_CurAttItem[i].gameObject.SetActive(true);
                string sAttrName = UIManager.GetAttrNameById(unitBase.AttrIdList[i]);
                m_AttName[i].text = sAttrName;
                UITool.AdjustLabelXSpace(m_AttName[i], ":");
                XingHunData  XingHunData = GameManager.gameManager.PlayerDataPool.XingHunData;
                // The builder comes from a pool and is recycled once its text is copied out, so it
                // must not be used after Recycle.
                StringBuilder sbAttrValue = MyStrBuilder.Get();
                // Values show with one colour tag while the unit is not activated and another once
                // it is.
                if (!XingHunData.IsActivityStarSoul(NowSelectId))
                {
                    sbAttrValue.Append("[a9a9a9]");
                }
                else
                {
                    sbAttrValue.Append("[399FF6FF]");
                }
                sbAttrValue.Append(UIManager.GetAttrValueTxt(unitBase.AttrValueList[i], (EPropertyType)unitBase.AttrIdList[i], 0));
                string sAttrValue = sbAttrValue.ToString();
                MyStrBuilder.Recycle(sbAttrValue);
                m_CurAttItem[i].text = sAttrValue;
            }
        }
    }
    public bool JugleCanAct(int nId)
    {
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(nId);
        // Compares MenPai values after integer division by ten, so for example 23 and 27 both give
        // 2 and match, while 31 gives 3 and fails.
        if (unitBase == null || GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 != unitBase.MenPai / 10)
        {      
            return false;
        }
        if (unitBase!=null)
        {
            bool isCan = true;
            for (int i = 0; i < unitBase.UnLockTypeList.Count; i++)
            {
                int unLockType = unitBase.UnLockTypeList[i];
                // Negative unlock types are skipped. Type 0 and any other unhandled type also
                // pass, because no switch case sets isCan for them.
                if (unLockType<0)
                {
                    continue;
                }
                else
                {
                    switch (unLockType)//1主角等级2星魂专精3物品
                    {
                        case 1:
                            if (GetStarSoulLevel()<unitBase.UnLockParamList[i])
                            {
                                isCan = false;
                            }
                            break;
                        case 2:
                            if (GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanJingUnit(unitBase.UnLockParamList[i])==null)
                            {
                                isCan = false;
                            }
                            break;
                        case 3:
                            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(unitBase.UnLockParamList[0])< unitBase.UnLockParamList[1])
                            {
                                isCan = false;
                            }
                            break;

                    }
                    // Stops at the first failing condition, so the result is true only when every
                    // checked condition holds.
                    if (!isCan)
                    {
                        return false;
                    }
                }
            }
            return isCan;
        }
        else
        {
            return false;
        }
    }


    public override void Awake()
    {
        // Must run first, since every later step uses widgets it assigns.
        InitInspector();
        NowSelectId = GetSelectId();
        InitItemList();
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_zhandouli_01_pop", m_CombatEffectRoot, 0, "zhandouli", -1, null, false);
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // The model shown follows the seeded selection; the texture line above is repeated inside
        // UpdateFakeObj.
        UpdateFakeObj(GetShowFakeObjId());
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase!=null)
        {
            // The effect is recreated only when the path differs from the one already created;
            // otherwise the existing effect is just re-activated.
            if (effectName!= unitBase.EffectPath)
            {
                if (!string.IsNullOrEmpty(effectName))
                    EffectManager.Instance.RemoveByGroupName(effectName);
                EffectManager.Instance.CreateEffect(unitBase.EffectPath, m_Eff, 0, unitBase.EffectPath, -1, null, false);
                effectName = unitBase.EffectPath;
            }
            m_Eff.SetActive(true);
        }
        RefreshPanel();
        // Called directly at the end of Awake, so the event handlers are registered and the list
        // items refreshed once setup is complete.
        OnEnable();
    }

    //刷新界面
    public void RefreshPanel()
    {
        // The power label, the list items, the lock state, the attributes, the name sprite and the
        // red dots are all rebuilt from NowSelectId.
        InitPowerByLevel();

        for (int idx = 0; idx < m_ItemGrid.GetChildList().Count; ++idx)
        {
            IllusionItem kTabCtrl = CheckAndAddComp<IllusionItem>(m_ItemGrid.GetChildList()[idx].gameObject);
            kTabCtrl.SetBattle();
            kTabCtrl.SetAct();
        }
        InitLevelUpItem();
        InitAttPanel();

        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase!=null)
        {
            m_ModleName.spriteName = unitBase.StarSoulName;
        }

        SetRedStarSoul();
    }

    public void SetSelectStarSoul(int nId)
    {
        // Re-selecting the current id does nothing, so a repeated event causes no model reload or
        // effect swap.
        if (NowSelectId != nId)
        {
            NowSelectId = nId;
            for (int idx = 0; idx < m_ItemGrid.GetChildList().Count; ++idx)
            {
                IllusionItem kTabCtrl = CheckAndAddComp<IllusionItem>(m_ItemGrid.GetChildList()[idx].gameObject);
                // Only the other items are deselected; nothing here marks the item with id nId as
                // selected.
                if (kTabCtrl.vBase.ID != nId)
                {
                    kTabCtrl.setSelect(false);
                }
            }
            UpdateFakeObj(GetShowFakeObjId());
            Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
            if (unitBase != null)
            {
                m_ModleName.spriteName = unitBase.StarSoulName;
                if (effectName != unitBase.EffectPath)
                {
                    if (!string.IsNullOrEmpty(effectName))
                        EffectManager.Instance.RemoveByGroupName(effectName);
                    EffectManager.Instance.CreateEffect(unitBase.EffectPath, m_Eff, 0, unitBase.EffectPath, -1, null, false);
                    effectName = unitBase.EffectPath;
                }
                m_Eff.SetActive(true);
            }
            RefreshPanel();
        }    
    }
    //设置红点
    public void SetRedStarSoul()
    {
        for (int idx = 0; idx < m_ItemGrid.GetChildList().Count; ++idx)
        {
            IllusionItem kTabCtrl = CheckAndAddComp<IllusionItem>(m_ItemGrid.GetChildList()[idx].gameObject);
            kTabCtrl.SetRed();
        }
    }
    //列表初始化
    public void InitItemList()
    {
        List<Tab_XingHunUnitBase> shopList = DataInstance<Tab_XingHunUnitBase>.Instance.ListData;
        NGUITools.HideChildren(m_ItemGrid, itemRoot01, 0);
        // Rows are kept only when their MenPai / 10 equals the player's, the same grouping
        // JugleCanAct checks.
        int competitionSeSkillId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        for (int i = 0; i < shopList.Count; i++)
        {
            Tab_XingHunUnitBase item = shopList[i];
            if (competitionSeSkillId == item.MenPai / 10)
            {
                // Gets a child object under the grid using itemRoot01 and m_Icon, after the grid's
                // children have been hidden above.
                GameObject go = NGUITools.GetChild(m_ItemGrid.gameObject, itemRoot01, m_Icon);
                
                IllusionItem kTabCtrl = CheckAndAddComp<IllusionItem>(go);

                kTabCtrl.InitItem(item);
                // Only the row that matches NowSelectId is marked selected when the list is built.
                if (item.ID == NowSelectId)
                {
                    kTabCtrl.setSelect(true);
                }
                m_ItemGrid.Reposition();
            }
        }
        // A final reposition and scroll reset lay out the finished list and move the view back to
        // its start position.
        m_ItemGrid.Reposition();
        m_ItemList.ResetPosition();
    }

    //幻化按钮
    public void OnClickChangeUnit()
    {
        // The request is sent only for an activated unit with an existing table row; otherwise the
        // click does nothing.
        if (GameManager.gameManager.PlayerDataPool.XingHunData.IsActivityStarSoul(NowSelectId))
        {
            Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
            if (unitBase!=null)
            {
                MessageTipManager.ShowTips(4319, unitBase.Name);
                CG_ChangeXingHunUnit msg = new CG_ChangeXingHunUnit();
                // Sent with OptType 2, which is the only difference from the OptType 1 message
                // sent by OnClickItemCultivate.
                msg.OptType = 2;
                msg.nId = NowSelectId;
                NetworkSystem.Instance.SendMessage(msg);
            }

        }
    }
    //星魂专精前往按钮
    public void OnClickZhuanJing()
    {
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase != null)
        {
            for (int i = 0; i < unitBase.UnLockTypeList.Count; i++)
            {
                // Fires the switch event with the parameter of the first type-2 unlock entry only;
                // rows with no such entry ignore the click.
                if (unitBase.UnLockTypeList[i] == 2) //星魂专精
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchToZhuanJingPanel, unitBase.UnLockParamList[i]);
                    return;
                } 
            }
        }
    }

    public void OnClickItemCultivate()
    {
        // Needs only an existing table row and, unlike OnClickChangeUnit, does not check
        // activation before sending OptType 1.
        Tab_XingHunUnitBase unitBase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(NowSelectId);
        if (unitBase!=null)
        {
            CG_ChangeXingHunUnit msg = new CG_ChangeXingHunUnit();
            msg.OptType = 1;
            msg.nId = NowSelectId;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }
}
