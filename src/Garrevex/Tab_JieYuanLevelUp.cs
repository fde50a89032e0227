/*
 * Holds one level-up row: an ID, two integers named ExpByTime and ExpNeed, and nine attribute
 * ID/value pairs spread across columns 3 to 20. Load parses the ID immediately. The rest is parsed
 * either in the same call or, when DataProvider.IsDelayLoad is set, by Init on the first getter
 * call other than Id. After that parse the stored row is released.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieYuanLevelUp : IDataUnit
    {
        private int m_Id;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_ExpByTime;

        public int ExpByTime
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpByTime;
            }
            set { m_ExpByTime = value; }
        }

        private int m_ExpNeed;

        public int ExpNeed
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExpNeed;
            }
            set { m_ExpNeed = value; }
        }

        /// <summary>
        /// Each parse appends nine entries to both AttrIdList and AttrValueList in step, so a
        /// shared index addresses one pair.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        public List<int> AttrIdList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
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
                // Until Init runs, every field except m_Id holds its default (0 or an empty list),
                // so code inside this class has to read through the getters to see parsed values.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_Id = int.Parse(info[0]);
                m_ExpByTime = int.Parse(info[1]);
                m_ExpNeed = int.Parse(info[2]);
                // Pair i reads info[3 + 2i] and info[4 + 2i]. The ninth pair (i = 8) reads columns
                // 19 and 20, the last columns the row must contain.
                m_AttrIdList.Add(int.Parse(info[3]));
                m_AttrValueList.Add(int.Parse(info[4]));
                m_AttrIdList.Add(int.Parse(info[5]));
                m_AttrValueList.Add(int.Parse(info[6]));
                m_AttrIdList.Add(int.Parse(info[7]));
                m_AttrValueList.Add(int.Parse(info[8]));
                m_AttrIdList.Add(int.Parse(info[9]));
                m_AttrValueList.Add(int.Parse(info[10]));
                m_AttrIdList.Add(int.Parse(info[11]));
                m_AttrValueList.Add(int.Parse(info[12]));
                m_AttrIdList.Add(int.Parse(info[13]));
                m_AttrValueList.Add(int.Parse(info[14]));
                m_AttrIdList.Add(int.Parse(info[15]));
                m_AttrValueList.Add(int.Parse(info[16]));
                m_AttrIdList.Add(int.Parse(info[17]));
                m_AttrValueList.Add(int.Parse(info[18]));
                m_AttrIdList.Add(int.Parse(info[19]));
                m_AttrValueList.Add(int.Parse(info[20]));
                mIsInit = true;
            }
        }

        /// <summary>
        /// Reads Id, which never calls Init, so getting the id never triggers the deferred parse.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // With no stored row, dataRow is empty and Split returns a single element, so the read
            // of info[1] on the next line throws IndexOutOfRangeException.
            string[] info = dataRow.Split('\t');
            m_ExpByTime = int.Parse(info[1]);
            m_ExpNeed = int.Parse(info[2]);
            m_AttrIdList.Add(int.Parse(info[3]));
            m_AttrValueList.Add(int.Parse(info[4]));
            m_AttrIdList.Add(int.Parse(info[5]));
            m_AttrValueList.Add(int.Parse(info[6]));
            m_AttrIdList.Add(int.Parse(info[7]));
            m_AttrValueList.Add(int.Parse(info[8]));
            m_AttrIdList.Add(int.Parse(info[9]));
            m_AttrValueList.Add(int.Parse(info[10]));
            m_AttrIdList.Add(int.Parse(info[11]));
            m_AttrValueList.Add(int.Parse(info[12]));
            m_AttrIdList.Add(int.Parse(info[13]));
            m_AttrValueList.Add(int.Parse(info[14]));
            m_AttrIdList.Add(int.Parse(info[15]));
            m_AttrValueList.Add(int.Parse(info[16]));
            m_AttrIdList.Add(int.Parse(info[17]));
            m_AttrValueList.Add(int.Parse(info[18]));
            m_AttrIdList.Add(int.Parse(info[19]));
            m_AttrValueList.Add(int.Parse(info[20]));
            mIsInit = true;
            // Releasing the row here means a second delayed Load is the only way to give this
            // instance new column text, and mIsInit would still skip parsing it.
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_JieYuanLevelUpProvider : DataInstance<Tab_JieYuanLevelUp>
    {
    } 
}
