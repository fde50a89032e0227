/*
 * Reads a row whose column 0 is the ID and whose columns 1 to 20 are twenty long values, collected
 * into ParamList in column order. So ParamList[i] comes from column i + 1: ParamList[0] is column
 * 1 and ParamList[19] is column 20. Parsing happens in Load unless DataProvider.IsDelayLoad is
 * set; then Load keeps the text, and the first ParamList read calls Init to fill the list. The
 * getter returns the live list, so a caller that modifies it changes the cached row.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_ParamCollectionPublic : IDataUnit
    {          
        #region Properties
        private int m_ID;
		public int ID
		{
            set { m_ID = value; }
			get { return m_ID; }
        }
        
        
        /// <summary>
        /// Filled with Add rather than replaced, so each parse appends twenty more entries to
        /// whatever the list already holds; a list assigned through the setter before the lazy
        /// parse receives those entries.
        /// </summary>
        private List<long> m_ParamList = new List<long>();
        public  List<long> ParamList
        {
            set { m_ParamList = value; }
            get
			{
				if (!mIsInit)
				{
					Init();
				}
				
				return m_ParamList; 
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
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('	')));
                return;
            }

            // Each of the twenty columns must parse as a long; an empty cell makes long.Parse
            // throw rather than yield zero.
            string[] strs = dataRow.Split('	');
            m_ID = int.Parse(strs[0]);
            m_ParamList.Add(long.Parse(strs[1]));
            m_ParamList.Add(long.Parse(strs[2]));
            m_ParamList.Add(long.Parse(strs[3]));
            m_ParamList.Add(long.Parse(strs[4]));
            m_ParamList.Add(long.Parse(strs[5]));
            m_ParamList.Add(long.Parse(strs[6]));
            m_ParamList.Add(long.Parse(strs[7]));
            m_ParamList.Add(long.Parse(strs[8]));
            m_ParamList.Add(long.Parse(strs[9]));
            m_ParamList.Add(long.Parse(strs[10]));
            m_ParamList.Add(long.Parse(strs[11]));
            m_ParamList.Add(long.Parse(strs[12]));
            m_ParamList.Add(long.Parse(strs[13]));
            m_ParamList.Add(long.Parse(strs[14]));
            m_ParamList.Add(long.Parse(strs[15]));
            m_ParamList.Add(long.Parse(strs[16]));
            m_ParamList.Add(long.Parse(strs[17]));
            m_ParamList.Add(long.Parse(strs[18]));
            m_ParamList.Add(long.Parse(strs[19]));
            m_ParamList.Add(long.Parse(strs[20]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            string[] strs = dataRow.Split('	');
            m_ParamList.Add(long.Parse(strs[1]));
            m_ParamList.Add(long.Parse(strs[2]));
            m_ParamList.Add(long.Parse(strs[3]));
            m_ParamList.Add(long.Parse(strs[4]));
            m_ParamList.Add(long.Parse(strs[5]));
            m_ParamList.Add(long.Parse(strs[6]));
            m_ParamList.Add(long.Parse(strs[7]));
            m_ParamList.Add(long.Parse(strs[8]));
            m_ParamList.Add(long.Parse(strs[9]));
            m_ParamList.Add(long.Parse(strs[10]));
            m_ParamList.Add(long.Parse(strs[11]));
            m_ParamList.Add(long.Parse(strs[12]));
            m_ParamList.Add(long.Parse(strs[13]));
            m_ParamList.Add(long.Parse(strs[14]));
            m_ParamList.Add(long.Parse(strs[15]));
            m_ParamList.Add(long.Parse(strs[16]));
            m_ParamList.Add(long.Parse(strs[17]));
            m_ParamList.Add(long.Parse(strs[18]));
            m_ParamList.Add(long.Parse(strs[19]));
            m_ParamList.Add(long.Parse(strs[20]));
            mIsInit = true;
            // Clearing the text after parsing leaves mIsInit as the only record that parsing has
            // happened.
            dataRow = string.Empty;
        }
        private string dataRow = string.Empty;
        #endregion
    }
    
    public class Tab_ParamCollectionPublicProvider : DataInstance<Tab_ParamCollectionPublic>
    {
    }
    

}
