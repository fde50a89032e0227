/*
 * Drives one row of the target list. InitItem fills the score, name, progress text and a display
 * item from a Tab_EternalTreasure row, then shows either the go button or m_YiLingQuBtn by
 * comparing mission data with Parm. Pressing go checks the row's function-open bit, then looks up
 * a static handler keyed by the row's ID cast to ETargetLogidID. A row with a handler either fires
 * Event_ActivityJump for a FuLiDaTing activity or runs the handler; a row with no entry, or a null
 * one, opens UI_ActivityJump and fires the jump event once it opens. The static handlers each open
 * a panel, send a request or show a tip, often putting follow-up work in the ShowUI completion
 * delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.Mission;
using Games.GlobeDefine;

public class TargetItemLogic : ComponentBase
{
    /// <summary>
    /// Row IDs are cast to this enum; 31 has no member, so a row with that ID falls back to the
    /// generic jump.
    /// </summary>
    enum ETargetLogidID
    {
        ID_DailyMission = 1,                // 日常任务
        ID_ExpCopyScene = 2,                // 经验副本
        ID_TaiGuJiTan = 3,                  // 太古祭坛
        ID_ShiLianBoss = 4,                 // 试炼Boss
        ID_WorldBoss = 5,                   // 世界Boss
        ID_Pvp = 6,
        ID_GuildBattle = 7,
        ID_GuildMoney = 8,                  // 仙盟红包
        ID_ExpTicket = 9,
        ID_JuHunCopyScene = 10,             // 点击聚魂，打开聚魂面板
        ID_YinYan = 11,
        ID_XiLian = 12,                     // 点击洗炼，打开洗炼面板
        ID_KuangYeZhanTai = 13,             // 矿业战台
        ID_CardCopyScene = 14,
        ID_KillMonster = 15,
        ID_GuildBoss = 16,                  // 战盟Boss：打开战盟Boss悬赏榜
        ID_GuildDinner = 17,
        ID_ShenJueLu = 18,                  // 神诀录
        ID_MiJingTiaoZhan = 19,             // 秘境挑战
        ID_PersonalBoss = 20,               // 个人Boss
        ID_MoXiangYa = 21,                  // 魑魅裂谷
        ID_XunBao = 22,                     // 点击寻宝购买，打开寻宝面板
        ID_Wish = 23,                       // 点击许愿，打开许愿面板
        ID_StarSoul = 24,                   // 魂力命盘
        ID_PetCost = 25,                    // 跳转灵气抽取界面
        ID_YuanBaoCost = 26,                // 跳转商城
        ID_BindYuanBaoCost = 27,            // 跳转商城
        ID_ReCharge = 28,
        ID_YuanBaoEncourage = 29,           // 元宝鼓励
        ID_ShenBingBox = 30,                // 神兵宝箱
        ID_EquipXunBao = 32,                // 进阶寻宝
    };

    /// <summary>
    /// Receives the row whose go button was pressed.
    /// </summary>
    private delegate void GotoCallback(Tab_EternalTreasure vInfo);
    /// <summary>
    /// Maps enum values to handlers; a null entry, like a missing key, sends OnClickGotoBtn down
    /// the UI_ActivityJump path.
    /// </summary>
    private static readonly IDictionary<ETargetLogidID, GotoCallback> cbs = new Dictionary<ETargetLogidID, GotoCallback>()
    {
        { ETargetLogidID.ID_DailyMission, JumpToDailyMission},
        { ETargetLogidID.ID_ExpCopyScene, vInfo => JumpToCopyScene(ECopySceneEnterType.Type_Exp, vInfo)},
        { ETargetLogidID.ID_TaiGuJiTan, vInfo => JumpToCopyScene(ECopySceneEnterType.Type_TaiGuJiTanXu, vInfo)},
        { ETargetLogidID.ID_ShiLianBoss, vInfo => { UIManager.ShowUI((int)EUIType.UI_ShiLianBossMain);} },
        { ETargetLogidID.ID_WorldBoss, vInfo => { UIManager.ShowUI(vInfo.UIID, WorldBossUILogic.OnItemBtnClick, (int)EPCOpenType.Type_WorldBoss); } },
        { ETargetLogidID.ID_Pvp, null },
        { ETargetLogidID.ID_GuildBattle, OpenGuildBattleBtnOnClick },
        { ETargetLogidID.ID_GuildMoney, GuildMoneyBtnOnClick },
        { ETargetLogidID.ID_ExpTicket, MenPiaoBtnClick },
        { ETargetLogidID.ID_JuHunCopyScene, vInfo => JumpToCopyScene(ECopySceneEnterType.Type_JuHun, vInfo)},
        { ETargetLogidID.ID_YinYan, null },
        { ETargetLogidID.ID_XiLian, OpenXiLianBtnOnClick },
        { ETargetLogidID.ID_KuangYeZhanTai, null },
        { ETargetLogidID.ID_CardCopyScene, null },
        { ETargetLogidID.ID_KillMonster, null },
        { ETargetLogidID.ID_GuildBoss, OpenGuildBossBtnOnClick },
        { ETargetLogidID.ID_GuildDinner, GotoGuildDinnerBtnOnClick },
        { ETargetLogidID.ID_ShenJueLu, null },
        { ETargetLogidID.ID_MiJingTiaoZhan, vInfo => { UIManager.ShowUI(vInfo.UIID, WorldBossUILogic.OnItemBtnClick, (int)EPCOpenType.Type_WorldBoss); } },
        { ETargetLogidID.ID_PersonalBoss, vInfo => { UIManager.ShowUI(vInfo.UIID, WorldBossUILogic.OnItemBtnClick, (int)EPCOpenType.Type_PersonalBoss); } },
        { ETargetLogidID.ID_MoXiangYa, vInfo => { UIManager.ShowUI(vInfo.UIID, WorldBossUILogic.OnItemBtnClick, (int)EPCOpenType.Type_PersonalBoss); } },
        { ETargetLogidID.ID_XunBao, OpenUIOnClick},
        { ETargetLogidID.ID_Wish, OpenUIOnClick},
        { ETargetLogidID.ID_StarSoul, OpenStarSoulBtnOnClick},
        { ETargetLogidID.ID_PetCost, OpenUIOnClick},
        { ETargetLogidID.ID_YuanBaoCost, YuanBaoShopBtnClick},
        { ETargetLogidID.ID_BindYuanBaoCost, BindYuanBaoShopBtnClick},
        { ETargetLogidID.ID_ReCharge, RechargeBtnOnClick},
        { ETargetLogidID.ID_YuanBaoEncourage, null},
        { ETargetLogidID.ID_ShenBingBox, ShenbingBoxBtnClick},
        { ETargetLogidID.ID_EquipXunBao, XunBaoBtnOnClick},
    };

    UILabel m_Dic;
    UILabel m_Cost;
    GameObject m_GotoBtn;
    GameObject m_ItemRoot;
    GameObject m_YiLingQuBtn;

    //Item节点
    UILabel m_ActivityName;
    GameObject m_CommonItemPrefab;
    UIItemCtrl m_ShowItem;

    /// <summary>
    /// Bit mask passed to ChangeItem; Awake replaces this initial value with the mask for the
    /// getResource show type.
    /// </summary>
    int m_activityTargetItemBitNum = 1048575;

    /// <summary>
    /// Row last passed to InitItem; while it is null, the go button does nothing.
    /// </summary>
    Tab_EternalTreasure vInfo;
    

    public override void Awake()
    {
        InitAttr();

        m_activityTargetItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)eItemShowTypeListType.getResource);

        OnEnable();
    }

    void InitAttr()
    {
        // Labels 0 to 2, game objects 0 to 2 and button 0 are read by fixed index, so the
        // attribute list order must match.
        AttributeList vAttrList = GetAttrList();
        m_Dic = vAttrList.m_lstLabel[0];
        m_Cost = vAttrList.m_lstLabel[1];
        m_ActivityName = vAttrList.m_lstLabel[2];
        m_GotoBtn = vAttrList.m_lstGameObj[0];
        m_ShowItem = CheckAndAddComp<UIItemCtrl>(vAttrList.m_lstGameObj[1]);
        m_YiLingQuBtn = vAttrList.m_lstGameObj[2];
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickGotoBtn));
    }

    // 列表
    public void InitItem(Tab_EternalTreasure Info)
    {
        // Stored for OnClickGotoBtn and for the item display below.
        vInfo = Info;

        m_Cost.text = Info.Score.ToString();
        m_ActivityName.text = Info.Name;


        int nNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Info.MDID);
        // The DicId string is formatted with the current value and the target Parm, for example 3
        // and 5.
        m_Dic.text = StrDictionary.GetClientDictionaryString_WithNameSex(Info.DicId, nNum, Info.Parm);
        // Below Parm the go button shows; at or above Parm m_YiLingQuBtn shows instead, matching
        // the split in RefreshTargetList.
        if (nNum < Info.Parm)
        {
            m_GotoBtn.SetActive(true);
            m_YiLingQuBtn.SetActive(false);
        }
        else
        {
            m_GotoBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(true);
        }


        // A fresh CItem that holds only ShowItemId drives the icon, with get-path display turned
        // off on the item, the control and its flag.
        CItem vItem = new CItem();
        vItem.ItemShowGetPath = false;
        vItem.ItemId = vInfo.ShowItemId;
        m_ShowItem.ChangeItem(vItem, m_activityTargetItemBitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ShowItem.m_ShowGetPath = false;
    }

    bool CheckFunctionOpen()
    {
        // A FuntionOpenID of -1 means no gate; otherwise that bit of PlayerDataPool.FunctionOpen
        // must be set. When it is locked, the row's LockedTipsID tip shows if the row exists, and
        // false is returned either way.
        if ((vInfo.FuntionOpenID != -1) && (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, vInfo.FuntionOpenID)))
        {
            Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vInfo.FuntionOpenID);
            if (vData != null)
            {
                MessageTipManager.ShowTips(vData.LockedTipsID);
            }
            return false;
        }

        return true;
    }

    public void OnClickGotoBtn()
    {
        if (vInfo != null)
        {
            if (CheckFunctionOpen())
            {
                // Tips are closed and the sound played before either branch runs.
                UIManager.CloseAllTipUI();
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

                // A handler runs only when the map holds a non-null entry for the ID.
                if (cbs.ContainsKey((ETargetLogidID)vInfo.ID) && cbs[(ETargetLogidID)vInfo.ID] != null)
                {
                    // If ActivityId is a FuLiDaTing activity, Event_ActivityJump fires with 56
                    // instead of the handler running; otherwise AddCacheUIInfo(3) runs just before
                    // the handler.
                    bool isHoliday = GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(vInfo.ActivityId);
                    if (isHoliday)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                    }
                    else
                    {
                        UIManager.AddCacheUIInfo(3);
                        cbs[(ETargetLogidID)vInfo.ID](vInfo);
                    }
                }
                else
                {
                    // ID空跳转
                    UIManager.ShowUI((int)EUIType.UI_ActivityJump, (success, vParam) =>
                    {
                        // This check runs inside the open callback, after UI_ActivityJump is
                        // shown; otherwise the row's own ActivityId is sent.
                        bool isHoliday = GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(vInfo.ActivityId);
                        if (isHoliday)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                            return;
                        }
                        CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, vInfo.ActivityId);
                    });
                }
                // Fires after both branches, even when the handler only showed a tip.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
            }
        }
    }

    #region 点击方法

    // 日常列表
    static void JumpToDailyMission(Tab_EternalTreasure vInfo)
    {
        // Opens the mission frame, then selects the daily list through Event_SetMissionListSelect
        // with -1 and true.
        UIManager.ShowUI((int)EUIType.UI_MissonTipFrame, (success, p) => 
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetMissionListSelect, MissionType.Daily, -1, true);
        });
    }

    // 经验副本
    static void JumpToCopyScene(ECopySceneEnterType type, Tab_EternalTreasure vInfo)
    {
        // The activity row is fetched before the panel opens and captured with the enter type, so
        // the selection event carries both.
        Tab_ActivityBase actInfo = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vInfo.ActivityId);
        UIManager.ShowUI((int)EUIType.UI_CopyScene_Enter, (bSync, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, type, actInfo);
        });
    }

    static void YuanBaoShopBtnClick(Tab_EternalTreasure vInfo)
    {
        // Opens UI 18 only when the Develop shop class row exists, then fires Event_ExShopOpenTab
        // with Develop and EShop_Yuanbao.
        Tab_ShopClass vData = DataInstance<Tab_ShopClass>.Instance.GetDataById((int)EShopClassType.Develop);
        if (vData != null)
        {
            UIManager.ShowUI(18, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, (int)EShopClassType.Develop, (int)IAPShop.EIAPShopType.EShop_Yuanbao);
            });
        }
    }

    static void MenPiaoBtnClick(Tab_EternalTreasure vInfo)
    {
        UIManager.ShowUI((int)EUIType.UI_Inlay, (bSync, vParam) =>
        {
            // Sets the inlay item id before firing the tab-switch event.
            GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = 102500054;
            CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundPanelPanelType.DirectlyCompoundType);
        });
    }

    // 神兵宝箱
    static void ShenbingBoxBtnClick(Tab_EternalTreasure vInfo)
    {
        // Does nothing while Utils.IsInOtherWorld is true; opens UI_HeCheng only if it is not
        // already found, and calls AddCacheUIInfo(2) once it opens.
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        if(UIManager.GetUIByUIInfo((int)EUIType.UI_HeCheng) == null)
        {
            UIManager.ShowUI((int)EUIType.UI_HeCheng, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo(2);
            });
        }
    }

    // 充值绑定元宝
    static void BindYuanBaoShopBtnClick(Tab_EternalTreasure vInfo)
    {
        // Same flow as YuanBaoShopBtnClick but passes EShop_BindYuanbao.
        Tab_ShopClass vData = DataInstance<Tab_ShopClass>.Instance.GetDataById((int)EShopClassType.Develop);
        if (vData != null)
        {
            UIManager.ShowUI(18, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ExShopOpenTab, (int)EShopClassType.Develop, (int)IAPShop.EIAPShopType.EShop_BindYuanbao);
            });
        }
    }

    // 仙盟红包
    static void GuildMoneyBtnOnClick(Tab_EternalTreasure vInfo)
    {
        // Requires a GuildId of at least 1, otherwise tip 1671026 shows; the other guild handlers
        // below use the same check.
        if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
        {
            UIManager.ShowUI(vInfo.UIID, null);
        }
        else
        {
            MessageTipManager.ShowTips(1671026);
        }
    }
    
    // 充值
    static void RechargeBtnOnClick(Tab_EternalTreasure vInfo)
    {
        // Same flow as ShenbingBoxBtnClick, with 0 passed to AddCacheUIInfo.
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        if (UIManager.GetUIByUIInfo((int)EUIType.UI_HeCheng) == null)
        {
            UIManager.ShowUI((int)EUIType.UI_HeCheng, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }

    // 寻宝、许愿，灵气抽取
    static void OpenUIOnClick(Tab_EternalTreasure vInfo)
    {
        // For ID_EquipXunBao, EuipSearchTreasure is also cached for the opened UI; other rows only
        // open vInfo.UIID.
        if(vInfo.ID == (int)ETargetLogidID.ID_EquipXunBao)
        {
            UIManager.ShowUI(vInfo.UIID, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfoToUI(vInfo.UIID, (int)EHeChengType.EuipSearchTreasure);
            });
        }
        else
        {
            UIManager.ShowUI(vInfo.UIID, null);
        }
    }

    // 寻宝购买
    static void XunBaoBtnOnClick(Tab_EternalTreasure vInfo)
    {
        // Like OpenUIOnClick, but also fires Event_SwitchPanel after caching; the map sends
        // ID_EquipXunBao here.
        if (vInfo.ID == (int)ETargetLogidID.ID_EquipXunBao)
        {
            UIManager.ShowUI(vInfo.UIID, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfoToUI(vInfo.UIID, (int)EHeChengType.EuipSearchTreasure);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            UIManager.ShowUI(vInfo.UIID, null);
        }
    }

    // 战盟战
    static void OpenGuildBattleBtnOnClick(Tab_EternalTreasure vInfo)
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
        {
            UIManager.ShowUI((int)EUIType.UI_GuildWar, (bSync, vParam) =>
            {
                UIManager.AddCacheUIInfo(3);
            });
        }
        else
        {
            MessageTipManager.ShowTips(1671026);
        }
    }

    // 战盟Boss
    static void OpenGuildBossBtnOnClick(Tab_EternalTreasure vInfo)
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
        {
            // No UI opens here; only the request is sent.
            CG_GetGuildBossData sendMsg = new CG_GetGuildBossData();
            NetworkSystem.Instance.SendMessage(sendMsg);
        }
        else
        {
            MessageTipManager.ShowTips(1671026);
        }
    }

    // 战盟宴会
    static void GotoGuildDinnerBtnOnClick(Tab_EternalTreasure vInfo)
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId >= 1)
        {
            UIManager.ShowUI((int)EUIType.UI_GuildDinner);
        }
        else
        {
            MessageTipManager.ShowTips(1671026);
        }
    }

    static void OpenXiLianBtnOnClick(Tab_EternalTreasure vInfo)
    {
        // The cache call comes before ShowUI, unlike the handlers that cache inside the open
        // callback.
        UIManager.AddCacheUIInfoToUI((int)EUIType.UI_GuardArtifact, (int)EEquipGuardType.EEquipGuard_XuLian);
        UIManager.ShowUI((int)EUIType.UI_GuardArtifact);
    }

    static void OpenStarSoulBtnOnClick(Tab_EternalTreasure vInfo)
    {
        // Opens UI_WorldBoss, then calls AddCacheUIInfo(2) and fires Event_OnItemButtonClick with
        // 0 once it is shown.
        UIManager.ShowUI((int)EUIType.UI_WorldBoss, (bSync, vParam) =>
        {
            UIManager.AddCacheUIInfo(2);
            CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, 0);
        });
    }

    #endregion

}   // class TargetItemLogic
