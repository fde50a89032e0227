/*
 * Holds one row of a four-column tab-separated table: an integer ID followed by three integer
 * columns. Load either parses every column at once or, when DataProvider.IsDelayLoad is set, keeps
 * the line and parses only the ID. In the delayed case the getters of the other three properties
 * call Init on their first read.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityChickenGift : IDataUnit
    {
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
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
                // ID comes from the text before the first tab; a line without a tab makes
                // Substring throw.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // Needs at least four fields, s[0] to s[3], and every cell must parse as an int.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
m_DicId = int.Parse(s[1] );
m_BonusIndex = int.Parse(s[2] );
m_Score = int.Parse(s[3] );

                mIsInit = true;
            }
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Parses columns 1 to 3 from the stored line, then clears it; ID was already set by Load.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_DicId = int.Parse(s[1] );
m_BonusIndex = int.Parse(s[2] );
m_Score = int.Parse(s[3] );
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
