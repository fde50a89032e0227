/*
 * Turns a tab-separated row into an Id and three parallel lists, parsed in Load or, when
 * DataProvider.IsDelayLoad is set, in Init on the first read of any list. After the Id the columns
 * come in groups of three that feed RewardIdList, RewardNumList and RewardTypeList in turn, so
 * index i of each list comes from the same group.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_ActWanGuPropLevelRewardProvider : DataInstance<Tab_ActWanGuPropLevelReward>
{

}

public class Tab_ActWanGuPropLevelReward : IDataUnit
{
    private int m_Id;

    public int Id
    {
        get
        {
            return this.m_Id;
        }
        set
        {
            this.m_Id = value;
        }
    }

    private string dataRow = string.Empty;

    /// <summary>
    /// Gets columns 1, 4 and 7. For example, the row 9, 100, 2, 1, 101, 5, 1, 102, 1, 3 gives
    /// RewardIdList [100, 101, 102], RewardNumList [2, 5, 1] and RewardTypeList [1, 1, 3].
    /// </summary>
    private List<int> m_RewardIdList = new List<int>();

    public List<int> RewardIdList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RewardIdList;
        }
        set
        {
            this.m_RewardIdList = value;
        }
    }

    private List<int> m_RewardNumList = new List<int>();

    public List<int> RewardNumList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RewardNumList;
        }
        set
        {
            this.m_RewardNumList = value;
        }
    }

    private List<int> m_RewardTypeList = new List<int>();

    public List<int> RewardTypeList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RewardTypeList;
        }
        set
        {
            this.m_RewardTypeList = value;
        }
    }

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			// Only the Id is parsed here; it is the text before the first tab, and a row with no
			// tab makes Substring throw.
			m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		// Ten columns are required; a shorter row throws IndexOutOfRangeException and any
		// non-integer column throws FormatException from int.Parse.
		string[] array = dataRow.Split('\t');
		this.m_Id = int.Parse(array[0]);
		this.m_RewardIdList.Add(int.Parse(array[1]));
		this.m_RewardNumList.Add(int.Parse(array[2]));
		this.m_RewardTypeList.Add(int.Parse(array[3]));
		this.m_RewardIdList.Add(int.Parse(array[4]));
		this.m_RewardNumList.Add(int.Parse(array[5]));
		this.m_RewardTypeList.Add(int.Parse(array[6]));
		this.m_RewardIdList.Add(int.Parse(array[7]));
		this.m_RewardNumList.Add(int.Parse(array[8]));
		this.m_RewardTypeList.Add(int.Parse(array[9]));
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.Id;
	}

	private void Init()
	{
		string[] array = this.dataRow.Split('\t');
		this.m_RewardIdList.Add(int.Parse(array[1]));
		this.m_RewardNumList.Add(int.Parse(array[2]));
		this.m_RewardTypeList.Add(int.Parse(array[3]));
		this.m_RewardIdList.Add(int.Parse(array[4]));
		this.m_RewardNumList.Add(int.Parse(array[5]));
		this.m_RewardTypeList.Add(int.Parse(array[6]));
		this.m_RewardIdList.Add(int.Parse(array[7]));
		this.m_RewardNumList.Add(int.Parse(array[8]));
		this.m_RewardTypeList.Add(int.Parse(array[9]));
		this.mIsInit = true;
		// Clears the raw row after parsing; mIsInit stops Init from running again, so the lists
		// are filled only once through this path.
		this.dataRow = string.Empty;
	}
}
}
