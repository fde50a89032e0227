/*
 * Stores one seven-column tab-separated row: an integer ID, five integer columns and an Icon
 * string at column 2. Load parses it immediately unless DataProvider.IsDelayLoad is set. In that
 * case only the ID is parsed, and the getters of the other properties call Init on their first
 * read to parse the remaining columns and drop the stored line.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityPoint : IDataUnit
    {
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        public  int RewardPoint{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_RewardPoint;
            }
            set
            {
                m_RewardPoint = value;
            }
        }
        private int m_RewardPoint;
        /// <summary>
        /// Icon is copied from s[2] as raw text, so unlike the integer columns it cannot make
        /// parsing throw.
        /// </summary>
        public  string Icon{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_Icon;
            }
            set
            {
                m_Icon = value;
            }
        }
        private string m_Icon;
        public  int RewardID{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_RewardID;
            }
            set
            {
                m_RewardID = value;
            }
        }
        private int m_RewardID;
        public  int RewardCount{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_RewardCount;
            }
            set
            {
                m_RewardCount = value;
            }
        }
        private int m_RewardCount;
        /// <summary>
        /// MinLevel and MaxLevel come from separate columns 5 and 6, and nothing in this class
        /// checks how they relate.
        /// </summary>
        public  int MinLevel{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MinLevel;
            }
            set
            {
                m_MinLevel = value;
            }
        }
        private int m_MinLevel;
        public  int MaxLevel{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;
            }
        }
        private int m_MaxLevel;

        private bool mIsInit = false;

        /// <summary>
        /// Holds the line only in delayed mode, between Load and the first Init.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "4\t10\t..." the first tab is at index 1, so Substring(0, 1) yields "4" and
                // ID becomes 4.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // Needs seven fields, s[0] to s[6]; a shorter line throws
                // IndexOutOfRangeException.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_RewardPoint = int.Parse(s[1] );
m_Icon = s[2];
m_RewardID = int.Parse(s[3] );
m_RewardCount = int.Parse(s[4] );
m_MinLevel = int.Parse(s[5] );
m_MaxLevel = int.Parse(s[6] );

                mIsInit = true;
            }
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Parses columns 1 to 6 in the same positions as Load, then sets mIsInit and clears
        /// dataRow, so it runs once per row.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_RewardPoint = int.Parse(s[1] );
m_Icon = s[2];
m_RewardID = int.Parse(s[3] );
m_RewardCount = int.Parse(s[4] );
m_MinLevel = int.Parse(s[5] );
m_MaxLevel = int.Parse(s[6] );
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
