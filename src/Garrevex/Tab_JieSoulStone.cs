/*
 * Describes a row carrying an ID, a level, an item ID, and two four-entry lists of attribute IDs
 * and attribute values. Like the other table rows, it parses the ID in Load. It then either parses
 * columns 1 to 10 at once or keeps the row until a getter needs them. mIsInit and the cleared
 * dataRow make that deferred parse happen once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieSoulStone : IDataUnit
    {
        private int m_Id;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_Level;

        public int Level
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Level;
            }
            set { m_Level = value; }
        }

        private int m_ItemID;

        public int ItemID
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemID;
            }
            set { m_ItemID = value; }
        }

        /// <summary>
        /// The two lists are filled in blocks rather than interleaved: AttrIDList[i] comes from
        /// info[3 + i] and AttrList[i] from info[7 + i]. Index 2, for example, reads columns 5 and
        /// 9.
        /// </summary>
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

        private List<int> m_AttrList = new List<int>();

        public List<int> AttrList
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrList;
            }
            set { m_AttrList = value; }
        }

        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // In delayed mode only this column is checked here. A bad value in a later column
                // surfaces as an exception from whichever getter first triggers Init.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] info = dataRow.Split('\t');
                m_Id = int.Parse(info[0]);
                m_Level = int.Parse(info[1]);
                m_ItemID = int.Parse(info[2]);
                m_AttrIDList.Add(int.Parse(info[3]));
                m_AttrIDList.Add(int.Parse(info[4]));
                m_AttrIDList.Add(int.Parse(info[5]));
                m_AttrIDList.Add(int.Parse(info[6]));
                // The value block starts at column 7, right after the four ID columns, so the row
                // must hold at least eleven columns.
                m_AttrList.Add(int.Parse(info[7]));
                m_AttrList.Add(int.Parse(info[8]));
                m_AttrList.Add(int.Parse(info[9]));
                m_AttrList.Add(int.Parse(info[10]));
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            string[] info = dataRow.Split('\t');
            m_Level = int.Parse(info[1]);
            m_ItemID = int.Parse(info[2]);
            m_AttrIDList.Add(int.Parse(info[3]));
            m_AttrIDList.Add(int.Parse(info[4]));
            m_AttrIDList.Add(int.Parse(info[5]));
            m_AttrIDList.Add(int.Parse(info[6]));
            m_AttrList.Add(int.Parse(info[7]));
            m_AttrList.Add(int.Parse(info[8]));
            m_AttrList.Add(int.Parse(info[9]));
            m_AttrList.Add(int.Parse(info[10]));
            mIsInit = true;
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_JieSoulStoneProvider : DataInstance<Tab_JieSoulStone>
    {
    } 
}
