/*
 * Turns one tab-separated table row into typed fields: an int key, three int lists, four ints and
 * a bool. Load parses the key from column 0 in both of its modes. When DataProvider.IsDelayLoad is
 * set, Load keeps the raw row and defers the other columns; otherwise it parses all twenty columns
 * at once. While mIsInit is false, every getter except Id calls Init first, so a deferred row is
 * split on the first read of any other field and then dropped.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_XueShiBaoKu : IDataUnit
    {
        private int m_Id;

        /// <summary>
        /// Reads m_Id with no mIsInit check, because both Load paths parse column 0 up front; GetId
        /// relies on this to avoid a full parse.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Columns 1 to 3 in order, so ItemIDList[0] comes from column 1.
        /// </summary>
        private List<int> m_ItemIDList = new List<int>();

        /// <summary>
        /// Returns the list object itself, so anything a caller adds to it changes this row's data.
        /// </summary>
        public List<int> ItemIDList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIDList; 
            }
            // Assigning does not set mIsInit, so before the deferred parse the next getter's Init
            // appends columns 1 to 3 to the list assigned here.
            set { m_ItemIDList = value; }
        }

        /// <summary>
        /// Five entries from columns 4 to 8.
        /// </summary>
        private List<int> m_DropIDList = new List<int>();

        public List<int> DropIDList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropIDList; 
            }
            set { m_DropIDList = value; }
        }

        private int m_LvlLimit;

        public int LvlLimit
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LvlLimit; 
            }
            // Before the deferred parse, a value set here is overwritten by column 9 as soon as
            // any getter runs Init.
            set { m_LvlLimit = value; }
        }

        private int m_CopySceneId;

        public int CopySceneId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CopySceneId; 
            }
            set { m_CopySceneId = value; }
        }

        private int m_TeamPlatformId;

        public int TeamPlatformId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TeamPlatformId; 
            }
            set { m_TeamPlatformId = value; }
        }

        /// <summary>
        /// Five entries from columns 12 to 16.
        /// </summary>
        private List<int> m_CardScoreList = new List<int>();

        public List<int> CardScoreList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardScoreList; 
            }
            set { m_CardScoreList = value; }
        }

        private int m_CardBossCom;

        public int CardBossCom
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardBossCom; 
            }
            set { m_CardBossCom = value; }
        }

        private int m_CardBossKill;

        public int CardBossKill
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardBossKill; 
            }
            set { m_CardBossKill = value; }
        }

        /// <summary>
        /// Column 19 is upper-cased and compared to TRUE, so "true" or "True" give true and any
        /// other text, such as "1", gives false.
        /// </summary>
        private bool m_IsCanMopUp;

        public bool IsCanMopUp
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IsCanMopUp; 
            }
            set { m_IsCanMopUp = value; }
        }


        /// <summary>
        /// Holds the raw row only in delayed mode; Init empties it once the columns are parsed.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Stays false until every column is parsed; it keeps Init from running twice, which would
        /// append each list entry a second time.
        /// </summary>
        private bool mIsInit = false;

        #region IDataUnit成员

        /// <summary>
        /// A full parse needs at least 20 tab-separated columns; fewer make the indexing throw, and
        /// a non-numeric value makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // The key is the text before the first tab; a row with no tab gives -1, and
                // Substring then throws ArgumentOutOfRangeException.
                int firstTab = dataRow.IndexOf('\t');
                m_Id = int.Parse(dataRow.Substring(0, firstTab));
			    return;
            }
			// In the eager path the dataRow field stays empty, because only the parameter is read.
			var temp = dataRow.Split('\t');
						m_Id = (int.Parse(temp[0]));
			m_ItemIDList.Add(int.Parse(temp[1]));
			m_ItemIDList.Add(int.Parse(temp[2]));
			m_ItemIDList.Add(int.Parse(temp[3]));
			m_DropIDList.Add(int.Parse(temp[4]));
			m_DropIDList.Add(int.Parse(temp[5]));
			m_DropIDList.Add(int.Parse(temp[6]));
			m_DropIDList.Add(int.Parse(temp[7]));
			m_DropIDList.Add(int.Parse(temp[8]));
			m_LvlLimit = int.Parse(temp[9]);
			m_CopySceneId = int.Parse(temp[10]);
			m_TeamPlatformId = int.Parse(temp[11]);
			m_CardScoreList.Add(int.Parse(temp[12]));
			m_CardScoreList.Add(int.Parse(temp[13]));
			m_CardScoreList.Add(int.Parse(temp[14]));
			m_CardScoreList.Add(int.Parse(temp[15]));
			m_CardScoreList.Add(int.Parse(temp[16]));
			m_CardBossCom = int.Parse(temp[17]);
			m_CardBossKill = int.Parse(temp[18]);
			m_IsCanMopUp = temp[19].ToUpper().Equals("TRUE");
			// Marks the row as parsed so getters skip Init; Init would fail at temp[1] if it split
			// the empty dataRow field.
			mIsInit = true;
        }

        public int GetId() { return Id; }

        /// <summary>
        /// Uses the same column mapping as the eager path of Load, except column 0, which Load has
        /// already set; the two must be kept in step, or the two load modes give different rows.
        /// </summary>
        private void Init()
        {
			var temp = dataRow.Split('\t');
			m_ItemIDList.Add(int.Parse(temp[1]));
			m_ItemIDList.Add(int.Parse(temp[2]));
			m_ItemIDList.Add(int.Parse(temp[3]));
			m_DropIDList.Add(int.Parse(temp[4]));
			m_DropIDList.Add(int.Parse(temp[5]));
			m_DropIDList.Add(int.Parse(temp[6]));
			m_DropIDList.Add(int.Parse(temp[7]));
			m_DropIDList.Add(int.Parse(temp[8]));
			m_LvlLimit = int.Parse(temp[9]);
			m_CopySceneId = int.Parse(temp[10]);
			m_TeamPlatformId = int.Parse(temp[11]);
			m_CardScoreList.Add(int.Parse(temp[12]));
			m_CardScoreList.Add(int.Parse(temp[13]));
			m_CardScoreList.Add(int.Parse(temp[14]));
			m_CardScoreList.Add(int.Parse(temp[15]));
			m_CardScoreList.Add(int.Parse(temp[16]));
			m_CardBossCom = int.Parse(temp[17]);
			m_CardBossKill = int.Parse(temp[18]);
			m_IsCanMopUp = temp[19].ToUpper().Equals("TRUE");
			mIsInit = true;
			// Cleared after parsing; mIsInit, now true, keeps Init from being run again on the
			// empty string.
			dataRow = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Binds this row type to the generic DataInstance container and adds no members of its own.
    /// </summary>
    public class Tab_XueShiBaoKuProvider : DataInstance<Tab_XueShiBaoKu> { }
}
