/*
 * Holds one story row of fourteen tab-separated columns. The columns are: four floats for a target
 * point and radius, several integer ids, text for sprite, story and role name, a float page time,
 * and a text flag parsed into a bool. Load parses all of them at once unless
 * DataProvider.IsDelayLoad is set; then it keeps the raw row and parses only the Id. The first
 * read of any other property runs Init, which repeats the column mapping of Load from index 1 and
 * clears the row. All floats are parsed with the invariant culture, so table values read the same
 * on every device locale.
 */
namespace Garrevex
{
    using System;
    using System.Globalization;
    
    public class Tab_ClientStoryTable : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        /// <summary>
        /// The four target floats come from columns 1 to 4 and are only filled after a full Load or
        /// an Init.
        /// </summary>
        private float m_TargetPosX;
        private float m_TargetPosY;
        private float m_TargetPosZ;
        private float m_TargetPosRadius;
        private int m_SpeakerID;
        private int m_AnimationID;
        private string m_SpriteName;
        private string m_Story;
        private float m_NextPageTime;
        private int m_SoundID;
        private int m_NextId;
        private string m_RoleName;
        /// <summary>
        /// Parsed from column 13 as a text flag rather than through bool.Parse.
        /// </summary>
        private bool m_IsShowFakeObj;
        
        /// <summary>
        /// Guards the deferred parsing of all thirteen fields other than Id.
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
        /// 目标点X轴
        /// </summary>
        public float TargetPosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_TargetPosX;
            }
            set
            {
                this.m_TargetPosX = value;
            }
        }
        /// <summary>
        /// 目标点Y轴
        /// </summary>
        public float TargetPosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_TargetPosY;
            }
            set
            {
                this.m_TargetPosY = value;
            }
        }
        /// <summary>
        /// 目标点Z轴
        /// </summary>
        public float TargetPosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_TargetPosZ;
            }
            set
            {
                this.m_TargetPosZ = value;
            }
        }
        /// <summary>
        /// 目标点半径
        /// </summary>
        public float TargetPosRadius
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_TargetPosRadius;
            }
            set
            {
                this.m_TargetPosRadius = value;
            }
        }
        /// <summary>
        /// 说话者
        /// </summary>
        public int SpeakerID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_SpeakerID;
            }
            set
            {
                this.m_SpeakerID = value;
            }
        }
        /// <summary>
        /// 动作ID
        /// </summary>
        public int AnimationID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_AnimationID;
            }
            set
            {
                this.m_AnimationID = value;
            }
        }
        public string SpriteName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_SpriteName;
            }
            set
            {
                this.m_SpriteName = value;
            }
        }
        /// <summary>
        /// 故事内容
        /// </summary>
        public string Story
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Story;
            }
            set
            {
                this.m_Story = value;
            }
        }
        /// <summary>
        /// 播放次页时间
        /// </summary>
        public float NextPageTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_NextPageTime;
            }
            set
            {
                this.m_NextPageTime = value;
            }
        }
        /// <summary>
        /// 音效ID
        /// </summary>
        public int SoundID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_SoundID;
            }
            set
            {
                this.m_SoundID = value;
            }
        }
        /// <summary>
        /// 下个ID
        /// </summary>
        public int NextId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_NextId;
            }
            set
            {
                this.m_NextId = value;
            }
        }
        /// <summary>
        /// 角色名
        /// </summary>
        public string RoleName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_RoleName;
            }
            set
            {
                this.m_RoleName = value;
            }
        }
        /// <summary>
        /// 是否显示配角
        /// </summary>
        public bool IsShowFakeObj
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_IsShowFakeObj;
            }
            // In delayed mode, writing any property other than Id before its first read does not
            // stick. mIsInit stays false, and the next read runs Init, which overwrites every
            // field from dataRow.
            set
            {
                this.m_IsShowFakeObj = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The Id is the text before the first tab, e.g. "1001\t12.5\t..." gives 1001. A
                // row with no tab at all passes -1 to Substring, which throws
                // ArgumentOutOfRangeException.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Columns beyond index 13 are ignored; a row with fewer than fourteen columns throws
            // IndexOutOfRangeException.
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            // InvariantCulture fixes '.' as the decimal separator whatever the device locale, so
            // "12.5" reads as 12.5 everywhere.
            this.m_TargetPosX= float.Parse(data[1], CultureInfo.InvariantCulture);
            this.m_TargetPosY= float.Parse(data[2], CultureInfo.InvariantCulture);
            this.m_TargetPosZ= float.Parse(data[3], CultureInfo.InvariantCulture);
            this.m_TargetPosRadius= float.Parse(data[4], CultureInfo.InvariantCulture);
            this.m_SpeakerID= int.Parse(data[5]);
            this.m_AnimationID= int.Parse(data[6]);
            this.m_SpriteName= data[7];
            // Story is kept verbatim; the text cannot itself contain a tab without shifting every
            // later column.
            this.m_Story= data[8];
            this.m_NextPageTime= float.Parse(data[9], CultureInfo.InvariantCulture);
            this.m_SoundID= int.Parse(data[10]);
            this.m_NextId= int.Parse(data[11]);
            this.m_RoleName= data[12];
            // ToUpper makes the test case-insensitive: "true", "True" and "TRUE" give true. "1",
            // "yes" or an empty column give false rather than throwing.
            this.m_IsShowFakeObj= data[13].ToUpper().Equals("TRUE");
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Mirrors the full-parse branch of Load for columns 1 to 13. Column 0 is skipped because
        /// m_Id was set during the delayed Load, so a column added to one method must be added to
        /// the other.
        /// </summary>
        private void Init()
        {
            string[] data = dataRow.Split('\t');
            this.m_TargetPosX= float.Parse(data[1], CultureInfo.InvariantCulture);
            this.m_TargetPosY= float.Parse(data[2], CultureInfo.InvariantCulture);
            this.m_TargetPosZ= float.Parse(data[3], CultureInfo.InvariantCulture);
            this.m_TargetPosRadius= float.Parse(data[4], CultureInfo.InvariantCulture);
            this.m_SpeakerID= int.Parse(data[5]);
            this.m_AnimationID= int.Parse(data[6]);
            this.m_SpriteName= data[7];
            this.m_Story= data[8];
            this.m_NextPageTime= float.Parse(data[9], CultureInfo.InvariantCulture);
            this.m_SoundID= int.Parse(data[10]);
            this.m_NextId= int.Parse(data[11]);
            this.m_RoleName= data[12];
            this.m_IsShowFakeObj= data[13].ToUpper().Equals("TRUE");
            mIsInit = true;
            // Clearing the row frees its text; with mIsInit now true, Init is not called again for
            // this instance.
            dataRow = string.Empty;
        }
    }
}
