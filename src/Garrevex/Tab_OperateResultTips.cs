/*
 * Maps an Id to a tip string from a tab-separated row. The text column is parsed in Load or, under
 * DataProvider.IsDelayLoad, on the first read of Tips.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class Tab_OperateResultTips : IDataUnit
    {
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        public string Tips
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Tips;
            }
            set{ m_Tips = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            // The text is taken as is, without trimming. The row "3\tSaved" gives Tips "Saved",
            // and any further columns are ignored.
            this.m_Tips = item[1];
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_Id;
        private string m_Tips;
        
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_Tips = item[1];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
