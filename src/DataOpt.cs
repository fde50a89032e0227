/*
 * Builds lookup indexes over configuration tables once, reading each table's rows from
 * DataInstance<T>.Instance.ListData and grouping them into public static dictionaries and lists
 * keyed by fields such as level limit, chapter, level and type. Init runs every builder in a fixed
 * sequence and then sets IsInit, so later calls return at once. The builders add to their
 * collections and never clear them, so the guard keeps a second run from appending the same rows
 * again. Callers read the static fields after Init has run.
 */
using System.Collections.Generic;
using Garrevex;

public static class DataOpt
{
    /// <summary>
    /// Becomes true only after every builder has finished, and nothing in this class sets it back
    /// to false.
    /// </summary>
    public static bool IsInit = false;

    public static void Init()
    {
        if (IsInit)
        {
            return;
        }
        InitCopySceneTowerData();
        // This index depends on the player's function-open flags, so it reflects their state at
        // the moment Init first runs, not at later times.
        InitKaiFuPaiHangData();
        InitCCBoss();
        InitDGXZhen();
		InitFittingBaseDict();
		InitAtalsDict();
		InitTypeToFittingBaseDict();
        IsInit = true;
    }

    /// <summary>
    /// 爬塔数据转换
    /// </summary>
    public static Dictionary<int, Dictionary<int, Tab_CopySceneTower>> CSTDataLst = new Dictionary<int, Dictionary<int, Tab_CopySceneTower>>();
    /// <summary>
    /// Groups tower rows by LevelLimit, then by ConditionType. When two rows share both keys, only
    /// the first in table order is kept because of the ContainsKey check below.
    /// </summary>
    private static void InitCopySceneTowerData()
    {
        var tabLst = DataInstance<Tab_CopySceneTower>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
        {
            var curData = tabLst[i];
            if (!CSTDataLst.TryGetValue(curData.LevelLimit, out Dictionary<int, Tab_CopySceneTower> curProDict))
            {
                curProDict = new Dictionary<int, Tab_CopySceneTower>();
                CSTDataLst[curData.LevelLimit] = curProDict;
            }

            if (!curProDict.ContainsKey(curData.ConditionType))
                curProDict[curData.ConditionType] = curData;
        }
    }

    /// <summary>
    /// 开服排行数据
    /// </summary>
    public static List<Tab_WorldBoss> KFPHDLst = new List<Tab_WorldBoss>();
    private static void InitKaiFuPaiHangData()
    {
        // If bit 522 of FunctionOpen is not set, the method returns here and KFPHDLst stays empty.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 522) == false)
            return;

        var tabLst = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
        {
            // Integer division keeps Class values 100 to 199: 150 / 100 is 1 and is kept, while
            // 250 / 100 is 2 and 99 / 100 is 0, so both are skipped.
            if (tabLst[i].Class / 100 == 1 && tabLst[i].IsFirstKillShow)
                KFPHDLst.Add(tabLst[i]);
        }
    }

    public static Dictionary<int, List<Tab_ChapterCardBase>> CCBChapterIdDict = new Dictionary<int, List<Tab_ChapterCardBase>>();
    /// <summary>
    /// Groups every row under its ChapterID in table order. Rows with the same ChapterID are all
    /// kept.
    /// </summary>
    private static void InitCCBoss()
    {
        var tabLst = DataInstance<Tab_ChapterCardBase>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
        {
            var curData = tabLst[i];
            if (!CCBChapterIdDict.TryGetValue(curData.ChapterID, out List<Tab_ChapterCardBase> chapterBossLst))
            {
                chapterBossLst = new List<Tab_ChapterCardBase>();
                CCBChapterIdDict[curData.ChapterID] = chapterBossLst;
            }
            chapterBossLst.Add(curData);
        }
    }
    
    public static Dictionary<int, List<Tab_DiamondGongZhen>> DiamondGZLvlToDataDict = new Dictionary<int, List<Tab_DiamondGongZhen>>();
    /// <summary>
    /// Groups every row under its Lv in table order. Nothing is dropped or deduplicated.
    /// </summary>
    private static void InitDGXZhen()
    {
        var tabLst = DataInstance<Tab_DiamondGongZhen>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
        {
            var curData = tabLst[i];
            if (!DiamondGZLvlToDataDict.TryGetValue(curData.Lv, out List<Tab_DiamondGongZhen> curLst))
            {
                curLst = new List<Tab_DiamondGongZhen>();
                DiamondGZLvlToDataDict[curData.Lv] = curLst;
            }
            
            curLst.Add(curData);
        }
    }

    public static Dictionary<int, Dictionary<int, List<Tab_FittingBase>>> FittingBaseDict = new Dictionary<int, Dictionary<int, List<Tab_FittingBase>>>(); //Type, itemid, list

	/// <summary>
	/// Builds a two-level index, Type then ItemID, with every row kept in table order.
	/// </summary>
	private static void InitFittingBaseDict()
	{
	    var tabLst = DataInstance<Tab_FittingBase>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
	    {
	        var curData = tabLst[i];
			if (!FittingBaseDict.TryGetValue(curData.Type, out Dictionary<int, List<Tab_FittingBase>> curDict))
			{
				curDict = new Dictionary<int, List<Tab_FittingBase>>();
				// Add cannot throw here, because TryGetValue has just reported that the key is
				// missing.
				FittingBaseDict.Add(curData.Type, curDict);
			}

			if (!curDict.TryGetValue(curData.ItemID, out List<Tab_FittingBase> curLst))
			{
				curLst = new List<Tab_FittingBase>();
				curDict.Add(curData.ItemID, curLst);
			}

			curLst.Add(curData);
		}
	}

    public static Dictionary<int, List<Tab_Atlas>> AtlasDict = new Dictionary<int, List<Tab_Atlas>>();

	/// <summary>
	/// Groups every atlas row under its Type in table order.
	/// </summary>
	private static void InitAtalsDict()
	{
	    var tabLst = DataInstance<Tab_Atlas>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
	    {
	        var curData = tabLst[i];
			if (!AtlasDict.ContainsKey(curData.Type))
			{
				AtlasDict[curData.Type] = new List<Tab_Atlas>();
			}
			AtlasDict[curData.Type].Add(curData);
		}       
	}

    public static Dictionary<int, List<Tab_FittingBase>> TypeToFilttingBaseDict = new Dictionary<int, List<Tab_FittingBase>>(); //<type, list<Tab_FittingBase>>

    /// <summary>
    /// Reads the same table as InitFittingBaseDict but keeps only rows whose Appearance is true,
    /// grouped by Type alone. A type with no such rows gets no key.
    /// </summary>
    private static void InitTypeToFittingBaseDict()
	{
	    var tabLst = DataInstance<Tab_FittingBase>.Instance.ListData;
        for (int i = 0; i < tabLst.Count; i++)
	    {
	        var curData = tabLst[i];
			if (!curData.Appearance)
				continue;
			if (!TypeToFilttingBaseDict.ContainsKey(curData.Type))
			{
				TypeToFilttingBaseDict[curData.Type] = new List<Tab_FittingBase>();
			}
			TypeToFilttingBaseDict[curData.Type].Add(curData);
		}
	}
}
