/*
 * Drives a star-detail panel and the star icons on the map that open it. XingYuTuStarInfoPanel
 * reads a star's live state and reward status from two XingYuRacingManager dictionaries keyed by
 * star id, then reads that star's table rows. From these it fills labels, a ranking grid of
 * XingYuTuStarInfoRankItem rows, award items picked by the local player's rank, and attribute
 * rows, counts down a gathering cooldown, and sends network requests from its buttons.
 * XingYuTuStarItem shows one star with a coloured name, progress and reward boxes. On click it
 * opens UI 633 and fires Event_SetXingYuTuStarInfo with its id, which the panel's registered SetUI
 * receives.
 */
#define LOG_INFO
using System;
using UnityEngine;
using Garrevex;
using System.Collections.Generic;
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;

/// <summary>
/// Panel component whose public entry is SetUI(starId), which rebuilds every section; events
/// registered in OnEnable call it again when the star or the shared data changes.
/// </summary>
public class XingYuTuStarInfoPanel : ComponentBase
{
    private UILabel m_MaxScoreLab;//第一名玩家名称
    private UILabel m_NeedScoreLab;//当前积分/目标积分
    private UILabel m_CombatValueLab;//战力数值
    private GameObject m_AwardItem;
    private GameObject m_GetAwardBtnObj;
    private GameObject m_TipInfoBtnObj;
    private GameObject m_CombatBtnObj;
    private GameObject m_MassBtnObj;
    private GameObject m_NotMassBtnObj;
    private UILabel m_NeedTicketLab;
    private UIGrid m_RankGrid;
    private GameObject m_RankItemObj;
    private UITexture renderTex;

    private UIGrid m_AttrGrid;
    private GameObject m_AttrItemObj;
    private GameObject m_SweepBtnObj;
    private GameObject m_JiJieLabelObj;
    private UILabel m_JiJieCDTimeLabel;

    private UIGrid m_AwardGrid;
    private UILabel       m_NeedLevel;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// One model object is reused for every star shown; it holds the first-ranked player's
    /// appearance and is destroyed with the panel.
    /// </summary>
    private FakeObject fakeObj = new FakeObject();
    private Tab_StarCraftMap m_Tab_StarCraftMap = null;
    private Tab_StarCraftFight m_Tab_StarCraftFight = null;

    /// <summary>
    /// Both star records are reset to null at the start of each SetUI, so a failed lookup never
    /// leaves a previous star's data in place; the button handlers test starUnit before sending.
    /// </summary>
    private WELTATROStarCraftStarUnit starUnit = null;
    private WELTATROStarCraftStarStatus StarCraftUserReward = null;
    /// <summary>
    /// Computed once in InitVariables and passed to every award item built by CreateAwardItemList.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Static, so it is visible without a panel instance; it is set at the top of SetUI even when
    /// the data lookup fails, and it is reset to 0 in OnDestroy.
    /// </summary>
    public static int CurStarID = 0;
    //倒计时
    long m_JiJieCDTime;
    bool IsUpdateCDTime = false;
    /// <summary>
    /// Looks up both server records for starId and stops with an error log if either is missing, so
    /// all labels keep their earlier contents in that case.
    /// </summary>
    public void SetUI(int starId)
    {
        CurStarID = starId;
        Dictionary<int, WELTATROStarCraftStarUnit> mDic = GameManager.gameManager.XingYuRacingManager.GetStarDataDic();
        Dictionary<int, WELTATROStarCraftStarStatus> mDicReward = GameManager.gameManager.XingYuRacingManager.GetStarCraftUserRewardDic();
        starUnit = null;
        StarCraftUserReward = null;
        if (mDic.ContainsKey(starId))
        {
            starUnit = mDic[starId];
        }
        if (mDicReward.ContainsKey(starId))
        {
            StarCraftUserReward = mDicReward[starId];
        }
        if (starUnit == null || StarCraftUserReward == null)
        {
            LogModule.ErrorLog("缺少服務器數據，starUnit==null");
            return;
        }

        if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null)
        {
            // Scales the server time by 10000 into the same unit as JiJieInfo.Time and divides the
            // gap by 10,000,000 with integer truncation. For example, a gap of 450,000,000 gives
            // 45, and a time already passed gives zero or less.
            m_JiJieCDTime = (GameManager.gameManager.XingYuRacingManager.JiJieInfo.Time - ServerTimeHelper.CurServerTime * 10000L) / 10000000L;
        }
        else
        {
            m_JiJieCDTime = 0;
        }
        LogModule.DebugLog(m_JiJieCDTime);
        // Only a positive cooldown starts the countdown; the two mass buttons are mutually
        // exclusive, so exactly one of them is visible.
        IsUpdateCDTime = m_JiJieCDTime > 0;
        m_NotMassBtnObj.SetActive(m_JiJieCDTime > 0);
        m_MassBtnObj.SetActive(m_JiJieCDTime <= 0);
        UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());
        // The map row is used without a null check, so starId must exist in Tab_StarCraftMap.
        m_Tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(starId);
        m_ComTitle.SetTitle(m_Tab_StarCraftMap.Name);

        int curScore = starUnit.CurScore;
        m_NeedScoreLab.text = string.Format("{0}/{1}", curScore, m_Tab_StarCraftMap.Score);
        m_NeedTicketLab.text = m_Tab_StarCraftMap.GateCostNum.ToString();
        m_CombatValueLab.text = starUnit.Power.ToString();
        List<WELTATROStarCraftStarShareData> shareData = starUnit.ShareData;
        long playerGuid = Singleton<ObjManager>.Instance.MainPlayer.GUID;

        //ItemList
        NGUITools.DestroyChildren(m_RankGrid.transform);
        UITool.SetChildActiveFalse(0, m_AwardGrid.transform);
        for (int i = 0; i < shareData.Count; i++)
        {
            // The player's position in shareData picks the reward tier: index 0 gets the occupy
            // rewards, 1 to 4 get the second rewards, and 5 or later get the other rewards. For
            // example, index 3 selects SecondOccupyRewardList.
            if (playerGuid == shareData[i].Guid)
            {
                if (i == 0)
                {
                    CreateAwardItemList(m_Tab_StarCraftMap.OccupyRewardList, m_Tab_StarCraftMap.RewardCountList);
                }
                else if (i > 0 && i < 5)
                {
                    CreateAwardItemList(m_Tab_StarCraftMap.SecondOccupyRewardList, m_Tab_StarCraftMap.SecondRewardCountList);
                }
                else
                {
                    CreateAwardItemList(m_Tab_StarCraftMap.OtherOccupyRewardList, m_Tab_StarCraftMap.OtherRewardCountList);
                }
            }
            // A row is added for every shareData entry, in list order; its index becomes the
            // displayed rank.
            GameObject rankItem = NGUITools.AddChild(m_RankGrid.gameObject, m_RankItemObj, false);
            XingYuTuStarInfoRankItem rankScript = CheckAndAddComp<XingYuTuStarInfoRankItem>(rankItem, true, null);
            rankScript.SetUI(i, shareData[i].RoleName, shareData[i].ShareScore);
        }

        // Status 1 turns the claim button white; any other status turns it black, but the button
        // stays clickable.
        if (StarCraftUserReward.StarIDRewardStatus == 1)
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.black;
        }
        m_RankGrid.Reposition();

        // With an empty share list the top-name label falls back to a dictionary string and no
        // model is loaded, so the render texture stays hidden.
        string maxName = StrDictionary.GetClientDictionaryString("#{60000037}");
        if (shareData.Count > 0)
        {
            maxName = shareData[0].RoleName;
            ShowPlayerModel(shareData[0]);
        }

        m_MaxScoreLab.text = maxName;

        //---------------------衛星戰-----------------------//
        int fightId = starUnit.StarCraftFightIndex;
        // The fight row is optional; when it is missing, the attribute grid and the level label
        // keep their earlier contents.
        m_Tab_StarCraftFight = DataInstance<Tab_StarCraftFight>.Instance.GetDataById(fightId);
        if (m_Tab_StarCraftFight != null)
        {
            List<int> specialAttrList = m_Tab_StarCraftFight.SpecialAttrList;
            List<int> specialAttrNumList = m_Tab_StarCraftFight.SpecialAttrNumList;

            //ItemList
            NGUITools.DestroyChildren(m_AttrGrid.transform);
            for (int i = 0; i < specialAttrList.Count; i++)
            {
                // An id of -1 marks an empty slot. SpecialAttrNumList is read at the same index,
                // so it must be at least as long as SpecialAttrList.
                if (specialAttrList[i] != -1)
                {
                    GameObject attrItem = NGUITools.AddChild(m_AttrGrid.gameObject, m_AttrItemObj, false);
                    attrItem.SetActive(true);
                    attrItem.transform.Find("attrName").GetComponent<UILabel>().text = UITool.GetFormatAttrName(specialAttrList[i],true);
                    attrItem.transform.Find("attrValue").GetComponent<UILabel>().text = GetAttrValue((EPropertyType)specialAttrList[i],specialAttrNumList[i]);
                }
            }
            m_AttrGrid.Reposition();

            // The level label is filled only if the fight's copy scene has a limit row.
            Tab_CopySceneLimit CopySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(m_Tab_StarCraftFight.CopyScene);
            if (CopySceneLimit != null)
            {
                UIManager.SetLabel(m_NeedLevel, StrDictionary.GetClientDictionaryString("#{1672035}", CopySceneLimit.MinLvl));
            }
        }

        // Runs last, so its open-time check can override the mass button's colour and enabled
        // state set above.
        SetStarCraft();
    }

    /// <summary>
    /// Fills the award grid from two parallel lists and reuses grid children by position through
    /// GetOrCreateGo. Only entries with id &gt;= 0 and count &gt; 0 take a slot. For example, ids
    /// [5,-1,7] with counts [1,2,0] produce one item, and childCount ends at 1.
    /// </summary>
    private void CreateAwardItemList(List<int> idList, List<int> countList)
    {
        int childCount = 0;
        for(int i = 0;i < idList.Count; ++i)
        {
            int id = idList[i];
            int count = countList[i];
            if(id >= 0 && count > 0)
            {
                GameObject itemObj = UITool.GetOrCreateGo(childCount, m_AwardGrid.transform, m_AwardItem);
                UIItemCtrl script = CheckAndAddComp<UIItemCtrl>(itemObj, true, null);
                CItem item = new CItem();
                item.ItemId = id;
                item.ItemCount = count;
                script.ChangeItem(item, m_BitNum);
                script.SetBtnOnClickNoneBtn();
                childCount++;
            }
        }

        // Hides every child from childCount on, so slots left over from a longer earlier list
        // disappear.
        UITool.SetChildActiveFalse(childCount, m_AwardGrid.transform);
        m_AwardGrid.Reposition();
    }
    /// <summary>
    /// 更新倒计时
    /// </summary>
    void UpdateCDTime()
    {
        if (IsUpdateCDTime)
        {
            if (m_JiJieCDTime > 0)
            {
                UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());
                m_JiJieCDTime--;
            }
            else
            {
                m_NotMassBtnObj.SetActive(false);
                m_MassBtnObj.SetActive(true);
                IsUpdateCDTime = false;
            }
        }
    }

    /// <summary>
    /// Compares the player's current elemental attribute with the fight's required value newValue.
    /// Types not in the switch leave the current value at 0, which always counts as a shortfall
    /// when newValue is positive.
    /// </summary>
    private string GetAttrValue(EPropertyType type, int newValue)
    {
        string strValue = "";
        float value = 0;
        float cValue = 0;
        RoleAttrData attr = GameManager.gameManager.PlayerDataPool.AttrData;
        switch (type)
        {
            case EPropertyType.EProperty_GoldAttackElectric:
                cValue = attr.GoldAttackElectric;
                break;
            case EPropertyType.EProperty_GoldDefencekElectric:
                cValue = attr.GoldDefenceElectric;
                break;
            case EPropertyType.EProperty_GoldAttackForst:
                cValue = attr.GoldAttackForst;
                break;
            case EPropertyType.EProperty_GoldDefenceForst:
                cValue = attr.GoldDefenceForst;
                break;
            case EPropertyType.EProperty_GoldAttackSnow:
                cValue = attr.GoldAttackSnow;
                break;
            case EPropertyType.EProperty_GoldDefenceSnow:
                cValue = attr.GoldDefenceSnow;
                break;
            case EPropertyType.EProperty_GoldAttackIce:
                cValue = attr.GoldAttackIce;
                break;
            case EPropertyType.EProperty_GoldDefenceIce:
                cValue = attr.GoldDefenceIce;
                break;
            case EPropertyType.EProperty_GoldAttackFire:
                cValue = attr.GoldAttackFire;
                break;
            case EPropertyType.EProperty_GoldDefenceFire:
                cValue = attr.GoldDefenceFire;
                break;
            case EPropertyType.EProperty_GoldAttackThunder:
                cValue = attr.GoldAttackThunder;
                break;
            case EPropertyType.EProperty_GoldDefenceThunder:
                cValue = attr.GoldDefenceThunder;
                break;

        }

        // A non-negative difference uses the met-requirement string. Otherwise the shortfall is
        // passed as well; for example, having 80 against 100 passes 100 and -20.
        value = cValue - newValue;
        if (value >= 0)
        {
            strValue = StrDictionary.GetClientDictionaryString("#{1662950}", newValue);
        }
        else
        {
            strValue = StrDictionary.GetClientDictionaryString("#{1662951}", newValue, value);
        }

        return strValue;
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void SetStarCraft()
    {
        if (GameManager.gameManager.XingYuRacingManager.CheckFuncOpenTime(false))
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.black;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = false;

            m_MassBtnObj.GetComponent<UISprite>().color = Color.black;
            m_MassBtnObj.GetComponent<UIButton>().enabled = false;

            m_SweepBtnObj.GetComponent<UISprite>().color = Color.black;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = false;
        }
        else
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.white;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = true;

            m_MassBtnObj.GetComponent<UISprite>().color = Color.white;
            m_MassBtnObj.GetComponent<UIButton>().enabled = true;

            m_SweepBtnObj.GetComponent<UISprite>().color = Color.white;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = true;
        }

    }

    /// <summary>
    /// Handler for Event_UpdateXingYuData. It refreshes the current star through its table ID and
    /// does nothing until a SetUI has loaded a map row.
    /// </summary>
    void InitInfo()
    {
        if (m_Tab_StarCraftMap != null)
        {
            SetUI(m_Tab_StarCraftMap.ID);
        }
    }
    /// <summary>
    /// Fields must be bound before events can reach SetUI, so InitVariables runs before the
    /// handlers are registered.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo,SetUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo, SetUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void Update()
    {
        base.Update();
        UpdateCDTime();
    }

    /// <summary>
    /// Unregisters the handlers, releases the model, and clears the shared star id.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        fakeObj.Destroy();
        CurStarID = 0;
    }

    /// <summary>
    /// Binds widgets by index from the attached AttributeList, so the prefab's list order must
    /// match these indices exactly.
    /// </summary>
    private void InitVariables()
    {
        
        AttributeList comp = GetAttrList();

        m_MaxScoreLab = comp.m_lstLabel[0];
        m_NeedScoreLab = comp.m_lstLabel[1];
        m_CombatValueLab = comp.m_lstLabel[2];
        m_NeedTicketLab = comp.m_lstLabel[3];
        m_JiJieCDTimeLabel = comp.m_lstLabel[4];
        m_NeedLevel = comp.m_lstLabel[5];

        m_ComTitle = CheckAndAddComp<UICommonTitle>(comp.m_lstGameObj[0], true, null);
        m_ComTitle.Init(633, true,
                    false,
                    MONEYTYPE.MONEYTYPE_BindMoney,
                    MONEYTYPE.MONEYTYPE_BindYuanBao,
                    MONEYTYPE.MONEYTYPE_YUANBAO);
        m_AwardItem = comp.m_lstGameObj[1];
        m_GetAwardBtnObj = comp.m_lstGameObj[2];
        m_TipInfoBtnObj = comp.m_lstGameObj[3];
        m_CombatBtnObj = comp.m_lstGameObj[4];
        m_MassBtnObj = comp.m_lstGameObj[5];
        m_NotMassBtnObj = comp.m_lstGameObj[6];
        m_RankGrid = comp.m_lstGameObj[7].GetComponent<UIGrid>();
        m_RankItemObj = comp.m_lstGameObj[8];

        m_AttrGrid = comp.m_lstGameObj[9].GetComponent<UIGrid>();
        m_AttrItemObj = comp.m_lstGameObj[10];
        m_SweepBtnObj = comp.m_lstGameObj[11];
        m_JiJieLabelObj = comp.m_lstGameObj[12];

        m_AwardGrid = comp.m_lstGameObj[13].GetComponent<UIGrid>();

        // Click handlers are added once here; the mass-off button gets no handler.
        m_GetAwardBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(GetAwardBtnOnClick)));
        m_TipInfoBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(TipInfoBtnOnClick)));
        m_CombatBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CombatBtnOnClick)));
        m_MassBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(MassBtnOnClick)));
        m_SweepBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(SweepBtnOnClick)));

        // The preview texture shows the model camera's render target and stays hidden until
        // LoadModelFinish runs.
        renderTex = comp.m_lstTexture[0].GetComponent<UITexture>();
        renderTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        renderTex.gameObject.SetActive(false);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18001);
    }

    /// <summary>
    /// 扫荡
    /// </summary>
    private void SweepBtnOnClick()
    {
        int menpiaoNum = GameManager.gameManager.XingYuRacingManager.MenPiaoNum;
        int costMenpiaoNum = m_Tab_StarCraftMap.GateCostNum;
        if (menpiaoNum >= costMenpiaoNum)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{1662960}", costMenpiaoNum), StrDictionary.GetClientDictionaryString("#{1662959}"),OnOkClick);
        }
        else
        {
            MessageTipManager.ShowTips("#{1662961}");

        }

    }
    /// <summary>
    /// Confirmation callback that sends a mop-up request, with the map ID as the copy scene id and
    /// the XingYuTu dungeon type.
    /// </summary>
    void OnOkClick()
    {
        if(m_Tab_StarCraftMap != null)
        {
            CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
            msg.CopySceneId = m_Tab_StarCraftMap.ID;
            msg.Type = (int)RelicDungeonType.XingYuTu;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Writes the top player's appearance into the shared OfflinePlayerData before creating the
    /// model. The model id is occupation*100 + 20 + sex; for example, occupation 3 and sex 1 give
    /// 321.
    /// </summary>
    private void ShowPlayerModel(WELTATROStarCraftStarShareData data)
    {
        OfflinePlayerData tmpData = GameManager.gameManager.OfflinePlayerData;
        tmpData.avatarColorInfos = data.AvatarColorInfo;
        tmpData.WeaponModelID = data.WeaponModelID;
        tmpData.HairModelID = data.HairModelID;
        tmpData.ClothModelID = data.ClothModelID;
        int modelID = data.Occupation * 100 + 20 + data.Sex;
        fakeObj.initFakeObject(modelID, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.OfflinePlayer, -1, data.Wing, data.Occupation,0, 0, -1, -1,EFakeObjActivityAvatarType.Type_OtherPlayer, LoadModelFinish,null,-1,data.Sex);
    }
    /// <summary>
    /// Shows the preview texture only once the model has loaded, so an empty frame is never
    /// displayed.
    /// </summary>
    void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        if(renderTex != null)
        {
            renderTex.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Sends the gathering request only while the star's RewardStatus is 0; any other status shows
    /// a tip instead.
    /// </summary>
    private void MassBtnOnClick()
    {
        if (starUnit != null)
        {
            if (starUnit.RewardStatus == 0)
            {
                CG_XingYuJiJie_Ask msg = new CG_XingYuJiJie_Ask();
                msg.StarID = starUnit.StarID;
                NetworkSystem.Instance.SendMessage(msg);
            }
            else
            {
                MessageTipManager.ShowTips("#{1662968}");
            }
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }

    /// <summary>
    /// Requests entry to the star's battle; the reply is handled elsewhere.
    /// </summary>
    private void CombatBtnOnClick()
    {
        if (starUnit != null)
        {
            CG_XingYuEnterCopy_Ask msg = new CG_XingYuEnterCopy_Ask();
            msg.StarID = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            LogModule.ErrorLog("starUnit == null");
        }
    }

    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string title = StrDictionary.GetClientDictionaryString("#{1662922}");
        // The dictionary text stores line breaks as a literal backslash-n, which is replaced with
        // real newlines before display.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString("#{1662923}").Replace("\\n", "\n"),
            title,NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Asks the server for the star reward with type Star and this star's id. The button is only
    /// recoloured by status, so the request is sent whatever that status is.
    /// </summary>
    private void GetAwardBtnOnClick()
    {

        if (starUnit != null)
        {
            CG_XingYuReward_Ask msg = new CG_XingYuReward_Ask();
            msg.RewardType = (int)XingYuTuPanel.XingYuTuRewardType.Star;
            msg.Id = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }

}

/// <summary>
/// One ranking row, created from m_RankItemObj and filled by the panel through SetUI.
/// </summary>
public class XingYuTuStarInfoRankItem:ComponentBase
{

    private GameObject m_RankNum1;//排名图片
    private GameObject m_RankNum2;//排名图片
    private GameObject m_RankNum3;//排名图片
    private UILabel m_RankNum;//排名
    private UILabel m_RankName;//玩家名称
    private UILabel m_RankScore;//玩家积分

    public override void Awake()
    {
        InitVariables();
        OnEnable();
    }

    private void InitVariables()
    {
        AttributeList comp = GetAttrList();
        m_RankNum1 = comp.m_lstGameObj[0];
        m_RankNum2 = comp.m_lstGameObj[1];
        m_RankNum3 = comp.m_lstGameObj[2];
        m_RankNum = comp.m_lstLabel[0];
        m_RankName = comp.m_lstLabel[1];
        m_RankScore = comp.m_lstLabel[2];
    }

    /// <summary>
    /// Indices 0 to 2 show one of three rank images, and any higher index shows the numeric label
    /// instead. The text is always set one-based, so index 5 shows 6.
    /// </summary>
    public void SetUI(int rankIndex,string rankName,int score)
    {
        m_RankNum1.SetActive(rankIndex == 0);
        m_RankNum2.SetActive(rankIndex == 1);
        m_RankNum3.SetActive(rankIndex == 2);
        m_RankNum.gameObject.SetActive(rankIndex > 2);

        m_RankNum.text = (rankIndex + 1).ToString();
        m_RankName.text = rankName;
        m_RankScore.text = score.ToString();
    }
}

/// <summary>
/// One star on the map; it shows name, progress and claimable boxes and opens the detail panel for
/// its id.
/// </summary>
public class XingYuTuStarItem : ComponentBase
{
    private UISprite m_Icon;//Icon图
    private UISprite m_Quality;//颜色
    private UILabel m_StarName;//Name
    private UILabel m_Combatplan;//星系战进度
    private GameObject m_Box1;//红包1
    private GameObject m_Box2;//红包2
    private GameObject m_CenterDefaultObj;
    private GameObject m_DaoTweenObj;


    //相关数据
    public bool IsDefaultCenterStar = true;
    public bool IsOccupy;//是否占领过
    private int m_StarId;
    public override void Awake()
    {
        InitVariables();
        OnEnable();
    }
    private void InitVariables()
    {
        AttributeList comp = GetAttrList();

        m_Icon = comp.m_lstSprite[0];
        m_Quality = comp.m_lstSprite[1];
        m_StarName = comp.m_lstLabel[0];
        m_Combatplan = comp.m_lstLabel[1];
        m_Box1 = comp.m_lstGameObj[0];
        m_Box2 = comp.m_lstGameObj[1];
        m_CenterDefaultObj = comp.m_lstGameObj[2];
        m_DaoTweenObj = comp.m_lstGameObj[3];
        comp.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(IconBtnOnClick)));
        comp.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(CenterDefaultBtnOnClick)));
    }

    /// <summary>
    /// 星图点击
    /// </summary>
    private void IconBtnOnClick()
    {
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }

        UIManager.ShowUI(633, (b, objA) =>
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_SetXingYuTuStarInfo, m_StarId);

        });
    }

    private void CenterDefaultBtnOnClick()
    {
        MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString("#{1662821}"));
    }

    /// <summary>
    /// The guard at the top makes a star that has become a normal star keep that state. For
    /// example, a call with (false, true, id) after an earlier (x, false, id) returns without
    /// changing anything.
    /// </summary>
    public void SetUI(bool _IsOccupy, bool isDefaultCenterStar, int starId)
    {
        if (!IsDefaultCenterStar && isDefaultCenterStar)
        {
            return;
        }
        m_StarId = starId;
        IsOccupy = _IsOccupy;
        IsDefaultCenterStar = isDefaultCenterStar;
        Tab_StarCraftMap StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(m_StarId);

        m_StarName.text = GetColorNameByQuality(StarCraftMap.Quality, StarCraftMap.Name);
        Dictionary<int, WELTATROStarCraftStarUnit> mDic = GameManager.gameManager.XingYuRacingManager.GetStarDataDic();
        WELTATROStarCraftStarUnit starUnit = null;
        Dictionary<int, WELTATROStarCraftStarStatus> mDicReward = GameManager.gameManager.XingYuRacingManager.GetStarCraftUserRewardDic();
        WELTATROStarCraftStarStatus starUniReward = null;
        if (mDic.ContainsKey(m_StarId))
        {
            starUnit = mDic[m_StarId];
        }
        if (mDicReward.ContainsKey(m_StarId))
        {
            starUniReward = mDicReward[m_StarId];
        }

        // The tween object is only ever switched on here, never off, so it stays visible once any
        // call activates it.
        if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null && GameManager.gameManager.XingYuRacingManager.JiJieInfo.StarID == m_StarId)
        {
            m_DaoTweenObj.SetActive(true);
        }

        //新手1级战役，补一个奇遇波点
        if(Utils.IsNewTiShen3() && GameManager.gameManager.IsNewCharacter)
        {
            if(10001 == m_StarId)
            {
                m_DaoTweenObj.SetActive(true);
            }
        }
        else
        {
            if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null && GameManager.gameManager.XingYuRacingManager.JiJieInfo.StarID == m_StarId)
            {
                m_DaoTweenObj.SetActive(true);
            }
        }

        float PercentValue = 0;
        // Progress is computed only when both records exist; otherwise it stays 0 and the box
        // visibility is left unchanged.
        if (starUnit != null && starUniReward != null)
        {
            int curScore = starUnit.CurScore;
            int maxScore = starUnit.MaxScore;
            // Percent is cur/max*100, clamped to 100, raised to 1 if between 0 and 1, then
            // floored. For example, 3/500 gives 0.6, which becomes 1; 250/500 gives 50; 0/0 is NaN
            // and becomes 0; a positive score over a max of 0 gives infinity, which becomes 100.
            PercentValue = ((float)curScore / (float)maxScore) * 100;
            if (float.IsNaN(PercentValue))
            {
                PercentValue = 0;
            }
            if (PercentValue > 100)
            {
                PercentValue = 100;
            }
            if (PercentValue > 0 && PercentValue < 1)
            {
                PercentValue = 1;
            }
            PercentValue = Mathf.Floor(PercentValue);
            m_Box1.SetActive(false);
            m_Box2.SetActive(false);
            // A claimable reward shows the first box for Star1-type stars and the second box for
            // any other type.
            if (starUniReward.StarIDRewardStatus == 1) //可以領取
            {
                if (StarCraftMap.Type == (int)XingYuTuStageType.Star1)
                {
                    m_Box1.SetActive(true);
                }
                else
                {
                    m_Box2.SetActive(true);
                }
            }
        }

        // The default centre star hides its icon and progress and shows only its placeholder
        // object.
        if (IsDefaultCenterStar)
        {
            m_Combatplan.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(false);
            m_CenterDefaultObj.SetActive(true);
        }
        else
        {
            m_Combatplan.gameObject.SetActive(true);
            m_CenterDefaultObj.SetActive(false);
            m_Icon.gameObject.SetActive(true);
            m_Icon.spriteName = StarCraftMap.Icon;
            m_Icon.MakePixelPerfect();
            m_Combatplan.text = string.Format("{0}%", PercentValue);
            // At 100 percent or more, the percentage text is replaced by a dictionary string.
            if(PercentValue >= 100)
            {
                m_Combatplan.text = StrDictionary.GetClientDictionaryString("#{1662974}");

            }
        }

        m_Quality.gameObject.SetActive(false);
    }

    /// <summary>
    /// Wraps the name in NGUI colour tags ([rrggbb]text[-]) by quality. A quality outside the enum
    /// cases returns an empty string, so the name label goes blank.
    /// </summary>
    private string GetColorNameByQuality(int quality,string value)
    {
        string str = "";

        switch ((XingYuTuPanel.StarQuality)quality)
        {
            case XingYuTuPanel.StarQuality.None:
                str = string.Format("[d5e5f0]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.BuleStar:
                str = string.Format("[5aa7e9]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.PurpleStar:
                str = string.Format("[c27bff]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.OrangeStar:
                str = string.Format("[ffa956]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.RedStar:
                str = string.Format("[ff5365]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.GoldStar:
                str = string.Format("[f1de5f]{0}[-]", value);
                break;
        }

        return str;
    }

    /// <summary>
    /// Maps quality to a sprite name; None and BuleStar share the blue sprite, and any other value
    /// returns an empty string.
    /// </summary>
    private string GetSpriteByQuality(int quality)
    {

        string str = "";
        switch ((XingYuTuPanel.StarQuality)quality)
        {
            case XingYuTuPanel.StarQuality.None:
                str = "xingyuquality_blue";
                break;
            case XingYuTuPanel.StarQuality.BuleStar:
                str = "xingyuquality_blue";
                break;
            case XingYuTuPanel.StarQuality.PurpleStar:
                str = "xingyuquality_purple";
                break;
            case XingYuTuPanel.StarQuality.OrangeStar:
                str = "xingyuquality_orange";
                break;
            case XingYuTuPanel.StarQuality.RedStar:
                str = "xingyuquality_red";
                break;
            case XingYuTuPanel.StarQuality.GoldStar:
                str = "xingyuquality_gold";
                break;
        }

        return str;

    }
}
