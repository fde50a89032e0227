/*
 * Holds one row of a tab-separated table as an ID and three integer columns. The row is parsed all
 * at once in Load, or lazily when DataProvider.IsDelayLoad is set. In the lazy path Load keeps the
 * raw row in dataRow and parses only column 0. The first read of MainType, VipType or PacketId
 * then runs Init, which parses columns 1 to 3, marks the row initialised and drops the stored
 * text. The provider class adds no members of its own.
 */
using System;
using UnityEngine;
namespace Garrevex
{
    public class Tab_OppoReward : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        private int m_MainType;
		public int MainType
		{
            set { m_MainType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_MainType; 
			}
        }
        
        private int m_VipType;
		public int VipType
		{
            set { m_VipType = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_VipType; 
			}
        }
        
        private int m_PacketId;
		public int PacketId
		{
            set { m_PacketId = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_PacketId; 
			}
        }
        
        private bool mIsInit = false;
        #endregion
        
        #region IDataUnit接口实现
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab as the ID; a row with no tab makes IndexOf
                // return -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_MainType= int.Parse(strs[1]);
            m_VipType= int.Parse(strs[2]);
            m_PacketId= int.Parse(strs[3]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_MainType= int.Parse(strs[1]);
            m_VipType= int.Parse(strs[2]);
            m_PacketId= int.Parse(strs[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    public class Tab_OppoRewardProvider : DataInstance<Tab_OppoReward>
    {
    }
    

}
