/*
 * Stores one five-column tab-separated row: an integer Id, a name, an integer type, an icon name
 * and an integer function id. Load fills Id at once. It then either parses the rest immediately
 * or, under DataProvider.IsDelayLoad, leaves it for Init on the first getter call.
 */
using System;

namespace Garrevex
{
    public class Tab_FittingType : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Name and IconName are kept as the raw column text, with no trimming or parsing.
        /// </summary>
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

        private int m_Type;
        public int Type
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type; 
            }
            set { m_Type = value; }
        }

        private string m_IconName;
        public string IconName
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_IconName; 
            }
            set { m_IconName = value; }
        }

        private int m_FunctionID;
        public int FunctionID
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_FunctionID; 
            }
            set { m_FunctionID = value; }
        }


        /// <summary>
        /// A row without a tab makes the delay-mode Substring throw. In the eager branch, fewer
        /// than five columns raise IndexOutOfRangeException.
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
                this.m_Type = int.Parse(strArrays[num++]);
                this.m_IconName = strArrays[num++];
                this.m_FunctionID = int.Parse(strArrays[num++]);
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return this.Id;
        }
        /// <summary>
        /// Begins at column 1 because Id came from the prefix in Load. It clears dataRow after
        /// setting mIsInit, so no getter parses twice.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_Name = strArrays[num++];
            this.m_Type = int.Parse(strArrays[num++]);
            this.m_IconName = strArrays[num++];
            this.m_FunctionID = int.Parse(strArrays[num++]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Empty subclass that binds Tab_FittingType to DataInstance.
    /// </summary>
    public class Tab_FittingTypeProvider : DataInstance<Tab_FittingType>
    {
    }
}
