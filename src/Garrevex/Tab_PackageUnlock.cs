/*
 * Maps one tab-separated row to an ID plus four integer columns, taken from columns 1 to 4 in
 * property order. Load either parses everything at once or, under DataProvider.IsDelayLoad, stores
 * the row and parses only the ID, leaving Init to fill the rest on the first property read. GetId
 * and the ID getter never trigger Init.
 */
using System;
using UnityEngine;
namespace Garrevex
{
    public class Tab_PackageUnlock : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        private int m_RequireType;
		public int RequireType
		{
            set { m_RequireType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_RequireType; 
			}
        }
        
        private int m_RequireValue;
		public int RequireValue
		{
            set { m_RequireValue = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_RequireValue; 
			}
        }
        
        private int m_ItemID;
		public int ItemID
		{
            set { m_ItemID = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ItemID; 
			}
        }
        
        private int m_ItemNum;
		public int ItemNum
		{
            set { m_ItemNum = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ItemNum; 
			}
        }
        
        /// <summary>
        /// Set by eager Load and by Init and never cleared; setters leave it untouched, so in lazy
        /// mode a value assigned before the first getter call is overwritten when Init parses the
        /// row.
        /// </summary>
        private bool mIsInit = false;
        #endregion
        
        #region IDataUnit接口实现
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            // Eager path: the row needs at least five tab-separated columns, or indexing strs
            // throws.
            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_RequireType= int.Parse(strs[1]);
            m_RequireValue= int.Parse(strs[2]);
            m_ItemID= int.Parse(strs[3]);
            m_ItemNum= int.Parse(strs[4]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_RequireType= int.Parse(strs[1]);
            m_RequireValue= int.Parse(strs[2]);
            m_ItemID= int.Parse(strs[3]);
            m_ItemNum= int.Parse(strs[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    public class Tab_PackageUnlockProvider : DataInstance<Tab_PackageUnlock>
    {
    }
    

}
