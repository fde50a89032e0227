/*
 * Holds one row made up of an int ID, title, content, an NPCID, an attachment count and five
 * attachment slots of three ints each. Load parses all twenty columns eagerly. When
 * DataProvider.IsDelayLoad is true, it parses only the ID and leaves the rest to Init on the first
 * read of any other property. The three attachment lists are filled side by side, so the same
 * index in each describes one slot.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_Mail : IDataUnit
    {
        private int m_ID;
        public int ID
        {
           set
           {
              m_ID = value;
           }
           get
           {
              return m_ID;
           }
        }
        
        private string m_Title;
        public string Title
        {
            set
            {
                m_Title = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Title;
            }
        }
        
        private string m_Content;
        public string Content
        {
            set
            {
                m_Content = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Content;
            }
        }
        
        private int m_NPCID;
        public int NPCID
        {
            set
            {
                m_NPCID = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NPCID;
            }
        }
        
        /// <summary>
        /// AttachmentNum is read separately from column 4. Each parse adds five entries to each
        /// attachment list regardless of this value.
        /// </summary>
        private int m_AttachmentNum;
        public int AttachmentNum
        {
            set
            {
                m_AttachmentNum = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttachmentNum;
            }
        }
        
        /// <summary>
        /// The lists start empty and are filled with Add rather than replaced, so their contents
        /// come only from parsing unless a setter swaps in another list.
        /// </summary>
        private List<int> m_AttachmentItemTypeList = new List<int>();
        /// <summary>
        /// The getter hands out the live list, so any change a caller makes is seen by every later
        /// reader of this row.
        /// </summary>
        public List<int> AttachmentItemTypeList
        {
            set
            {
                m_AttachmentItemTypeList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttachmentItemTypeList;
            }
        }
        
        private List<int> m_AttachmentItemIDList = new List<int>();
        public List<int> AttachmentItemIDList
        {
            set
            {
                m_AttachmentItemIDList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttachmentItemIDList;
            }
        }
        
        private List<int> m_AttachmentItemNumList = new List<int>();
        public List<int> AttachmentItemNumList
        {
            set
            {
                m_AttachmentItemNumList = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttachmentItemNumList;
            }
        }
        #region 函数

        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// Load appends to the three lists without clearing them, so the count of five entries per
        /// list holds for one call per instance.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataRowSplit = dataRow.Split('\t');
                m_ID = int.Parse(dataRowSplit[0]);
                m_Title = dataRowSplit[1];
                m_Content = dataRowSplit[2];
                m_NPCID = int.Parse(dataRowSplit[3]);
                m_AttachmentNum = int.Parse(dataRowSplit[4]);
                // Slot k (0 to 4) reads its type, ID and count from columns 5+3k, 6+3k and 7+3k.
                // Slot 2, for example, uses columns 11, 12 and 13.
                m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[5]));
                m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[6]));
                m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[7]));
                m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[8]));
                m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[9]));
                m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[10]));
                m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[11]));
                m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[12]));
                m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[13]));
                m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[14]));
                m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[15]));
                m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[16]));
                m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[17]));
                m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[18]));
                // Column 19 is the last one read, so a row needs at least twenty columns or the
                // array index throws IndexOutOfRangeException.
                m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[19]));
                mIsInit = true;
            }
        }

        /// <summary>
        /// Returns the eagerly parsed ID, so lookups by key never trigger the attachment parsing.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            // Repeats the eager branch of Load from column 1 on. The two must change together
            // whenever columns are added or moved.
            string[] dataRowSplit = dataRow.Split('\t');
            m_Title = dataRowSplit[1];
            m_Content = dataRowSplit[2];
            m_NPCID = int.Parse(dataRowSplit[3]);
            m_AttachmentNum = int.Parse(dataRowSplit[4]);
            // Attachment cells go through int.Parse, so an empty cell in an unused slot throws
            // FormatException. Unused slots must still hold a number.
            m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[5]));
            m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[6]));
            m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[7]));
            m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[8]));
            m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[9]));
            m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[10]));
            m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[11]));
            m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[12]));
            m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[13]));
            m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[14]));
            m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[15]));
            m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[16]));
            m_AttachmentItemTypeList.Add(int.Parse(dataRowSplit[17]));
            m_AttachmentItemIDList.Add(int.Parse(dataRowSplit[18]));
            m_AttachmentItemNumList.Add(int.Parse(dataRowSplit[19]));
            mIsInit = true;
            // Dropping the stored row frees its text, and mIsInit keeps the getters from reaching
            // Init again.
            dataRow = string.Empty;
        }
        #endregion
    }
}
