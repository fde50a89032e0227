/*
 * Parses one tab-separated row of 18 cells into ints, one bool and two int lists of four entries
 * each. Load parses everything at once or, when DataProvider.IsDelayLoad is set, keeps the row and
 * parses only the ID from cell 0. Any other getter then runs Init on first read, which fills the
 * rest and sets mIsInit. The provider class closes DataInstance over this type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarryBaseInfo

    public class Tab_MarryBaseInfo : IDataUnit
    {
		private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_GoldType; 		 
		public int GoldType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GoldType;
            }
            set { m_GoldType = value; }
		}
		
		private int m_GoldNum; 		 
		public int GoldNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GoldNum;
            }
            set { m_GoldNum = value; }
		}
		
		private int m_ShoutStrId; 		 
		public int ShoutStrId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ShoutStrId;
            }
            set { m_ShoutStrId = value; }
		}
		
		/// <summary>
		/// True only when cell 4 reads as true in any letter case; see Load.
		/// </summary>
		private bool m_HaveHunLi; 		 
		public bool HaveHunLi
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_HaveHunLi;
            }
            set { m_HaveHunLi = value; }
		}
		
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
            set { m_ItemId = value; }
		}
		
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
            set { m_ItemNum = value; }
		}
		/// <summary>
		/// Receives exactly four entries per parse, from cells 7 to 10. Parsing appends without
		/// clearing, and a list assigned through the setter before Init runs gets those entries
		/// appended to it.
		/// </summary>
		private List<int> m_FirstMenPaiItemIdList = new List<int>();
		public List<int> FirstMenPaiItemIdList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_FirstMenPaiItemIdList;
            }
            set { m_FirstMenPaiItemIdList = value; }
		}
		
		private int m_FirstItemNum; 		 
		public int FirstItemNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_FirstItemNum;
            }
            set { m_FirstItemNum = value; }
		}
		/// <summary>
		/// Four entries from cells 12 to 15, appended in the same way as the first list.
		/// </summary>
		private List<int> m_SecondMenPaiItemIdList = new List<int>();
		public List<int> SecondMenPaiItemIdList
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_SecondMenPaiItemIdList;
            }
            set { m_SecondMenPaiItemIdList = value; }
		}
		
		private int m_SecondItemNum; 		 
		public int SecondItemNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_SecondItemNum;
            }
            set { m_SecondItemNum = value; }
		}
		
		private int m_MailId; 		 
		public int MailId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_MailId;
            }
            set { m_MailId = value; }
		}
		
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "3\t1\t..." yields 3. A row with no
                // tab makes Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// At least 18 cells are needed. Empty cells between adjacent tabs keep their
			// positions, but an empty int cell makes int.Parse throw FormatException.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_GoldType = int.Parse(cellList[1]);

			m_GoldNum = int.Parse(cellList[2]);

			m_ShoutStrId = int.Parse(cellList[3]);

			// "TRUE", "true" or "True" give true; "1", "yes" or an empty cell give false without
			// an exception.
			m_HaveHunLi = cellList[4].ToUpper().Equals("TRUE");

			m_ItemId = int.Parse(cellList[5]);

			m_ItemNum = int.Parse(cellList[6]);

			// Cells 7 to 10 stay in this order, so index 0 of the list comes from cell 7.
			m_FirstMenPaiItemIdList.Add(int.Parse(cellList[7]));
			m_FirstMenPaiItemIdList.Add(int.Parse(cellList[8]));
			m_FirstMenPaiItemIdList.Add(int.Parse(cellList[9]));
			m_FirstMenPaiItemIdList.Add(int.Parse(cellList[10]));

			m_FirstItemNum = int.Parse(cellList[11]);

			m_SecondMenPaiItemIdList.Add(int.Parse(cellList[12]));
			m_SecondMenPaiItemIdList.Add(int.Parse(cellList[13]));
			m_SecondMenPaiItemIdList.Add(int.Parse(cellList[14]));
			m_SecondMenPaiItemIdList.Add(int.Parse(cellList[15]));

			m_SecondItemNum = int.Parse(cellList[16]);

			m_MailId = int.Parse(cellList[17]);

            // Prevents the getters from calling Init, which would split the empty dataRow and fail
            // at a[1].
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            // Same column layout as Load, minus cell 0, which Load already used for the ID.
            string[] a = dataRow.Split('\t');

			m_GoldType = int.Parse(a[1]);

			m_GoldNum = int.Parse(a[2]);

			m_ShoutStrId = int.Parse(a[3]);

			m_HaveHunLi = a[4].ToUpper().Equals("TRUE");

			m_ItemId = int.Parse(a[5]);

			m_ItemNum = int.Parse(a[6]);

			m_FirstMenPaiItemIdList.Add(int.Parse(a[7]));
			m_FirstMenPaiItemIdList.Add(int.Parse(a[8]));
			m_FirstMenPaiItemIdList.Add(int.Parse(a[9]));
			m_FirstMenPaiItemIdList.Add(int.Parse(a[10]));

			m_FirstItemNum = int.Parse(a[11]);

			m_SecondMenPaiItemIdList.Add(int.Parse(a[12]));
			m_SecondMenPaiItemIdList.Add(int.Parse(a[13]));
			m_SecondMenPaiItemIdList.Add(int.Parse(a[14]));
			m_SecondMenPaiItemIdList.Add(int.Parse(a[15]));

			m_SecondItemNum = int.Parse(a[16]);

			m_MailId = int.Parse(a[17]);
            
            mIsInit = true;
            // The raw row is dropped after parsing; mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// Adds no members; it closes DataInstance over Tab_MarryBaseInfo.
    /// </summary>
    public class Tab_MarryBaseInfoProvider : DataInstance<Tab_MarryBaseInfo> {}
    #endregion
}
