/*
 * Holds one three-column row of tab-separated text: an integer ID, a name and an integer UI ID.
 * Load either parses the whole row at once or, when DataProvider.IsDelayLoad is true, keeps the
 * raw row and parses only the ID, leaving the other columns for Init to parse the first time Name
 * or UIID is read.
 */
using System;
namespace Garrevex
{
    public class Tab_AllActivity : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 活动名
        /// </summary>
        public string Name { get { if(!mIsInit){ Init();} return m_Name; } set => m_Name = value;}
        private string m_Name;

        /// <summary>
        /// 活动跳转界面ID
        /// </summary>
        public int UIID { get { if(!mIsInit){ Init();} return m_UIID; } set => m_UIID = value;}
        private int m_UIID;

        /// <summary>
        /// For example, the row "7\tEvent\t12" gives Id 7, Name "Event" and UIID 12. In delayed
        /// mode a row without any tab makes IndexOf return -1, and Substring then throws.
        /// </summary>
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
                m_UIID = int.Parse(dataArray[2]);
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
           m_UIID = int.Parse(dataArray[2]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
