/*
 * Maps one line of a nine-column tab-separated table to typed properties: an integer ID, the
 * TaskName text, then seven integer columns. With DataProvider.IsDelayLoad on, Load stores the
 * line and parses only the ID. The first read of any other property then runs Init, which parses
 * the rest and clears the stored line. With it off, Load parses everything and sets mIsInit, so
 * Init never runs. Load has to be called before those getters.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityChickenMission : IDataUnit
    {
        /// <summary>
        /// ID bypasses the mIsInit check and is usable right after a delayed Load.
        /// </summary>
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        /// <summary>
        /// TaskName is the only string column; it is copied from s[1] unparsed, so an empty cell
        /// gives an empty string rather than an exception.
        /// </summary>
        public  string TaskName{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_TaskName;
            }
            set
            {
                m_TaskName = value;
            }
        }
        private string m_TaskName;
        public  int MissionType{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MissionType;
            }
            set
            {
                m_MissionType = value;
            }
        }
        private int m_MissionType;
        public  int Score{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_Score;
            }
            set
            {
                m_Score = value;
            }
        }
        private int m_Score;
        public  int limitTimes{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_limitTimes;
            }
            set
            {
                m_limitTimes = value;
            }
        }
        private int m_limitTimes;
        public  int DicId{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_DicId;
            }
            set
            {
                m_DicId = value;
            }
        }
        private int m_DicId;
        public  int MissionLevel{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MissionLevel;
            }
            set
            {
                m_MissionLevel = value;
            }
        }
        private int m_MissionLevel;
        public  int ItemId{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ItemId;
            }
            set
            {
                m_ItemId = value;
            }
        }
        private int m_ItemId;
        public  int ItemNum{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ItemNum;
            }
            set
            {
                m_ItemNum = value;
            }
        }
        private int m_ItemNum;

        /// <summary>
        /// Shared by all lazy getters; it becomes true once the row's columns have been parsed by
        /// either path.
        /// </summary>
        private bool mIsInit = false;

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Example: for "12\tName\t3..." IndexOf('\t') is 2 and Substring(0, 2) is "12", so
                // ID is 12.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // Columns are positional from s[0] to s[8]; fewer than nine fields throws
                // IndexOutOfRangeException, and extra fields are ignored.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_TaskName = s[1];
m_MissionType = int.Parse(s[2] );
m_Score = int.Parse(s[3] );
m_limitTimes = int.Parse(s[4] );
m_DicId = int.Parse(s[5] );
m_MissionLevel = int.Parse(s[6] );
m_ItemId = int.Parse(s[7] );
m_ItemNum = int.Parse(s[8] );

                mIsInit = true;
            }
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Must mirror the eager branch of Load for columns 1 to 8, so any change to the column
        /// order has to be made in both places.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_TaskName = s[1];
m_MissionType = int.Parse(s[2] );
m_Score = int.Parse(s[3] );
m_limitTimes = int.Parse(s[4] );
m_DicId = int.Parse(s[5] );
m_MissionLevel = int.Parse(s[6] );
m_ItemId = int.Parse(s[7] );
m_ItemNum = int.Parse(s[8] );
            mIsInit = true;
            // Drops the stored line once parsed; mIsInit, set just before, keeps Init from running
            // on it again.
            dataRow = string.Empty;
        }
    }
}
