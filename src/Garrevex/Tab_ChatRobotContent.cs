/*
 * Holds one row of eleven tab-separated columns: an integer Id, two text columns (Name and
 * ChatContent) and eight further integers. Load parses the whole row at once unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the raw text and parses only the Id. The
 * first read of any property other than Id then calls Init. Init fills all ten remaining fields in
 * one pass and clears the stored row. Load, Init and every non-Id getter coordinate through
 * mIsInit, which only changes from false to true.
 */
namespace Garrevex
{
    using System;
    
    public class Tab_ChatRobotContent : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private string m_Name;
        private int m_MenPai;
        private int m_Sex;
        private int m_Level;
        private int m_Vip;
        private string m_ChatContent;
        private int m_ChatDistance;
        private int m_ChatGroupID;
        private int m_HeadPeiShiID;
        private int m_ChatPeiShiID;
        
        /// <summary>
        /// False after a delayed Load; true after either a full Load or Init. Every getter but Id
        /// checks it.
        /// </summary>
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
        /// 人物姓名
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Name;
            }
            // Setters do not set mIsInit. In delayed mode, a value written before the first getter
            // call is therefore replaced when that getter runs Init.
            set
            {
                this.m_Name = value;
            }
        }
        /// <summary>
        /// 人物门派
        /// </summary>
        public int MenPai
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_MenPai;
            }
            set
            {
                this.m_MenPai = value;
            }
        }
        /// <summary>
        /// 人物性别
        /// </summary>
        public int Sex
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Sex;
            }
            set
            {
                this.m_Sex = value;
            }
        }
        /// <summary>
        /// 人物等级
        /// </summary>
        public int Level
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Level;
            }
            set
            {
                this.m_Level = value;
            }
        }
        /// <summary>
        /// 人物VIP
        /// </summary>
        public int Vip
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Vip;
            }
            set
            {
                this.m_Vip = value;
            }
        }
        /// <summary>
        /// 人物发言逻辑
        /// </summary>
        public string ChatContent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_ChatContent;
            }
            set
            {
                this.m_ChatContent = value;
            }
        }
        public int ChatDistance
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_ChatDistance;
            }
            set
            {
                this.m_ChatDistance = value;
            }
        }
        /// <summary>
        /// 人物群组
        /// </summary>
        public int ChatGroupID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_ChatGroupID;
            }
            set
            {
                this.m_ChatGroupID = value;
            }
        }
        /// <summary>
        /// 人物头顶配饰ID
        /// </summary>
        public int HeadPeiShiID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_HeadPeiShiID;
            }
            set
            {
                this.m_HeadPeiShiID = value;
            }
        }
        public int ChatPeiShiID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_ChatPeiShiID;
            }
            set
            {
                this.m_ChatPeiShiID = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // In delayed mode only the text before the first tab is parsed, e.g.
                // "301\tName\t..." yields Id 301; the other ten columns wait in dataRow until a
                // getter calls Init.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields. An empty integer column makes int.Parse throw
            // FormatException, while an empty Name or ChatContent column becomes an empty string.
            // Columns past index 10 are ignored.
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_Name= data[1];
            this.m_MenPai= int.Parse(data[2]);
            this.m_Sex= int.Parse(data[3]);
            this.m_Level= int.Parse(data[4]);
            this.m_Vip= int.Parse(data[5]);
            this.m_ChatContent= data[6];
            this.m_ChatDistance= int.Parse(data[7]);
            this.m_ChatGroupID= int.Parse(data[8]);
            this.m_HeadPeiShiID= int.Parse(data[9]);
            this.m_ChatPeiShiID= int.Parse(data[10]);
            // Setting the flag here is what stops the getters from calling Init on the empty
            // dataRow.
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Column 0 is skipped because Load already set m_Id from it. The indices here must
            // stay in step with the full-parse branch of Load, or delayed and eager loading would
            // fill different fields from the same row.
            string[] data = dataRow.Split('\t');
            this.m_Name= data[1];
            this.m_MenPai= int.Parse(data[2]);
            this.m_Sex= int.Parse(data[3]);
            this.m_Level= int.Parse(data[4]);
            this.m_Vip= int.Parse(data[5]);
            this.m_ChatContent= data[6];
            this.m_ChatDistance= int.Parse(data[7]);
            this.m_ChatGroupID= int.Parse(data[8]);
            this.m_HeadPeiShiID= int.Parse(data[9]);
            this.m_ChatPeiShiID= int.Parse(data[10]);
            mIsInit = true;
            // Emptying dataRow frees the raw text; Init does not run again, since mIsInit is now
            // true.
            dataRow = string.Empty;
        }
    }
}
