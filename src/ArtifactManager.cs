/*
 * Builds a lookup from each artifact class to the ids of the Tab_ArtifactBase rows in that class,
 * and answers class queries from it. InitDic must run before any query method, because they all
 * read ArtifactDic and only InitDic creates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Garrevex;
public class ArtifactManager : Singleton<ArtifactManager>
{
    //神兵展示模型控制的总字典下面的记录的key是神兵的大类,以后大类才会扩充 ，value是具体的模型
    Dictionary<int, List<int>> ArtifactDic;

    public void InitDic()
    {
        ArtifactDic = new Dictionary<int, List<int>>();
        List<Tab_ArtifactBase> ListArtifact = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        // Ids keep table order inside each class, and a repeated id is stored once. For rows with
        // class 2 and ids 5, 9, 5, the class 2 list is [5, 9].
        for (int i = 0; i < ListArtifact.Count; i++)
        {
            int nClass = ListArtifact[i].Class;
            List<int> artifactlist = new List<int>();
            if (!ArtifactDic.ContainsKey(nClass))
            {
                if (!artifactlist.Contains(ListArtifact[i].Id))
                {
                    artifactlist.Add(ListArtifact[i].Id);
                }
                ArtifactDic.Add(nClass, artifactlist);
            }
            else
            {
                if (!ArtifactDic[nClass].Contains(ListArtifact[i].Id))
                {
                    ArtifactDic[nClass].Add(ListArtifact[i].Id);
                }
            }
        }
    }

    public List<int> GetArtifactListByClass(int nClass)
    {
        List<int> retdata = new List<int>();
        if (ArtifactDic.ContainsKey(nClass))
        {
            // The stored list itself is returned, so changes the caller makes show up in the
            // lookup. An unknown class gets a fresh empty list.
            retdata = ArtifactDic[nClass];
        }
        return retdata;
    }

    public List<int> GetSameTypeArtifactListById(int nId)
    {
        Tab_ArtifactBase artifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);

        // Unlike the class lookup, an unknown id or a class with no entry yields null rather than
        // an empty list.
        if (artifactData == null)
        {
            return null;
        }
        if (ArtifactDic.ContainsKey(artifactData.Class))
        {
            return ArtifactDic[artifactData.Class];
        }
        return null;
    }

    public bool HasThisClass(int nClass)
    {
        if (ArtifactDic.ContainsKey(nClass))
        {
            return true;
        }
        return false;
    }
    public int JumpIdForReturn = -1;
}
