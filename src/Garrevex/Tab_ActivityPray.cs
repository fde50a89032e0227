/*
 * Holds one fourteen-column tab-separated row in which every cell, including the ID at column 0,
 * is parsed as an int. Load either converts all columns at once or, when DataProvider.IsDelayLoad
 * is set, saves the line and converts only the ID, so the first read of any other property
 * triggers Init. Init converts columns 1 to 13, sets mIsInit and clears the saved line, after
 * which getters return the fields directly. Load and Init index the split array by position, so
 * their column order must stay identical.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityPray : IDataUnit
    {
        /// <summary>
        /// Read without Init, so it is the one value available straight after a delayed Load.
        /// </summary>
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        /// <summary>
        /// Like every property below, the getter parses the whole row on first use if it has not
        /// been parsed yet. The setter only writes the field and leaves mIsInit unchanged.
        /// </summary>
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
        /// <summary>
        /// WorldLvMin and WorldLvMax are read from columns 2 and 3 independently, and the class
        /// does not compare them.
        /// </summary>
        public  int WorldLvMin{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_WorldLvMin;
            }
            set
            {
                m_WorldLvMin = value;
            }
        }
        private int m_WorldLvMin;
        public  int WorldLvMax{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_WorldLvMax;
            }
            set
            {
                m_WorldLvMax = value;
            }
        }
        private int m_WorldLvMax;
        public  int PrayPrice{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_PrayPrice;
            }
            set
            {
                m_PrayPrice = value;
            }
        }
        private int m_PrayPrice;
        public  int PrayScore{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_PrayScore;
            }
            set
            {
                m_PrayScore = value;
            }
        }
        private int m_PrayScore;
        public  int PrayManyTime{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_PrayManyTime;
            }
            set
            {
                m_PrayManyTime = value;
            }
        }
        private int m_PrayManyTime;
        public  int RewardOnce{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_RewardOnce;
            }
            set
            {
                m_RewardOnce = value;
            }
        }
        private int m_RewardOnce;
        public  int RewardMany{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_RewardMany;
            }
            set
            {
                m_RewardMany = value;
            }
        }
        private int m_RewardMany;
        public  int ButtonOnce{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ButtonOnce;
            }
            set
            {
                m_ButtonOnce = value;
            }
        }
        private int m_ButtonOnce;
        public  int ButtonMany{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ButtonMany;
            }
            set
            {
                m_ButtonMany = value;
            }
        }
        private int m_ButtonMany;
        public  int ProbailityDisplay{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ProbailityDisplay;
            }
            set
            {
                m_ProbailityDisplay = value;
            }
        }
        private int m_ProbailityDisplay;
        public  int ShowItem{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ShowItem;
            }
            set
            {
                m_ShowItem = value;
            }
        }
        private int m_ShowItem;
        public  int CostItem{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_CostItem;
            }
            set
            {
                m_CostItem = value;
            }
        }
        private int m_CostItem;

        /// <summary>
        /// Gates all lazy getters; it becomes true on the eager Load path or at the end of Init,
        /// and nothing here sets it back to false.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// Empty until a delayed Load stores the row, and empty again once Init has parsed it.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            // The flag is checked on each Load call, so the mode in effect at that moment decides
            // when the columns are converted.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the prefix before the first tab is converted: for "105\t3\t..." IndexOf
                // gives 3 and ID becomes 105. A line with no tab makes Substring(0, -1) throw
                // ArgumentOutOfRangeException.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // Requires at least fourteen fields. int.Parse throws FormatException on an empty
                // or non-numeric cell and OverflowException beyond the int range; on a fresh
                // object this leaves the row partly filled with mIsInit still false.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_TriggerId = int.Parse(s[1] );
m_WorldLvMin = int.Parse(s[2] );
m_WorldLvMax = int.Parse(s[3] );
m_PrayPrice = int.Parse(s[4] );
m_PrayScore = int.Parse(s[5] );
m_PrayManyTime = int.Parse(s[6] );
m_RewardOnce = int.Parse(s[7] );
m_RewardMany = int.Parse(s[8] );
m_ButtonOnce = int.Parse(s[9] );
m_ButtonMany = int.Parse(s[10] );
m_ProbailityDisplay = int.Parse(s[11] );
m_ShowItem = int.Parse(s[12] );
m_CostItem = int.Parse(s[13] );

                // Set last, so an exception during parsing leaves it unset.
                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns ID without forcing Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Skips s[0] because the delayed Load already set ID from that column.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_TriggerId = int.Parse(s[1] );
m_WorldLvMin = int.Parse(s[2] );
m_WorldLvMax = int.Parse(s[3] );
m_PrayPrice = int.Parse(s[4] );
m_PrayScore = int.Parse(s[5] );
m_PrayManyTime = int.Parse(s[6] );
m_RewardOnce = int.Parse(s[7] );
m_RewardMany = int.Parse(s[8] );
m_ButtonOnce = int.Parse(s[9] );
m_ButtonMany = int.Parse(s[10] );
m_ProbailityDisplay = int.Parse(s[11] );
m_ShowItem = int.Parse(s[12] );
m_CostItem = int.Parse(s[13] );
            mIsInit = true;
            // Releases the saved line; with mIsInit already true, Init will not be called again to
            // read it.
            dataRow = string.Empty;
        }
    }
}
