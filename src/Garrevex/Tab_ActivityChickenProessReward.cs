/*
 * Represents one row of a five-column tab-separated table whose cells are all integers, with the
 * ID first. Load parses the row now or, when DataProvider.IsDelayLoad is set, keeps it and parses
 * only the ID. In the delayed case the other getters call Init on their first read.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityChickenProessReward : IDataUnit
    {
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        public  int Level{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }
        private int m_Level;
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
        public  int BonusIndex{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_BonusIndex;
            }
            set
            {
                m_BonusIndex = value;
            }
        }
        private int m_BonusIndex;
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

        private bool mIsInit = false;

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads ID from the characters before the first tab, so column 0 must be followed
                // by a tab.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // s[1] to s[4] feed the four lazy properties in order; every cell must be a valid
                // int or int.Parse throws.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_Level = int.Parse(s[1] );
m_DicId = int.Parse(s[2] );
m_BonusIndex = int.Parse(s[3] );
m_Score = int.Parse(s[4] );

                mIsInit = true;
            }
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Runs at most once per delayed row, because it sets mIsInit and clears dataRow after
        /// filling columns 1 to 4.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_Level = int.Parse(s[1] );
m_DicId = int.Parse(s[2] );
m_BonusIndex = int.Parse(s[3] );
m_Score = int.Parse(s[4] );
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
