/*
 * Parses one tab-separated row of 9 cells into ints plus GiftName, a string from cell 1. Load
 * parses everything at once, or, when DataProvider.IsDelayLoad is set, keeps the row and parses
 * only the ID. The first read of any other getter then runs Init, which fills cells 1 to 8 and
 * sets mIsInit. The provider class closes DataInstance over this type.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarryShopItem

    public class Tab_MarryShopItem : IDataUnit
    {
		private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private string m_GiftName; 		 
		/// <summary>
		/// Copied from the cell as it is, with no trimming; an empty cell gives an empty string,
		/// not null.
		/// </summary>
		public string GiftName
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GiftName;
            }
            // Setters do not set mIsInit, so on a delayed row a value set before the first get is
            // replaced when Init runs.
            set { m_GiftName = value; }
		}
		
		private int m_LimitItemNum; //兑换一次需要多少道具 		 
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
            set { m_LimitItemNum = value; }
		}
		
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
            set { m_MoneyType = value; }
		}
		
		private int m_Price; //单次购买折扣 		 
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
            set { m_Price = value; }
		}
		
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
            set { m_CcurPrice = value; }
		}
		
		private int m_Discount; //累计购买折扣 		 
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
            set { m_Discount = value; }
		}
		
		private int m_BonusId; 		 
		public int BonusId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_BonusId;
            }
            set { m_BonusId = value; }
		}
		
		private int m_ActivityType; 		 
		public int ActivityType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ActivityType;
            }
            set { m_ActivityType = value; }
		}
		
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab: "101\tname\t..." gives IndexOf 3 and ID
                // 101. With no tab, Substring(0, -1) throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// Needs at least 9 cells. Every cell except cell 1 must parse as an int, or int.Parse
			// throws FormatException.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_GiftName = cellList[1];

			m_LimitItemNum = int.Parse(cellList[2]);

			m_MoneyType = int.Parse(cellList[3]);

			m_Price = int.Parse(cellList[4]);

			m_CcurPrice = int.Parse(cellList[5]);

			m_Discount = int.Parse(cellList[6]);

			m_BonusId = int.Parse(cellList[7]);

			m_ActivityType = int.Parse(cellList[8]);

            // Keeps getters from calling Init, which would split the empty dataRow and fail at
            // a[1].
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            // Skips cell 0, already read by Load. Each index here must match the one Load uses for
            // the same field.
            string[] a = dataRow.Split('\t');

			m_GiftName = a[1];

			m_LimitItemNum = int.Parse(a[2]);

			m_MoneyType = int.Parse(a[3]);

			m_Price = int.Parse(a[4]);

			m_CcurPrice = int.Parse(a[5]);

			m_Discount = int.Parse(a[6]);

			m_BonusId = int.Parse(a[7]);

			m_ActivityType = int.Parse(a[8]);
            
            mIsInit = true;
            // The raw text is discarded after parsing, and mIsInit stops any further Init call.
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// No members; it closes DataInstance over Tab_MarryShopItem.
    /// </summary>
    public class Tab_MarryShopItemProvider : DataInstance<Tab_MarryShopItem> {}
    #endregion
}
