/*
 * Holds one row of a 21-column tab-separated table, with scalar fields and three integer lists
 * built from fixed column positions. Load either parses everything at once or, when
 * DataProvider.IsDelayLoad is set, stores the text and parses only column 0. In the delayed case,
 * the first getter of any other property calls Init to read columns 1 to 20 from that stored text.
 * mIsInit records that the fields are filled, so the parse happens once per instance.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 Name, 2 NameSprite, 3 FakeObjId, 4 Quality, 5 Type, 6 UnlockType, 7
    /// UnlockParam, 8 UnlockParamSec, 9 to 16 interleaved attribute id/value pairs, 17 to 20
    /// AttValueMaxList. A row needs at least 21 fields.
    /// </summary>
    public class Tab_LingBaoBase : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// This getter does not call Init, since Load always sets the Id. GetId can therefore read
        /// it from a delayed row without parsing the rest.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;

            }

        }

        private string m_Name;
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;

            }

        }

        private string m_NameSprite;
        public string NameSprite
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NameSprite;
            }
            set
            {
                m_NameSprite = value;

            }

        }

        private int m_FakeObjId;
        public int FakeObjId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FakeObjId;
            }
            set
            {
                m_FakeObjId = value;

            }

        }

        private int m_Quality;
        public int Quality
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Quality;
            }
            set
            {
                m_Quality = value;

            }

        }

        private int m_Type;
        public int Type
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Type;
            }
            set
            {
                m_Type = value;

            }

        }

        private int m_UnlockType;
        public int UnlockType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockType;
            }
            set
            {
                m_UnlockType = value;

            }

        }

        private int m_UnlockParam;
        public int UnlockParam
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockParam;
            }
            set
            {
                m_UnlockParam = value;

            }

        }

        private int m_UnlockParamSec;
        public int UnlockParamSec
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UnlockParamSec;
            }
            set
            {
                m_UnlockParamSec = value;

            }

        }

        /// <summary>
        /// Filled in step with m_AttrValueList from interleaved columns: entry i of this list is
        /// column 9 + 2i and entry i of the value list is column 10 + 2i. Index 0 reads columns 9
        /// and 10, and index 3 reads columns 15 and 16.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        public List<int> AttrIdList
        {
            // Returns the stored list itself, so a caller that edits it changes this row for every
            // later reader.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;

            }

        }

        private List<int> m_AttrValueList = new List<int>();
        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;

            }

        }

        /// <summary>
        /// Four entries taken as a block from columns 17 to 20, not interleaved; index i is column
        /// 17 + i.
        /// </summary>
        private List<int> m_AttValueMaxList = new List<int>();
        public List<int> AttValueMaxList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttValueMaxList;
            }
            set
            {
                m_AttValueMaxList = value;

            }

        }

        /// <summary>
        /// Raw row text, kept only while a delayed row waits for Init.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before reading anything but Id. The delayed branch takes the text before the
        /// first tab as the Id, so a row without a tab makes Substring throw on IndexOf's -1.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_Id = int.Parse(dataArray[0]);
            m_Name = dataArray[1];
            m_NameSprite = dataArray[2];
            m_FakeObjId = int.Parse(dataArray[3]);
            m_Quality = int.Parse(dataArray[4]);
            m_Type = int.Parse(dataArray[5]);
            m_UnlockType = int.Parse(dataArray[6]);
            m_UnlockParam = int.Parse(dataArray[7]);
            m_UnlockParamSec = int.Parse(dataArray[8]);
            // The lists are appended to, not replaced. A second eager Load on the same instance
            // would leave eight entries in each of the id and value lists instead of four.
            m_AttrIdList.Add(int.Parse(dataArray[9]));
            m_AttrValueList.Add(int.Parse(dataArray[10]));
            m_AttrIdList.Add(int.Parse(dataArray[11]));
            m_AttrValueList.Add(int.Parse(dataArray[12]));
            m_AttrIdList.Add(int.Parse(dataArray[13]));
            m_AttrValueList.Add(int.Parse(dataArray[14]));
            m_AttrIdList.Add(int.Parse(dataArray[15]));
            m_AttrValueList.Add(int.Parse(dataArray[16]));
            m_AttValueMaxList.Add(int.Parse(dataArray[17]));
            m_AttValueMaxList.Add(int.Parse(dataArray[18]));
            m_AttValueMaxList.Add(int.Parse(dataArray[19]));
            m_AttValueMaxList.Add(int.Parse(dataArray[20]));
            // Marking the row filled here keeps the getters from calling Init on the empty
            // dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Shared by both parse paths. If it is false when Load was never called, Init splits an
        /// empty string into one element and index 1 throws.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Mirrors the column reads of Load from column 1 on, so both methods must change together
        /// when the table layout changes.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_Name = dataArray[1];
            m_NameSprite = dataArray[2];
            m_FakeObjId = int.Parse(dataArray[3]);
            m_Quality = int.Parse(dataArray[4]);
            m_Type = int.Parse(dataArray[5]);
            m_UnlockType = int.Parse(dataArray[6]);
            m_UnlockParam = int.Parse(dataArray[7]);
            m_UnlockParamSec = int.Parse(dataArray[8]);
            m_AttrIdList.Add(int.Parse(dataArray[9]));
            m_AttrValueList.Add(int.Parse(dataArray[10]));
            m_AttrIdList.Add(int.Parse(dataArray[11]));
            m_AttrValueList.Add(int.Parse(dataArray[12]));
            m_AttrIdList.Add(int.Parse(dataArray[13]));
            m_AttrValueList.Add(int.Parse(dataArray[14]));
            m_AttrIdList.Add(int.Parse(dataArray[15]));
            m_AttrValueList.Add(int.Parse(dataArray[16]));
            m_AttValueMaxList.Add(int.Parse(dataArray[17]));
            m_AttValueMaxList.Add(int.Parse(dataArray[18]));
            m_AttValueMaxList.Add(int.Parse(dataArray[19]));
            m_AttValueMaxList.Add(int.Parse(dataArray[20]));
            mIsInit = true;
            // Drops the stored text after parsing; mIsInit being true keeps Init from running
            // again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Binds this row type to the generic DataInstance base without adding members.
    /// </summary>
    public class Tab_LingBaoBaseProvider : DataInstance<Tab_LingBaoBase>
    {
        public Tab_LingBaoBaseProvider()
        {
        }
    }
}
