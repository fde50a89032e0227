/*
 * Represents one resonance row with an ID, a minimum level, and three attribute ID/value pairs
 * from columns 2 to 7. Load parses the ID in both modes. The level and pairs are parsed either at
 * once or, under DataProvider.IsDelayLoad, on the first getter call through Init, which then
 * clears the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieYuanSlotResonance : IDataUnit
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_MinLevel;

        public int MinLevel
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MinLevel;
            }
            set { m_MinLevel = value; }
        }

        private List<int> m_AttrIDList = new List<int>();

        public List<int> AttrIDList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIDList;
            }
            set { m_AttrIDList = value; }
        }

        private List<int> m_AttrValueList = new List<int>();

        public List<int> AttrValueList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set { m_AttrValueList = value; }
        }

        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_ID = int.Parse(info[0]);
                m_MinLevel = int.Parse(info[1]);
                // Pair i reads info[2 + 2i] and info[3 + 2i]. For the row
                // "4\t20\t1\t50\t2\t30\t3\t10", the lists become [1, 2, 3] and [50, 30, 10].
                m_AttrIDList.Add(int.Parse(info[2]));
                m_AttrValueList.Add(int.Parse(info[3]));
                m_AttrIDList.Add(int.Parse(info[4]));
                m_AttrValueList.Add(int.Parse(info[5]));
                m_AttrIDList.Add(int.Parse(info[6]));
                m_AttrValueList.Add(int.Parse(info[7]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            string[] info = dataRow.Split('\t');
            m_MinLevel = int.Parse(info[1]);
            m_AttrIDList.Add(int.Parse(info[2]));
            m_AttrValueList.Add(int.Parse(info[3]));
            m_AttrIDList.Add(int.Parse(info[4]));
            m_AttrValueList.Add(int.Parse(info[5]));
            m_AttrIDList.Add(int.Parse(info[6]));
            m_AttrValueList.Add(int.Parse(info[7]));
            mIsInit = true;
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    /// <summary>
    /// Declares no members of its own; it only binds DataInstance to this row type.
    /// </summary>
    public class Tab_JieYuanSlotResonanceProvider : DataInstance<Tab_JieYuanSlotResonance>
    {
    } 
}
