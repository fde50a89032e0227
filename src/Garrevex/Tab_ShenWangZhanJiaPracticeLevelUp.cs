/*
 * Holds one row of a thirteen-column tab-separated table as typed fields. Load either parses every
 * column at once or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the
 * ID. In that case, every getter except ID calls Init on its first read, which parses the stored
 * row once and then drops it. Load must therefore run before any getter. Column pairs 5–8 and 9–12
 * fill parallel id/value lists, so index i of each id list lines up with index i of its value
 * list.
 */
using System.Collections.Generic;
using System;
namespace Garrevex
{
    public class Tab_ShenWangZhanJiaPracticeLevelUp : IDataUnit
    {
        int m_ID;
        int m_CostType;
        int m_Exp;
        int m_CostPractice;
        int m_Practice;
        List<int> m_AttrIdList = new List<int>();
        List<int> m_AttrValueList = new List<int>();
        List<int> m_LegendAttrIdList = new List<int>();
        List<int> m_LegendAttrValueList = new List<int>();
        /// <summary>
        /// Set once all columns are parsed, and checked by the getters so that Init runs at most
        /// once after a successful parse. Otherwise a second Init would append every list entry
        /// again.
        /// </summary>
        bool mIsInit = false;
        string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int CostType { get { if (!mIsInit){ Init(); } return m_CostType; } set { m_CostType = value; } }
        public int Exp { get { if (!mIsInit){ Init(); } return m_Exp; } set { m_Exp = value; } }
        public int CostPractice { get { if (!mIsInit){ Init(); } return m_CostPractice; } set { m_CostPractice = value; } }
        public int Practice { get { if (!mIsInit){ Init(); } return m_Practice; } set { m_Practice = value; } }
        public List<int> AttrIdList { get { if (!mIsInit){ Init(); } return m_AttrIdList; } set { m_AttrIdList = value; } }
        public List<int> AttrValueList { get { if (!mIsInit){ Init(); } return m_AttrValueList; } set { m_AttrValueList = value; } }
        public List<int> LegendAttrIdList { get { if (!mIsInit){ Init(); } return m_LegendAttrIdList; } set { m_LegendAttrIdList = value; } }
        public List<int> LegendAttrValueList { get { if (!mIsInit){ Init(); } return m_LegendAttrValueList; } set { m_LegendAttrValueList = value; } }

        public void Load(string dataRow)
        {
			// In delay mode only column 0 is parsed, from the text before the first tab. For
			// example, "15\t2\t..." gives ID 15. A row with no tab makes IndexOf return -1, and
			// Substring then throws.
			if(DataProvider.IsDelayLoad)
			{
			    this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}

            var datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_CostType = int.Parse(datas[1]);
            m_Exp = int.Parse(datas[2]);
            m_CostPractice = int.Parse(datas[3]);
            m_Practice = int.Parse(datas[4]);
            // Columns 5/6 and 7/8 become entries 0 and 1 of the attribute lists, and 9–12 do the
            // same for the legend lists. Add appends, so the entries land after anything already
            // in the lists.
            m_AttrIdList.Add(int.Parse(datas[5]));
            m_AttrValueList.Add(int.Parse(datas[6]));
            m_AttrIdList.Add(int.Parse(datas[7]));
            m_AttrValueList.Add(int.Parse(datas[8]));
            m_LegendAttrIdList.Add(int.Parse(datas[9]));
            m_LegendAttrValueList.Add(int.Parse(datas[10]));
            m_LegendAttrIdList.Add(int.Parse(datas[11]));
            m_LegendAttrValueList.Add(int.Parse(datas[12]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Reached from the first non-ID getter in delay mode. Column 0 is skipped because Load
        /// already set ID. Every other field is reassigned from the row, so a value stored through
        /// a setter before this read is replaced. dataRow is cleared afterwards.
        /// </summary>
        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_CostType = int.Parse(datas[1]);
            m_Exp = int.Parse(datas[2]);
            m_CostPractice = int.Parse(datas[3]);
            m_Practice = int.Parse(datas[4]);
            m_AttrIdList.Add(int.Parse(datas[5]));
            m_AttrValueList.Add(int.Parse(datas[6]));
            m_AttrIdList.Add(int.Parse(datas[7]));
            m_AttrValueList.Add(int.Parse(datas[8]));
            m_LegendAttrIdList.Add(int.Parse(datas[9]));
            m_LegendAttrValueList.Add(int.Parse(datas[10]));
            m_LegendAttrIdList.Add(int.Parse(datas[11]));
            m_LegendAttrValueList.Add(int.Parse(datas[12]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
