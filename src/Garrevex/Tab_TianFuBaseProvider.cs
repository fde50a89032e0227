/*
 * Parses a 22-column tab-separated row into a name, icon, MenPai, type, position, max level, two
 * unlock triples, three take-effect values, a description string ID and five float description
 * parameters. Load always reads the ID. When DataProvider.IsDelayLoad is set, the rest waits in
 * dataRow until the first read of another property calls Init; otherwise Load parses it directly.
 * Load and Init read identical column indexes from 1 upward, so a layout change must be applied to
 * both. The Globalization import supports the invariant-culture float parsing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Garrevex
{
public class Tab_TianFuBase : IDataUnit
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

	public string Name
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Name;
		}
		set
		{
			m_Name = value;
		}
	}

	public string Icon
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Icon;
		}
		set
		{
			m_Icon = value;
		}
	}

	public int MenPai
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_MenPai;
		}
		set
		{
			m_MenPai = value;
		}
	}

	public int Type
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Type;
		}
		set
		{
			m_Type = value;
		}
	}

	public int Position
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Position;
		}
		set
		{
			m_Position = value;
		}
	}

	public int MaxLevel
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_MaxLevel;
		}
		set
		{
			m_MaxLevel = value;
		}
	}

	/// <summary>
	/// The three UnLock lists are filled in step, one entry each per group, so index k in each list
	/// describes the same unlock entry.
	/// </summary>
	public List<int> UnLockTypeList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_UnLockTypeList;
		}
		set
		{
			m_UnLockTypeList = value;
		}
	}

	public List<int> UnLockIdList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_UnLockIdList;
		}
		set
		{
			m_UnLockIdList = value;
		}
	}

	public List<int> UnLockValueList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_UnLockValueList;
		}
		set
		{
			m_UnLockValueList = value;
		}
	}

	public int TakeEffectType
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_TakeEffectType;
		}
		set
		{
			m_TakeEffectType = value;
		}
	}

	public int TakeEffectValue
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_TakeEffectValue;
		}
		set
		{
			m_TakeEffectValue = value;
		}
	}

	public int TakeEffectValueSec
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_TakeEffectValueSec;
		}
		set
		{
			m_TakeEffectValueSec = value;
		}
	}

	public int StrDescId
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_StrDescId;
		}
		set
		{
			m_StrDescId = value;
		}
	}

	public List<float> DescParamList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_DescParamList;
		}
		set
		{
			m_DescParamList = value;
		}
	}

    private string m_Name;

    private string m_Icon;

    private int m_MenPai;

    private int m_Type;

    private int m_Position;

    private int m_MaxLevel;

    private int m_TakeEffectType;

    private int m_TakeEffectValue;

    private int m_TakeEffectValueSec;

    private int m_StrDescId;

	/// <summary>
	/// With the next two lists, this takes columns 7 to 12 in groups of three: entry 0 is columns
	/// 7, 8 and 9 (type, ID, value), and entry 1 is columns 10, 11 and 12.
	/// </summary>
	private List<int> m_UnLockTypeList = new List<int>();

	private List<int> m_UnLockIdList = new List<int>();

	private List<int> m_UnLockValueList = new List<int>();

	/// <summary>
	/// Holds five floats from columns 17 to 21, so DescParamList[0] is column 17 and
	/// DescParamList[4] is column 21.
	/// </summary>
	private List<float> m_DescParamList = new List<float>();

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
        // Needs at least 22 columns. Fewer throw IndexOutOfRangeException, and an empty numeric
        // field makes the parse throw; either way, fields assigned so far stay set and mIsInit
        // stays false.
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_Name = array[1];
        m_Icon = array[2];
        m_MenPai = int.Parse(array[3]);
        m_Type = int.Parse(array[4]);
        m_Position = int.Parse(array[5]);
        m_MaxLevel = int.Parse(array[6]);
        // Columns are read in file order, which interleaves the three lists rather than filling
        // one at a time.
        m_UnLockTypeList.Add(int.Parse(array[7]));
        m_UnLockIdList.Add(int.Parse(array[8]));
        m_UnLockValueList.Add(int.Parse(array[9]));
        m_UnLockTypeList.Add(int.Parse(array[10]));
        m_UnLockIdList.Add(int.Parse(array[11]));
        m_UnLockValueList.Add(int.Parse(array[12]));
        // Columns 13 to 15 are the three take-effect integers, in the order type, value, second
        // value.
        m_TakeEffectType = int.Parse(array[13]);
        m_TakeEffectValue = int.Parse(array[14]);
        m_TakeEffectValueSec = int.Parse(array[15]);
        m_StrDescId = int.Parse(array[16]);
        // float.Parse uses the invariant culture, so a decimal point in the data is read correctly
        // whatever separator the machine's culture uses.
        m_DescParamList.Add(float.Parse(array[17], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[18], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[19], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[20], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[21], CultureInfo.InvariantCulture));
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        // Parsing starts at index 1 because Load already took m_ID from the first column.
        string[] array = dataRow.Split('\t');
        m_Name = array[1];
        m_Icon = array[2];
        m_MenPai = int.Parse(array[3]);
        m_Type = int.Parse(array[4]);
        m_Position = int.Parse(array[5]);
        m_MaxLevel = int.Parse(array[6]);
        m_UnLockTypeList.Add(int.Parse(array[7]));
        m_UnLockIdList.Add(int.Parse(array[8]));
        m_UnLockValueList.Add(int.Parse(array[9]));
        m_UnLockTypeList.Add(int.Parse(array[10]));
        m_UnLockIdList.Add(int.Parse(array[11]));
        m_UnLockValueList.Add(int.Parse(array[12]));
        m_TakeEffectType = int.Parse(array[13]);
        m_TakeEffectValue = int.Parse(array[14]);
        m_TakeEffectValueSec = int.Parse(array[15]);
        m_StrDescId = int.Parse(array[16]);
        m_DescParamList.Add(float.Parse(array[17], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[18], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[19], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[20], CultureInfo.InvariantCulture));
        m_DescParamList.Add(float.Parse(array[21], CultureInfo.InvariantCulture));
        // If a parse above throws, mIsInit stays false, so the next getter runs Init again and
        // appends to lists that already hold part of the row.
        mIsInit = true;
        dataRow = string.Empty;
    }
}

public class Tab_TianFuBaseProvider : DataInstance<Tab_TianFuBase>
{
}
}
