/*
 * Holds one treasure hunt's state. The constructor picks this hunt's progress reward rows from the
 * reward table, and SyncHuntingData copies in the server values. Sync stores progress, level, exit
 * cell and reward lists first. It then works out which grid cells are reachable from claimed
 * big-reward cells and maps each server cell code into AcTreasProInfoList, the per-cell display
 * codes. mBigAwPos fixes which cells hold a big reward, chosen from the hunt index packed into the
 * ID.
 */
using Garrevex;
using System;
using System.Collections.Generic;

public class AcTreasureHuntData
{
    public int AcTreasHuntId { get; private set; }
    public int AcTreasHuntLV { get; private set; }
    public int UserPoint { get; private set; }
    public float AcTreasHuntPro { get; private set; }
    public int mExportPoint { get; private set; }
    //活动界面数据
    public List<int> AcTreasProInfoList { get; private set; }
    public List<int> AcTreasBigAwStList { get; private set; }
    public List<int> AcTreasProAwList { get; private set; }
    public List<Tab_ActivityAncientSealProessReward> AcTreasHuntTabAwList { get; private set; }
    /// <summary>
    /// Keys are big-reward cell indices. Values start at -1 and take the server cell code while
    /// that reward is unclaimed.
    /// </summary>
    public Dictionary<int, int> mBigAwPos;

    public AcTreasureHuntData(Tab_ActivityAncientSealSearch mData)
    {
        AcTreasHuntTabAwList = new List<Tab_ActivityAncientSealProessReward>();
        AcTreasProInfoList = new List<int>();
        AcTreasBigAwStList = new List<int>();
        AcTreasProAwList = new List<int>();
        mBigAwPos = new Dictionary<int, int>();
        // GetHuntIndex divides the ID by 1000. An ID such as 4025 therefore gets a single big
        // reward at cell 19, and every other index uses cells 9 and 17.
        if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(mData.ID) == 4)
        {
            mBigAwPos.Add(19, -1);
        }
        else
        {
            mBigAwPos.Add(9, -1);
            mBigAwPos.Add(17, -1);
        }
        // CleanUp sets the ID to -1, so the real ID has to be assigned after it. It must also come
        // before SetAcHuntAwList, which filters on it.
        CleanUp();
        AcTreasHuntId = mData.ID;
        SetAcHuntAwList();
    }


    public AcTreasHuntAwType GetAwType(int mAwIndex)
    {
        // Bounds are checked against the server claim-state list, so an index stays Invalid until
        // the server has sent a state for it. Below ScoreLimit the reward is Lock whatever its
        // state, state 0 is CanGet, and any other state is Done.
        if (mAwIndex >= AcTreasProAwList.Count)
        {
            return AcTreasHuntAwType.Invalid;
        }

        if (AcTreasHuntPro < AcTreasHuntTabAwList[mAwIndex].ScoreLimit)
        {
            return AcTreasHuntAwType.Lock;
        }

        if (AcTreasProAwList[mAwIndex] == 0)
        {
            return AcTreasHuntAwType.CanGet;
        }

        return AcTreasHuntAwType.Done;
    }

    internal void SyncHuntingData(WELTATROAncientSealUnit ancientSealData)
    {
        if (ancientSealData == null)
        {
            return;
        }

        AcTreasHuntPro = ancientSealData.TreasureProgress;
        AcTreasHuntLV = ancientSealData.TreasureLevel;
        UserPoint = ancientSealData.UserPoint;//用户总界碑
        mExportPoint = ancientSealData.ExportPoint;//出口索引    
        // The exit index must be set before SetAcTreasProInfoList, and the big-reward states
        // before GetOpenIndexs, because both are read there.
        AcTreasBigAwStList = ancientSealData.TreasureMaxReward;
        AcTreasProAwList = ancientSealData.TreasureRewardState;//领取进度奖励状态       
        Dictionary<int, bool> mOpens = GetOpenIndexs();
        SetAcTreasProInfoList(ancientSealData.TreasureLattice, mOpens);
    }

    private void CleanUp()
    {
        AcTreasHuntTabAwList.Clear();
        AcTreasProInfoList.Clear();
        AcTreasBigAwStList.Clear();
        AcTreasProAwList.Clear();
        AcTreasHuntId = -1;
        AcTreasHuntPro = -1;
        AcTreasHuntLV = -1;
        UserPoint = -1;
    }

    private void SetAcHuntAwList()
    {
        if (AcTreasHuntTabAwList == null)
        {
            AcTreasHuntTabAwList = new List<Tab_ActivityAncientSealProessReward>();
        }
        else
        {
            AcTreasHuntTabAwList.Clear();
        }

        List<Tab_ActivityAncientSealProessReward> datas = DataInstance<Tab_ActivityAncientSealProessReward>.Instance.ListData;
        Tab_ActivityAncientSealProessReward item;
        for (int i = 0; i < datas.Count; i++)
        {
            item = datas[i];
            // A reward row belongs to this hunt when its ID divided by 10 equals the hunt ID. For
            // example, hunt 4025 gets rows 40250 to 40259, in table order.
            if (item.ID / 10 == AcTreasHuntId)
            {
                AcTreasHuntTabAwList.Add(item);
            }
        }
    }


    private void SetAcTreasProInfoList(List<int> mData, Dictionary<int, bool> mOpens)
    {
        AcTreasProInfoList.Clear();
        for (int i = 0; i < mData.Count; i++)
        {
            //界石位置类型：袁古石碑 = 0，钥匙碑石 = 1，正常碑石 = 2，待探索碑石 = 4， 已探索碑石 = 3
            AcTreasProInfoList.Add(SetHuntItemType(i, mData[i], mOpens));
        }
    }

    private int SetHuntItemType(int mindex, int mtype, Dictionary<int, bool> mOpens)
    {
        // The exit cell overrides every other rule and gets code 3.
        if (mindex != -1 && mExportPoint == mindex)
        {
            return 3;
        }

        int itemInfo;
        for (int i = 0; i < mBigAwPos.Count; i++)
        {
            // A claimed big-reward cell shows its server code. An unclaimed one shows 2 when it is
            // adjacent to an opened cell and -1 otherwise, and its server code is recorded in
            // mBigAwPos.
            if (mBigAwPos.ContainsKey(mindex))
            {
                if (HasMaxAwGot(mindex))
                {
                    itemInfo = mtype;
                }
                else
                {
                    itemInfo = mOpens.ContainsKey(mindex) ? 2 : -1;
                    mBigAwPos[mindex] = mtype;
                }
                return itemInfo;
            }
        }

        // Ordinary cells are remapped: 0 becomes 2 when reachable or -1 otherwise, 1 becomes 4, 2
        // becomes 1, and any other code passes through.
        switch (mtype)
        {
            case 0:
                itemInfo = mOpens.ContainsKey(mindex) ? 2 : -1;
                break;
            case 1:
                itemInfo = 4;
                break;
            case 2:
                itemInfo = 1;
                break;
            default:
                itemInfo = mtype;
                break;
        }
        return itemInfo;

    }

    private bool HasMaxAwGot(int mItemIndex)
    {
        if (mItemIndex == -1)
        {
            return false;
        }
        // Two entries are stored per cell, so cell n is read at position 2n. A -1 there, or a cell
        // past the end of the list, counts as unclaimed.
        return mItemIndex * 2 < AcTreasBigAwStList.Count && AcTreasBigAwStList[mItemIndex * 2] != -1;
    }

    private Dictionary<int, bool> GetOpenIndexs()
    {
        if (AcTreasBigAwStList == null)
        {
            return null;
        }
        Dictionary<int, bool> mOpen = new Dictionary<int, bool>();
        int mIndex;
        List<int> mIds = MyListPool<int>.Get();
        // Cells form rows of five. Cell 0 always opens its neighbours; any other cell opens them
        // only once its entry is not -1.
        for (int i = 0; i < AcTreasBigAwStList.Count; i += 2)
        {
            mIds.Clear();
            if (AcTreasBigAwStList[i] != -1 || i == 0)
            {
                mIndex = i / 2;
                // Left-column cells skip the left neighbour and right-column cells skip the right
                // one. So cell 5 yields 6, 10 and 0, and cell 7 yields 8, 6, 12 and 2.
                if (mIndex % 5 == 0)
                {
                    mIds.Add(mIndex + 1);
                    mIds.Add(mIndex + 5);
                    mIds.Add(mIndex - 5);
                }
                else if (mIndex % 5 == 4)
                {
                    mIds.Add(mIndex - 1);
                    mIds.Add(mIndex + 5);
                    mIds.Add(mIndex - 5);
                }
                else
                {
                    mIds.Add(mIndex + 1);
                    mIds.Add(mIndex - 1);
                    mIds.Add(mIndex + 5);
                    mIds.Add(mIndex - 5);
                }

                for (int j = 0; j < mIds.Count; j++)
                {
                    // Only indices 1 to 19 are kept, which drops cell 0 and anything off the grid.
                    // The dictionary acts as a set whose values are always true.
                    if (mIds[j] > 0 && mIds[j] < 20)
                    {
                        if (mOpen.ContainsKey(mIds[j]))
                        {
                            mOpen[mIds[j]] = true;
                        }
                        else
                        {
                            mOpen.Add(mIds[j], true);
                        }
                    }
                }
            }
        }
        MyListPool<int>.Recycle(mIds);
        return mOpen;
    }
}
