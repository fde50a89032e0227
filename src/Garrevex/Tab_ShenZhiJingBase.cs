/*
 * Holds one six-column tab-separated row with an integer ID, two text fields (Name and Icon) and
 * three integers. In delay-load mode, Load keeps the raw row and parses only the ID, leaving the
 * rest for Init on the first getter read. Otherwise every column is parsed at once and mIsInit is
 * set, so the getters never call Init.
 */
using System;
namespace Garrevex
{
    public class Tab_ShenZhiJingBase : IDataUnit
    {
        int m_ID;
        string m_Name;
        string m_Icon;
        int m_GrowLineType;
        int m_Position;
        int m_MaxLevel;
        bool mIsInit = false;
        string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public string Name { get { if (!mIsInit){ Init(); } return m_Name; } set { m_Name = value; } }
        public string Icon { get { if (!mIsInit){ Init(); } return m_Icon; } set { m_Icon = value; } }
        public int GrowLineType { get { if (!mIsInit){ Init(); } return m_GrowLineType; } set { m_GrowLineType = value; } }
        public int Position { get { if (!mIsInit){ Init(); } return m_Position; } set { m_Position = value; } }
        public int MaxLevel { get { if (!mIsInit){ Init(); } return m_MaxLevel; } set { m_MaxLevel = value; } }

        public void Load(string dataRow)
        {
			if(DataProvider.IsDelayLoad)
			{
			    this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            var datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            // Name and Icon are copied as raw column text with no trimming, so an empty column
            // yields an empty string.
            m_Name = datas[1];
            m_Icon = datas[2];
            m_GrowLineType = int.Parse(datas[3]);
            m_Position = int.Parse(datas[4]);
            m_MaxLevel = int.Parse(datas[5]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Reassigns every field except ID from the stored row, so values stored through setters
        /// beforehand are replaced.
        /// </summary>
        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_Name = datas[1];
            m_Icon = datas[2];
            m_GrowLineType = int.Parse(datas[3]);
            m_Position = int.Parse(datas[4]);
            m_MaxLevel = int.Parse(datas[5]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
