/*
 * Turns one fifteen-column tab-separated line into a record whose key property is named Id. The
 * record has four single integers and two parallel lists built from five alternating pairs of
 * columns. Load parses all columns at once, or under DataProvider.IsDelayLoad keeps the line and
 * parses only Id, leaving Init to fill the rest when any other getter is first read. Index i of
 * ItemIdList and ItemCountList comes from the same pair of columns, so after one parse the two
 * lists have equal length and stay aligned.
 */
using System.Collections.Generic;
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityDaZhiGouReward : IDataUnit
    {
        public int Id {
            get
            { return m_Id;}
            set
            { m_Id = value; }
        }
        private int m_Id;
        public  int TriggerId{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_TriggerId;
            }
            set
            {
                m_TriggerId = value;
            }
        }
        private int m_TriggerId;
        public  int MDIndex{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MDIndex;
            }
            set
            {
                m_MDIndex = value;
            }
        }
        private int m_MDIndex;
        public  int ShowId{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ShowId;
            }
            set
            {
                m_ShowId = value;
            }
        }
        private int m_ShowId;
        public  List<int> ItemIdList {
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ItemIdList;
            }
            set
            {
                m_ItemIdList = value;
            }
        }
        /// <summary>
        /// Starts empty and is filled by Add rather than reassigned; one parse of a row adds five
        /// entries.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        public  List<int> ItemCountList {
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ItemCountList;
            }
            set
            {
                m_ItemCountList = value;
            }
        }
        /// <summary>
        /// Parallel to m_ItemIdList: the count at index i belongs to the item id at the same index.
        /// </summary>
        private List<int> m_ItemCountList = new List<int>();
        public  int DailyDropID{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_DailyDropID;
            }
            set
            {
                m_DailyDropID = value;
            }
        }
        private int m_DailyDropID;

        private bool mIsInit = false;

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                string[] s = dataRow.Split('\t');

                // Columns 4 to 13 alternate item id and count: the pairs (4,5), (6,7), (8,9),
                // (10,11) and (12,13) become list entries 0 to 4. All ten cells go through
                // int.Parse, so each must hold a valid int.
                m_Id = int.Parse(s[0] );
m_TriggerId = int.Parse(s[1] );
m_MDIndex = int.Parse(s[2] );
m_ShowId = int.Parse(s[3] );
m_ItemIdList.Add(int.Parse(s[4]));
m_ItemCountList.Add(int.Parse(s[5]));
m_ItemIdList.Add(int.Parse(s[6]));
m_ItemCountList.Add(int.Parse(s[7]));
m_ItemIdList.Add(int.Parse(s[8]));
m_ItemCountList.Add(int.Parse(s[9]));
m_ItemIdList.Add(int.Parse(s[10]));
m_ItemCountList.Add(int.Parse(s[11]));
m_ItemIdList.Add(int.Parse(s[12]));
m_ItemCountList.Add(int.Parse(s[13]));
// Column 14 is the last one read, so a line needs at least fifteen fields.
m_DailyDropID = int.Parse(s[14] );

                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns Id, which this class names differently from the ID of the other row classes,
        /// without triggering Init.
        /// </summary>
        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Repeats the eager parse for columns 1 to 14 in the same order, so the pairs land in the
        /// lists exactly where Load would place them.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_TriggerId = int.Parse(s[1] );
m_MDIndex = int.Parse(s[2] );
m_ShowId = int.Parse(s[3] );
m_ItemIdList.Add(int.Parse(s[4]));
m_ItemCountList.Add(int.Parse(s[5]));
m_ItemIdList.Add(int.Parse(s[6]));
m_ItemCountList.Add(int.Parse(s[7]));
m_ItemIdList.Add(int.Parse(s[8]));
m_ItemCountList.Add(int.Parse(s[9]));
m_ItemIdList.Add(int.Parse(s[10]));
m_ItemCountList.Add(int.Parse(s[11]));
m_ItemIdList.Add(int.Parse(s[12]));
m_ItemCountList.Add(int.Parse(s[13]));
m_DailyDropID = int.Parse(s[14] );
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
