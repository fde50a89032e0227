/*
 * Holds one tab-separated table row of chat expression data: an integer Id, two text columns
 * (Name, Icon) and two integer columns (Frames, Class). Load either parses every column at once
 * or, when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the Id. In the
 * delayed case, every getter except Id calls Init on first use. Init parses columns 1 to 4 from
 * the kept row and then drops it. mIsInit is the flag shared by Load, Init and the getters that
 * records whether parsing has happened.
 */
namespace Garrevex
{
    using System;
    
    public class Tab_ChatExpression : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; Init resets it to
        /// empty.
        /// </summary>
        private string dataRow = string.Empty;
        private string m_Name;
        private string m_Icon;
        private int m_Frames;
        private int m_Class;
        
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
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                // Id is parsed eagerly, so only the other properties need this check; on an
                // instance that was never loaded, dataRow is empty and Init throws on data[1].
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
        /// <summary>
        /// 表情图片路径
        /// </summary>
        public string Icon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Icon;
            }
            set
            {
                this.m_Icon = value;
            }
        }
        /// <summary>
        /// 表情帧数
        /// </summary>
        public int Frames
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Frames;
            }
            set
            {
                this.m_Frames = value;
            }
        }
        /// <summary>
        /// 种类标记
        /// </summary>
        public int Class
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Class;
            }
            set
            {
                this.m_Class = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab, e.g. "12\tSmile\t..." gives 12; a row
                // without any tab makes IndexOf return -1 and Substring throw.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_Name= data[1];
            this.m_Icon= data[2];
            this.m_Frames= int.Parse(data[3]);
            this.m_Class= int.Parse(data[4]);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        private void Init()
        {
            // Column 0 is skipped because the delayed Load already set m_Id from it; Frames and
            // Class must be integer text, or int.Parse throws FormatException.
            string[] data = dataRow.Split('\t');
            this.m_Name= data[1];
            this.m_Icon= data[2];
            this.m_Frames= int.Parse(data[3]);
            this.m_Class= int.Parse(data[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
