/*
 * Represents one three-column row of the area code table: an integer ID, a name and an integer
 * dialing prefix. In delayed mode Load parses just the ID, and Init parses the name and prefix on
 * the first read of either getter. In eager mode Load parses all three at once.
 */
using System;
namespace Garrevex
{
    public class Tab_AreaCode : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 国家名
        /// </summary>
        public string Name { get { if(!mIsInit){ Init();} return m_Name; } set => m_Name = value;}
        private string m_Name;

        /// <summary>
        /// 手机前缀
        /// </summary>
        public int FrontNumber { get { if(!mIsInit){ Init();} return m_FrontNumber; } set => m_FrontNumber = value;}
        private int m_FrontNumber;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_Id = int.Parse(dataArray[0]);
                m_Name = (dataArray[1]);
                // The prefix is stored as an int, so a cell such as "0086" loses its leading zeros
                // and reads as 86.
                m_FrontNumber = int.Parse(dataArray[2]);
                mIsInit = true;
            }
        }

        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_Name = (dataArray[1]);
           m_FrontNumber = int.Parse(dataArray[2]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
