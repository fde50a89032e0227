/*
 * Represents one seven-column row of the bottom-right menu table: an integer ID, name and icon
 * strings, then four integer columns. When delayed, Load parses only the ID, and the first read of
 * any other getter calls Init to parse columns 1 to 6 together. In eager mode Load parses all
 * seven and marks the row initialized.
 */
using System;
namespace Garrevex
{
    public class Tab_BottomRightMenu : IDataUnit
    {
        /// <summary>
        /// 一键操作类型ID
        /// </summary>
        public int ID { get => m_ID; set => m_ID = value;}
        private int m_ID;

        /// <summary>
        /// 功能名
        /// </summary>
        public string Name { get { if(!mIsInit){ Init();} return m_Name; } set => m_Name = value;}
        private string m_Name;

        /// <summary>
        /// Taken from column 2 as the raw text between the second and third tabs, so an empty cell
        /// gives an empty string, not null.
        /// </summary>
        public string Icon { get { if(!mIsInit){ Init();} return m_Icon; } set => m_Icon = value;}
        private string m_Icon;

        /// <summary>
        /// 功能开放表的ID
        /// </summary>
        public int FunctionBaseID { get { if(!mIsInit){ Init();} return m_FunctionBaseID; } set => m_FunctionBaseID = value;}
        private int m_FunctionBaseID;

        /// <summary>
        /// 图标出现顺序
        /// </summary>
        public int SortId { get { if(!mIsInit){ Init();} return m_SortId; } set => m_SortId = value;}
        private int m_SortId;

        /// <summary>
        /// 功能图标调用 UI表ID
        /// </summary>
        public int UIInfo { get { if(!mIsInit){ Init();} return m_UIInfo; } set => m_UIInfo = value;}
        private int m_UIInfo;

        /// <summary>
        /// 对应功能归属区域
        /// </summary>
        public int Area { get { if(!mIsInit){ Init();} return m_Area; } set => m_Area = value;}
        private int m_Area;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For example, "12\tBag\t..." has its first tab at index 2, so Substring(0, 2)
                // yields "12" and ID becomes 12.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_ID = int.Parse(dataArray[0]);
                m_Name = (dataArray[1]);
                m_Icon = (dataArray[2]);
                m_FunctionBaseID = int.Parse(dataArray[3]);
                m_SortId = int.Parse(dataArray[4]);
                m_UIInfo = int.Parse(dataArray[5]);
                m_Area = int.Parse(dataArray[6]);
                mIsInit = true;
            }
        }

        public int GetId(){ return ID;}

        string dataRow = string.Empty;
        bool mIsInit;
        /// <summary>
        /// Reached only through a getter while mIsInit is false, so it relies on dataRow still
        /// holding the row that Load stored.
        /// </summary>
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_Name = (dataArray[1]);
           m_Icon = (dataArray[2]);
           m_FunctionBaseID = int.Parse(dataArray[3]);
           m_SortId = int.Parse(dataArray[4]);
           m_UIInfo = int.Parse(dataArray[5]);
           m_Area = int.Parse(dataArray[6]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
