/*
 * Turns one tab-separated row of at least 20 columns into a record with an ID, a name, three
 * integer settings from columns 2 to 4, and a list of fifteen integer IDs from columns 5 to 19.
 * Load parses everything at once unless DataProvider.IsDelayLoad is set. In that case only the ID
 * is read, and the first access to any other property calls Init, which fills the fields from the
 * stored text and then drops it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_PeiShiCompoundType : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        private string m_Name;
		public string Name
		{
            set { m_Name = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Name; 
			}
        }
        
        private int m_Page;
		public int Page
		{
            set { m_Page = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_Page; 
			}
        }
        
        private int m_FirstTab;
		public int FirstTab
		{
            set { m_FirstTab = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_FirstTab; 
			}
        }
        
        private int m_SecondTab;
		public int SecondTab
		{
            set { m_SecondTab = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_SecondTab; 
			}
        }
        
        /// <summary>
        /// CompoundIDList[k] comes from column 5 + k, so index 0 is column 5 and index 14 is column
        /// 19; each parse appends fifteen entries.
        /// </summary>
        private List<int> m_CompoundIDList = new List<int>();
        public  List<int> CompoundIDList
        {
            set { m_CompoundIDList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_CompoundIDList; 
			}
		}
        /// <summary>
        /// Read by every lazy getter; setters do not touch it, so in lazy mode a value assigned
        /// before the first read is replaced when Init parses the row.
        /// </summary>
        private bool mIsInit = false;
        #endregion
        
        #region IDataUnit接口实现
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is everything before the first tab, and this is what GetId returns before
                // Init has run.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_Name= strs[1];
            m_Page= int.Parse(strs[2]);
            m_FirstTab= int.Parse(strs[3]);
            m_SecondTab= int.Parse(strs[4]);
            // Each of the fifteen cells must hold an integer; an empty cell makes int.Parse throw
            // instead of producing zero.
            m_CompoundIDList.Add(int.Parse(strs[5]));
            m_CompoundIDList.Add(int.Parse(strs[6]));
            m_CompoundIDList.Add(int.Parse(strs[7]));
            m_CompoundIDList.Add(int.Parse(strs[8]));
            m_CompoundIDList.Add(int.Parse(strs[9]));
            m_CompoundIDList.Add(int.Parse(strs[10]));
            m_CompoundIDList.Add(int.Parse(strs[11]));
            m_CompoundIDList.Add(int.Parse(strs[12]));
            m_CompoundIDList.Add(int.Parse(strs[13]));
            m_CompoundIDList.Add(int.Parse(strs[14]));
            m_CompoundIDList.Add(int.Parse(strs[15]));
            m_CompoundIDList.Add(int.Parse(strs[16]));
            m_CompoundIDList.Add(int.Parse(strs[17]));
            m_CompoundIDList.Add(int.Parse(strs[18]));
            m_CompoundIDList.Add(int.Parse(strs[19]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// The column mapping must match Load's eager path exactly; column 0 is skipped because
        /// Load has already set the ID.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_Name= strs[1];
            m_Page= int.Parse(strs[2]);
            m_FirstTab= int.Parse(strs[3]);
            m_SecondTab= int.Parse(strs[4]);
            m_CompoundIDList.Add(int.Parse(strs[5]));
            m_CompoundIDList.Add(int.Parse(strs[6]));
            m_CompoundIDList.Add(int.Parse(strs[7]));
            m_CompoundIDList.Add(int.Parse(strs[8]));
            m_CompoundIDList.Add(int.Parse(strs[9]));
            m_CompoundIDList.Add(int.Parse(strs[10]));
            m_CompoundIDList.Add(int.Parse(strs[11]));
            m_CompoundIDList.Add(int.Parse(strs[12]));
            m_CompoundIDList.Add(int.Parse(strs[13]));
            m_CompoundIDList.Add(int.Parse(strs[14]));
            m_CompoundIDList.Add(int.Parse(strs[15]));
            m_CompoundIDList.Add(int.Parse(strs[16]));
            m_CompoundIDList.Add(int.Parse(strs[17]));
            m_CompoundIDList.Add(int.Parse(strs[18]));
            m_CompoundIDList.Add(int.Parse(strs[19]));
            mIsInit = true;
            // Cleared only after mIsInit is set, so later getters do not split the emptied text.
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    public class Tab_PeiShiCompoundTypeProvider : DataInstance<Tab_PeiShiCompoundType>
    {
    }
    

}
