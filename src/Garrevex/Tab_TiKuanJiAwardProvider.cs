/*
 * Holds one six-column tab-separated row (ID, Name, Icon, Price, Money, ExtraMoney) and parses it
 * either at once or on first read. Load always sets the ID. When DataProvider.IsDelayLoad is set,
 * the raw row is kept and the first non-ID getter calls Init; after that, mIsInit stops any
 * further parsing. Tab_TiKuanJiAwardProvider adds nothing to DataInstance.
 */
using System;

namespace Garrevex
{
public class Tab_TiKuanJiAward : IDataUnit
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
			// In delay mode, setters leave mIsInit false, so a value assigned before this first
			// read is overwritten when Init runs.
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

	public int Price
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Price;
		}
		set
		{
			m_Price = value;
		}
	}

	public int Money
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Money;
		}
		set
		{
			m_Money = value;
		}
	}

	public int ExtraMoney
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_ExtraMoney;
		}
		set
		{
			m_ExtraMoney = value;
		}
	}

    private string m_Name;

    private string m_Icon;

    private int m_Price;

    private int m_Money;

    private int m_ExtraMoney;

    private string dataRow = string.Empty;

    private bool mIsInit = false;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Only the text before the first tab is parsed here; a row with no tab makes IndexOf
            // return -1 and Substring throw.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_Name = array[1];
        m_Icon = array[2];
        m_Price = int.Parse(array[3]);
        m_Money = int.Parse(array[4]);
        m_ExtraMoney = int.Parse(array[5]);
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] array = dataRow.Split('\t');
        m_Name = array[1];
        m_Icon = array[2];
        m_Price = int.Parse(array[3]);
        m_Money = int.Parse(array[4]);
        m_ExtraMoney = int.Parse(array[5]);
        mIsInit = true;
        dataRow = string.Empty;
    }
}

public class Tab_TiKuanJiAwardProvider : DataInstance<Tab_TiKuanJiAward>
{
}
}
