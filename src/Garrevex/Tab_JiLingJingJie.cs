/*
 * Holds one row of fifteen tab-separated columns: level, step, quality, two text fields, three
 * item numbers and three attribute id/value pairs. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row, parses only Id, and leaves the
 * rest to Init, which the first read of any other property triggers through mIsInit. Init parses
 * columns 1 to 14 and then clears the stored text. The attribute lists are created with the object
 * and filled by appending, three entries each. The provider class adds nothing to DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JiLingJingJie : IDataUnit
    {
        #region 构造函数

       

        #endregion

        #region 属性

        private int m_Id;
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

        private int m_Level;
        public int Level
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }        

        private int m_Step;
        public int Step
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Step;
            }
            set
            {
                m_Step = value;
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

        private string m_StepSprite;
        public string StepSprite
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_StepSprite;
            }
            set
            {
                m_StepSprite = value;
            }
        }        

        private string m_Info;
        public string Info
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Info;
            }
            set
            {
                m_Info = value;
            }
        }        

        private int m_ItemID;
        public int ItemID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemID;
            }
            set
            {
                m_ItemID = value;
            }
        }        

        private int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;
            }
        }        

        private int m_RealityItemID;
        public int RealityItemID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RealityItemID;
            }
            set
            {
                m_RealityItemID = value;
            }
        }        

        /// <summary>
        /// Receives columns 9, 11 and 13 through Add. The getter returns the list itself, so a
        /// caller's changes affect later readers.
        /// </summary>
        private List<int> m_AttrIDList = new List<int>();
        public List<int> AttrIDList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIDList;
            }
            set
            {
                m_AttrIDList = value;
            }
        }

        /// <summary>
        /// Receives columns 10, 12 and 14, so index i pairs with AttrIDList index i by column
        /// position.
        /// </summary>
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
        /// False after a delayed Load until Init runs. Setters never change it.
        /// </summary>
        private bool mIsInit = false;

        #endregion

        #region 加载

        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes Id from the text before the first tab: for "3\t1\t2\t...", IndexOf returns
                // 1 and Id is 3.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                
                return;
            }            

            // The full parse needs at least fifteen columns; a shorter row throws
            // IndexOutOfRangeException at the first missing index.
            string[] row = dataRow.Split('\t');

            m_Id = int.Parse(row[0]);
            m_Level = int.Parse(row[1]);
            m_Step = int.Parse(row[2]);
            m_Quality = int.Parse(row[3]);
            // StepSprite and Info are stored as raw column text without parsing, so empty columns
            // give empty strings.
            m_StepSprite = row[4];
            m_Info = row[5];
            // Columns 6 to 8 in order are ItemID, ItemCount and RealityItemID; this order differs
            // from Tab_JiLingQiLingGongMing, where RealityItemID comes before ItemCount.
            m_ItemID = int.Parse(row[6]);
            m_ItemCount = int.Parse(row[7]);
            m_RealityItemID = int.Parse(row[8]);
            // Columns 9 to 14 alternate id and value: 11, 100, 12, 200, 13, 300 give AttrIDList
            // [11, 12, 13] and AttrValueList [100, 200, 300].
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            m_AttrIDList.Add(int.Parse(row[11]));
            m_AttrValueList.Add(int.Parse(row[12]));
            m_AttrIDList.Add(int.Parse(row[13]));
            m_AttrValueList.Add(int.Parse(row[14]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // Same layout as the full parse without column 0, since Load already set Id.
            string[] row = dataRow.Split('\t');

            m_Level = int.Parse(row[1]);
            m_Step = int.Parse(row[2]);
            m_Quality = int.Parse(row[3]);
            m_StepSprite = row[4];
            m_Info = row[5];
            m_ItemID = int.Parse(row[6]);
            m_ItemCount = int.Parse(row[7]);
            m_RealityItemID = int.Parse(row[8]);
            m_AttrIDList.Add(int.Parse(row[9]));
            m_AttrValueList.Add(int.Parse(row[10]));
            m_AttrIDList.Add(int.Parse(row[11]));
            m_AttrValueList.Add(int.Parse(row[12]));
            m_AttrIDList.Add(int.Parse(row[13]));
            m_AttrValueList.Add(int.Parse(row[14]));
            mIsInit = true;

            // Dropping the text after parsing leaves mIsInit as the only record that parsing
            // happened.
            dataRow = string.Empty;
        }

        #endregion
    }

    public class Tab_JiLingJingJieProvider : DataInstance<Tab_JiLingJingJie>
    {
        
    }
}
