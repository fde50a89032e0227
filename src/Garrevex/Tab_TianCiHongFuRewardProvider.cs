/*
 * Parses a tab-separated row into an ID, actType, LevelLimit and a ten-entry DropIdList. Parsing
 * happens eagerly in Load, or, when DataProvider.IsDelayLoad is set, lazily on the first read of a
 * non-ID property. Both paths read the same columns, and mIsInit records that parsing has
 * happened, so later reads skip Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
public class Tab_TianCiHongFuReward : IDataUnit
{
	private int m_ID;

	public int ID
	{
		get
		{
			return m_ID;
		}
		set
		{
			m_ID = value;
		}
	}

	public int actType
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_actType;
		}
		set
		{
			m_actType = value;
		}
	}

	public int LevelLimit
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LevelLimit;
		}
		set
		{
			m_LevelLimit = value;
		}
	}

	public List<int> DropIdList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_DropIdList;
		}
		set
		{
			m_DropIdList = value;
		}
	}

    private int m_actType;

    private int m_LevelLimit;

	/// <summary>
	/// Starts empty and only grows by Add, so one parse appends ten entries from columns 3 to 12:
	/// DropIdList[0] is column 3 and DropIdList[9] is column 12.
	/// </summary>
	private List<int> m_DropIdList = new List<int>();

    private string dataRow = string.Empty;

    private bool mIsInit = false;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        // The row needs at least 13 columns; a shorter one throws IndexOutOfRangeException, and an
        // empty or non-numeric field makes int.Parse throw.
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_actType = int.Parse(array[1]);
        m_LevelLimit = int.Parse(array[2]);
        m_DropIdList.Add(int.Parse(array[3]));
        m_DropIdList.Add(int.Parse(array[4]));
        m_DropIdList.Add(int.Parse(array[5]));
        m_DropIdList.Add(int.Parse(array[6]));
        m_DropIdList.Add(int.Parse(array[7]));
        m_DropIdList.Add(int.Parse(array[8]));
        m_DropIdList.Add(int.Parse(array[9]));
        m_DropIdList.Add(int.Parse(array[10]));
        m_DropIdList.Add(int.Parse(array[11]));
        m_DropIdList.Add(int.Parse(array[12]));
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        // Index 0 is skipped because Load already set m_ID from the same column.
        string[] array = dataRow.Split('\t');
        m_actType = int.Parse(array[1]);
        m_LevelLimit = int.Parse(array[2]);
        m_DropIdList.Add(int.Parse(array[3]));
        m_DropIdList.Add(int.Parse(array[4]));
        m_DropIdList.Add(int.Parse(array[5]));
        m_DropIdList.Add(int.Parse(array[6]));
        m_DropIdList.Add(int.Parse(array[7]));
        m_DropIdList.Add(int.Parse(array[8]));
        m_DropIdList.Add(int.Parse(array[9]));
        m_DropIdList.Add(int.Parse(array[10]));
        m_DropIdList.Add(int.Parse(array[11]));
        m_DropIdList.Add(int.Parse(array[12]));
        mIsInit = true;
        dataRow = string.Empty;
    }
}

public class Tab_TianCiHongFuRewardProvider : DataInstance<Tab_TianCiHongFuReward>
{
}
}
