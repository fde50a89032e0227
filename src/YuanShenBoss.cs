/*
 * Runs a world boss selection panel. It groups boss rows of main type 15 into tiers by Class % 100
 * and picks a starting tier from the player's combat value and YuanShen level. It then fills a
 * fixed set of left-list slots with that tier's bosses. Clicking a slot stores its id in
 * CurSelectId, and each detail view (model, element attributes, reward labels, kill history, tire
 * count, attention mark) looks that id up in the table again. Awake must bind widgets and compute
 * BossCount and m_Ceng before any list is built, and Update keeps each slot's alive or respawning
 * state current.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class YuanShenBoss : ComponentBase
{
    /// <summary>
    /// Tier currently shown. It starts at 1 and is set in InitSelectionCeng (the larger of the two
    /// tiers below) or by OnClickChooseCeng. It also selects the Tab_SceneClass row 1809 + m_Ceng.
    /// </summary>
    public int m_Ceng = 1;
    /// <summary>
    /// Highest tier whose YuanShen level limit the player meets. It stays 1 when no tier qualifies.
    /// </summary>
    public int m_YuanshenCeng = 1;
    /// <summary>
    /// Highest tier whose power limit the player's combat value meets. It stays 1 when no tier
    /// qualifies.
    /// </summary>
    public int m_PowerCeng = 1;
    UIGrid m_LeftList;
    /// <summary>
    /// Id of the selected Tab_WorldBoss row. It is -1 until OnBossUnitBtnClick accepts a slot, so
    /// the lookups in the Init methods find no row and return early.
    /// </summary>
    private int CurSelectId = -1;


    GameObject m_CengPanel; //层次选择界面
    UIGrid m_CengList;
    GameObject m_UnitPrefab;
    /// <summary>
    /// Holds the 3D model of the selected boss, which renders through the fake-object camera into
    /// m_FakeTexture.
    /// </summary>
    private Games.FakeObject.FakeObject m_FakeObj;

    // Boss信息显示界面
    GameObject m_Attr;

    // 详细
    GameObject m_BossShowList;

    // buff界面
    GameObject m_CengBtn;
    GameObject m_CengPrefab;

    UILabel m_Desc; // 保底
    UILabel m_Level; // 进度
    UILabel m_Efficiency; // 效率
    UILabel m_DropEquip; //装备
    
    GameObject m_BossDrop;

    GameObject KillInfoPanel;
    UILabel[] AttrValue;
    UILabel[] KillList;
    UILabel Notice;
    UILabel TireLabel;
    GameObject AttentionSprite;
    UIAtlas m_Atlas;
    UITexture m_FakeTexture;
    UICenterOnChild CenterOnChild;
    /// <summary>
    /// Copy of the tier that InitSelectionCeng computed, kept after the player picks another tier.
    /// </summary>
    private int vRecommend;
    /// <summary>
    /// Bottom scroll limit of the tier list, in the same 45-per-row units used by
    /// OnClickShowCengList.
    /// </summary>
    private int MaxPostion;
    GameObject BossBtn;
    UIScrollView m_CengScrollView;
    /// <summary>
    /// Number of distinct tiers among type-15 bosses. It sizes the tier list and bounds the
    /// scene-class scan.
    /// </summary>
    private int BossCount;
    GameObject m_bossAttrShowGo;
    UILabel m_bossAttrShowLabel;

    /// <summary>
    /// Values for the attribute tip, filled fresh per click. Entry i pairs with m_StrId[i], so both
    /// lists must keep the same order and length.
    /// </summary>
    private List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// Dictionary ids naming the five values in m_AttrNum, in the order InitBossInfoPanel adds
    /// them.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    /// <summary>
    /// Fixed local position where the attribute tip is shown.
    /// </summary>
    private Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0f);
    /// <summary>
    /// Distinct tier numbers already counted. It stops the same Class % 100 from raising BossCount
    /// twice.
    /// </summary>
    private List<int> BossClass = new List<int>();
    
    /// <summary>
    /// Read on every access, so attention and respawn checks always use the current pool data.
    /// </summary>
    private WorldBossData BossData
    {
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
    }
    
    /// <summary>
    /// The order matters: InitInspector binds widgets and computes m_Ceng and BossCount, Init
    /// creates slots that InitLeftList fills, and InitLeftList selects the first boss before
    /// InitAttrList and InitCengList run. OnEnable is called by hand here so the model and
    /// attribute text show at once.
    /// </summary>
    public override void Awake()
    {
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(252);
        m_StrId.Add(254);
        m_StrId.Add(256);
        InitInspector();
        Init();
        InitLeftList();
        InitAttrList();
        InitCengList();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Binds widgets by fixed index from the inspector AttributeList, so reordering those lists
    /// breaks each assignment below. Ends by computing the starting tier.
    /// </summary>
    void InitInspector()
    {
        AttributeList al = GetAttrList();
        List<GameObject> lstGo = al.m_lstGameObj;
        List<UILabel> lstLabel = al.m_lstLabel;
        List<UITexture> lstTexture = al.m_lstTexture;
        List<UIButton> lstButton = al.m_lstUIButton;
        m_LeftList = lstGo[0].GetComponent<UIGrid>();
        CenterOnChild = m_LeftList.GetComponent<UICenterOnChild>();
        m_CengPanel = lstGo[1];
        m_CengList = lstGo[2].GetComponent<UIGrid>();

        m_UnitPrefab = lstGo[3];
        m_Attr = lstGo[4];
        m_BossShowList = lstGo[5];

        m_CengPrefab = lstGo[6];
        m_BossDrop = lstGo[7];

        m_Desc = lstLabel[0];
        m_Level = lstLabel[1];
        m_Efficiency = lstLabel[2];
        m_DropEquip = lstLabel[3];
        TireLabel = lstLabel[4];
        m_FakeTexture = lstTexture[0];

        // Button indices are matched to handlers by position in the list, the same way as the game
        // objects above.
        lstButton[0].onClick.Add(new EventDelegate(OnClickShowCengList));
        lstButton[1].onClick.Add(new EventDelegate(OnclickHelpBtn));
        lstButton[2].onClick.Add(new EventDelegate(OnClickEnterBtn));
        lstButton[3].onClick.Add(new EventDelegate(OnClickCloseCengList));

        // 属性查看
        lstButton[4].onClick.Add(new EventDelegate(OnBossInfoBtnClick));
        BossBtn = lstButton[4].gameObject;

        // 击杀信息
        lstButton[5].onClick.Add(new EventDelegate(OnKillInfoPanelBtnClick));
        KillInfoPanel = lstGo[11];
        lstButton[7].onClick.Add(new EventDelegate(OnCloseKillInfoBtnClick));

        // 关注按钮
        AttentionSprite = lstGo[12];
        lstButton[8].onClick.Add(new EventDelegate(OnAttentionBtnClick));

        lstButton[9].onClick.Add(new EventDelegate(OnShopBtnClick));

        m_CengBtn = lstButton[0].gameObject;
        m_FakeObj = new Games.FakeObject.FakeObject();

        // Shows the fake-object camera's render texture in the UI, which is how m_FakeObj's model
        // appears on the panel.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;


        m_CengScrollView = lstGo[13].GetComponent<UIScrollView>();

        m_bossAttrShowGo = lstGo[14];
        m_bossAttrShowLabel = lstLabel[5];

        // The five kill-history labels are found by path, not through the inspector list. Their
        // count caps how many kills InitKillInfoPanel can show.
        KillList = new UILabel[5];
        KillList[0] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc1").GetComponent<UILabel>();
        KillList[1] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc2").GetComponent<UILabel>();
        KillList[2] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc3").GetComponent<UILabel>();
        KillList[3] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc4").GetComponent<UILabel>();
        KillList[4] = transform.Find("LeftRoot/KillInfoPanel/InfoList/Desc5").GetComponent<UILabel>();
        Notice = transform.Find("LeftRoot/KillInfoPanel/Notice").GetComponent<UILabel>();
        
        InitSelectionCeng();
    }

    /// <summary>
    /// Counts tiers, then scans tiers 1..BossCount and records the highest one whose limits the
    /// player meets. Example: with three tiers, a combat value meeting the power limits of tiers 1
    /// and 2, and a level meeting only tier 1, m_PowerCeng is 2, m_YuanshenCeng is 1, and m_Ceng
    /// becomes 2.
    /// </summary>
    private void InitSelectionCeng()
    {
        // 根据玩家等级和战力
        List<Garrevex.Tab_WorldBoss> bossList = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < bossList.Count; i++)
        {
            // Class packs a main type in the hundreds and a tier in the last two digits. For
            // example, 1503 is main type 15, tier 3.
            int Class = bossList[i].Class;
            int ceng = bossList[i].Class % 100;   // 大师类型
            if ((Class / 100) == 15) // 主类型
            {
                if (!BossClass.Contains(ceng))
                {
                    BossCount++;
                    BossClass.Add(ceng);
                }
            }
        }

        long playerPower = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue;
    
        long level = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
        for (int i = 1; i <= BossCount; i++)
        {
            // Tier i's limits sit in the scene-class row 1809 + i.
            Garrevex.Tab_SceneClass data = Garrevex.DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(1809 + i);
            if (data == null)
            {
                // A missing row ends the method here, so m_Ceng, vRecommend and the tier button
                // label keep their previous values.
                return;
            }
    
            // Rows are not assumed to be ordered, so the last passing i wins, not the first
            // failing one.
            if (playerPower >= data.PowerLimit)
            {
                m_PowerCeng = i;
            }
    
            if (level >= data.YuanShenLevelLimit)
            {
                m_YuanshenCeng = i;
            }
        }
    
    
        // The player starts at whichever requirement reaches the higher tier.
        if (m_YuanshenCeng > m_PowerCeng)
        {
            m_Ceng = m_YuanshenCeng;
        }
        else
        {
            m_Ceng = m_PowerCeng;
        }
    
        vRecommend = m_Ceng;
    
        UILabel temp = m_CengBtn.transform.Find("Label").GetComponent<UILabel>();
        temp.text = StrDictionary.GetClientDictionaryString(410050, m_Ceng);
    }

    /// <summary>
    /// Opens the shop. The callback given to ShowUI then fires the set-shop event with fixed shop
    /// ids.
    /// </summary>
    void OnShopBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        UIManager.ShowUI(UIInfo.ShopUI, (b, parm) =>
        {
            CEventManager.Instance.FireEvent<int, int, int, int>(EEventType.Event_SetShopId, 700, 650101, 650110, 650111, null);
        });
    }

    #region 公共事件

    /// <summary>
    /// Registration here is paired with UnRegisterEvent in OnDisable, so attention updates arrive
    /// only while the panel is enabled.
    /// </summary>
    public override void OnEnable()
    {
        InitModel();
        InitBossAttrShow();
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
    }

    /// <summary>
    /// Also hides the boss model through OnDestroy, so it does not stay visible in the fake-object
    /// scene after the panel closes.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);

        OnDestroy();
    }

    public  void OnShow()
    {
    }

    public  void OnHide()
    {
    }

    #endregion 公共事件

    /// <summary>
    /// Creates seven pooled slots under the left grid. InitLeftList only reuses these, so a tier
    /// can show at most seven bosses before GetChild runs out of children.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < 7; i++)
        {
            GameObject item = Instantiate(m_UnitPrefab, m_LeftList.transform);
            item.SetActive(true);
        }

        UILabel temp = m_Desc;
        temp.text = StrDictionary.GetClientDictionaryString(650005);
    }

    /// <summary>
    /// Walks the whole boss table in order and fills slots one by one with the current tier's
    /// bosses. The slot name is set to the boss id because click handling and InitKillTime read the
    /// id back from the name. It ends by selecting slot 0, which refreshes the detail views for the
    /// first boss.
    /// </summary>
    public void InitLeftList()
    {
        List<Garrevex.Tab_WorldBoss> bossList = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.ListData;
        GameObject go;
        int index = 0;
        for (int i = 0; i < bossList.Count; i++)
        {
            int Class = bossList[i].Class;
            // Only bosses of main type 15 in the current tier fill slots. Slots past the tier's
            // boss count are hidden below.
            if ((Class / 100) == 15 && Class % 100 == m_Ceng)
            {
                go = m_LeftList.transform.GetChild(index).gameObject;
                go.SetActive(true);
                index++;
                UIEventListener.Get(go).onClick = OnBossUnitBtnClick;
                go.name = bossList[i].Id.ToString();
                ResetUnit(go.transform, bossList[i]);
            }
        }

        UITool.SetChildActiveFalse(index, m_LeftList.transform);

        // If the tier has no bosses, slot 0 keeps an earlier name. A name that does not parse is
        // rejected by OnBossUnitBtnClick.
        OnBossUnitBtnClick(m_LeftList.transform.GetChild(0).gameObject);
    }

    /// <summary>
    /// Fills one slot from a boss row and its Tab_RoleBaseAttr row (looked up by vData.Param). It
    /// stops early if either row is missing, leaving the slot as it was.
    /// </summary>
    void ResetUnit(Transform trans, Garrevex.Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }

        Garrevex.Tab_RoleBaseAttr Attrdata = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (Attrdata == null)
        {
            return;
        }

        string str = Attrdata.Name;
        SetButtonSelect(trans, false);
        Transform label_alive = trans.Find("Alive");
        if (label_alive != null)
        {
            Transform sub = label_alive.Find("Name");
            if (sub != null)
            {
                // The name and level are joined directly, e.g. a boss named N at level 30 shows
                // "NLv.30". The same text is set on the Alive and Die labels so either state shows
                // it.
                UIManager.SetLabel(sub.GetComponent<UILabel>(), str + "Lv." + Attrdata.Level);
            }
        }

        label_alive = trans.Find("Attention");
        if (label_alive != null)
        {
            label_alive.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
        }

        Transform label_die = trans.Find("Die");
        if (label_die != null)
        {
            Transform sub = label_die.Find("Name");
            if (sub != null)
            {
                UIManager.SetLabel(sub.GetComponent<UILabel>(), str + "Lv." + Attrdata.Level);
            }
        }

        // Only type 0 bosses show the respawn parts. InitKillTime also only updates type 0, so
        // other types never show a timer.
        if (vData.Type == 0)
        {
            trans.Find("Other").gameObject.SetActive(true);
        }
        else
        {
            trans.Find("Other").gameObject.SetActive(false);
            trans.Find("Time").gameObject.SetActive(false);
        }

        label_alive = trans.Find("Icon");
        if (label_alive != null)
        {
            UIManager.SetSprite(label_alive.GetComponent<GrayUISprite>(), vData.Icon);
        }

        int sceneId = 0;
        // For type 2 the scene point comes from the group point row's fourth param, with Param
        // read as a group point id. Other types use the attribute row's ScenePoint.
        if (vData.Type == 2)
        {
            Garrevex.Tab_GroupPoint groupPointdata = Garrevex.DataInstance<Garrevex.Tab_GroupPoint>.Instance.GetDataById(vData.Param);
            if (groupPointdata != null)
            {
                sceneId = groupPointdata.ParamList[3];
            }
        }
        else
        {
            if (Attrdata != null)
            {
                sceneId = Attrdata.ScenePoint;
            }
        }

        label_alive = trans.Find("ScenePoint");
        if (label_alive != null)
        {
            // A scene point of zero or less hides the label.
            label_alive.gameObject.SetActive(sceneId > 0);
            if (sceneId > 0)
            {
                UIManager.SetLabel(label_alive.GetComponent<UILabel>(), sceneId.ToString());
            }
        }
    }

    /// <summary>
    /// Reuses the loaded model when it already matches the selected boss's FakeObjID and only shows
    /// it again. Otherwise it loads the new one. It does nothing until a boss is selected.
    /// </summary>
    public void InitModel()
    {
        Garrevex.Tab_WorldBoss data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        if (m_FakeObj == null)
        {
            m_FakeObj = new Games.FakeObject.FakeObject();
        }

        if (m_FakeObj.FakeObjectById == null)
        {
            m_FakeObj.initFakeObject(data.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans);
        }
        else if (m_FakeObj.FakeObjectById.Id != data.FakeObjID)
        {
            m_FakeObj.initFakeObject(data.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// Fills the level-limit, efficiency and drop labels for the selected boss and current tier. It
    /// returns before touching the labels if the boss or tier row is missing.
    /// </summary>
    public void InitAttrList()
    {
        Garrevex.Tab_WorldBoss data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        Garrevex.Tab_SceneClass bossData = Garrevex.DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(1809 + m_Ceng);
        if (bossData == null)
        {
            return;
        }

        UILabel temp = m_Level;
        temp.text = StrDictionary.GetClientDictionaryString(650008, bossData.YuanShenLevelLimit.ToString());

        Garrevex.Tab_OfflineReward offlineRewardData = Garrevex.DataInstance<Garrevex.Tab_OfflineReward>.Instance.GetDataById(data.OfflineExp);
        // Bosses without an offline reward row show a fixed efficiency text and the item drop list
        // in place of the attribute block.
        if (offlineRewardData == null)
        {
            m_Efficiency.text = StrDictionary.GetClientDictionaryString(1662020);
            m_Attr.SetActive(false);
            InitBossShowList();
            m_BossDrop.SetActive(true);
            return;
        }
        else
        {
            m_Attr.SetActive(true);
            m_BossDrop.SetActive(false);
        }

        temp = m_Efficiency;
        temp.text = Utils.GetExpString(offlineRewardData.YuanShenExp);
        temp = m_DropEquip;
        // Shows the first drop level value mod 100 plus a suffix string. For example, 1205 shows
        // as 5 followed by the suffix.
        temp.text = ((offlineRewardData.ViewDroplevelList[0] % 100).ToString()) + StrDictionary.GetClientDictionaryString(1662355);

        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
    }

    // 显示boss属性
    void InitBossAttrShow()
    {
        Garrevex.Tab_WorldBoss bossdata = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (bossdata == null)
        {
            m_bossAttrShowGo.SetActive(false);
            return;
        }

        if (!m_bossAttrShowGo.activeSelf)
        {
            m_bossAttrShowGo.SetActive(true);
        }

        // Taken from a shared pool and returned at the end, so it must not be used after Recycle.
        System.Text.StringBuilder stringBuilder = MyStrBuilder.Get();


        if (bossdata.GoldAttackIce > 0)
        {
            // AppendLine puts a line break after each color tag. The label text moves each break in
            // front of its tag, and Trim removes the outer whitespace.
            stringBuilder.AppendLine("[FFEAC5]")
                .Append(StrDictionary.GetClientDictionaryString(251))
                .Append("   ")
                .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackIce < bossdata.GoldAttackIce) ? "[F93F4C]" : "[34BA45]")
                .Append(bossdata.GoldAttackIce);
        }

        if (bossdata.GoldDefenceIce > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
             .Append(StrDictionary.GetClientDictionaryString(252))
             .Append("   ")
             .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceIce < bossdata.GoldDefenceIce) ? "[F93F4C]" : "[34BA45]")
             .Append(bossdata.GoldDefenceIce);
        }

        if (bossdata.GoldAttackFire > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(253))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackFire < bossdata.GoldAttackFire) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldAttackFire);
        }

        if (bossdata.GoldDefenceFire > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
             .Append(StrDictionary.GetClientDictionaryString(254))
             .Append("   ")
             .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceFire < bossdata.GoldDefenceFire) ? "[F93F4C]" : "[34BA45]")
             .Append(bossdata.GoldDefenceFire);
        }

        if (bossdata.GoldAttackThunder > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(255))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackThunder < bossdata.GoldAttackThunder) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldAttackThunder);
        }

        if (bossdata.GoldDefenceThunder > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(256))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceThunder < bossdata.GoldDefenceThunder) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldDefenceThunder);
        }

        if (bossdata.GoldAttackElectric > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(245))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackElectric < bossdata.GoldAttackElectric) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldAttackElectric);
        }

        if (bossdata.GoldDefencekElectric > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
             .Append(StrDictionary.GetClientDictionaryString(246))
             .Append("   ")
             .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceElectric < bossdata.GoldDefencekElectric) ? "[F93F4C]" : "[34BA45]")
             .Append(bossdata.GoldDefencekElectric);
        }

        if (bossdata.GoldAttackForst > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(247))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackForst < bossdata.GoldAttackForst) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldAttackForst);
        }

        if (bossdata.GoldDefenceForst > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
            .Append(StrDictionary.GetClientDictionaryString(248))
            .Append("   ")
            .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceForst < bossdata.GoldDefenceForst) ? "[F93F4C]" : "[34BA45]")
            .Append(bossdata.GoldDefenceForst);
        }

        if (bossdata.GoldAttackSnow > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(249))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldAttackSnow < bossdata.GoldAttackSnow) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldAttackSnow);
        }

        if (bossdata.GoldDefenceSnow > 0)
        {
            stringBuilder.AppendLine("[FFEAC5]")
              .Append(StrDictionary.GetClientDictionaryString(250))
              .Append("   ")
              .Append((GameManager.gameManager.PlayerDataPool.AttrData.GoldDefenceSnow < bossdata.GoldDefenceSnow) ? "[F93F4C]" : "[34BA45]")
              .Append(bossdata.GoldDefenceSnow);
        }

        m_bossAttrShowLabel.text = stringBuilder.ToString().Replace("[FFEAC5]" + System.Environment.NewLine, System.Environment.NewLine + "[FFEAC5]").Trim();

        // With no attribute above zero the builder stays empty, so the block is hidden even though
        // it was activated above.
        if (string.IsNullOrEmpty(stringBuilder.ToString()))
        {
            m_bossAttrShowGo.SetActive(false);
        }
        MyStrBuilder.Recycle(stringBuilder);
    }

    /// <summary>
    /// Fills the drop display children in order, one per ShowItemIDList entry. The item list needs
    /// at least that many children.
    /// </summary>
    public void InitBossShowList()
    {
        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
        Garrevex.Tab_WorldBoss data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (data == null)
        {
            return;
        }

        for (int i = 0; i < data.ShowItemIDList.Count; i++)
        {
            Transform item = m_BossShowList.transform.GetChild(i);
            UIItemCtrl ht = this.CheckAndAddComp<UIItemCtrl>(item.gameObject);
            if (ht != null)
            {
                // The control's existing item is reused and cleaned before its id is replaced, so
                // no data from an earlier boss stays on it.
                Games.Item.CItem itemTemp = ht.Item;
                if (itemTemp == null)
                    itemTemp = new Games.Item.CItem();

                itemTemp.CleanUp();
                itemTemp.ItemId = data.ShowItemIDList[i];
                ht.ChangeItem(itemTemp, Utils.GetBitNumOfItemShowTypeList(EItemShowType.WorldBossRankingItem));
                ht.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
    }

    /// <summary>
    /// The boss id is read back from the slot's name. Non-numeric or negative names and ids with no
    /// table row are ignored before any state changes.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        int Id = -1;
        if (int.TryParse(go.name, out Id))
        {
            if (Id < 0)
            {
                return;
            }
        }
        else
        {
            return;
        }

        Garrevex.Tab_WorldBoss Data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(Id);
        if (Data == null)
        {
            return;
        }

        // Every slot is reset before the clicked one is marked, so only one slot is shown as
        // selected.
        ClearAllButton();
        CurSelectId = Id;
        SetButtonSelect(go.transform, true);
        CenterOnChild.CenterOn(go.transform);
        // CurSelectId has to be set before these refreshes, because each one looks the boss up by
        // that id.
        InitModel();
        InitBossAttrShow();
        InitAttrList();
        InitTirelabel();
    }

    private void ClearAllButton()
    {
        for (int i = 0; i < m_LeftList.transform.childCount; i++)
        {
            Transform child = m_LeftList.transform.GetChild(i);
            SetButtonSelect(child, false);
        }
    }

    /// <summary>
    /// A selected slot has its UIButton disabled so it cannot be clicked again. The Select/UnSelect
    /// children and ButtonSelect follow the same flag.
    /// </summary>
    void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton bt = trans.GetComponent<UIButton>();
        if (bt != null)
        {
            bt.isEnabled = !bSelect;
        }

        Transform label_button = trans.Find("Button");
        if (label_button != null)
        {
            Transform temp = label_button.Find("Select");
            if (temp != null)
            {
                temp.gameObject.SetActive(bSelect);
            }

            temp = label_button.Find("UnSelect");
            if (temp != null)
            {
                temp.gameObject.SetActive(!bSelect);
            }
        }

        label_button = trans.Find("ButtonSelect");
        if (label_button != null)
        {
            label_button.gameObject.SetActive(bSelect);
        }
    }


    /// <summary>
    /// Recomputes alive or respawning state for each slot whose name is a boss id, including hidden
    /// slots that keep an older id. A missing row ends the whole pass, not just that slot.
    /// </summary>
    public void InitKillTime()
    {
        for (int i = 0; i < m_LeftList.transform.childCount; i++)
        {
            int id = -1;
            GameObject item = m_LeftList.transform.GetChild(i).gameObject;
            if (!int.TryParse(item.name, out id) || id < 0)
            {
                continue;
            }

            Garrevex.Tab_WorldBoss Data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(id);
            if (Data == null)
            {
                return;
            }

            long leftTime = BossData.GetBossRespawnTime(Data.Id);
            // A boss counts as alive once its respawn time is earlier than server time. For
            // example, respawn 1000 at server time 1200 is alive, and respawn 1500 is still dead
            // with the remaining time shown.
            bool isAlive = leftTime < ServerTimeHelper.CurServerTime;
            if (Data.Type == 0)
            {
                Transform label_alive = item.transform.Find("Alive");
                if (isAlive)
                {
                    label_alive.gameObject.SetActive(true);
                    item.transform.Find("Die").gameObject.SetActive(false);
                    item.transform.Find("Button/UnSelect").gameObject.SetActive(true);
                    item.transform.Find("Button/DieButton").gameObject.SetActive(false);
                    item.transform.Find("Time").gameObject.SetActive(false);
                    item.transform.Find("Time").gameObject.SetActive(false);


                    label_alive = item.transform.Find("Icon");
                    if (label_alive != null)
                    {
                        GrayUISprite gray = label_alive.GetComponent<GrayUISprite>();
                        UIManager.SetSprite(gray, Data.Icon);
                        gray.ClearGray();
                    }
                }
                else
                {
                    label_alive.gameObject.SetActive(false);
                    item.transform.Find("Die").gameObject.SetActive(true);
                    item.transform.Find("Button/UnSelect").gameObject.SetActive(false);
                    item.transform.Find("Button/DieButton").gameObject.SetActive(true);
                    item.transform.Find("Time").gameObject.SetActive(true);
                    UILabel timetemp = item.transform.Find("Time").GetComponent<UILabel>();
                    timetemp.text = UITool.GetLeftTimeString(leftTime).ToString();


                    label_alive = item.transform.Find("Icon");
                    if (label_alive != null)
                    {
                        GrayUISprite gray = label_alive.GetComponent<GrayUISprite>();
                        UIManager.SetSprite(gray, Data.Icon);
                        gray.SetGray();
                    }
                }

                label_alive = item.transform.Find("Attention");
                if (label_alive != null)
                {
                    label_alive.gameObject.SetActive(BossData.IsAttentioned(Data.Id));
                }
            }
        }
    }

    /// <summary>
    /// Each run of the base class's Update refreshes the respawn timers.
    /// </summary>
    public override void Update()
    {
        InitKillTime();
    }

    /// <summary>
    /// Builds one entry per tier from BossCount down to 1, so children are created highest tier
    /// first. Each entry is named with its tier number for OnClickChooseCeng to parse.
    /// </summary>
    public void InitCengList()
    {
        GameObject item;
        for (int i = BossCount; i >= 1; --i)
        {
            item = Instantiate(m_CengPrefab, m_CengList.transform);
            item.SetActive(true);
            item.name = i.ToString();
            UILabel temp = item.transform.Find("Text").GetComponent<UILabel>();
            temp.text = StrDictionary.GetClientDictionaryString(410050, i);
            UIEventListener.Get(item).onClick = OnClickChooseCeng;
        }
    }

    /// <summary>
    /// Switching tiers refills the left list, which selects that tier's first boss and refreshes
    /// its detail views, then refreshes the attribute labels again.
    /// </summary>
    public void OnClickChooseCeng(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        //点击战力界面层次选择按钮
        int nLevel = int.Parse(vGo.name);
        UILabel label = m_CengBtn.transform.Find("Label").GetComponent<UILabel>();
        label.text = StrDictionary.GetClientDictionaryString(410050, nLevel).ToString();
        m_CengPanel.SetActive(false);

        m_Ceng = nLevel;
        InitLeftList();
        InitAttrList();
    }

    /// <summary>
    /// Scrolls the tier list so the current tier is in view. With rows 45 units apart and four
    /// visible, tiers up to 4 need no scroll. Example: with 10 tiers and m_Ceng 7, MaxPostion is
    /// 270 and position is 135, so the panel moves to y = -111 and the clip offset becomes 135.
    /// Moving both by the same amount keeps the content in place on screen.
    /// </summary>
    public void OnClickShowCengList()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        m_CengPanel.SetActive(true);
        MaxPostion = 45 * (BossCount - 4);
        int position;
        if (m_Ceng <= 4)
        {
            position = 0;
        }
        else
        {
            position = Mathf.Min(45 * (m_Ceng - 4), MaxPostion);
        }

        m_CengScrollView.panel.transform.localPosition = new Vector3(m_CengScrollView.panel.transform.localPosition.x, 24 - position, 0);
        m_CengScrollView.panel.clipOffset = new Vector2(0, position);
    }

    public void OnClickCloseCengList()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        m_CengPanel.SetActive(false);
    }

    public void OnclickHelpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        string content = StrDictionary.GetClientDictionaryString(650007);
        // The dictionary text holds literal backslash-n pairs, which are turned into real line
        // breaks here.
        HelpTipsUI.OpenWaitBox(content.Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(650006));
    }

    public void OnClickEnterBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        // Sends the request with whatever id is selected, including -1 if no boss was ever
        // selected.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    /// <summary>
    /// Called from OnDisable as well as by Unity, so hiding the model must be safe to repeat.
    /// </summary>
    private void OnDestroy()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj();
        }
    }

    #region 属性查看

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        InitBossInfoPanel();
    }

    
    /// <summary>
    /// Collects five boss values in the same order as m_StrId and shows them in a tip at a fixed
    /// position. The debug log only prints the button's position in UI root space and does not
    /// affect placement.
    /// </summary>
    private void InitBossInfoPanel()
    {
        Garrevex.Tab_WorldBoss Data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data == null)
        {
            return;
        }

        m_AttrNum.Clear();
        //hp
        m_AttrNum.Add(Data.MaxHP);
        //物攻
        m_AttrNum.Add(Data.PAttack);
        //物防
        m_AttrNum.Add(Data.PMDefense);
        //命中
        m_AttrNum.Add(Data.Hit);
        //闪避
        m_AttrNum.Add(Data.Dodge);

        LogModule.DebugLog(UIRoot.list[0].transform.InverseTransformPoint(this.BossBtn.transform.position));

        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }

    #endregion

    #region 击杀信息界面

    public void OnKillInfoPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        InitKillInfoPanel();
    }

    /// <summary>
    /// The popup animation starts before the list check, so the panel opens even when no kill data
    /// comes back.
    /// </summary>
    private void InitKillInfoPanel()
    {
        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.RootType.PopUI, KillInfoPanel, false, null, null);
        List<Garrevex.WELTATROBossKillInfo> killInfoList = BossData.GetBossKillInfo(CurSelectId);
        if (killInfoList == null)
        {
            return;
        }

        if (killInfoList.Count <= 0)
        {
            Notice.gameObject.SetActive(true);
            UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
        }
        else
        {
            Notice.gameObject.SetActive(false);
        }

        // Kills are shown newest first by reading from the end. For example, 7 entries fill the
        // five labels with entries 6 down to 2, and 2 entries fill labels 0 and 1 and hide the
        // other three.
        int index = killInfoList.Count - 1;
        for (int i = 0; i < KillList.Length; i++)
        {
            if (index < 0)
            {
                KillList[i].gameObject.SetActive(false);
            }
            else
            {
                KillList[i].gameObject.SetActive(true);

                UIManager.SetLabel(KillList[i], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, killInfoList[index].KillerName)));
                Transform subTrans = KillList[i].transform.Find("Time");
                if (subTrans != null)
                {
                    UIManager.SetLabel(subTrans.GetComponent<UILabel>(), UITool.GetWorldBossKillTime(killInfoList[index].KillTime));
                }

                index--;
            }
        }
    }

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        // The close animation runs first, and the panel is deactivated in the callback once it
        // finishes.
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel, null, false, null);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

    #endregion

    #region 限制

    /// <summary>
    /// Shows used entries over the maximum for the boss's Tired group. For example, 3/3 shows the
    /// count in the highlight quality color because the limit is reached.
    /// </summary>
    private void InitTirelabel()
    {
        Garrevex.Tab_WorldBoss Data = Garrevex.DataInstance<Garrevex.Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (Data != null)
        {
            int tempCount;
            int enterCount = BossData.GetWorldBossTireCount(Data.Tired, out tempCount);
            string strCount = enterCount.ToString();
            if (enterCount >= tempCount)
            {
                strCount = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], strCount);
            }
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor(ColorManager.UITextColor[1], strCount + "/" + tempCount.ToString()));
        }
    }

    #endregion 限制

    #region 关注

    public void OnAttentionBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SystemSound.UI_ClickTabToggle);
        // Sends the opposite of the current attention state. The local flag changes only when the
        // response raises the update event.
        bool bAdd = !BossData.IsAttentioned(CurSelectId);
        Garrevex.CG_AttentionWorldBoss_Ask pak = new Garrevex.CG_AttentionWorldBoss_Ask();
        pak.BossId = CurSelectId;
        pak.Add = bAdd;
        Garrevex.NetworkSystem.Instance.SendMessage(pak);
    }

    /// <summary>
    /// The mark is refreshed from the pool for the current selection, not for nBossId, so a reply
    /// about another boss still leaves the mark correct.
    /// </summary>
    private void UpdateWorldBossAttention(int nBossId, bool bAdd)
    {
        if (bAdd)
        {
            MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(11158));
        }
        else
        {
            MessageTipManager.ShowTips(11169);
        }

        AttentionSprite.SetActive(BossData.IsAttentioned(CurSelectId));
    }

    #endregion 关注
}
