/*
 * Parses one twelve-column tab-separated row keyed by Id into three strings, an integer type, six
 * integer parameters and an integer FuncBaseID. Load fills Id in every mode. Under
 * DataProvider.IsDelayLoad the other getters defer to Init, which parses columns 1 to 11 on first
 * access and drops the stored row. Otherwise Load parses everything at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_GetPathBase : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_Name;
        public string Name
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name; 
            }
            set { m_Name = value; }
        }

        /// <summary>
        /// Name, BtnDesc and Icon are columns 1 to 3, stored exactly as split.
        /// </summary>
        private string m_BtnDesc;
        public string BtnDesc
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_BtnDesc; 
            }
            set { m_BtnDesc = value; }
        }

        private string m_Icon;
        public string Icon
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon; 
            }
            set { m_Icon = value; }
        }

        /// <summary>
        /// Lower-case name kept as it stands; parsed from column 4.
        /// </summary>
        private int m_type;
        public int type
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_type; 
            }
            set { m_type = value; }
        }

        /// <summary>
        /// Six integers from columns 5 to 10; ParamList[0] is column 5 and ParamList[5] is column
        /// 10.
        /// </summary>
        private List<int> m_ParamList = new List<int>();
        public List<int> ParamList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ParamList; 
            }
            set { m_ParamList = value; }
        }

        /// <summary>
        /// Read from the last column, 11.
        /// </summary>
        private int m_FuncBaseID;
        public int FuncBaseID
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_FuncBaseID; 
            }
            set { m_FuncBaseID = value; }
        }


        /// <summary>
        /// Delay mode cuts the key from the text before the first tab, so a row without one throws.
        /// Eager mode needs all twelve columns.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArrays = dataRow.Split(new char[] { '\t' });
				int num = 0;
				this.m_Id = int.Parse(strArrays[num++]);
                this.m_Name = strArrays[num++];
                this.m_BtnDesc = strArrays[num++];
                this.m_Icon = strArrays[num++];
                this.m_type = int.Parse(strArrays[num++]);
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_ParamList.Add(int.Parse(strArrays[num++]));
                this.m_FuncBaseID = int.Parse(strArrays[num++]);
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Reads Id, which never triggers Init.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        /// <summary>
        /// Skips column 0, already parsed by Load, and must keep the column order of the eager
        /// branch. It clears the stored row only after mIsInit is set.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_Name = strArrays[num++];
            this.m_BtnDesc = strArrays[num++];
            this.m_Icon = strArrays[num++];
            this.m_type = int.Parse(strArrays[num++]);
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_ParamList.Add(int.Parse(strArrays[num++]));
            this.m_FuncBaseID = int.Parse(strArrays[num++]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Adds no members of its own; binds Tab_GetPathBase to DataInstance.
    /// </summary>
    public class Tab_GetPathBaseProvider : DataInstance<Tab_GetPathBase>
    {
    }
}
