/*
 * Maps an eleven-column tab-separated row onto a record with a name, three labels, a sprite, two
 * drop box IDs, two MFID values and a label string ID. Load parses the ID at once. It either
 * parses the whole row too, or, when DataProvider.IsDelayLoad is set, stores the row for Init to
 * parse on the first read of any other property. The static Instance property forwards to
 * DataInstance<Tab_TianDaoShengYuan>.Instance, and Tab_TianDaoShengYuanProvider derives from that
 * generic base without adding members.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
public class Tab_TianDaoShengYuan : IDataUnit
{
    public static DataInstance<Tab_TianDaoShengYuan> Instance
    {
        get { return DataInstance<Tab_TianDaoShengYuan>.Instance; }
    }

	private int m_ID;

	/// <summary>
	/// Both paths of Load set the ID, so its getter never triggers Init.
	/// </summary>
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

	public List<string> LabelList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LabelList;
		}
		set
		{
			m_LabelList = value;
		}
	}

	public string Sprite
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Sprite;
		}
		set
		{
			m_Sprite = value;
		}
	}

	public int DropBox_s
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_DropBox_s;
		}
		set
		{
			m_DropBox_s = value;
		}
	}

	public int DropBox_a
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_DropBox_a;
		}
		set
		{
			m_DropBox_a = value;
		}
	}

	public int MFID_S
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_MFID_S;
		}
		set
		{
			m_MFID_S = value;
		}
	}

	public int MFID_A
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_MFID_A;
		}
		set
		{
			m_MFID_A = value;
		}
	}

	public int LabelStrId
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LabelStrId;
		}
		set
		{
			m_LabelStrId = value;
		}
	}

    private string m_Name;

    private string m_Sprite;

    private int m_DropBox_s;

    private int m_DropBox_a;

    private int m_MFID_S;

    private int m_MFID_A;

    private int m_LabelStrId;

	/// <summary>
	/// Receives the string columns 2, 3 and 4 in that order; empty fields stay as empty strings,
	/// since Split does not drop them.
	/// </summary>
	private List<string> m_LabelList = new List<string>();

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
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_Name = array[1];
        m_LabelList.Add(array[2]);
        m_LabelList.Add(array[3]);
        m_LabelList.Add(array[4]);
        m_Sprite = array[5];
        m_DropBox_s = int.Parse(array[6]);
        m_DropBox_a = int.Parse(array[7]);
        m_MFID_S = int.Parse(array[8]);
        m_MFID_A = int.Parse(array[9]);
        m_LabelStrId = int.Parse(array[10]);
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// On an instance that never went through Load, reading any property splits an empty dataRow
    /// into one element, so array[1] throws.
    /// </summary>
    private void Init()
    {
        string[] array = dataRow.Split('\t');
        m_Name = array[1];
        m_LabelList.Add(array[2]);
        m_LabelList.Add(array[3]);
        m_LabelList.Add(array[4]);
        m_Sprite = array[5];
        m_DropBox_s = int.Parse(array[6]);
        m_DropBox_a = int.Parse(array[7]);
        m_MFID_S = int.Parse(array[8]);
        m_MFID_A = int.Parse(array[9]);
        m_LabelStrId = int.Parse(array[10]);
        mIsInit = true;
        dataRow = string.Empty;
    }
}

public class Tab_TianDaoShengYuanProvider : DataInstance<Tab_TianDaoShengYuan>
{
}
}
