/*
 * Keeps the player's realm stage: the big and small level, the table row for the big level, and a
 * list of practice entries. UpdateData is the main entry point. It stores the new levels and
 * compares them with the old big level to decide whether to show a tip, reload the table row and
 * update the main player. It then raises events and refreshes red points. The red-point state
 * comes from IsCanFinish, which checks the achievements required by the current change-job phase.
 * CanGetReward and OnItemChange also read shared table data and player data.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;


public class RealmData
{
    public eBigLevel BigLevel;
    public eSmallLevel SmallLevel { get; set; }
    private int SectionID;
    public int FinishNum { get; set; }
    public int TargetNum { get; set; }
    public List<WELTATRORealmPracticeData> RealmPracticeData;

    /// <summary>
    /// Level is the big level cast to int, so it follows the enum's numeric values.
    /// </summary>
    public int Level { get { return (int)BigLevel; } }

    public Tab_AdvancedBase AdvancedData { get; set; }

    public void CleanUp()
    {
        RealmPracticeData = new List<WELTATRORealmPracticeData>();
        BigLevel = eBigLevel.LIAN_TI;
        SmallLevel = eSmallLevel.FIRST;
        AdvancedData = null;
    }

    /// <summary>
    /// 根据境界大等级获取静态表数据
    /// </summary>
    public static Tab_AdvancedBase GetAdvancedDataByLevel(eBigLevel bigLevel)
    {
        // This is a linear scan that returns the first row whose AdvancedLevel matches. It returns
        // null when no row matches.
        List<Tab_AdvancedBase> list = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_AdvancedBase data = list[i];
            if (data.AdvancedLevel == (int)bigLevel)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据境界大小等级获取静态表的数据
    /// </summary>
    public static Tab_AdvancedBase GetAdvancedDataByLevel(int bigLevel ,int smallLevel)
    {
        List<Tab_AdvancedBase> list = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_AdvancedBase data = list[i];
            if (data.AdvancedLevel == bigLevel )
            {
                return data;
            }
        }
        return null;
    }

    public void InitRealmPracticeData(List<WELTATRORealmPracticeData> vData)
    {
        // Each entry goes through UpdateRealmPracticeData, so loading into a list that already has
        // data merges with it instead of replacing it.
        for (int i = 0; i < vData.Count; i++)
        {
            UpdateRealmPracticeData(vData[i].RealmPracticeId, vData[i].RealmPracticeLevel);
        }
    }

    /// <summary>
    /// 更新人物的修炼任务数据
    /// </summary>
    public void UpdateRealmPracticeData(int id, int level)
    {
        // The list is created lazily, so this works even before CleanUp has run.
        if (RealmPracticeData == null)
        {
            RealmPracticeData = new List<WELTATRORealmPracticeData>();
        }
        bool isHaveId = false;
        // The loop does not stop at the first match, so every entry with the same id gets the new
        // level.
        for (int i = 0; i < RealmPracticeData.Count; i++)
        {
            if (RealmPracticeData[i].RealmPracticeId == id)
            {
                isHaveId = true;
                RealmPracticeData[i].RealmPracticeLevel = level;
            }
        }
        // When the id is not found, a new entry is appended. An existing id is only updated.
        if (!isHaveId)
        {
            WELTATRORealmPracticeData data = new WELTATRORealmPracticeData();
            data.RealmPracticeId = id;
            data.RealmPracticeLevel = level;
            RealmPracticeData.Add(data);
        }
    }

    public int ItemSelectId = -1;

    public void UpdateData(bool isInit,eBigLevel bigLevel, eSmallLevel smallLevel, int exp ,int addExp)
    {
        SectionID = GameManager.Instance.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
        // The old big level is captured before it is overwritten. The two checks below rely on it
        // to tell whether the big level changed.
        eBigLevel before = BigLevel;

        BigLevel = bigLevel;
        SmallLevel = smallLevel;

        // The tip and sound play only on a real level-up after the initial load. When isInit is
        // true, a change is applied silently.
        if(isInit == false && before != BigLevel)
        {
            MessageTipManager.ShowTips(11716);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21002, 1f);
        }

        // The table row is reloaded only on first use or when the big level changes. The main
        // player's attributes are set only in this branch, so a change to the small level alone
        // does not reach BaseAttr.
        if(AdvancedData == null || before != BigLevel)
        {
            AdvancedData = GetAdvancedDataByLevel(BigLevel);
                
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyPanelRealmLevel,BigLevel);

            if (Singleton<ObjManager>.GetInstance().MainPlayer != null)
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.BigLevel = BigLevel;
                Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.SmallLevel = SmallLevel; 
                Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdateJingJie(AdvancedData.Name,bigLevel);
            }
        }

        // This event fires on every call, whether or not the level changed.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmLevel,false ,BigLevel, SmallLevel);

        if(Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            ChanConnector.GameRealmLevelEvent(BigLevel.ToString(),Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString());
        }

        // The same result drives all three red-point events, so they always agree.
        bool showCanPromote = IsCanPromote();
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, showCanPromote);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRealmBtn,showCanPromote);  
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRealmPanel, showCanPromote);
    }

    public bool IsCanPromote()
    {
        if (IsCanFinish())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检测境界等级和成就等级是否提升
    /// </summary>
    public bool IsCanFinish()
    {
        // The change-job table is keyed by the processing phase plus the sect value. For example,
        // phase 3 with MenPai 100 looks up row 103.
        int realmJob = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel + GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        Tab_ChangeJobBase baseData = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(realmJob);
        if(baseData == null)
        {
            return false;
        }
        Tab_ChangeJobPhase vData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(baseData.FinalPhase);
        if (vData == null)
        {
            return false;
        }
        Dictionary<int, WELTATROAchievementUnitData> data = GameManager.gameManager.PlayerDataPool.HonorData.GetAchvedDic();
        int count = vData.TypeList.Count;
        for (int i = 0; i < count; i++)
        {
            // Only entries whose type is 1 are checked. Their matching ParamList value is an
            // achievement id.
            if (vData.TypeList[i] != -1 && vData.TypeList[i] == 1)
            {
                Tab_AchievementBase achieveD = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vData.ParamList[i]);
                if(achieveD != null)
                {
                    // A required achievement that exists in the table but is missing from the
                    // player's achieved dictionary blocks finishing. Ids that are not in the table
                    // are skipped.
                    if (data.ContainsKey(achieveD.ID) == false)
                    {
                        return false;
                    }
                }
            }    
        }
        // This is also reached when the phase has no type-1 entries, so an empty requirement list
        // counts as finishable.
        return true;
    }

    /// <summary>
    /// 检测是否有可提升的项
    /// </summary>
    public bool CanGetReward()
    {
        int indexCount = 0;
        int curSectionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID);
        int curSectionPhase = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
        List<Tab_AdvancedBase> list = DataInstance<Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            // A row is counted when the current phase is above its Job and its ID is at most the
            // current section id. For example, section 4 counts rows with ID 1 to 4 that meet the
            // Job test.
            if (curSectionPhase > list[i].Job && curSectionId + 1 > list[i].ID )
            {
                indexCount++;
            }
        }
        int completedCount = 0;
        bool canGetEquipment = false;
        List<Tab_StrengthenSubClass> listStrengthen = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        for (int i = 0; i < listStrengthen.Count; i++)
        {
            // Only the first indexCount strengthen rows are examined. If indexCount is 0, the loop
            // exits at once and the method returns false.
            if (completedCount >= indexCount)
            {
                break;
            }
            Tab_StrengthenSubClass subClass = listStrengthen[i];
            if (subClass != null)
            {
                // A row qualifies when its flag mission value is 1 or it still has unclaimed
                // rewards. One qualifying row is enough.
                if(GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)subClass.FlagID) == 1 ||
                    GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(subClass))
                {
                    canGetEquipment = true;
                    break;
                }
            }
            // Null rows still count toward completedCount, so they use up part of the indexCount
            // limit.
            completedCount++;
        }
        Debug.Log(indexCount.ToString() + "=================" + completedCount.ToString());

       return canGetEquipment;
    }

    public void Promote(GC_RealmPromote_Ret vMsg)
    {
        // A result of 0 means success. Any other result n shows tip 11711 + n − 1, so result 1
        // shows 11711 and result 2 shows 11712.
        if(vMsg.result == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_NewChangeJobUpdateState);
        }
        else
        {
            MessageTipManager.ShowTips(11711 + vMsg.result - 1);
        }
    }

    /// <summary>
    /// 如果已经是最后阶段了
    /// </summary>
    public bool IsAllFullLevel()
    {
        // The cast big level is compared with the row count. For example, with 9 rows a big level
        // of 9 or higher counts as full.
        return (int)BigLevel >= DataInstance<Tab_AdvancedBase>.Instance.ListData.Count;
    }

    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmItemCost);

        // Red points are recomputed only after UpdateData has loaded a table row. Before that,
        // only the item-cost event fires.
        if (AdvancedData != null)
        {
            bool showCanPromote = IsCanPromote();
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, showCanPromote);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRealmBtn, showCanPromote);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRealmPanel, showCanPromote);
        }
    }
}
