/*
 * Builds one table record from a tab-separated text row. Load either parses every column at once
 * or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the leading Id. In
 * that case each getter except Id calls Init on its first read, which parses the rest and then
 * clears the row. Load has to run before any of those getters. The lists are appended to, so a
 * second Load adds three more entries to each.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_ActWanGuPropLevelBaseProvider : DataInstance<Tab_ActWanGuPropLevelBase>
{

}

public class Tab_ActWanGuPropLevelBase : IDataUnit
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

    private int m_Level;

    public int Level
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Level;
        }
        set
        {
            this.m_Level = value;
        }
    }

    private int m_Exp;

    public int Exp
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Exp;
        }
        set
        {
            this.m_Exp = value;
        }
    }

    private int m_QuickItemCount;

    public int QuickItemCount
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_QuickItemCount;
        }
        set
        {
            this.m_QuickItemCount = value;
        }
    }

    private int m_ActWanGuId;

    public int ActWanGuId
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ActWanGuId;
        }
        set
        {
            this.m_ActWanGuId = value;
        }
    }

    private string dataRow = string.Empty;

    /// <summary>
    /// Takes columns 5, 7 and 9 while LevelRewardList takes 6, 8 and 10, so equal indexes in the
    /// two lists form a pair. For example, columns 5 to 10 holding 10, 501, 20, 502, 30, 503 give
    /// [10, 20, 30] and [501, 502, 503].
    /// </summary>
    private List<int> m_LevelLimitList = new List<int>();

    public List<int> LevelLimitList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LevelLimitList;
        }
        set
        {
            this.m_LevelLimitList = value;
        }
    }

    private List<int> m_LevelRewardList = new List<int>();

    public List<int> LevelRewardList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LevelRewardList;
        }
        set
        {
            this.m_LevelRewardList = value;
        }
    }

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			// The Id is the text before the first tab; a row with no tab makes IndexOf return -1
			// and Substring throw ArgumentOutOfRangeException.
			m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		string[] array = dataRow.Split('\t');
		this.m_Id = int.Parse(array[0]);
		this.m_Level = int.Parse(array[1]);
		this.m_Exp = int.Parse(array[2]);
		this.m_QuickItemCount = int.Parse(array[3]);
		this.m_ActWanGuId = int.Parse(array[4]);
		this.m_LevelLimitList.Add(int.Parse(array[5]));
		this.m_LevelRewardList.Add(int.Parse(array[6]));
		this.m_LevelLimitList.Add(int.Parse(array[7]));
		this.m_LevelRewardList.Add(int.Parse(array[8]));
		this.m_LevelLimitList.Add(int.Parse(array[9]));
		this.m_LevelRewardList.Add(int.Parse(array[10]));
		// Set so the getters skip Init, which would otherwise split the empty dataRow and fail on
		// array[1].
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.Id;
	}

	private void Init()
	{
		// Column 0 is skipped because Load already parsed the Id. Reading a lazy property on an
		// instance that was never loaded reaches here with an empty row and throws
		// IndexOutOfRangeException.
		string[] array = this.dataRow.Split('\t');
		this.m_Level = int.Parse(array[1]);
		this.m_Exp = int.Parse(array[2]);
		this.m_QuickItemCount = int.Parse(array[3]);
		this.m_ActWanGuId = int.Parse(array[4]);
		this.m_LevelLimitList.Add(int.Parse(array[5]));
		this.m_LevelRewardList.Add(int.Parse(array[6]));
		this.m_LevelLimitList.Add(int.Parse(array[7]));
		this.m_LevelRewardList.Add(int.Parse(array[8]));
		this.m_LevelLimitList.Add(int.Parse(array[9]));
		this.m_LevelRewardList.Add(int.Parse(array[10]));
		this.mIsInit = true;
		this.dataRow = string.Empty;
	}
}
}
