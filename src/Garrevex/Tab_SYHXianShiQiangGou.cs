/*
 * Parses a 23-column tab-separated row into an Id, a LevelLimit, a Param and five four-entry
 * integer lists: RMBList, ItemIdList, LimitNumList, YuanBaoNumList and MailList. Load either
 * parses the whole row at once or, with DataProvider.IsDelayLoad true, keeps the raw text and
 * reads only the Id from the first column. In the delayed case the first read of any property
 * other than Id calls Init. Init fills the remaining fields from columns 1 to 22 and then clears
 * the stored row. The bare braces around each Add only scope the statements and change nothing at
 * run time.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_SYHXianShiQiangGou : IDataUnit
    {
        /// <summary>
        /// Each list takes a block of four columns starting at column 3: entry i of list j comes
        /// from column 3+4j+i, so YuanBaoNumList[1] reads column 16 and MailList[3] reads column
        /// 22.
        /// </summary>
        private List<int> m_RMBList = new List<int>();
        /// <summary>
        /// All five lists line up by index, since position i in each comes from the i-th column of
        /// its block.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        private List<int> m_LimitNumList = new List<int>();
        private List<int> m_YuanBaoNumList = new List<int>();
        private List<int> m_MailList = new List<int>();
        private int m_Id;
        private int m_LevelLimit;
        private int m_Param;
        /// <summary>
        /// Holds the raw row only in delayed mode, until Init parses it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Checked by every getter except Id to decide whether the stored row still needs parsing.
        /// </summary>
        private bool mIsInit = false;
        
        /// <summary>
        /// Id needs no Init check because both Load paths assign it.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
            set { m_LevelLimit = value; }
        }

        public int Param
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Param;
            }
            set { m_Param = value; }
        }

        /// <summary>
        /// In delayed mode the first read parses the whole stored row and fills the other lists
        /// too, so a malformed row throws here rather than in Load.
        /// </summary>
        public List<int> RMBList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RMBList;
            }    
            set{ m_RMBList = value;}
        }

        public List<int> ItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIdList;
            }    
            set{ m_ItemIdList = value;}
        }

        public List<int> LimitNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LimitNumList;
            }    
            set{ m_LimitNumList = value;}
        }

        public List<int> YuanBaoNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_YuanBaoNumList;
            }    
            set{ m_YuanBaoNumList = value;}
        }

        public List<int> MailList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MailList;
            }    
            set{ m_MailList = value;}
        }

        /// <summary>
        /// Requires at least 23 columns; fewer make temp[n] throw IndexOutOfRangeException, and
        /// more are ignored.
        /// </summary>
        public void Load(string dataRow)
        {
           if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only up to the first tab; a row with no tab makes Substring throw
                // ArgumentOutOfRangeException.
                m_Id = Int32.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            } 
            // Split keeps empty cells, so a blank column reaches Int32.Parse and throws
            // FormatException.
            string[] temp = dataRow.Split('\t');
            m_Id = Int32.Parse(temp[0]);
            m_LevelLimit = Int32.Parse(temp[1]);
            m_Param = Int32.Parse(temp[2]);
            {
                m_RMBList.Add(Int32.Parse(temp[3]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[4]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[5]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[6]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[7]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[8]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[9]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[10]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[11]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[12]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[13]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[14]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[15]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[16]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[17]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[18]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[19]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[20]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[21]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[22]));
            }      
            // Marks the row parsed so getters never call Init, which would otherwise split the
            // empty dataRow and fail on column 1.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Uses the same column layout as the eager branch of Load minus column 0, because Id was
        /// already taken in delayed mode.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_LevelLimit = Int32.Parse(temp[1]);
            m_Param = Int32.Parse(temp[2]);
            {
                m_RMBList.Add(Int32.Parse(temp[3]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[4]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[5]));
            }      
            {
                m_RMBList.Add(Int32.Parse(temp[6]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[7]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[8]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[9]));
            }      
            {
                m_ItemIdList.Add(Int32.Parse(temp[10]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[11]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[12]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[13]));
            }      
            {
                m_LimitNumList.Add(Int32.Parse(temp[14]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[15]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[16]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[17]));
            }      
            {
                m_YuanBaoNumList.Add(Int32.Parse(temp[18]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[19]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[20]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[21]));
            }      
            {
                m_MailList.Add(Int32.Parse(temp[22]));
            }      
            // The flag is set first so later getters skip this method; the raw row is dropped
            // right after.
            mIsInit = true;
            dataRow = String.Empty;
        }
    }
}
