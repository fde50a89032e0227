/*
 * Holds one row of a tab-separated table as typed fields, parsed either all at once or on first
 * read. Load takes the row text; when DataProvider.IsDelayLoad is set it keeps the raw row in
 * dataRow and parses only the leading Id column, otherwise it splits and parses all eighteen
 * columns immediately. Each getter except Id checks mIsInit and calls Init, which parses columns 1
 * to 17 from the kept row, sets the flag and drops the row text. GetId returns Id, which both Load
 * paths fill, so it never triggers Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public partial class Tab_LingGangStepBase : IDataUnit
    {
        private int m_Id;

        private int m_Star;

        private int m_Step;

        private int m_Exp;

        private int m_UnLockLevel;

        private int m_UnLockItem;

        private int m_UnLockItemNum;

        /// <summary>
        /// Attribute ids and AttrValueList are filled in step from alternating columns, so index i
        /// in one pairs with index i in the other; after a full parse each holds four entries.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        private List<int> m_AttrValueList = new List<int>();

        private int m_FakeObjId;

        private int m_EffectId;

        private int m_JianKeEffectId;

        /// <summary>
        /// Stays false until a full parse has run; it is set at the end of Load in eager mode or of
        /// Init in delayed mode, and the getters rely on it to run Init at most once.
        /// </summary>
        private bool mIsInit;

        public int Id
        {
            // No Init check here: Load parses the Id column in both modes, so reading Id never
            // forces the rest of the row to be parsed.
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public int Star
        {
            get
            {
                // In delayed mode the first read of any non-Id field parses the whole kept row, so
                // later reads of other fields return stored values without splitting again.
                if (false == mIsInit)
                    Init();

                return m_Star;
            }
            set
            {
                m_Star = value;
            }
        }

        public int Step
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Step;
            }
            set
            {
                m_Step = value;
            }
        }

        public int Exp
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_Exp;
            }
            set
            {
                m_Exp = value;
            }
        }

        public int UnLockLevel
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_UnLockLevel;
            }
            set
            {
                m_UnLockLevel = value;
            }
        }

        public int UnLockItem
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_UnLockItem;
            }
            set
            {
                m_UnLockItem = value;
            }
        }

        public int UnLockItemNum
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_UnLockItemNum;
            }
            set
            {
                m_UnLockItemNum = value;
            }
        }

        public List<int> AttrIdList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;
            }
        }

        public List<int> AttrValueList
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
        }

        public int FakeObjId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_FakeObjId;
            }
            set
            {
                m_FakeObjId = value;
            }
        }

        public int EffectId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_EffectId;
            }
            set
            {
                m_EffectId = value;
            }
        }

        public int JianKeEffectId
        {
            get
            {
                if (false == mIsInit)
                    Init();

                return m_JianKeEffectId;
            }
            set
            {
                m_JianKeEffectId = value;
            }
        }
    }

    public partial class Tab_LingGangStepBase : IDataUnit
    {
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // The raw row is kept for Init and only the text before the first tab is parsed
                // now; a row with no tab gives IndexOf -1, and Substring then throws
                // ArgumentOutOfRangeException.
                this.dataRow = dataRow;

                int idIndex = dataRow.IndexOf('\t');
                string dataRowId = dataRow.Substring(0, idIndex);

                m_Id = int.Parse(dataRowId);

                return;
            }

            // Columns are read by fixed position, so a row with fewer than eighteen fields throws
            // IndexOutOfRangeException, and a blank or non-numeric cell makes int.Parse throw
            // FormatException.
            string[] parts = dataRow.Split('\t');

            m_Id = int.Parse(parts[0]);

            m_Star = int.Parse(parts[1]);

            m_Step = int.Parse(parts[2]);

            m_Exp = int.Parse(parts[3]);

            m_UnLockLevel = int.Parse(parts[4]);

            m_UnLockItem = int.Parse(parts[5]);

            m_UnLockItemNum = int.Parse(parts[6]);

            // Columns 7 to 14 alternate id and value: cells 101 and 50 in columns 7 and 8 give
            // AttrIdList[0] = 101 and AttrValueList[0] = 50.
            m_AttrIdList.Add(int.Parse(parts[7]));

            m_AttrValueList.Add(int.Parse(parts[8]));

            m_AttrIdList.Add(int.Parse(parts[9]));

            m_AttrValueList.Add(int.Parse(parts[10]));

            m_AttrIdList.Add(int.Parse(parts[11]));

            m_AttrValueList.Add(int.Parse(parts[12]));

            m_AttrIdList.Add(int.Parse(parts[13]));

            m_AttrValueList.Add(int.Parse(parts[14]));

            m_FakeObjId = int.Parse(parts[15]);

            m_EffectId = int.Parse(parts[16]);

            m_JianKeEffectId = int.Parse(parts[17]);

            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        public int GetId()
        {
            return Id;
        }
    }
    public partial class Tab_LingGangStepBase : IDataUnit
    {
        /// <summary>
        /// Raw row text held between a delayed Load and the first Init; Init resets it to empty
        /// once the fields are parsed.
        /// </summary>
        private string dataRow = string.Empty;

        private void Init()
        {
            // Column 0 is skipped because Load already parsed Id from it; the remaining positions
            // match the eager path in Load, so a column change has to be made in both places.
            string[] parts = dataRow.Split('\t');



            m_Star = int.Parse(parts[1]);

            m_Step = int.Parse(parts[2]);

            m_Exp = int.Parse(parts[3]);

            m_UnLockLevel = int.Parse(parts[4]);

            m_UnLockItem = int.Parse(parts[5]);

            m_UnLockItemNum = int.Parse(parts[6]);

            m_AttrIdList.Add(int.Parse(parts[7]));

            m_AttrValueList.Add(int.Parse(parts[8]));

            m_AttrIdList.Add(int.Parse(parts[9]));

            m_AttrValueList.Add(int.Parse(parts[10]));

            m_AttrIdList.Add(int.Parse(parts[11]));

            m_AttrValueList.Add(int.Parse(parts[12]));

            m_AttrIdList.Add(int.Parse(parts[13]));

            m_AttrValueList.Add(int.Parse(parts[14]));

            m_FakeObjId = int.Parse(parts[15]);

            m_EffectId = int.Parse(parts[16]);

            m_JianKeEffectId = int.Parse(parts[17]);

            mIsInit = true;
            // Releases the row string once its values live in the fields, since Init cannot run
            // again while mIsInit is true.
            dataRow = string.Empty;
        }
    }
}
