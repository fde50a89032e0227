/*
 * Parses one tab-separated row of nine columns into an ID, a GiftName string and seven integers.
 * This happens either at once in Load or, when DataProvider.IsDelayLoad is set, in Init on the
 * first read of any property other than ID. Init uses the same column positions as Load from
 * column 1 on, so both must change together.
 */
using Garrevex;
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;

namespace Garrevex
{
public class Tab_AncientSealShopItemProvider : DataInstance<Tab_AncientSealShopItem>
{

}

public class Tab_AncientSealShopItem : IDataUnit
{
    private int m_ID;

    /// <summary>
    /// Does not trigger Init, so GetId can read it right after a delayed Load.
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

    /// <summary>
    /// Taken from column 1 as raw text, without trimming or a check for empty.
    /// </summary>
    private string m_GiftName;

    public string GiftName
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_GiftName;
        }
        set
        {
            this.m_GiftName = value;
        }
    }

    private int m_LimitItemNum;

    public int LimitItemNum
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_LimitItemNum;
        }
        set
        {
            this.m_LimitItemNum = value;
        }
    }

    private int m_MoneyType;

    public int MoneyType
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_MoneyType;
        }
        set
        {
            this.m_MoneyType = value;
        }
    }

    private int m_Price;

    public int Price
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Price;
        }
        set
        {
            this.m_Price = value;
        }
    }

    /// <summary>
    /// Price, CcurPrice and Discount come from columns 4, 5 and 6 as separate values; nothing here
    /// derives one from the others.
    /// </summary>
    private int m_CcurPrice;

    public int CcurPrice
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_CcurPrice;
        }
        set
        {
            this.m_CcurPrice = value;
        }
    }

    private int m_Discount;

    public int Discount
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_Discount;
        }
        set
        {
            this.m_Discount = value;
        }
    }

    private int m_ItemId;

    public int ItemId
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ItemId;
        }
        set
        {
            this.m_ItemId = value;
        }
    }

    private string dataRow = string.Empty;

    private int m_ItemNum;

    public int ItemNum
    {
        get
        {
            if (!this.mIsInit)
            {
                this.Init();
            }
            return this.m_ItemNum;
        }
        set
        {
            this.m_ItemNum = value;
        }
    }

    private bool mIsInit;

    public void Load(string dataRow)
    {
		if (DataProvider.IsDelayLoad)
		{
			this.dataRow = dataRow;
			// The ID is the text before the first tab. With no tab, IndexOf returns -1 and
			// Substring throws, and a non-integer ID makes int.Parse throw FormatException.
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			return;
		}
		// Columns 0 to 8 are read and any beyond are ignored; a shorter row throws
		// IndexOutOfRangeException.
		string[] array = dataRow.Split('\t');
		this.m_ID = int.Parse(array[0]);
		this.m_GiftName = array[1];
		this.m_LimitItemNum = int.Parse(array[2]);
		this.m_MoneyType = int.Parse(array[3]);
		this.m_Price = int.Parse(array[4]);
		this.m_CcurPrice = int.Parse(array[5]);
		this.m_Discount = int.Parse(array[6]);
		this.m_ItemId = int.Parse(array[7]);
		this.m_ItemNum = int.Parse(array[8]);
		this.mIsInit = true;
	}

	public int GetId()
	{
		return this.ID;
	}

	private void Init()
	{
		// An instance never passed to Load has an empty dataRow here, so array[1] throws;
		// otherwise the row is parsed once and then cleared.
		string[] array = this.dataRow.Split('\t');
		this.m_GiftName = array[1];
		this.m_LimitItemNum = int.Parse(array[2]);
		this.m_MoneyType = int.Parse(array[3]);
		this.m_Price = int.Parse(array[4]);
		this.m_CcurPrice = int.Parse(array[5]);
		this.m_Discount = int.Parse(array[6]);
		this.m_ItemId = int.Parse(array[7]);
		this.m_ItemNum = int.Parse(array[8]);
		this.mIsInit = true;
		this.dataRow = string.Empty;
	}
}
}
