/*
 * Builds one reward-recovery panel. Init stores a Tab_FindRewardClass row, the recoverable and VIP
 * counts and a stage, then SetStage rebuilds the item grid, the cost label and the count label in
 * that order. AddItem hides the previous grid children and adds fixed items, experience, the
 * FindType-specific items from the Add* helpers and a gold item, each shown through a
 * FindRewardItem on a node obtained from the template. The helpers share the fields nStage and
 * vCurTab and the Tab_FindRewardBase row, and most amounts are a stage ratio times a table value
 * times Ratio. A click either sends the request directly when exactly one recovery remains, or
 * opens a confirmation panel and passes the current state to it by event.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// FindReward — 找回奖励面板
/// 功能: 显示可找回奖励详情、计算不同阶段的奖励值、
///       根据 findType(活动/日常/副本/军团副本/战宠副本)生成物品列表
/// </summary>
public class FindReward : ComponentBase
{
    // ─── 组件引用 ───
    private UILabel m_FindTime;          // 找回次数标签
    /// <summary>
    /// Template passed to NGUITools.GetChild for every reward entry added to the grid.
    /// </summary>
    private GameObject m_ItemTag;        // 物品模板
    private UIGrid m_Gird;              // 物品网格
    public UISprite m_MoneyTypeSrpite;   // 货币类型图标(可被外部引用)
    private UILabel m_MoneyLabel;       // 找回费用标签
    private GameObject m_Btn;           // 找回按钮
    private GameObject m_OK;            // 已找回完成标记
    private UILabel m_ActiveName;        // 活动名称
    private GameObject m_Money;         // 货币显示区

    // ─── 物品根节点 ───
    private GameObject itemRoot01 = null;

    // ─── 数据 ───
    private int nStage;                 // 当前阶段: 1=高级, 其它=普通
    /// <summary>
    /// Set only by Init; SetTimes, SetMoney, AddItem and the click handlers read its BaseID and ID,
    /// so Init must complete before any of them runs.
    /// </summary>
    private Tab_FindRewardClass vCurTab; // 当前选中的找回配置条目

    // ─── 常量 ───
    private const int Exp = 150000003;         // 经验物品ID
    /// <summary>
    /// Exp, YuanShenExp and Money are item IDs passed to Init_FindRewardItem, which also uses them
    /// to look up the Tab_CommonItem row that decides number formatting.
    /// </summary>
    private const int YuanShenExp = 150000034; // 元神经验物品ID
    private const int Money = 150000010;        // 金币物品ID

    /// <summary>
    /// RealTimes and VipTime are summed in SetTimes and OnClickFind; the sum decides whether the
    /// button shows and whether a click sends the request at once.
    /// </summary>
    private int RealTimes;   // 真实可找回次数
    private int VipTime;     // VIP可找回次数

    // ─── 组件初始化 ───
    public override void Awake()
    {
        // The label, object and sprite indices must follow the order of the prefab's attribute
        // lists; slot 1 of m_lstGameObj is not read here.
        AttributeList atts = GetAttrList();
        m_FindTime = atts.m_lstLabel[0];        // lstLabel 0-2 对应 m_FindTime, m_MoneyLabel, m_ActiveName
        m_MoneyLabel = atts.m_lstLabel[1];
        m_ActiveName = atts.m_lstLabel[2];
        m_ItemTag = atts.m_lstGameObj[0];       // lstGameObj 0,2-5 对应 m_ItemTag, m_Gird, m_Btn, m_OK, m_Money
        m_Gird = atts.m_lstGameObj[2].GetComponent<UIGrid>();
        m_Btn = atts.m_lstGameObj[3];
        m_OK = atts.m_lstGameObj[4];
        m_Money = atts.m_lstGameObj[5];
        m_MoneyTypeSrpite = atts.m_lstSprite[0]; // 货币类型Sprite
        atts.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickFind)); // 找回按钮事件

        // itemRoot01 is created under this object and passed to every GetChild and HideChildren
        // call, so all reward nodes are handled relative to it.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>
    /// 初始化找回面板
    /// 1. 存储当前配置和阶段
    /// 2. 设置活动名称
    /// 3. 刷新物品列表/费用/次数
    /// </summary>
    /// <param name="vTab">当前选择的找回配置条目</param>
    /// <param name="nRealTimes">可找回次数</param>
    /// <param name="Stage">阶段: 1=高级, 其它=普通</param>
    /// <param name="nVipTime">VIP额外次数</param>
    public void Init(Tab_FindRewardClass vTab, int nRealTimes, int Stage, int nVipTime)
    {
        // Both lookups return before any field is written, so a missing base or activity row
        // leaves the panel with its previous data; the activity row is only checked to exist.
        Tab_FindRewardBase vBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vTab.BaseID);
        if (vBase == null)
            return;
        // A negative count becomes 0, which SetTimes treats as nothing left to recover.
        if (nRealTimes < 0)
            nRealTimes = 0;
        Tab_ActivityBase vActiveBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vBase.ActicityBaseIDList[0]);
        if (vActiveBase == null)
            return;
        m_ActiveName.text = vBase.Name; // 设置活动名称
        // The fields are stored before SetStage because AddItem, SetMoney and SetTimes read
        // vCurTab, VipTime and RealTimes rather than parameters.
        RealTimes = nRealTimes;
        VipTime = nVipTime;
        vCurTab = vTab;
        SetStage(Stage, nRealTimes); // 刷新阶段(物品+金额+次数)
    }

    /// <summary>
    /// 更新阶段和界面显示 — 切换普通/高级找回
    /// </summary>
    public void SetStage(int Stage, int nRealTimes)
    {
        // nStage must be set before the rebuild, since every helper branches on it. SetMoney runs
        // before SetTimes stores nRealTimes, so when SetStage is called directly with a new count,
        // the cost is chosen using the RealTimes stored earlier.
        nStage = Stage;
        AddItem();    // 重新生成奖励物品列表
        SetMoney();   // 更新金额
        SetTimes(nRealTimes); // 更新次数
    }

    /// <summary>
    /// 显示找回次数和按钮状态
    /// </summary>
    private void SetTimes(int nRealTimes)
    {
        RealTimes = nRealTimes;
        Tab_FindRewardBase vBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);
        if (vBase == null)
            return;
        // 高级阶段且有VIP次数: 显示 实际次数+VIP加成次数
        if (nStage == 1 && GameManager.gameManager.PlayerDataPool.VipLvl > 0 && vBase.IsVIP && VipTime > 0)
        {
            // The VIP form formats both counts with dictionary entry 36013 and hides the button
            // only when their sum is 0; e.g. RealTimes 0 and VipTime 2 keep the button and cost
            // visible.
            m_FindTime.text = StrDictionary.GetClientDictionaryString(36013, RealTimes, VipTime);
            if (RealTimes + VipTime == 0)
            {
                m_Btn.SetActive(false);  // 隐藏找回按钮
                m_OK.SetActive(true);    // 显示已完成标记
                m_Money.SetActive(false);// 隐藏金额
            }
            else
            {
                m_Btn.SetActive(true);
                m_OK.SetActive(false);
                m_Money.SetActive(true);
            }
        }
        else
        {
            // Outside the VIP case only RealTimes is shown and decides visibility, so RealTimes 0
            // with VipTime 2 at stage 2 shows the done marker.
            m_FindTime.text = StrDictionary.GetClientDictionaryString(36014, RealTimes);
            if (RealTimes == 0)
            {
                m_Btn.SetActive(false);
                m_OK.SetActive(true);
                m_Money.SetActive(false);
            }
            else
            {
                m_Btn.SetActive(true);
                m_OK.SetActive(false);
                m_Money.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 更新费用显示 — 根据阶段显示不同货币
    /// </summary>
    private void SetMoney()
    {
        Tab_FindRewardBase vBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);
        if (vBase == null)
            return;

        // Stage 1 compares the sum of the balances of money types 21 and 1 with HighCost; other
        // stages compare type 2 with LowCost. The label gets one of two color prefixes: the first
        // when the balance is below the cost, the second otherwise.
        if (nStage == 1) // 高级阶段: 货币类型21 + 货币类型1
        {
            m_MoneyTypeSrpite.spriteName = "gold_015";
            long currentMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21) +
                                GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);

            // 如果次数为0但有VIP次数，追加VIP追回费用
            if (RealTimes == 0 && VipTime != 0)
            {
                // When only VIP recoveries remain, the cost adds entry 0 of the mop-up row's
                // CountMaxList, reached through the activity row, its copy scene limit and
                // BuyCostID; e.g. HighCost 50 plus 20 gives 70. If any row in that chain is
                // missing, the label keeps its earlier text.
                Tab_ActivityBase actBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vBase.ActicityBaseIDList[0]);
                if (actBase != null)
                {
                    Tab_CopySceneLimit copyLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(actBase.CopySceneID);
                    if (copyLimit != null)
                    {
                        Tab_MopUpBase mopUpBase = DataInstance<Tab_MopUpBase>.Instance.GetDataById(copyLimit.BuyCostID);
                        if (mopUpBase != null)
                        {
                            if (currentMoney < vBase.HighCost + mopUpBase.CountMaxList[0])
                            {
                                m_MoneyLabel.text = "[FF514BFF]" + (vBase.HighCost + mopUpBase.CountMaxList[0]);
                                return;
                            }
                            m_MoneyLabel.text = "[34BA45FF]" + (vBase.HighCost + mopUpBase.CountMaxList[0]);
                            return;
                        }
                    }
                }
            }
            else
            {
                // With RealTimes nonzero or no VIP count, only HighCost is compared; e.g. balances
                // 30 + 15 = 45 against HighCost 50 pick the first prefix.
                if (currentMoney < vBase.HighCost)
                {
                    m_MoneyLabel.text = "[FF514BFF]" + vBase.HighCost;
                    return;
                }
                m_MoneyLabel.text = "[34BA45FF]" + vBase.HighCost;
                return;
            }
        }
        else // 普通阶段: 货币类型2
        {
            m_MoneyTypeSrpite.spriteName = "gold_001";
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(2) < vBase.LowCost)
            {
                m_MoneyLabel.text = "[FF514BFF]" + vBase.LowCost;
                return;
            }
            m_MoneyLabel.text = "[34BA45FF]" + vBase.LowCost;
            return;
        }
    }

    /// <summary>
    /// 添加经验副本(findType=3)的额外物品
    /// 根据玩家等级查表获取经验配置，乘以倍率
    /// </summary>
    private void AddExpCopySceneItem(Tab_FindRewardBase vBase)
    {
        long lExp = 0L;
        // The bonus row is keyed by the player's level; if it is missing, lExp stays 0 and the
        // experience entry is still added with count 0.
        Tab_ActivityBonus vTB = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AttrData.Level);
        if (vTB != null)
        {
            // Example: HighRatio 1.5, Ratio 2, ParamList[6] 1000 and ExpRate 1 give 3000; the cast
            // to long truncates any fraction.
            if (nStage == 1)
            {
                // 高级: 高级倍率 * 查表值 * 玩家经验倍率
                lExp = (long)(vBase.HighRatio * vBase.Ratio * vTB.ParamList[6] * GameManager.Instance.PlayerDataPool.ExpRate);
            }
            else
            {
                // 普通: 低级倍率 * 查表值 * 玩家经验倍率
                lExp = (long)(vBase.LowRatio * vBase.Ratio * vTB.ParamList[6] * GameManager.Instance.PlayerDataPool.ExpRate);
            }
        }
        GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
        FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
        findRewardItem.Init_FindRewardItem(Exp, lExp);

        // 元神经验
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
        {
            int nYuanShenShowExpId = GameManager.gameManager.PlayerDataPool.YuanShenData.GetYuanShenShowExpId();
            Tab_YuanShenShowExp yuanShenShowExp = DataInstance<Tab_YuanShenShowExp>.Instance.GetDataById(nYuanShenShowExpId);
            // The index is range-checked against ParamList here. AddActivityItem also checks it
            // against -1 and the list bounds.
            if (yuanShenShowExp != null &&
                vBase.AddYuanShenExpIndex >= 0 && vBase.AddYuanShenExpIndex < yuanShenShowExp.ParamList.Count)
            {
                // The yuanshen amount uses the same formula as in AddActivityItem and does not
                // involve the player's level or ExpRate.
                long lYuanShenExp = 0L;
                if (nStage == 1)
                {
                    lYuanShenExp = (long)(vBase.HighRatio * yuanShenShowExp.ParamList[vBase.AddYuanShenExpIndex] * vBase.Ratio);
                }
                else
                {
                    lYuanShenExp = (long)(vBase.LowRatio * yuanShenShowExp.ParamList[vBase.AddYuanShenExpIndex] * vBase.Ratio);
                }
                GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
                findRewardItem2.Init_FindRewardItem(YuanShenExp, lYuanShenExp);
            }
        }
    }

    /// <summary>
    /// 添加日常(findType=2)的额外物品
    /// 通过 MissionData 获取任务轮次详情，计算奖励
    /// </summary>
    private void AddRiChangItem(Tab_FindRewardBase vBase)
    {
        // 从 MissionData 获取当前任务轮次
        int nRoundLevelId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FindOperationRewardInfo) % 10000;

        // 查询任务轮次详情
        Tab_MissionRoundLevel tab_MissionRoundLevel = DataInstance<Tab_MissionRoundLevel>.Instance.GetDataById(nRoundLevelId);
        // The mission data value modulo 10000 is the round level ID, e.g. 1230045 gives 45; a
        // missing round level row or bonus row 10 returns before any entry is added.
        if (tab_MissionRoundLevel == null)
            return;

        // 任务轮次倍率 (ID=10)
        Tab_MissionRoundBonus tab_MissionRoundBonus = DataInstance<Tab_MissionRoundBonus>.Instance.GetDataById(10);
        if (tab_MissionRoundBonus == null)
            return;

        long lExpRate = tab_MissionRoundBonus.ExpRateList[0];       // 经验倍率
        // Rates are stored scaled by 1000000: Exp 5000 with ExpRate 1500000 gives ceil(5000 * 1.5)
        // = 7500 before the stage ratio.
        long lRoundExp = (long)Math.Ceiling(tab_MissionRoundLevel.Exp * (lExpRate / 1000000f));

        // 阶段倍率
        float fStageRatio;
        if (nStage == 1)
        {
            fStageRatio = vBase.HighRatio;
        }
        else
        {
            fStageRatio = vBase.LowRatio;
        }

        // 添加经验奖励
        GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
        FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
        // vBase.Ratio is not applied to this amount; e.g. stage ratio 0.5 on 7500 gives 3750.
        findRewardItem.Init_FindRewardItem(Exp, (long)(fStageRatio * lRoundExp));

        // 元神经验
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
        {
            // This row is chosen from the yuanshen level rather than the mission data, and its
            // YuanShenExp is scaled by the bonus row's YuanShenExpRate with the same 1000000
            // divisor and no rounding up.
            int missionRoundLevelIdByYuanShenLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.GetMissionRoundLevelIdByYuanShenLevel();
            Tab_MissionRoundLevel tab_MissionRoundLevel2 =
                DataInstance<Tab_MissionRoundLevel>.Instance.GetDataById(missionRoundLevelIdByYuanShenLevel);
            if (tab_MissionRoundLevel2 != null)
            {
                long lYuanShenExp = (long)(fStageRatio * tab_MissionRoundLevel2.YuanShenExp * (tab_MissionRoundBonus.YuanShenExpRate / 1000000f));
                GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
                findRewardItem2.Init_FindRewardItem(YuanShenExp, lYuanShenExp);
            }
        }
    }

    /// <summary>
    /// 添加活动(findType=1)的额外物品
    /// 根据 MissionData 中保存的等级查 Tab_ActivityBonus 计算
    /// </summary>
    private void AddActivityItem(Tab_FindRewardBase vBase)
    {
        int nLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FindOperationRewardInfo);
        // The same mission data value as in the daily branch, modulo 10000, selects the bonus row.
        // If this row is missing, the item-index checks below skip the experience and gold items.
        Tab_ActivityBonus tab_ActivityBonus = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(nLevel % 10000);

        // 添加元神经验
        if (vBase.AddYuanShenExpIndex != -1)
        {
            // The yuanshen entry is added before the experience or gold entry, so in types 5 and 6
            // it also precedes the type's own items.
            if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
            {
                int nYuanShenShowExpId = GameManager.gameManager.PlayerDataPool.YuanShenData.GetYuanShenShowExpId();
                Tab_YuanShenShowExp yuanShenShowExp = DataInstance<Tab_YuanShenShowExp>.Instance.GetDataById(nYuanShenShowExpId);
                if (yuanShenShowExp != null &&
                    vBase.AddYuanShenExpIndex >= 0 && vBase.AddYuanShenExpIndex < yuanShenShowExp.ParamList.Count)
                {
                    long lYuanShenExp = 0L;
                    if (nStage == 1)
                    {
                        lYuanShenExp = (long)(vBase.HighRatio * yuanShenShowExp.ParamList[vBase.AddYuanShenExpIndex] * vBase.Ratio);
                    }
                    else
                    {
                        lYuanShenExp = (long)(vBase.LowRatio * yuanShenShowExp.ParamList[vBase.AddYuanShenExpIndex] * vBase.Ratio);
                    }
                    GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
                    findRewardItem.Init_FindRewardItem(YuanShenExp, lYuanShenExp);
                }
            }
        }

        // 奖励类型: 1=经验, 其它=金币
        if (vBase.ParamList[1] == 1)
        {
            // ParamList[1] selects the reward kind and ParamList[0] is the column read from the
            // bonus row; e.g. HighRatio 1.5, column value 2000 and Ratio 2 give 6000 experience at
            // stage 1.
            if (tab_ActivityBonus != null && vBase.ParamList[0] >= 0 && vBase.ParamList[0] < tab_ActivityBonus.ParamList.Count)
            {
                long lExp = 0L;
                if (nStage == 1)
                {
                    lExp = (long)(vBase.HighRatio * tab_ActivityBonus.ParamList[vBase.ParamList[0]] * vBase.Ratio);
                }
                else
                {
                    lExp = (long)(vBase.LowRatio * tab_ActivityBonus.ParamList[vBase.ParamList[0]] * vBase.Ratio);
                }
                GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
                findRewardItem2.Init_FindRewardItem(Exp, lExp);
            }
        }
        else if (tab_ActivityBonus != null && vBase.ParamList[0] >= 0 && vBase.ParamList[0] < tab_ActivityBonus.ParamList.Count)
        {
            // Any ParamList[1] other than 1 is shown as the Money item, computed with the same
            // formula.
            long lMoney = 0L;
            if (nStage == 1)
            {
                lMoney = (long)(vBase.HighRatio * tab_ActivityBonus.ParamList[vBase.ParamList[0]] * vBase.Ratio);
            }
            else
            {
                lMoney = (long)(vBase.LowRatio * tab_ActivityBonus.ParamList[vBase.ParamList[0]] * vBase.Ratio);
            }
            GameObject item3 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
            FindRewardItem findRewardItem3 = CheckAndAddComp<FindRewardItem>(item3);
            findRewardItem3.Init_FindRewardItem(Money, lMoney);
        }
    }

    /// <summary>
    /// 获取下一个军团副本CS的base表ID
    /// 根据类型(attack/defence), 查询MissionData中当前ID并+1, 查 Tab_ClientConfig 拿上限
    /// </summary>
    public int GetNextJuLingCSbaseId(EJuLingCsType vType)
    {
        // Stays -1 for a type other than attack or defence, and -1 is also returned when the
        // config row is missing.
        int nBaseId = -1;
        if (vType == EJuLingCsType.Type_Attack)
        {
            // The next ID is the stored one plus 1; a stored 0 yields 1, which is replaced by the
            // first attack ID 101001.
            nBaseId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LingGongCSId) + 1;
            if (nBaseId == 1)
            {
                nBaseId = 101001;
            }
            Tab_ClientConfig tab_ClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2400);
            if (tab_ClientConfig == null)
                return -1;
            // The config Param caps the ID first; afterwards an ID whose last three digits exceed
            // 9 rolls to the next block, e.g. 101010 becomes (101 + 1) * 1000 + 1 = 102001.
            if (nBaseId >= tab_ClientConfig.Param)
            {
                nBaseId = tab_ClientConfig.Param;
            }
            if (nBaseId % 1000 > 9)
            {
                nBaseId = (nBaseId / 1000 + 1) * 1000 + 1;
            }
        }
        else if (vType == EJuLingCsType.Type_Defence)
        {
            // Same steps as the attack branch, with the defence mission data, start ID 201001 and
            // config row 2401.
            nBaseId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_LingYuCSId) + 1;
            if (nBaseId == 1)
            {
                nBaseId = 201001;
            }
            Tab_ClientConfig tab_ClientConfig2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2401);
            if (tab_ClientConfig2 == null)
                return -1;
            if (nBaseId >= tab_ClientConfig2.Param)
            {
                nBaseId = tab_ClientConfig2.Param;
            }
            if (nBaseId % 1000 > 9)
            {
                nBaseId = (nBaseId / 1000 + 1) * 1000 + 1;
            }
        }
        return nBaseId;
    }

    /// <summary>
    /// 添加军团副本(findType=5)的额外物品 — 积分
    /// </summary>
    private void AddJuLingFuBenItem(Tab_FindRewardBase vFindBase)
    {
        // ParamList[2] is cast to EJuLingCsType to choose the base ID; a -1 result is still passed
        // to the lookup.
        Tab_JuLingCSbase dataById = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(GetNextJuLingCSbaseId((EJuLingCsType)vFindBase.ParamList[2]));
        if (dataById == null)
            return;

        long lScore = 0L;
        // Example: LowRatio 0.5, Totaljifen 400 and Ratio 1 give 200 points at stage 2.
        if (nStage == 1)
        {
            lScore = (long)(vFindBase.HighRatio * dataById.Totaljifen * vFindBase.Ratio);
        }
        else
        {
            lScore = (long)(vFindBase.LowRatio * dataById.Totaljifen * vFindBase.Ratio);
        }

        // ParamList[2] equal to 2 shows the score as item 150000022; any other value uses
        // 150000023.
        if (vFindBase.ParamList[2] == 2)
        {
            GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
            FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
            findRewardItem.Init_FindRewardItem(150000022, lScore);
            return;
        }
        GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
        FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
        findRewardItem2.Init_FindRewardItem(150000023, lScore);
    }

    /// <summary>
    /// 添加战宠副本(findType=6)的额外物品
    /// 根据战宠数据获取对应场景的奖励物品
    /// </summary>
    private void AddCombatPetCSItem(Tab_FindRewardBase vFindBase)
    {
        WELTATROCombatPetSceneData combatPetUnits = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CombatPetUnits;
        int nPassCount = 0;

        // 累计所有战宠已通关的场景数
        for (int i = 0; i < combatPetUnits.CombatPetUnits.Count; i++)
        {
            // The scene row is keyed by the total of passed scenes across all units, e.g. units
            // with 3 and 4 passes select row 7.
            nPassCount += combatPetUnits.CombatPetUnits[i].PassListId.Count;
        }

        Tab_CombatPetScene dataById = DataInstance<Tab_CombatPetScene>.Instance.GetDataById(nPassCount);
        if (dataById == null)
            return;

        Tab_CombatPetBase dataById2 = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(dataById.CombatPetBaseId);
        if (dataById2 == null)
            return;

        if (nStage == 1)
        {
            // Only IDs of 1 or more are shown, each with the count at the same index of the
            // matching count list; vBase ratios are not applied to these counts.
            for (int j = 0; j < dataById2.HighItemIDList.Count; j++)
            {
                if (dataById2.HighItemIDList[j] >= 1)
                {
                    GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
                    findRewardItem.Init_FindRewardItem(dataById2.HighItemIDList[j], dataById2.HighItemCountList[j]);
                }
            }
        }
        else
        {
            for (int k = 0; k < dataById2.LowItemIDList.Count; k++)
            {
                if (dataById2.LowItemIDList[k] >= 1)
                {
                    GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
                    findRewardItem2.Init_FindRewardItem(dataById2.LowItemIDList[k], dataById2.LowItemCountList[k]);
                }
            }
        }
    }

    /// <summary>
    /// 刷新物品列表 — 核心方法
    /// 1. 隐藏所有旧物品
    /// 2. 根据 nStage (1=高级, 其它=普通) 添加对应阶段的物品
    /// 3. 经验物品 (HighExp/LowExp)
    /// 4. 特殊类型物品 (根据 FindType 分派)
    /// 5. 额外奖励物品 (HighGoldItemId/LowGoldItemId)
    /// </summary>
    public void AddItem()
    {
        // Hides the children from the previous rebuild; every entry added below gets its node from
        // GetChild with the same grid, itemRoot01 and template.
        NGUITools.HideChildren(m_Gird, itemRoot01);

        if (nStage == 1) // 高级阶段
        {
            // 固定奖励物品(HighItemIDList)
            for (int i = 0; i < vCurTab.HighItemIDList.Count; i++)
            {
                // -1 marks an empty slot; the count comes from the same index of
                // HighItemCountList.
                if (vCurTab.HighItemIDList[i] != -1)
                {
                    GameObject item = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem = CheckAndAddComp<FindRewardItem>(item);
                    findRewardItem.Init_FindRewardItem(vCurTab.HighItemIDList[i], vCurTab.HighItemCountList[i], true);
                }
            }

            // 经验
            if (vCurTab.HighExp != -1)
            {
                // HighExp -1 means no fixed experience entry; experience from the FindType helpers
                // is added as separate entries either way.
                GameObject item2 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                FindRewardItem findRewardItem2 = CheckAndAddComp<FindRewardItem>(item2);
                findRewardItem2.Init_FindRewardItem(Exp, vCurTab.HighExp);
            }

            // 根据类型添加特殊物品
            Tab_FindRewardBase vBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);
            if (vBase != null)
            {
                // Types 5 and 6 add the activity entries before their own; any other FindType,
                // such as 4, adds nothing here.
                switch (vBase.FindType)
                {
                    case 1: AddActivityItem(vBase); break;   // 活动
                    case 2: AddRiChangItem(vBase); break;    // 日常
                    case 3: AddExpCopySceneItem(vBase); break; // 经验副本
                    case 5: // 军团副本
                        AddActivityItem(vBase);
                        AddJuLingFuBenItem(vBase);
                        break;
                    case 6: // 战宠副本
                        AddActivityItem(vBase);
                        AddCombatPetCSItem(vBase);
                        break;
                }

                // 额外的道具奖励
                if (vBase.HighGoldItemId != -1)
                {
                    // The gold item is added last, after the type-specific entries.
                    GameObject item3 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem3 = CheckAndAddComp<FindRewardItem>(item3);
                    findRewardItem3.Init_FindRewardItem(vBase.HighGoldItemId, vBase.HighGoldItemCount, true);
                }
            }
        }
        else // 普通阶段
        {
            // Same order as stage 1, using the Low lists, LowExp and LowGoldItemId, while the
            // helpers switch to LowRatio through nStage.
            for (int i = 0; i < vCurTab.HighItemIDList.Count; i++)
            {
                if (vCurTab.LowItemIDList[i] != -1)
                {
                    GameObject item4 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem4 = CheckAndAddComp<FindRewardItem>(item4);
                    findRewardItem4.Init_FindRewardItem(vCurTab.LowItemIDList[i], vCurTab.LowItemCountList[i], true);
                }
            }
            if (vCurTab.LowExp != -1)
            {
                GameObject item5 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                FindRewardItem findRewardItem5 = CheckAndAddComp<FindRewardItem>(item5);
                findRewardItem5.Init_FindRewardItem(Exp, vCurTab.LowExp);
            }

            Tab_FindRewardBase vBase = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(vCurTab.BaseID);
            if (vBase != null)
            {
                switch (vBase.FindType)
                {
                    case 1: AddActivityItem(vBase); break;
                    case 2: AddRiChangItem(vBase); break;
                    case 3: AddExpCopySceneItem(vBase); break;
                    case 5:
                        AddActivityItem(vBase);
                        AddJuLingFuBenItem(vBase);
                        break;
                    case 6:
                        AddActivityItem(vBase);
                        AddCombatPetCSItem(vBase);
                        break;
                }
                if (vBase.LowGoldItemId != -1)
                {
                    GameObject item6 = NGUITools.GetChild(m_Gird.gameObject, itemRoot01, m_ItemTag);
                    FindRewardItem findRewardItem6 = CheckAndAddComp<FindRewardItem>(item6);
                    findRewardItem6.Init_FindRewardItem(vBase.LowGoldItemId, vBase.LowGoldItemCount, true);
                }
            }
        }
        // Layout happens once, after every entry of this rebuild has been added.
        m_Gird.Reposition();
    }

    /// <summary>
    /// 点击"找回"按钮
    /// ─ 次数为1时: 直接发送找回请求
    /// ─ 次数大于1时: 弹出二次确认面板
    /// </summary>
    public void OnClickFind()
    {
        // Nothing is sent or opened while Utils.IsInOtherWorld(true, 0) returns true.
        if (Utils.IsInOtherWorld(true, 0))
        {
            return;
        }
        // Exactly one remaining recovery skips confirmation: a CG_RewardType with Type 11 carries
        // the stage, the tab row ID and the count 1. Any other sum opens FindTwicePanel instead.
        if (RealTimes + VipTime == 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
            CG_RewardType cg_RewardType = new CG_RewardType();
            cg_RewardType.Type = 11;
            cg_RewardType.nParam1 = nStage;
            cg_RewardType.nParam2 = vCurTab.ID;
            cg_RewardType.nParam3 = RealTimes + VipTime;
            NetworkSystem.Instance.SendMessage(cg_RewardType);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f); // 点击音效
        // The callback passed here hands the current state to the opened panel by event.
        UIManager.ShowUI(UIInfo.FindTwicePanel, InitFindTwicePanel);
    }

    /// <summary>
    /// 初始化二次确认面板 — 通过事件传递当前找回数据
    /// </summary>
    private void InitFindTwicePanel(bool bSuccess, object[] param)
    {
        // The event values come from the fields at the time the callback runs, not from its
        // arguments.
        CEventManager.Instance.FireEvent<Tab_FindRewardClass, int, int, int>
        (EEventType.Event_FindTwiceInfo, vCurTab, RealTimes, nStage, VipTime);
    }
}
