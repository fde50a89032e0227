/*
 * Holds one tab-separated row of treasure-hunt shop item data as typed properties. Load reads
 * DataProvider.IsDelayLoad: when set, it stores the row and parses only the leading ID; otherwise
 * it parses all 11 columns at once. While the row is unparsed, every getter except ID calls Init,
 * which fills columns 1 to 10 from the stored text, sets mIsInit and frees the text. Reading a
 * lazy property before Load fails, because Init then has only an empty string to split.
 */
using System;
// Auto Generated
namespace Garrevex
{
	/// <summary>
	/// auto generate code
	/// </summary>
	public class Tab_TreasureHuntShopItem : IDataUnit
	{
		///<summary>
        ///ID
        ///</summary>
        private int m_ID;
		/// <summary>
		/// This field is filled on both Load paths, so GetId works without parsing the rest of the
		/// row.
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set { this.m_ID = value; }
		}
		///<summary>
        ///礼包名字
        ///</summary>
        private string m_GiftName;
		public string GiftName
		{
            get 
            {
                // The first lazy read parses every remaining column, not just this one. Until
                // then, values assigned through setters are replaced when Init runs.
                if (!mIsInit)
                {
                    Init();
                }
                return m_GiftName; 
            }
			set { this.m_GiftName = value; }
		}
		///<summary>
        ///限时区数量
        ///</summary>
        private int m_LimitItemNum;
		public int LimitItemNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LimitItemNum; 
            }
			set { this.m_LimitItemNum = value; }
		}
		///<summary>
        ///货币类型
        ///</summary>
        private int m_MoneyType;
		public int MoneyType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyType; 
            }
			set { this.m_MoneyType = value; }
		}
		///<summary>
        ///价格
        ///</summary>
        private int m_Price;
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
			set { this.m_Price = value; }
		}
		///<summary>
        ///现价
        ///</summary>
        private int m_CcurPrice;
		public int CcurPrice
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CcurPrice; 
            }
			set { this.m_CcurPrice = value; }
		}
		///<summary>
        ///折扣
        ///</summary>
        private int m_Discount;
		public int Discount
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Discount; 
            }
			set { this.m_Discount = value; }
		}
		///<summary>
        ///物品ID
        ///</summary>
        private int m_ItemId;
		public int ItemId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId; 
            }
			set { this.m_ItemId = value; }
		}
		///<summary>
        ///物品数量
        ///</summary>
        private int m_ItemNum;
		public int ItemNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNum; 
            }
			set { this.m_ItemNum = value; }
		}
		///<summary>
        ///世界等级范围（下限）
        ///</summary>
        private int m_WorldLvMin;
		public int WorldLvMin
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WorldLvMin; 
            }
			set { this.m_WorldLvMin = value; }
		}
		///<summary>
        ///世界等级范围（上限）
        ///</summary>
        private int m_WorldLvMax;
		public int WorldLvMax
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_WorldLvMax; 
            }
			set { this.m_WorldLvMax = value; }
		}

        public void Load(string dataRow)
        {
            // In delayed mode, work on each row is limited to one IndexOf and one integer parse
            // until a property is read.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "7\tGift\t..." the text before the first tab is "7", so the ID becomes 7. A
                // row without a tab throws ArgumentOutOfRangeException here.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 11 columns. A short row throws IndexOutOfRangeException, and
            // any non-integer numeric column throws FormatException.
            string[] fields = dataRow.Split('\t');
            
			m_ID = int.Parse(fields[0]);
			// GiftName is the only text column and is stored as is, so an empty cell gives an
			// empty string.
			m_GiftName = fields[1];
			m_LimitItemNum = int.Parse(fields[2]);
			m_MoneyType = int.Parse(fields[3]);
			m_Price = int.Parse(fields[4]);
			m_CcurPrice = int.Parse(fields[5]);
			m_Discount = int.Parse(fields[6]);
			m_ItemId = int.Parse(fields[7]);
			m_ItemNum = int.Parse(fields[8]);
			m_WorldLvMin = int.Parse(fields[9]);
			m_WorldLvMax = int.Parse(fields[10]);
            // Prevents a later getter from calling Init against the empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Non-empty only between a delayed Load and the first Init.
        /// </summary>
        string dataRow = string.Empty;
        private bool mIsInit = false;
        /// <summary>
        /// 缓冲
        /// </summary>
        private void Init()
        {
            // If parsing throws here, mIsInit stays false, so the next getter re-splits the
            // still-stored row.
            string[] fields = dataRow.Split('\t');
            
            m_GiftName = fields[1];
            m_LimitItemNum = int.Parse(fields[2]);
            m_MoneyType = int.Parse(fields[3]);
            m_Price = int.Parse(fields[4]);
            m_CcurPrice = int.Parse(fields[5]);
            m_Discount = int.Parse(fields[6]);
            m_ItemId = int.Parse(fields[7]);
            m_ItemNum = int.Parse(fields[8]);
            m_WorldLvMin = int.Parse(fields[9]);
            m_WorldLvMax = int.Parse(fields[10]);
            mIsInit = true;
            // Clears the stored row after a full parse, so the text is not kept alongside the
            // parsed fields.
            dataRow = string.Empty;
        }
	}
}
