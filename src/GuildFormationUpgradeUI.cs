/*
 * Drives the guild formation upgrade panel: it builds one row per formation, shows the selected
 * formation's details and upgrade cost, and sends upgrade requests. Awake binds widgets from
 * AttributeList slots, builds the rows through UpdateFormation, then subscribes to events. A row
 * click goes to MailListMemberOnClick, which calls ShowFormation for that row's formation index.
 * The upgrade button sends a request and remembers the row in m_itemForUpgrade;
 * Event_ShowFormation then reaches ShowFormationUpgrade. All display paths reload m_FormationList
 * from PlayerDataPool and read two tables keyed by formation index times 1000. The static alert
 * checks use those same keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

/// <summary>
/// 帮会阵法升级UI，用于处理UI的显示工作
/// </summary>


public class GuildFormationUpgradeUI : ComponentBase
{
    /// <summary>
    /// Formation index currently shown in the detail panel. ShowFormation sets it and
    /// UpgradeBtnOnClick reads it; it stays 0 until a formation is shown, and the upgrade handler
    /// ignores values below 1.
    /// </summary>
    public int m_CurIndex;
    #region UI component
    /// <summary>
    /// The widget fields below are filled in Awake from fixed AttributeList slot indices, so the
    /// prefab's slot order must match those indices.
    /// </summary>
    public UISprite m_DescIcon;
    public UILabel m_DescTitleLabel;
    public UILabel m_DescDetailLabel;
    //阵法属性区

    public UILabel m_currentLabel;
    public UILabel m_currentValue;
    public UILabel m_levelCurrentValue;
    public UILabel m_levelAfterValue;
    public UILabel m_upgradeLabel;
    public UILabel m_upgradeCurrentValue;
    public UILabel m_upgradeAfterValue;

    public UISprite m_levelArrowSprite;
    public UISprite m_upgradeArrowSprite;
    //升级货币区
    public UISprite m_CoinOneSprite;
    public UISprite m_CoinTwoSprite;
    public UILabel m_CoinOneLabel;
    public UILabel m_CoinTwoLabel;
    //阵法列表区
    private GameObject itemRoot01;
    public UIGrid m_FormationGrid;
    private UIScrollView m_FormationView;
    public GameObject m_PrefFormationListMember;
    /// <summary>
    /// Levels indexed by formation index; entry 0 never gets a row. Methods reload it from
    /// PlayerDataPool before reading it, so it reflects the pool at the time of each call.
    /// </summary>
    public List<int> m_FormationList = new List<int>();//阵法等级list
    /// <summary>
    /// Its m_FormationIndex decides what ShowFormation displays, and UpgradeBtnOnClick copies it
    /// into m_itemForUpgrade.
    /// </summary>
    GuildFormationUnit m_currentSelectItem;     //记录当前选中的Item
    /// <summary>
    /// Set only when an upgrade request is sent, so ShowFormationUpgrade relabels the row that was
    /// upgraded even if the selection has changed since.
    /// </summary>
    GuildFormationUnit m_itemForUpgrade;        //用来更新等级
    public UISprite m_UpgradeBtnSprite;         //升级按钮图片
    public UISprite m_UpgradeBtnAlert;          //升级按钮红点
    public UISprite m_UpgradeBtnManjiSprite;    //升级按钮满级图片

    #endregion
    /// <summary>
    /// Lets the first selection, which UpdateFormation makes automatically, happen without the
    /// click sound.
    /// </summary>
    private bool IsFirst = true;
    /// <summary>
    /// Element i is the row for formation i + 1, because rows start at formation index 1.
    /// </summary>
    private List<GuildFormationUnit> m_FormationUnitList = new List<GuildFormationUnit>(); //所有阵法项的队列

    //阵法图标是否显示百分号标识
    bool numPercentMark = false;

    private UICommonTitle m_title;

    //升级按钮闪光特效名字
    string m_EffectName = "WSUIeffect/WS_UI_shili_01";

    #region Component

    /**
     * @功能：加载预制体
     */
    public override void Awake()
    {
        m_PrefFormationListMember = transform.Find("FormationList/ScrollList/GuildFormationUnit").gameObject;

        AttributeList data = transform.GetComponent<AttributeList>();

        m_DescIcon = data.m_lstGameObj[0].GetComponent<UISprite>();
        m_DescTitleLabel = data.m_lstGameObj[1].GetComponent<UILabel>();
        m_DescDetailLabel = data.m_lstGameObj[2].GetComponent<UILabel>();
        //
        m_currentLabel = data.m_lstGameObj[3].GetComponent<UILabel>();
        m_currentValue = data.m_lstGameObj[4].GetComponent<UILabel>();
        m_levelCurrentValue = data.m_lstGameObj[5].GetComponent<UILabel>();
        m_levelAfterValue = data.m_lstGameObj[6].GetComponent<UILabel>();
        m_upgradeLabel = data.m_lstGameObj[7].GetComponent<UILabel>();
        m_upgradeCurrentValue = data.m_lstGameObj[8].GetComponent<UILabel>();
        m_upgradeAfterValue = data.m_lstGameObj[9].GetComponent<UILabel>();

        m_levelArrowSprite = data.m_lstGameObj[10].GetComponent<UISprite>();
        m_upgradeArrowSprite = data.m_lstGameObj[11].GetComponent<UISprite>();

        m_CoinOneSprite = data.m_lstGameObj[12].GetComponent<UISprite>();
        m_CoinTwoSprite = data.m_lstGameObj[13].GetComponent<UISprite>();
        m_CoinOneLabel = data.m_lstGameObj[14].GetComponent<UILabel>();
        m_CoinTwoLabel = data.m_lstGameObj[15].GetComponent<UILabel>();

        m_FormationGrid = data.m_lstGameObj[16].GetComponent<UIGrid>();
        m_PrefFormationListMember = data.m_lstGameObj[17];

        m_UpgradeBtnSprite = data.m_lstGameObj[18].GetComponent<UISprite>();
        m_UpgradeBtnAlert = data.m_lstGameObj[20].GetComponent<UISprite>();
        m_UpgradeBtnManjiSprite = data.m_lstGameObj[21].GetComponent<UISprite>();

        // Same UI id 169 that CloseBtnOnClick closes; the title bar is set to show the listed
        // money types.
        m_title = CheckAndAddComp<UICommonTitle>(data.m_lstGameObj[22]);
        m_title.Init(169, true, false, MONEYTYPE.MONEYTYPE_BindMoney,
                     MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);

        m_FormationView = data.m_lstGameObj[23].GetComponent<UIScrollView>();
        // First button slot is the upgrade button.
        data.m_lstUIButton[0].onClick.Add(new EventDelegate(UpgradeBtnOnClick));

        // Created once and passed to both HideChildren and GetChild when rows are rebuilt.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }


        //创建阵法栏
        UpdateFormation();

        // Events are subscribed only after the rows are built, through the same method Unity uses
        // on enable.
        OnEnable();
    }

    public override void OnEnable()
    {
        // Event_ShowFormation carries a formation index for ShowFormationUpgrade;
        // Event_UpdateFormation rebuilds the whole list. Each registration is matched by an
        // unregister in OnDisable.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowFormation, ShowFormationUpgrade);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFormation, UpdateFormation);
    }

    public override void OnDisable()
    {
        // Fired before unsubscribing, each time the panel is disabled.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritMission);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowFormation, ShowFormationUpgrade);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFormation, UpdateFormation);
    }
    #endregion

    #region 更新整个阵法

    /// <summary>
    /// 
    /// /**
    /// * @功能：更新阵法栏
    /// */
    /// </summary>
    public void UpdateFormation()
    {
        // Existing rows are hidden before the rebuild; GetChild below is given the same itemRoot01
        // node and the prefab to obtain each row.
        if (m_FormationGrid.transform.childCount != 0)
            NGUITools.HideChildren(m_FormationGrid, itemRoot01, 0);
        m_FormationList.Clear();
        m_FormationList.AddRange(GameManager.gameManager.PlayerDataPool.GuildFormationList);
        m_FormationUnitList.Clear();

        // Starts at 1; for example, a list of five levels gives four rows, for formations 1 to 4.
        for (int i = 1; i < m_FormationList.Count; ++i)
        {
            GameObject FormationListMember = NGUITools.GetChild(m_FormationGrid.gameObject, itemRoot01, m_PrefFormationListMember);
            GuildFormationUnit m_itemScript = CheckAndAddComp<GuildFormationUnit>(FormationListMember);
            // Passes the level and the formation index; the index is later read back as
            // m_FormationIndex.
            m_itemScript.SetFormationList(m_FormationList[i], i);//初始阵法数据
            UIEventListener.Get(FormationListMember).onClick = MailListMemberOnClick;

            m_FormationUnitList.Add(m_itemScript);
            // Auto-selects formation 1 only while nothing is selected, so later rebuilds keep the
            // current selection.
            if (m_currentSelectItem == null && i == 1)
                MailListMemberOnClick(FormationListMember);

        }
        // Runs once after all rows exist, so the grid layout and scroll position match the final
        // row count.
        m_FormationGrid.Reposition();
        m_FormationView.ResetPosition();
    }
    #endregion

    #region 什么东西 - 点击单项阵法时触发

    /*
      * @功能：选中阵法列表项
      * @参数：go Item物体
      */
    private void MailListMemberOnClick(GameObject go)
    {
        // Every call after the first plays the sound, including calls from real clicks.
        if (!IsFirst) GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        IsFirst = false;

        // 先复原上次选中的
        if (m_currentSelectItem != null)
        {
            // The previous row's backgrounds are swapped back, and its data is re-applied with its
            // current level to restore its unselected display.
            m_currentSelectItem.m_selectedBg.SetActive(false);
            m_currentSelectItem.m_unSelectedBg.SetActive(true);
            int index = m_currentSelectItem.m_FormationIndex;
            m_currentSelectItem.SetFormationList(m_FormationList[index], index);
        }

        if (go != null)
        {
            // CheckAndAddComp is used so the row has a GuildFormationUnit even if it was not added
            // yet.
            GuildFormationUnit m_itemScript = CheckAndAddComp<GuildFormationUnit>(go);

            if (m_itemScript != null)
            {
                m_currentSelectItem = m_itemScript;
                m_itemScript.m_selectedBg.SetActive(true);
                m_itemScript.m_unSelectedBg.SetActive(false);
                // Detail panel, red dots and cost are all refreshed through ShowFormation.
                ShowFormation(m_itemScript.m_FormationIndex);
            }
        }
    }
    #endregion
    #region 刷新阵法

    /*
     * @功能：升级单项阵法后，该项阵法等级置为选中并不进行其他变化，选中的其他项隐去选中效果
    */
    public void ShowFormationUpgrade(int index)
    {
        //播放选择阵法图片弹起特效
        EffectManager.Instance.CreateEffect(m_EffectName, m_DescIcon.gameObject, 0, m_EffectName, 5000);

        // If the upgraded formation is still selected, the full detail refresh covers everything;
        // otherwise only the upgraded row's level label and the red dots change.
        if (m_currentSelectItem.m_FormationIndex == index)
        {
             ShowFormation(index);
        }
        else
        {
            //重置数据容器
            m_FormationList.Clear();
            // Reloaded so the new level from the pool is used for the label below.
            m_FormationList.AddRange(GameManager.gameManager.PlayerDataPool.GuildFormationList);

            // Used only to stop early when the formation has no type row.
            Tab_GuildFormationTypeNew tabGuildFormationType = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
            if (tabGuildFormationType == null)
            {
                //表里找不到
                LogModule.DebugLog("表Tab_GuildFormationTypeNew中的ID為" + (index * 1000) + "的字段缺失");
                return;
            }

            //刷新等级标签
            if (m_itemForUpgrade != null)
            {
                // Label text is a dictionary string, a space, then the new level; the pooled
                // builder is recycled after ToString.
                StringBuilder numStr = MyStrBuilder.Get();
                numStr.Append(StrDictionary.GetClientDictionaryString(1663086));//（Lv
                numStr.Append(" ");
                numStr.Append(m_FormationList[index]);
                string levelStr = numStr.ToString();
                MyStrBuilder.Recycle(numStr);
                m_itemForUpgrade.m_LevelLabel.text = levelStr;
                for (int i = 0; i < m_FormationUnitList.Count; i++)
                {
                    // Row i is checked with formation i + 1 and its level.
                    m_FormationUnitList[i].m_Alert.SetActive(CheckGuildFormationAlertByIndex(m_FormationList[i + 1], i + 1));
                }
            }
        }
    }

    /**
     * @功能：显示阵法详情
    */
    public void ShowFormation(int index)
    {
        // Set before any early return, so the upgrade button targets this index even if a table
        // row is missing.
        m_CurIndex = index; 
        //阵法图标
        string descIcon;
        //重置数据容器
        m_FormationList.Clear();
        m_FormationList.AddRange(GameManager.gameManager.PlayerDataPool.GuildFormationList);

        // Key scheme: formation 3 at level 7 reads type row 3000 and base row 3007, and row 3008
        // for the next level below.
        Tab_GuildFormationTypeNew tabGuildFormationType = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
        Tab_GuildFormationBase tabGuildFormationBase = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(index * 1000 + m_FormationList[index]);
        if (tabGuildFormationType == null)
        {
            //表里找不到
            LogModule.DebugLog("表Tab_GuildFormationTypeNew中的ID為" + (index * 1000) + "的字段缺失");
            return;
        }
        if (tabGuildFormationBase == null)
        {
            //表里找不到
            LogModule.DebugLog("表Tab_GuildFormationBase中的ID為" + (index * 1000 + m_FormationList[index])+ "的字段缺失");
            return;
        }

        //刷新等级标签
        if (m_currentSelectItem != null)
            m_currentSelectItem.SetLevelLabel(tabGuildFormationType, m_FormationList[index]);
       
        //重置阵法红点
        for (int i = 0; i < m_FormationUnitList.Count; i++)
        {
            // Red dots of all rows are recomputed, since one upgrade or balance change can affect
            // several of them.
            m_FormationUnitList[i].m_Alert.SetActive(
                CheckGuildFormationAlertByIndex(m_FormationList[i + 1], i + 1));
        }

        #region 刷新阵法图标和介绍

        descIcon = tabGuildFormationType.Icon;

        m_DescIcon.spriteName = descIcon;
        m_DescTitleLabel.text = tabGuildFormationType.Name;
        m_DescDetailLabel.text = StrDictionary.GetClientDictionaryString(tabGuildFormationType.FormationDesc);

        // Current level shown in the detail panel.
        m_levelCurrentValue.text = m_FormationList[index].ToString();

        #endregion
        #region 刷新阵法属性
        m_currentLabel.text = StrDictionary.GetClientDictionaryString(tabGuildFormationBase.CurrID);
        m_upgradeLabel.text = StrDictionary.GetClientDictionaryString(tabGuildFormationBase.DictID);
        // GetAttrByType must run here, before the branch below, because it sets numPercentMark for
        // this attribute type.
        m_currentValue.text = GetAttrByType((EPropertyType)tabGuildFormationBase.AttrType).ToString(); 
          if (numPercentMark)
          {
            // Percent values are stored times 100: 250 displays as 2.5%.
            m_upgradeCurrentValue.text = (tabGuildFormationBase.PersonAttr/100.0f).ToString()+"%"; 
          }
          else
          {
              m_upgradeCurrentValue.text = tabGuildFormationBase.PersonAttr.ToString();
          }
        #endregion
        #region 刷新阵法升级后属性

            /*
             * 格式1：未检测到等级上限，代表阵法未升到只大等级
             * 格式2：检测到等级上限，代表阵法升到只大等级
             */

            Tab_GuildFormationBase tabGuildFormationBase1 = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(m_CurIndex * 1000 + m_FormationList[m_CurIndex] + 1);//此等级的下一级


            // A row for level + 1 means the formation can still be upgraded; no row means it is at
            // its maximum level.
            if (tabGuildFormationBase1 != null)//代表阵法未大等级
            {
                // Next level shown is the current level plus one.
                m_levelAfterValue.text = (m_FormationList[index] + 1).ToString();
                if (numPercentMark)
                {
                    m_upgradeAfterValue.text=(tabGuildFormationBase1.PersonAttr / 100.0f).ToString() + "%";
                }
                else
                {
                    m_upgradeAfterValue.text=tabGuildFormationBase1.PersonAttr.ToString();
                }
                m_levelArrowSprite.gameObject.SetActive(true);//设置为可见
                m_upgradeArrowSprite.gameObject.SetActive(true);
                m_UpgradeBtnSprite.gameObject.SetActive(true);//设置为可见
                // Upgrade button red dot mirrors the selected row's red dot, computed above.
                m_UpgradeBtnAlert.gameObject.SetActive(m_currentSelectItem.m_Alert.activeSelf);//红点是否可见和RefreshGuildformationAlert函数中条件有关
                m_UpgradeBtnManjiSprite.gameObject.SetActive(false);//设置为不可见
            }
            else
            {
                // At maximum level the next-level texts are cleared, the arrows and upgrade button
                // are hidden, and the max-level image is shown.
                m_levelAfterValue.text = "";
                m_upgradeAfterValue.text = "";
                m_levelArrowSprite.gameObject.SetActive(false);//设置为不可见
                m_upgradeArrowSprite.gameObject.SetActive(false);
                m_UpgradeBtnSprite.gameObject.SetActive(false);//设置为不可见
                m_UpgradeBtnManjiSprite.gameObject.SetActive(true);//设置为可见
            }
        
        #endregion

        #region 刷新阵法升级货币栏

        // Only the first cost entry that is not -1 is shown; later entries are skipped by the
        // break. If all entries are -1, the previous sprite and text stay.
        for (int i = 0; i < tabGuildFormationBase.CostTypeList.Count; i++)
        {
            if (tabGuildFormationBase.CostTypeList[i] != -1)//如果设置为-1则代表该项不显示
            {
                m_CoinOneSprite.spriteName = Utils.GetMoneyIcon((MONEYTYPE)tabGuildFormationBase.CostTypeList[i]);
                m_CoinOneLabel.text = SetCostCoinColor(tabGuildFormationBase.CostMoneyList[i]);
                break;
            }
            
        }
        // Second coin reuses the first coin's sprite, but its label shows the guild money balance.
        m_CoinTwoSprite.spriteName = m_CoinOneSprite.spriteName;
        SetMoneyCount(m_CoinTwoLabel, MONEYTYPE.MONEYTYPE_GuildMoney);

#endregion

        //刷新阵法红点
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildFormationAlert);

        //刷新主面板 “帮会” 阵法按钮红点
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeGuildChooseTabRed);
        
    }
    #endregion

    #region 升级

    /**
     * @功能：格式化阵法所需货币数量
     */
    private string SetCostCoinColor(int cost)
    {
        // Cost is compared with the balance returned for money type 9; the text gets one color tag
        // when that balance is below the cost, and another otherwise.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(9) < cost)
        {
            return "[F93F4C]" + cost;
        }
        return "[FBFFFF]" + cost;
    }
    /**
     * @功能：升级按钮事件，生成升级协议数据发送发送
    */
    public void UpgradeBtnOnClick()
    {
        // Index 0 means no formation has been shown yet.
        if (m_CurIndex < 1 )
            return;
        Tab_GuildFormationTypeNew tabGuildFormationType = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(m_CurIndex * 1000);
        if ( tabGuildFormationType != null)
        {
            // Player level below the formation's LevelLimit shows a tip and sends nothing.
            if (Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level < tabGuildFormationType.LevelLimit)
            {
                MessageTipManager.ShowTips(3554);//升级至[1]级开启[2](#{2120})
                return;
            }
            CG_UpgradePlayerFormation sendData = new CG_UpgradePlayerFormation();
            sendData.GuildId = GameManager.gameManager.PlayerDataPool.GuildId;
            sendData.FormationIndex = m_CurIndex;//提交阵法下标
            // Remembered before sending so the later Event_ShowFormation can relabel this row.
            m_itemForUpgrade = m_currentSelectItem;
            NetworkSystem.Instance.SendMessage(sendData);
        }
        else
        {
            //表里找不到
            LogModule.DebugLog("表Tab_GuildFormationTypeNew中的ID為" + (m_CurIndex * 1000) + "的字段缺失");
        }


    }
    #endregion

    #region 按钮事件

    /**
     * @功能：介绍按钮事件，打开介绍界面
     */
    public void IntroduceBtnOnClick()
    {
        // Opens the help box with a title and body taken from dictionary entries, left aligned.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString_WithNameSex(3522),
                        StrDictionary.GetClientDictionaryString(3521),
                        NGUIText.Alignment.Left);
    }

    /**
     * @功能：关闭按钮事件，打开关闭界面
     */
    public void CloseBtnOnClick()
    {
        // Closes this panel by the same UI id used for the title bar.
        UIManager.CloseUI(169);
    }



    /// <summary>
    /// 设置显示过长数字方法
    /// </summary>
    private void SetMoneyCount(UILabel label, MONEYTYPE eMoney)
    {
        // Picks the largest unit whose divisor leaves a nonzero quotient, and uses integer
        // division, so fractions are dropped.
        long count = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
        // Example: 350,000,000 fails the two larger tests, and the 100,000,000 test gives 3, so
        // the label reads 3 followed by dictionary entry 1663032.
        if (count / 10000000000000000 > 0)
        {
            count /= 10000000000000000;
            label.text = count + StrDictionary.GetClientDictionaryString(1663030);
            return;
        }
        if ((count / 1000000000000) > 0)
        {
            count /= 1000000000000;
            label.text = count + StrDictionary.GetClientDictionaryString(1663031);//兆
            return;
        }
        if ((count / 100000000) > 0)
        {
            count /= 100000000;
            label.text = count + StrDictionary.GetClientDictionaryString(1663032);//亿
            return;
        }
        if ((count / 1000000) > 0)
        {
            // Values from 1,000,000 up to the next threshold are shown in units of 10,000; for
            // example, 2,500,000 becomes 250. Values below 1,000,000 fall through and show in
            // full.
            count /= 10000;
            label.text = count + StrDictionary.GetClientDictionaryString(1663033);//万
            return;
        }
        label.text = count.ToString();
    }
    #endregion

    /**
     * @功能：技能数值，连接技能表
     * @param   Type 属性类型（表）
     */
    public long GetAttrByType(Garrevex.EPropertyType Type)
    {
        // Types not listed below return 0 and leave numPercentMark as it was.
        long outValue = 0;
        switch (Type)
        {
            // Flat attribute types clear numPercentMark; the percent types further down set it.
            case Garrevex.EPropertyType.EProperty_HpMax:  //气血加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_PMDefence:    //物理防御加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.PMDefence;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_PMAttack:    //物理攻击加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.PMAttack;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_Miss:    //躲闪加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.Miss;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_Hit:   //命中加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.Hit;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_ElemAttack:   //法术攻击加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.ElemAttack;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_ElemDefence:  //法术防御加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.ElemDefence;
                numPercentMark = false;
                break;
            case Garrevex.EPropertyType.EProperty_BaseMaxHpPercent:   //  气血百分比加成
                //表里面的数值/100即为百分比的数值
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.BaseMaxHp;
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_BasePMAttackPercent:   //基础攻击力百分比加成
                //根据不同门派来获取不同的属性值
                if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai == 10 || GameManager.gameManager.PlayerDataPool.AttrData.MenPai == 40)
                {
                    // MenPai 10 or 40 reads PAttack, and 20 or 30 reads MAttack; any other value
                    // leaves 0.
                    outValue = GameManager.gameManager.PlayerDataPool.AttrData.PAttack;
                }
                if (GameManager.gameManager.PlayerDataPool.AttrData.MenPai == 20 || GameManager.gameManager.PlayerDataPool.AttrData.MenPai == 30)
                {
                    outValue = GameManager.gameManager.PlayerDataPool.AttrData.MAttack;
                }
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_BasePMDefencePercent:  //基础物攻防御百分比加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.BasePMDefence;
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_BaseHitPercent:  //基础命中值百分比加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.BaseHit;
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_BaseMissPercent:  //基础闪避百分比加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.BaseMiss;
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_ElemAttackPercent:  //基础法术攻击百分比加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.ElemAttack;
                numPercentMark = true;
                break;
            case Garrevex.EPropertyType.EProperty_ElemDefencePercent:  //基础法术防御百分比加成
                outValue = GameManager.gameManager.PlayerDataPool.AttrData.ElemDefence;
                numPercentMark = true;
                break;
        }
        return outValue;
    }

    /// <summary>
    /// 判断帮会阵法是否有升级按钮的红点
    /// </summary>
    /// <returns></returns>
    public static bool CheckGuildFormationAlert()
    {
        // True when any formation from index 1 up passes all of these tests: its current and next
        // level rows exist, its type row exists, the player level meets LevelLimit, and every cost
        // entry is affordable.
        bool isFormAlert = false;
        // Players outside a guild (GuildId not above 0) always get false.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {            
            List<int> levelList = GameManager.gameManager.PlayerDataPool.GuildFormationList;
            int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            // A list with one entry or fewer has no formations, since index 0 is not one.
            if (levelList != null && levelList.Count > 1)
            {
                for (int i = 1; i < levelList.Count; i++ )
                {
                    // Same key scheme as ShowFormation: index times 1000 plus level.
                    Tab_GuildFormationBase formationBase = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(i * 1000 + levelList[i]);
                    if (formationBase != null)
                    {
                        // Without a next-level row the formation is maxed and raises no red dot.
                        Tab_GuildFormationBase formationBase1 = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(i * 1000 + levelList[i] + 1);
                        if (formationBase1 != null)
                        {
                            Tab_GuildFormationTypeNew formationTypeNew = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(i * 1000);
                            if (formationTypeNew != null)
                            {
                                if (playerLevel >= formationTypeNew.LevelLimit)
                                {
                                    for (int j = 0; j < formationBase.CostTypeList.Count; j++)
                                    {
                                        // Stops at the first cost the player cannot pay, so
                                        // isFormAlert is set only when the loop reaches the last
                                        // entry; an empty cost list never sets it.
                                        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(formationBase.CostTypeList[j]) < formationBase.CostMoneyList[j])
                                        {
                                            break;
                                        }
                                        if (j == formationBase.CostTypeList.Count - 1)//匹配到最后一个类型都能提升
                                        {
                                            isFormAlert = true;
                                        }
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }

     
        }
        return isFormAlert;
    }

    /// <summary>
    /// Same tests as CheckGuildFormationAlert for one formation, but with no guild check; the
    /// caller passes the level.
    /// </summary>
    public static bool CheckGuildFormationAlertByIndex(int level, int index)
    {
        Tab_GuildFormationTypeNew formationTypeNew = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
        if (formationTypeNew != null)
        {
            Tab_GuildFormationBase formationBase = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(index * 1000 + level);
            if (formationBase != null)
            {
                Tab_GuildFormationBase formationBase1 = DataInstance<Tab_GuildFormationBase>.Instance.GetDataById(index * 1000 + level + 1);
                if (formationBase1 != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= formationTypeNew.LevelLimit)
                    {
                        // Returns true only when every cost entry up to the last is affordable; an
                        // empty cost list gives false.
                        for (int j = 0; j < formationBase.CostTypeList.Count; j++)
                        {
                            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(formationBase.CostTypeList[j]) < formationBase.CostMoneyList[j])
                            {
                                break;
                            }
                            if (j == formationBase.CostTypeList.Count - 1)//匹配到最后一个类型都能提升
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        // Any missing table row or failed test ends here.
        return false;
    }
}
