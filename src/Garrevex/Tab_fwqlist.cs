/*
 * Holds one ten-column tab-separated row keyed by Id: a ServerName string, an Ip string, an
 * integer Port and a long ServerStartTime. These are followed by four integer fields and a BgIcon
 * string. Load sets Id in every mode. With DataProvider.IsDelayLoad set, the other getters call
 * Init on first access to parse columns 1 to 9; otherwise Load parses them at once.
 */
using System;

namespace Garrevex
{
    public class Tab_fwqlist : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_ServerName;
        public string ServerName
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ServerName; 
            }
            set { m_ServerName = value; }
        }

        /// <summary>
        /// Kept as the raw column text; no address parsing or validation takes place here.
        /// </summary>
        private string m_Ip;
        public string Ip
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Ip; 
            }
            set { m_Ip = value; }
        }

        private int m_Port;
        public int Port
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Port; 
            }
            set { m_Port = value; }
        }

        /// <summary>
        /// Parsed with long.Parse, so values beyond the int range are accepted; the code gives no
        /// unit for it.
        /// </summary>
        private long m_ServerStartTime;
        public long ServerStartTime
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ServerStartTime; 
            }
            set { m_ServerStartTime = value; }
        }

        private int m_WorldId;
        public int WorldId
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_WorldId; 
            }
            set { m_WorldId = value; }
        }

        private int m_ServerState;
        public int ServerState
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ServerState; 
            }
            set { m_ServerState = value; }
        }

        /// <summary>
        /// Integer from column 7, read as it stands; no boolean conversion is done.
        /// </summary>
        private int m_IsTuiJian;
        public int IsTuiJian
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsTuiJian; 
            }
            set { m_IsTuiJian = value; }
        }

        private int m_Weight;
        public int Weight
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_Weight; 
            }
            set { m_Weight = value; }
        }

        private string m_BgIcon;
        public string BgIcon
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_BgIcon; 
            }
            set { m_BgIcon = value; }
        }


        /// <summary>
        /// In delay mode the row must hold a tab before Substring can isolate the Id. In eager mode
        /// columns 3 to 8 must be numeric, or int.Parse and long.Parse throw FormatException, or
        /// OverflowException for out-of-range numbers.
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
                this.m_ServerName = strArrays[num++];
                this.m_Ip = strArrays[num++];
                this.m_Port = int.Parse(strArrays[num++]);
                this.m_ServerStartTime = long.Parse(strArrays[num++]);
                this.m_WorldId = int.Parse(strArrays[num++]);
                this.m_ServerState = int.Parse(strArrays[num++]);
                this.m_IsTuiJian = int.Parse(strArrays[num++]);
                this.m_Weight = int.Parse(strArrays[num++]);
                // BgIcon is column 9, the last one read.
                this.m_BgIcon = strArrays[num++];
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Returns Id without forcing a parse.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        /// <summary>
        /// Same column walk as the eager branch of Load, starting at 1. The raw row is cleared only
        /// once mIsInit is true.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_ServerName = strArrays[num++];
            this.m_Ip = strArrays[num++];
            this.m_Port = int.Parse(strArrays[num++]);
            this.m_ServerStartTime = long.Parse(strArrays[num++]);
            this.m_WorldId = int.Parse(strArrays[num++]);
            this.m_ServerState = int.Parse(strArrays[num++]);
            this.m_IsTuiJian = int.Parse(strArrays[num++]);
            this.m_Weight = int.Parse(strArrays[num++]);
            this.m_BgIcon = strArrays[num++];
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Binds Tab_fwqlist to DataInstance and adds nothing else.
    /// </summary>
    public class Tab_fwqlistProvider : DataInstance<Tab_fwqlist>
    {
    }
}
