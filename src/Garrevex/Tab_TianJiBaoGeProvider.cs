/*
 * Parses a 56-column tab-separated row into a level range, a Set value, a reward ID and count, and
 * ten five-field slots. The slots are split across five parallel lists: item ID, item number,
 * money type, price and sale price. Load always takes the ID from column 0. With
 * DataProvider.IsDelayLoad set, the other columns stay in dataRow until a getter's first read
 * calls Init; otherwise Load parses them directly and marks the instance initialised. Load and
 * Init use the same indexes, so a layout change has to be mirrored in both.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
public class Tab_TianJiBaoGe : IDataUnit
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

	public int LevelMin
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LevelMin;
		}
		set
		{
			m_LevelMin = value;
		}
	}

	public int LevelMax
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_LevelMax;
		}
		set
		{
			m_LevelMax = value;
		}
	}

	public int Set
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_Set;
		}
		set
		{
			m_Set = value;
		}
	}

	public int RewardID
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_RewardID;
		}
		set
		{
			m_RewardID = value;
		}
	}

	public int RewardNumber
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_RewardNumber;
		}
		set
		{
			m_RewardNumber = value;
		}
	}

	/// <summary>
	/// The five list properties are parallel: the same index in ItemIDList, ItemNumberList,
	/// MoneyTypeList, PriceList and PriceSaleList belongs to one slot, so replacing only one of
	/// them through its setter breaks that pairing.
	/// </summary>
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

	public List<int> ItemNumberList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_ItemNumberList;
		}
		set
		{
			m_ItemNumberList = value;
		}
	}

	public List<int> MoneyTypeList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_MoneyTypeList;
		}
		set
		{
			m_MoneyTypeList = value;
		}
	}

	public List<int> PriceList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_PriceList;
		}
		set
		{
			m_PriceList = value;
		}
	}

	public List<int> PriceSaleList
	{
		get
		{
			if (!mIsInit)
			{
				Init();
			}
			return m_PriceSaleList;
		}
		set
		{
			m_PriceSaleList = value;
		}
	}

    private int m_LevelMin;

    private int m_LevelMax;

    private int m_Set;

    private int m_RewardID;

    private int m_RewardNumber;

	/// <summary>
	/// Slot k (0 to 9) is read from columns 6 + 5k to 10 + 5k, in the order item ID, item number,
	/// money type, price, sale price; for k = 2 that is columns 16 to 20.
	/// </summary>
	private List<int> m_ItemIDList = new List<int>();

	private List<int> m_ItemNumberList = new List<int>();

	private List<int> m_MoneyTypeList = new List<int>();

	private List<int> m_PriceList = new List<int>();

	private List<int> m_PriceSaleList = new List<int>();

    private string dataRow = string.Empty;

    private bool mIsInit = false;

    /// <summary>
    /// In eager mode one call appends ten entries to each list, so calling Load twice on the same
    /// instance leaves twenty per list, with the first ten from the first row.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The text up to the first tab equals array[0] in the eager path, so both modes
            // produce the same ID; a row with no tab throws here.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        // The row must have at least 56 columns, since the last slot reads index 55; a shorter row
        // throws IndexOutOfRangeException after the earlier fields have already been set.
        string[] array = dataRow.Split('\t');
        m_ID = int.Parse(array[0]);
        m_LevelMin = int.Parse(array[1]);
        m_LevelMax = int.Parse(array[2]);
        m_Set = int.Parse(array[3]);
        m_RewardID = int.Parse(array[4]);
        m_RewardNumber = int.Parse(array[5]);
        // Each block of five lines fills one slot; keeping the five Adds together in this order
        // keeps the lists aligned by index.
        m_ItemIDList.Add(int.Parse(array[6]));
        m_ItemNumberList.Add(int.Parse(array[7]));
        m_MoneyTypeList.Add(int.Parse(array[8]));
        m_PriceList.Add(int.Parse(array[9]));
        m_PriceSaleList.Add(int.Parse(array[10]));
        m_ItemIDList.Add(int.Parse(array[11]));
        m_ItemNumberList.Add(int.Parse(array[12]));
        m_MoneyTypeList.Add(int.Parse(array[13]));
        m_PriceList.Add(int.Parse(array[14]));
        m_PriceSaleList.Add(int.Parse(array[15]));
        m_ItemIDList.Add(int.Parse(array[16]));
        m_ItemNumberList.Add(int.Parse(array[17]));
        m_MoneyTypeList.Add(int.Parse(array[18]));
        m_PriceList.Add(int.Parse(array[19]));
        m_PriceSaleList.Add(int.Parse(array[20]));
        m_ItemIDList.Add(int.Parse(array[21]));
        m_ItemNumberList.Add(int.Parse(array[22]));
        m_MoneyTypeList.Add(int.Parse(array[23]));
        m_PriceList.Add(int.Parse(array[24]));
        m_PriceSaleList.Add(int.Parse(array[25]));
        m_ItemIDList.Add(int.Parse(array[26]));
        m_ItemNumberList.Add(int.Parse(array[27]));
        m_MoneyTypeList.Add(int.Parse(array[28]));
        m_PriceList.Add(int.Parse(array[29]));
        m_PriceSaleList.Add(int.Parse(array[30]));
        m_ItemIDList.Add(int.Parse(array[31]));
        m_ItemNumberList.Add(int.Parse(array[32]));
        m_MoneyTypeList.Add(int.Parse(array[33]));
        m_PriceList.Add(int.Parse(array[34]));
        m_PriceSaleList.Add(int.Parse(array[35]));
        m_ItemIDList.Add(int.Parse(array[36]));
        m_ItemNumberList.Add(int.Parse(array[37]));
        m_MoneyTypeList.Add(int.Parse(array[38]));
        m_PriceList.Add(int.Parse(array[39]));
        m_PriceSaleList.Add(int.Parse(array[40]));
        m_ItemIDList.Add(int.Parse(array[41]));
        m_ItemNumberList.Add(int.Parse(array[42]));
        m_MoneyTypeList.Add(int.Parse(array[43]));
        m_PriceList.Add(int.Parse(array[44]));
        m_PriceSaleList.Add(int.Parse(array[45]));
        m_ItemIDList.Add(int.Parse(array[46]));
        m_ItemNumberList.Add(int.Parse(array[47]));
        m_MoneyTypeList.Add(int.Parse(array[48]));
        m_PriceList.Add(int.Parse(array[49]));
        m_PriceSaleList.Add(int.Parse(array[50]));
        m_ItemIDList.Add(int.Parse(array[51]));
        m_ItemNumberList.Add(int.Parse(array[52]));
        m_MoneyTypeList.Add(int.Parse(array[53]));
        m_PriceList.Add(int.Parse(array[54]));
        m_PriceSaleList.Add(int.Parse(array[55]));
        // This is set only after every column has parsed, so a row that throws leaves mIsInit
        // false; the getters will then call Init on the empty dataRow field.
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Called only from the getters while mIsInit is false; it repeats Load's eager parse except
    /// for m_ID, then clears dataRow.
    /// </summary>
    private void Init()
    {
        string[] array = dataRow.Split('\t');
        m_LevelMin = int.Parse(array[1]);
        m_LevelMax = int.Parse(array[2]);
        m_Set = int.Parse(array[3]);
        m_RewardID = int.Parse(array[4]);
        m_RewardNumber = int.Parse(array[5]);
        m_ItemIDList.Add(int.Parse(array[6]));
        m_ItemNumberList.Add(int.Parse(array[7]));
        m_MoneyTypeList.Add(int.Parse(array[8]));
        m_PriceList.Add(int.Parse(array[9]));
        m_PriceSaleList.Add(int.Parse(array[10]));
        m_ItemIDList.Add(int.Parse(array[11]));
        m_ItemNumberList.Add(int.Parse(array[12]));
        m_MoneyTypeList.Add(int.Parse(array[13]));
        m_PriceList.Add(int.Parse(array[14]));
        m_PriceSaleList.Add(int.Parse(array[15]));
        m_ItemIDList.Add(int.Parse(array[16]));
        m_ItemNumberList.Add(int.Parse(array[17]));
        m_MoneyTypeList.Add(int.Parse(array[18]));
        m_PriceList.Add(int.Parse(array[19]));
        m_PriceSaleList.Add(int.Parse(array[20]));
        m_ItemIDList.Add(int.Parse(array[21]));
        m_ItemNumberList.Add(int.Parse(array[22]));
        m_MoneyTypeList.Add(int.Parse(array[23]));
        m_PriceList.Add(int.Parse(array[24]));
        m_PriceSaleList.Add(int.Parse(array[25]));
        m_ItemIDList.Add(int.Parse(array[26]));
        m_ItemNumberList.Add(int.Parse(array[27]));
        m_MoneyTypeList.Add(int.Parse(array[28]));
        m_PriceList.Add(int.Parse(array[29]));
        m_PriceSaleList.Add(int.Parse(array[30]));
        m_ItemIDList.Add(int.Parse(array[31]));
        m_ItemNumberList.Add(int.Parse(array[32]));
        m_MoneyTypeList.Add(int.Parse(array[33]));
        m_PriceList.Add(int.Parse(array[34]));
        m_PriceSaleList.Add(int.Parse(array[35]));
        m_ItemIDList.Add(int.Parse(array[36]));
        m_ItemNumberList.Add(int.Parse(array[37]));
        m_MoneyTypeList.Add(int.Parse(array[38]));
        m_PriceList.Add(int.Parse(array[39]));
        m_PriceSaleList.Add(int.Parse(array[40]));
        m_ItemIDList.Add(int.Parse(array[41]));
        m_ItemNumberList.Add(int.Parse(array[42]));
        m_MoneyTypeList.Add(int.Parse(array[43]));
        m_PriceList.Add(int.Parse(array[44]));
        m_PriceSaleList.Add(int.Parse(array[45]));
        m_ItemIDList.Add(int.Parse(array[46]));
        m_ItemNumberList.Add(int.Parse(array[47]));
        m_MoneyTypeList.Add(int.Parse(array[48]));
        m_PriceList.Add(int.Parse(array[49]));
        m_PriceSaleList.Add(int.Parse(array[50]));
        m_ItemIDList.Add(int.Parse(array[51]));
        m_ItemNumberList.Add(int.Parse(array[52]));
        m_MoneyTypeList.Add(int.Parse(array[53]));
        m_PriceList.Add(int.Parse(array[54]));
        m_PriceSaleList.Add(int.Parse(array[55]));
        mIsInit = true;
        // After this, the instance no longer holds the raw row, and every getter returns the
        // stored fields without parsing.
        dataRow = string.Empty;
    }
}

/// <summary>
/// Declares no members of its own and relies entirely on DataInstance&lt;Tab_TianJiBaoGe&gt;.
/// </summary>
public class Tab_TianJiBaoGeProvider : DataInstance<Tab_TianJiBaoGe>
{
}
}
