/*
 * Holds one ShopItem row of 19 tab-separated columns as typed fields, and parses it either all at
 * once or on demand, depending on DataProvider.IsDelayLoad when Load is called. In delayed mode
 * Load stores the row and parses only the ID, and the first read of any other property calls Init,
 * which parses columns 1 to 18, sets mIsInit and discards the stored text. In eager mode Load does
 * all of the parsing itself and sets mIsInit at once.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShopItem配置
	/// </summary>
	public class Tab_ShopItem : IDataUnit
	{
		#region 成员变量
		private int m_ID;
		private int m_ItemID;
		private string m_ItemDesc;
		private int m_GoldType;
		private int m_PayGold;
		private int m_LimitValue;
		private int m_VipLvlVisible;
		private int m_Discount;
		private int m_OnSaleTime;
		private int m_OffSaleTime;
		private int m_Weight;
		private int m_TradeCDType;
		private int m_MiniLvl;
		private int m_MaxLvl;
		private int m_MinJingJie;
		private int m_MiniLvlShiLi;
		private int m_VipLvlBuyable;
		private int m_BuyLimitOnce;
		private int m_RefType;

		#endregion

		#region 成员函数
		/// <summary>
		/// Unparsed row kept between a delayed Load and the first non-ID property read.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Both Load paths fill m_ID, so this getter skips the Init check and reading ID never
		/// parses the rest of the row.
		/// </summary>
		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}

		public int ItemID
		{
			get
            {
                // The first property read after a delayed Load parses all remaining columns, and a
                // bad value in any of them throws here.
                if(!mIsInit) { Init(); }
                return m_ItemID;
            }
			// Writes the field without setting mIsInit, so in delayed mode a value set before any
			// getter runs is replaced once Init parses the stored row.
			set{ m_ItemID = value;}
		}

		public string ItemDesc
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_ItemDesc;
            }
			set{ m_ItemDesc = value;}
		}

		public int GoldType
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_GoldType;
            }
			set{ m_GoldType = value;}
		}

		public int PayGold
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_PayGold;
            }
			set{ m_PayGold = value;}
		}

		public int LimitValue
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_LimitValue;
            }
			set{ m_LimitValue = value;}
		}

		public int VipLvlVisible
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_VipLvlVisible;
            }
			set{ m_VipLvlVisible = value;}
		}

		public int Discount
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_Discount;
            }
			set{ m_Discount = value;}
		}

		public int OnSaleTime
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_OnSaleTime;
            }
			set{ m_OnSaleTime = value;}
		}

		public int OffSaleTime
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_OffSaleTime;
            }
			set{ m_OffSaleTime = value;}
		}

		public int Weight
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_Weight;
            }
			set{ m_Weight = value;}
		}

		public int TradeCDType
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_TradeCDType;
            }
			set{ m_TradeCDType = value;}
		}

		public int MiniLvl
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_MiniLvl;
            }
			set{ m_MiniLvl = value;}
		}

		public int MaxLvl
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_MaxLvl;
            }
			set{ m_MaxLvl = value;}
		}

		public int MinJingJie
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_MinJingJie;
            }
			set{ m_MinJingJie = value;}
		}

		public int MiniLvlShiLi
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_MiniLvlShiLi;
            }
			set{ m_MiniLvlShiLi = value;}
		}

		public int VipLvlBuyable
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_VipLvlBuyable;
            }
			set{ m_VipLvlBuyable = value;}
		}

		public int BuyLimitOnce
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BuyLimitOnce;
            }
			set{ m_BuyLimitOnce = value;}
		}

		public int RefType
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_RefType;
            }
			set{ m_RefType = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // Reads only the leading column: for "42\t..." IndexOf finds the tab at 2 and
			    // Substring(0, 2) yields "42". A row with no tab makes Substring throw
			    // ArgumentOutOfRangeException.
			    m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Every column except ItemDesc goes through int.Parse, so an empty cell in a numeric
			// column throws FormatException; the row needs at least 19 fields or indexing throws
			// IndexOutOfRangeException.
			string[] arr = dataRow.Split('\t');
			m_ID = int.Parse(arr[0]);
			m_ItemID = int.Parse(arr[1]);
			m_ItemDesc = arr[2];
			m_GoldType = int.Parse(arr[3]);
			m_PayGold = int.Parse(arr[4]);
			m_LimitValue = int.Parse(arr[5]);
			m_VipLvlVisible = int.Parse(arr[6]);
			m_Discount = int.Parse(arr[7]);
			m_OnSaleTime = int.Parse(arr[8]);
			m_OffSaleTime = int.Parse(arr[9]);
			m_Weight = int.Parse(arr[10]);
			m_TradeCDType = int.Parse(arr[11]);
			m_MiniLvl = int.Parse(arr[12]);
			m_MaxLvl = int.Parse(arr[13]);
			m_MinJingJie = int.Parse(arr[14]);
			m_MiniLvlShiLi = int.Parse(arr[15]);
			m_VipLvlBuyable = int.Parse(arr[16]);
			m_BuyLimitOnce = int.Parse(arr[17]);
			m_RefType = int.Parse(arr[18]);
			// Marks the fields as filled, so getters never call Init, which would find no stored
			// row in eager mode.
			mIsInit = true;
		}
		
    	/// <summary>
    	/// Goes through the ID getter, which has no Init check, so it is cheap in both modes.
    	/// </summary>
    	public int GetId()
    	{
    		return ID;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Column layout duplicates the eager branch of Load minus column 0, so both must change
        /// together if the table layout changes.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_ItemID = int.Parse(arr[1]);
			m_ItemDesc = arr[2];
			m_GoldType = int.Parse(arr[3]);
			m_PayGold = int.Parse(arr[4]);
			m_LimitValue = int.Parse(arr[5]);
			m_VipLvlVisible = int.Parse(arr[6]);
			m_Discount = int.Parse(arr[7]);
			m_OnSaleTime = int.Parse(arr[8]);
			m_OffSaleTime = int.Parse(arr[9]);
			m_Weight = int.Parse(arr[10]);
			m_TradeCDType = int.Parse(arr[11]);
			m_MiniLvl = int.Parse(arr[12]);
			m_MaxLvl = int.Parse(arr[13]);
			m_MinJingJie = int.Parse(arr[14]);
			m_MiniLvlShiLi = int.Parse(arr[15]);
			m_VipLvlBuyable = int.Parse(arr[16]);
			m_BuyLimitOnce = int.Parse(arr[17]);
			m_RefType = int.Parse(arr[18]);
			mIsInit = true;
            // Clears the raw text once all columns are copied into fields, and mIsInit stops Init
            // from running twice.
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
