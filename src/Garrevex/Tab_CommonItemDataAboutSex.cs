/*
 * Holds one row pairing an integer and an icon string for men with an integer and an icon string
 * for women, read from tab-separated columns 1 to 4 after the integer Id. Load parses all five
 * columns at once unless DataProvider.IsDelayLoad is set. In that case it keeps the raw row and
 * parses only the Id, and the first read of another property runs Init. Init parses the four
 * remaining columns and clears the row.
 */
namespace Garrevex
{
    using System;
    
    public class Tab_CommonItemDataAboutSex : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        /// <summary>
        /// Read with int.Parse from column 1, so the table must hold a whole number here, not text.
        /// </summary>
        private int m_MenAtlasName;
        private string m_MenIcon;
        private int m_WomenAtlasName;
        private string m_WomenIcon;
        
        private bool mIsInit;
        
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
        
        /// <summary>
        /// 男头像图谱名称
        /// </summary>
        public int MenAtlasName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_MenAtlasName;
            }
            set
            {
                this.m_MenAtlasName = value;
            }
        }
        /// <summary>
        /// 男头像Icon
        /// </summary>
        public string MenIcon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_MenIcon;
            }
            set
            {
                this.m_MenIcon = value;
            }
        }
        /// <summary>
        /// 女头像图谱名称
        /// </summary>
        public int WomenAtlasName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_WomenAtlasName;
            }
            set
            {
                this.m_WomenAtlasName = value;
            }
        }
        /// <summary>
        /// 女头像Icon
        /// </summary>
        public string WomenIcon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_WomenIcon;
            }
            set
            {
                this.m_WomenIcon = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab, e.g. "40\t3\tm_icon\t4\tw_icon" gives
                // 40. The four other columns are parsed only when a getter calls Init.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_MenAtlasName= int.Parse(data[1]);
            this.m_MenIcon= data[2];
            this.m_WomenAtlasName= int.Parse(data[3]);
            // Icons are stored as the raw column text; an empty column gives an empty string, not
            // null.
            this.m_WomenIcon= data[4];
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Uses the same indices as Load, minus column 0, which the delayed Load already
            // parsed. A row with fewer than five columns throws IndexOutOfRangeException on first
            // access.
            string[] data = dataRow.Split('\t');
            this.m_MenAtlasName= int.Parse(data[1]);
            this.m_MenIcon= data[2];
            this.m_WomenAtlasName= int.Parse(data[3]);
            this.m_WomenIcon= data[4];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
