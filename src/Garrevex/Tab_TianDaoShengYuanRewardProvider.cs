/*
 * Turns a 24-column tab-separated row into ten item IDs, ten matching counts, a high and a low
 * drop box, and a system shout ID. Load always parses the ID from column 0. With
 * DataProvider.IsDelayLoad set it keeps the row and leaves the rest to Init, which the getters
 * call on their first read; otherwise it parses everything at once. Both paths use the same column
 * layout, so the two must be changed together.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
public class Tab_TianDaoShengYuanReward : IDataUnit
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

	public List<int> ItemIDList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_ItemIDList;
		}
		set
		{
			m_ItemIDList = value;
		}
	}

	public List<int> ItemNumList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_ItemNumList;
		}
		set
		{
			m_ItemNumList = value;
		}
	}

	public int HighDropBox
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_HighDropBox;
		}
		set
		{
			m_HighDropBox = value;
		}
	}

	public int LowDropBox
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LowDropBox;
		}
		set
		{
			m_LowDropBox = value;
		}
	}

	public int SystemShoutId
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_SystemShoutId;
		}
		set
		{
			m_SystemShoutId = value;
		}
	}

    private int m_HighDropBox;

    private int m_LowDropBox;

    private int m_SystemShoutId;

	/// <summary>
	/// ItemIDList[i] comes from column i+1 and ItemNumList[i] from column i+11, so the two lists
	/// pair up by index; for i = 3 the ID is column 4 and its count is column 14.
	/// </summary>
	private List<int> m_ItemIDList = new List<int>();

	private List<int> m_ItemNumList = new List<int>();

    private string dataRow = string.Empty;

    private bool mIsInit = false;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            // The row is kept whole until Init, so a parse error in columns 1 to 23 surfaces on
            // the first property read instead of here.
            this.dataRow = dataRow;
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_ItemIDList.Add(int.Parse(array[1]));
        m_ItemIDList.Add(int.Parse(array[2]));
        m_ItemIDList.Add(int.Parse(array[3]));
        m_ItemIDList.Add(int.Parse(array[4]));
        m_ItemIDList.Add(int.Parse(array[5]));
        m_ItemIDList.Add(int.Parse(array[6]));
        m_ItemIDList.Add(int.Parse(array[7]));
        m_ItemIDList.Add(int.Parse(array[8]));
        m_ItemIDList.Add(int.Parse(array[9]));
        m_ItemIDList.Add(int.Parse(array[10]));
        m_ItemNumList.Add(int.Parse(array[11]));
        m_ItemNumList.Add(int.Parse(array[12]));
        m_ItemNumList.Add(int.Parse(array[13]));
        m_ItemNumList.Add(int.Parse(array[14]));
        m_ItemNumList.Add(int.Parse(array[15]));
        m_ItemNumList.Add(int.Parse(array[16]));
        m_ItemNumList.Add(int.Parse(array[17]));
        m_ItemNumList.Add(int.Parse(array[18]));
        m_ItemNumList.Add(int.Parse(array[19]));
        m_ItemNumList.Add(int.Parse(array[20]));
        m_HighDropBox = int.Parse(array[21]);
        m_LowDropBox = int.Parse(array[22]);
        m_SystemShoutId = int.Parse(array[23]);
        // Marking the instance initialised here stops the getters from calling Init, which would
        // otherwise split the empty dataRow field.
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] array = dataRow.Split('\t');
        m_ItemIDList.Add(int.Parse(array[1]));
        m_ItemIDList.Add(int.Parse(array[2]));
        m_ItemIDList.Add(int.Parse(array[3]));
        m_ItemIDList.Add(int.Parse(array[4]));
        m_ItemIDList.Add(int.Parse(array[5]));
        m_ItemIDList.Add(int.Parse(array[6]));
        m_ItemIDList.Add(int.Parse(array[7]));
        m_ItemIDList.Add(int.Parse(array[8]));
        m_ItemIDList.Add(int.Parse(array[9]));
        m_ItemIDList.Add(int.Parse(array[10]));
        m_ItemNumList.Add(int.Parse(array[11]));
        m_ItemNumList.Add(int.Parse(array[12]));
        m_ItemNumList.Add(int.Parse(array[13]));
        m_ItemNumList.Add(int.Parse(array[14]));
        m_ItemNumList.Add(int.Parse(array[15]));
        m_ItemNumList.Add(int.Parse(array[16]));
        m_ItemNumList.Add(int.Parse(array[17]));
        m_ItemNumList.Add(int.Parse(array[18]));
        m_ItemNumList.Add(int.Parse(array[19]));
        m_ItemNumList.Add(int.Parse(array[20]));
        m_HighDropBox = int.Parse(array[21]);
        m_LowDropBox = int.Parse(array[22]);
        m_SystemShoutId = int.Parse(array[23]);
        mIsInit = true;
        // Clearing dataRow drops the reference to the raw row once every field has been copied
        // out; with mIsInit true, dataRow is not read again.
        dataRow = string.Empty;
    }
}

public class Tab_TianDaoShengYuanRewardProvider : DataInstance<Tab_TianDaoShengYuanReward>
{
}
}
