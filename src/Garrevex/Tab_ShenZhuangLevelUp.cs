/*
 * Holds one nine-column tab-separated row: an ID, a money type and cost, and three attribute
 * id/value pairs stored in parallel lists. With DataProvider.IsDelayLoad set, Load keeps the row
 * and parses only the ID, and the first read of any other property calls Init to parse the rest
 * once. Otherwise Load parses everything and sets mIsInit, so the getters never call Init.
 */
using System.Collections.Generic;
using System;
namespace Garrevex
{
    public class Tab_ShenZhuangLevelUp : IDataUnit
    {
        int m_ID;
        int m_MoneyType;
        int m_MoneyCost;
        List<int> m_AttrIDList = new List<int>();
        List<int> m_AttrValueList = new List<int>();
        bool mIsInit = false;
        string dataRow = string.Empty;

        public int ID { get { return m_ID; } set { m_ID = value; } }
        public int MoneyType { get { if (!mIsInit){ Init(); } return m_MoneyType; } set { m_MoneyType = value; } }
        public int MoneyCost { get { if (!mIsInit){ Init(); } return m_MoneyCost; } set { m_MoneyCost = value; } }
        public List<int> AttrIDList { get { if (!mIsInit){ Init(); } return m_AttrIDList; } set { m_AttrIDList = value; } }
        public List<int> AttrValueList { get { if (!mIsInit){ Init(); } return m_AttrValueList; } set { m_AttrValueList = value; } }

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
            m_MoneyType = int.Parse(datas[1]);
            m_MoneyCost = int.Parse(datas[2]);
            // Three pairs come from columns 3–8. Entry i takes its id from column 3+2i and its
            // value from column 4+2i; for example, entry 1 comes from columns 5 and 6.
            m_AttrIDList.Add(int.Parse(datas[3]));
            m_AttrValueList.Add(int.Parse(datas[4]));
            m_AttrIDList.Add(int.Parse(datas[5]));
            m_AttrValueList.Add(int.Parse(datas[6]));
            m_AttrIDList.Add(int.Parse(datas[7]));
            m_AttrValueList.Add(int.Parse(datas[8]));
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Parses columns 1–8 only, because ID was already set in Load. It clears dataRow once
        /// every column has parsed.
        /// </summary>
        private void Init()
        {
            var datas = dataRow.Split('\t');
            m_MoneyType = int.Parse(datas[1]);
            m_MoneyCost = int.Parse(datas[2]);
            m_AttrIDList.Add(int.Parse(datas[3]));
            m_AttrValueList.Add(int.Parse(datas[4]));
            m_AttrIDList.Add(int.Parse(datas[5]));
            m_AttrValueList.Add(int.Parse(datas[6]));
            m_AttrIDList.Add(int.Parse(datas[7]));
            m_AttrValueList.Add(int.Parse(datas[8]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
