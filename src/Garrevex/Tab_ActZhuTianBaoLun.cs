/*
 * Parses one tab-separated row into an Id, three integers and a LuckyTrigger flag, either at once
 * in Load or, under DataProvider.IsDelayLoad, in Init on the first read of any property other than
 * Id.
 */
using Garrevex;
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_ActZhuTianBaoLunProvider : DataInstance<Tab_ActZhuTianBaoLun>
{

}

public class Tab_ActZhuTianBaoLun : IDataUnit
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

    private int m_Type;

    public int Type
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Type;
        }
        set
        {
            this.m_Type = value;
        }
    }

    private int m_RewardNum;

    public int RewardNum
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_RewardNum;
        }
        set
        {
            this.m_RewardNum = value;
        }
    }

    private int m_Weight;

    public int Weight
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Weight;
        }
        set
        {
            this.m_Weight = value;
        }
    }

    private string dataRow = string.Empty;

    private bool m_LuckyTrigger;

    public bool LuckyTrigger
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LuckyTrigger;
        }
        set
        {
            this.m_LuckyTrigger = value;
        }
    }

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		// Five columns are read and any beyond them are ignored; a row with fewer throws
		// IndexOutOfRangeException.
		string[] array = dataRow.Split('\t');
		this.m_Id = int.Parse(array[0]);
		this.m_Type = int.Parse(array[1]);
		this.m_RewardNum = int.Parse(array[2]);
		this.m_Weight = int.Parse(array[3]);
		// True only when column 4 reads TRUE in any letter case, so "true" gives true while "1",
		// "yes" or an empty column give false rather than an error.
		this.m_LuckyTrigger = ((array[4].ToUpper().Equals("TRUE")) ? true : false);
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.Id;
	}

	private void Init()
	{
		// Column 0 is skipped because the delayed Load already set the Id from it; the row is
		// cleared afterwards and mIsInit keeps this from running twice.
		string[] array = this.dataRow.Split('\t');
		this.m_Type = int.Parse(array[1]);
		this.m_RewardNum = int.Parse(array[2]);
		this.m_Weight = int.Parse(array[3]);
		this.m_LuckyTrigger = ((array[4].ToUpper().Equals("TRUE")) ? true : false);
		this.mIsInit = true;
		this.dataRow = string.Empty;
	}
}
}
