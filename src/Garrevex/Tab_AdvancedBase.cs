/*
 * Holds one record of 31 tab-separated columns: integers, raw strings, a flag and four lists built
 * from fixed groups of columns. Load parses them all at once, or under DataProvider.IsDelayLoad
 * stores the row, parses only ID, and leaves the rest to Init. Every getter except ID calls Init
 * on its first read. Init repeats the column mapping of Load from column 1 onward, so a change to
 * the column layout has to be made the same way in both methods.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_AdvancedBaseProvider : DataInstance<Tab_AdvancedBase>
{

}

public class Tab_AdvancedBase : IDataUnit
{
    private int m_ID;

    /// <summary>
    /// Unlike the other getters this never calls Init, so it is usable straight after a delayed
    /// Load and is what GetId returns.
    /// </summary>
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

    private string m_Name;//进阶属性组

    public string Name
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Name;
        }
        // Setters only store the value and leave mIsInit unchanged. Under delayed loading, a value
        // assigned before the first read is replaced when Init parses the row.
        set
        {
            this.m_Name = value;
        }
    }

    private bool m_IconSpecial;// 是否图标显示特殊

    public bool IconSpecial
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_IconSpecial;
        }
        set
        {
            this.m_IconSpecial = value;
        }
    }

    private int m_IconTipsDictID;

    public int IconTipsDictID
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_IconTipsDictID;
        }
        set
        {
            this.m_IconTipsDictID = value;
        }
    }

    private int m_AdvancedLevel;//进阶阶级

    public int AdvancedLevel
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AdvancedLevel;
        }
        set
        {
            this.m_AdvancedLevel = value;
        }
    }

    private int m_ItemID;

    public int ItemID
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ItemID;
        }
        set
        {
            this.m_ItemID = value;
        }
    }

    private int m_PayItem;

    public int PayItem
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_PayItem;
        }
        set
        {
            this.m_PayItem = value;
        }
    }

    /// <summary>
    /// Read from column 7 independently of AdvancedDescIDList, which always receives ten entries
    /// whatever this count says; for example, a count of 3 still leaves ten strings in the list.
    /// </summary>
    private int m_AdvanceDescCount;

    public int AdvanceDescCount
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AdvanceDescCount;
        }
        set
        {
            this.m_AdvanceDescCount = value;
        }
    }

    private string dataRow = string.Empty;

    /// <summary>
    /// Filled from columns 8 to 17 as unparsed strings, so an empty column becomes an empty string
    /// entry rather than being skipped.
    /// </summary>
    private List<string> m_AdvancedDescIDList = new List<string>();//进阶描述

    public List<string> AdvancedDescIDList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AdvancedDescIDList;
        }
        set
        {
            this.m_AdvancedDescIDList = value;
        }
    }

    private int m_LevelLimit;

    public int LevelLimit
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LevelLimit;
        }
        set
        {
            this.m_LevelLimit = value;
        }
    }

    /// <summary>
    /// Columns 19 and 21 feed this list and columns 20 and 22 feed AddAttrList, so
    /// AddAttrTypeList[i] and AddAttrList[i] come from adjacent columns. For example, 3, 150, 5, 40
    /// give [3, 5] and [150, 40].
    /// </summary>
    private List<int> m_AddAttrTypeList = new List<int>();

    public List<int> AddAttrTypeList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AddAttrTypeList;
        }
        set
        {
            this.m_AddAttrTypeList = value;
        }
    }

    private List<int> m_AddAttrList = new List<int>();

    public List<int> AddAttrList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AddAttrList;
        }
        set
        {
            this.m_AddAttrList = value;
        }
    }

    private int m_PowerLimit;

    public int PowerLimit
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_PowerLimit;
        }
        set
        {
            this.m_PowerLimit = value;
        }
    }

    /// <summary>
    /// Icon and LableColor are kept as the raw column text from columns 24 and 25, with no trimming
    /// or checking.
    /// </summary>
    private string m_Icon;

    public string Icon
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Icon;
        }
        set
        {
            this.m_Icon = value;
        }
    }

    private string m_LableColor;

    public string LableColor
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LableColor;
        }
        set
        {
            this.m_LableColor = value;
        }
    }

    private int m_SectionID;

    public int SectionID
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_SectionID;
        }
        set
        {
            this.m_SectionID = value;
        }
    }

    /// <summary>
    /// Columns 27 and 28 are stored as strings, so this list holds exactly two entries after one
    /// load.
    /// </summary>
    private List<string> m_LevelSpList = new List<string>();

    public List<string> LevelSpList
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LevelSpList;
        }
        set
        {
            this.m_LevelSpList = value;
        }
    }

    private int m_Job;

    public int Job
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Job;
        }
        set
        {
            this.m_Job = value;
        }
    }

    private int m_AdvLevel;

    public int AdvLevel
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_AdvLevel;
        }
        set
        {
            this.m_AdvLevel = value;
        }
    }

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			// Only ID is parsed here, from the text before the first tab; a row with no tab makes
			// IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		// The row needs at least 31 columns, indexes 0 to 30. Fewer throws
		// IndexOutOfRangeException, and a non-integer value in any int column throws
		// FormatException.
		string[] array = dataRow.Split('\t');
		this.m_ID = int.Parse(array[0]);
		this.m_Name = array[1];
		// The flag is true only when column 2 reads TRUE in any letter case; any other text,
		// including 1 or an empty column, gives false.
		this.m_IconSpecial = ((array[2].ToUpper().Equals("TRUE")) ? true : false);
		this.m_IconTipsDictID = int.Parse(array[3]);
		this.m_AdvancedLevel = int.Parse(array[4]);
		this.m_ItemID = int.Parse(array[5]);
		this.m_PayItem = int.Parse(array[6]);
		this.m_AdvanceDescCount = int.Parse(array[7]);
		// Lists are appended to, so loading the same instance twice leaves twenty description
		// entries instead of ten.
		this.m_AdvancedDescIDList.Add(array[8]);
		this.m_AdvancedDescIDList.Add(array[9]);
		this.m_AdvancedDescIDList.Add(array[10]);
		this.m_AdvancedDescIDList.Add(array[11]);
		this.m_AdvancedDescIDList.Add(array[12]);
		this.m_AdvancedDescIDList.Add(array[13]);
		this.m_AdvancedDescIDList.Add(array[14]);
		this.m_AdvancedDescIDList.Add(array[15]);
		this.m_AdvancedDescIDList.Add(array[16]);
		this.m_AdvancedDescIDList.Add(array[17]);
		this.m_LevelLimit = int.Parse(array[18]);
		this.m_AddAttrTypeList.Add(int.Parse(array[19]));
		this.m_AddAttrList.Add(int.Parse(array[20]));
		this.m_AddAttrTypeList.Add(int.Parse(array[21]));
		this.m_AddAttrList.Add(int.Parse(array[22]));
		this.m_PowerLimit = int.Parse(array[23]);
		this.m_Icon = array[24];
		this.m_LableColor = array[25];
		this.m_SectionID = int.Parse(array[26]);
		this.m_LevelSpList.Add(array[27]);
		this.m_LevelSpList.Add(array[28]);
		this.m_Job = int.Parse(array[29]);
		this.m_AdvLevel = int.Parse(array[30]);
		// Marking the record as parsed keeps the getters from calling Init, which would fail on
		// the empty dataRow.
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.ID;
	}

	private void Init()
	{
		// Reading any lazy property on an instance that never went through Load reaches here with
		// an empty row. Its split has one element, so array[1] throws.
		string[] array = this.dataRow.Split('\t');
		this.m_Name = array[1];
		this.m_IconSpecial = ((array[2].ToUpper().Equals("TRUE")) ? true : false);
		this.m_IconTipsDictID = int.Parse(array[3]);
		this.m_AdvancedLevel = int.Parse(array[4]);
		this.m_ItemID = int.Parse(array[5]);
		this.m_PayItem = int.Parse(array[6]);
		this.m_AdvanceDescCount = int.Parse(array[7]);
		this.m_AdvancedDescIDList.Add(array[8]);
		this.m_AdvancedDescIDList.Add(array[9]);
		this.m_AdvancedDescIDList.Add(array[10]);
		this.m_AdvancedDescIDList.Add(array[11]);
		this.m_AdvancedDescIDList.Add(array[12]);
		this.m_AdvancedDescIDList.Add(array[13]);
		this.m_AdvancedDescIDList.Add(array[14]);
		this.m_AdvancedDescIDList.Add(array[15]);
		this.m_AdvancedDescIDList.Add(array[16]);
		this.m_AdvancedDescIDList.Add(array[17]);
		this.m_LevelLimit = int.Parse(array[18]);
		this.m_AddAttrTypeList.Add(int.Parse(array[19]));
		this.m_AddAttrList.Add(int.Parse(array[20]));
		this.m_AddAttrTypeList.Add(int.Parse(array[21]));
		this.m_AddAttrList.Add(int.Parse(array[22]));
		this.m_PowerLimit = int.Parse(array[23]);
		this.m_Icon = array[24];
		this.m_LableColor = array[25];
		this.m_SectionID = int.Parse(array[26]);
		this.m_LevelSpList.Add(array[27]);
		this.m_LevelSpList.Add(array[28]);
		this.m_Job = int.Parse(array[29]);
		this.m_AdvLevel = int.Parse(array[30]);
		this.mIsInit = true;
		// The raw row is dropped once parsed; mIsInit stops Init from parsing it again or
		// appending to the lists a second time.
		this.dataRow = string.Empty;
	}
}
}
