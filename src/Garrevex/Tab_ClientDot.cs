/*
 * Holds one tab-separated row with an integer Id, two text columns (Function, DotName) and two
 * integer columns (DotFlag, IsTrigger). Load parses all five at once unless
 * DataProvider.IsDelayLoad is set. In that case only the Id is parsed and the raw text is kept in
 * dataRow. The first read of any other property then runs Init, which fills the four fields, sets
 * mIsInit and discards the stored row.
 */
namespace Garrevex
{
    using System;
    
    public class Tab_ClientDot : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private string m_Function;
        private string m_DotName;
        private int m_DotFlag;
        /// <summary>
        /// Stored as an int read from column 4, not as a bool, so any integer in the table is kept
        /// as is.
        /// </summary>
        private int m_IsTrigger;
        
        private bool mIsInit;
        
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        
        /// <summary>
        /// 功能
        /// </summary>
        public string Function
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Function;
            }
            set
            {
                this.m_Function = value;
            }
        }
        /// <summary>
        /// 打点名称
        /// </summary>
        public string DotName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_DotName;
            }
            set
            {
                this.m_DotName = value;
            }
        }
        /// <summary>
        /// 打点标记
        /// </summary>
        public int DotFlag
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_DotFlag;
            }
            set
            {
                this.m_DotFlag = value;
            }
        }
        /// <summary>
        /// 是否是触发打点
        /// </summary>
        public int IsTrigger
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_IsTrigger;
            }
            set
            {
                this.m_IsTrigger = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the Id column is read here, e.g. "5\tlogin\t..." gives 5. The remaining
                // text stays in dataRow until the first getter other than Id.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_Function= data[1];
            this.m_DotName= data[2];
            this.m_DotFlag= int.Parse(data[3]);
            this.m_IsTrigger= int.Parse(data[4]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // A getter reached while dataRow is still empty, for example on an instance that was
            // never loaded, splits into a single empty field, and data[1] throws
            // IndexOutOfRangeException.
            string[] data = dataRow.Split('\t');
            this.m_Function= data[1];
            this.m_DotName= data[2];
            this.m_DotFlag= int.Parse(data[3]);
            this.m_IsTrigger= int.Parse(data[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
