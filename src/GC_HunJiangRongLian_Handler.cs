/*
 * Takes a smelt reply's item ids and hands the whole list to the star-soul data through
 * AddHunJiangRongLianData, after tallying how often each id occurs.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;


/// <summary>
/// Passes the smelted item ids to stored data.
/// </summary>
public class GC_HuNGC_HunJiangRongLian_Handler
{
    public static void Execute(object msg)
    {
        GC_HunJiangRongLian_Ret packet = msg as GC_HunJiangRongLian_Ret;

        Dictionary<int, int> addDict = new Dictionary<int, int>();

        int addCount = 0;
        // Counts each id, e.g. ids 5,5,7 give {5:2, 7:1}.
        for (var i = 0; i < packet.ItemIdList.Count; ++i)
        {
            if (addDict.ContainsKey(packet.ItemIdList[i]) && addDict.TryGetValue(packet.ItemIdList[i], out addCount))
            {
                addDict[packet.ItemIdList[i]] = addCount + 1;
            }
            else
            {
                addDict.Add(packet.ItemIdList[i], 1);
            }
        }

        // The raw list goes on, so an id smelted twice reaches StarSoulData as two entries.
        GameManager.gameManager.PlayerDataPool.StarSoulData.AddHunJiangRongLianData(packet.ItemIdList);
    }
}
