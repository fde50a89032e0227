/*
 * Parses a tab-separated row of eleven columns into an ID, two integers, two parallel item lists
 * and a rank range. This happens either in Load or, under DataProvider.IsDelayLoad, in Init on the
 * first read of any property except ID. Each Load appends to the lists, so one load per instance
 * leaves three entries in each.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_ArenaRewardProvider : DataInstance<Tab_ArenaReward>
{

}

public class Tab_ArenaReward : IDataUnit
{
    private int m_ID;

    public int ID
    {
        get
        {
            return this.m_ID;
        }
        set
        {
            this.m_ID = value;
        }
    }

    private int m_infor;

    public int infor
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_infor;
        }
        set
        {
            this.m_infor = value;
        }
    }

    private int m_RewardType;

    public int RewardType
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RewardType;
        }
        set
        {
            this.m_RewardType = value;
        }
    }

    /// <summary>
    /// Takes columns 3, 5 and 7 while ItemCountList takes 4, 6 and 8, so index i of both lists
    /// belongs to one item. For example, 2001, 5, 2002, 1, 2003, 10 give [2001, 2002, 2003] and [5,
    /// 1, 10].
    /// </summary>
    private List<int> m_ItemIdList = new List<int>();

    public List<int> ItemIdList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ItemIdList;
        }
        set
        {
            this.m_ItemIdList = value;
        }
    }

    private List<int> m_ItemCountList = new List<int>();

    public List<int> ItemCountList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ItemCountList;
        }
        set
        {
            this.m_ItemCountList = value;
        }
    }

    /// <summary>
    /// RankMin and RankMax come from columns 9 and 10 as written; nothing here checks that RankMin
    /// is not above RankMax.
    /// </summary>
    private int m_RankMin;

    public int RankMin
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RankMin;
        }
        set
        {
            this.m_RankMin = value;
        }
    }

    private int m_RankMax;

    public int RankMax
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RankMax;
        }
        set
        {
            this.m_RankMax = value;
        }
    }

    private string dataRow = string.Empty;

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			// Only ID is parsed, from the text before the first tab; a row with no tab makes
			// Substring throw ArgumentOutOfRangeException.
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		// Needs columns 0 to 10; a shorter row throws IndexOutOfRangeException and a non-integer
		// column throws FormatException.
		string[] array = dataRow.Split('\t');
		this.m_ID = int.Parse(array[0]);
		this.m_infor = int.Parse(array[1]);
		this.m_RewardType = int.Parse(array[2]);
		this.m_ItemIdList.Add(int.Parse(array[3]));
		this.m_ItemCountList.Add(int.Parse(array[4]));
		this.m_ItemIdList.Add(int.Parse(array[5]));
		this.m_ItemCountList.Add(int.Parse(array[6]));
		this.m_ItemIdList.Add(int.Parse(array[7]));
		this.m_ItemCountList.Add(int.Parse(array[8]));
		this.m_RankMin = int.Parse(array[9]);
		this.m_RankMax = int.Parse(array[10]);
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.ID;
	}

	private void Init()
	{
		// Column 0 is skipped since the delayed Load already set ID; on an instance never loaded
		// the row is empty and array[1] throws.
		string[] array = this.dataRow.Split('\t');
		this.m_infor = int.Parse(array[1]);
		this.m_RewardType = int.Parse(array[2]);
		this.m_ItemIdList.Add(int.Parse(array[3]));
		this.m_ItemCountList.Add(int.Parse(array[4]));
		this.m_ItemIdList.Add(int.Parse(array[5]));
		this.m_ItemCountList.Add(int.Parse(array[6]));
		this.m_ItemIdList.Add(int.Parse(array[7]));
		this.m_ItemCountList.Add(int.Parse(array[8]));
		this.m_RankMin = int.Parse(array[9]);
		this.m_RankMax = int.Parse(array[10]);
		this.mIsInit = true;
		this.dataRow = string.Empty;
	}
}
}
