/*
 * Maps a tab-separated row to an ID, a JiBanID kept as raw text, a quality value and five
 * attribute type/value pairs. The ID is parsed during Load in both modes. With
 * DataProvider.IsDelayLoad set, columns 1 to 12 wait in dataRow until a getter calls Init.
 * Otherwise Load parses them directly and sets mIsInit.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiBanAttrLevelUp : IDataUnit
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Stored as the column text without parsing, so an empty column yields an empty string
        /// rather than an exception.
        /// </summary>
        private string m_JiBanID;

        public string JiBanID
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_JiBanID;
            }
            set { m_JiBanID = value; }
        }

        private int m_Quality;

        public int Quality
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set { m_Quality = value; }
        }

        /// <summary>
        /// AttrTypeList and AttrValueList grow in step, one entry each per pair, so equal indices
        /// come from adjacent columns.
        /// </summary>
        private List<int> m_AttrTypeList = new List<int>();

        public List<int> AttrTypeList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrTypeList;
            }
            set { m_AttrTypeList = value; }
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
                m_JiBanID = info[1];
                m_Quality = int.Parse(info[2]);
                // Columns alternate type then value: pair i reads info[3 + 2i] and info[4 + 2i].
                // The last pair (i = 4) therefore uses columns 11 and 12.
                m_AttrTypeList.Add(int.Parse(info[3]));
                m_AttrValueList.Add(int.Parse(info[4]));
                m_AttrTypeList.Add(int.Parse(info[5]));
                m_AttrValueList.Add(int.Parse(info[6]));
                m_AttrTypeList.Add(int.Parse(info[7]));
                m_AttrValueList.Add(int.Parse(info[8]));
                m_AttrTypeList.Add(int.Parse(info[9]));
                m_AttrValueList.Add(int.Parse(info[10]));
                m_AttrTypeList.Add(int.Parse(info[11]));
                m_AttrValueList.Add(int.Parse(info[12]));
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
            m_JiBanID = info[1];
            m_Quality = int.Parse(info[2]);
            m_AttrTypeList.Add(int.Parse(info[3]));
            m_AttrValueList.Add(int.Parse(info[4]));
            m_AttrTypeList.Add(int.Parse(info[5]));
            m_AttrValueList.Add(int.Parse(info[6]));
            m_AttrTypeList.Add(int.Parse(info[7]));
            m_AttrValueList.Add(int.Parse(info[8]));
            m_AttrTypeList.Add(int.Parse(info[9]));
            m_AttrValueList.Add(int.Parse(info[10]));
            m_AttrTypeList.Add(int.Parse(info[11]));
            m_AttrValueList.Add(int.Parse(info[12]));
            // This is set before dataRow is cleared. If a parse above throws, mIsInit stays false,
            // and the next getter call retries on the same row, appending to lists that are
            // already partly filled.
            mIsInit = true;
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_JiBanAttrLevelUpProvider : DataInstance<Tab_JiBanAttrLevelUp>
    {
    } 
}
