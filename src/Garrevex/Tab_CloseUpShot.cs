/*
 * Holds one close-up camera row: an integer Id, an integer AnimationID, an integer Time and eight
 * floats for position, rotation, distance and FOV, all from tab-separated columns. Load parses the
 * full row at once, or with DataProvider.IsDelayLoad set it keeps the raw text and parses only the
 * Id. The first read of any non-Id property then runs Init over the stored row. Init sets mIsInit
 * and empties dataRow so the parse happens once.
 */
namespace Garrevex
{
    using System;
    using System.Globalization;
    
    public class Tab_CloseUpShot : IDataUnit
    {
        private int m_Id;
        private string dataRow = string.Empty;
        private int m_AnimationID;
        /// <summary>
        /// Time is read as a whole number from column 2, so a table value such as "1.5" makes
        /// int.Parse throw FormatException.
        /// </summary>
        private int m_Time;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_RotX;
        private float m_RotY;
        private float m_RotZ;
        private float m_Distance;
        private float m_FOV;
        
        /// <summary>
        /// False from a delayed Load until the first non-Id getter runs Init; true straight after
        /// an eager Load.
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
        /// 动画ID
        /// </summary>
        public int AnimationID
        {
            // Every property except Id goes through this same check. The first read of any of them
            // parses all ten deferred columns at once, not only the one asked for.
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
        public int Time
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Time;
            }
            set
            {
                // In delayed mode, a value set here before any getter runs is lost. The setter
                // does not set mIsInit, and the first getter's Init rewrites all ten fields.
                this.m_Time = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float PosX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_PosX;
            }
            set
            {
                this.m_PosX = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float PosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_PosY;
            }
            set
            {
                this.m_PosY = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float PosZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_PosZ;
            }
            set
            {
                this.m_PosZ = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float RotX
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_RotX;
            }
            set
            {
                this.m_RotX = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float RotY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_RotY;
            }
            set
            {
                this.m_RotY = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float RotZ
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_RotZ;
            }
            set
            {
                this.m_RotZ = value;
            }
        }
        /// <summary>
        /// 摄像机偏移量
        /// </summary>
        public float Distance
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_Distance;
            }
            set
            {
                this.m_Distance = value;
            }
        }
        /// <summary>
        /// The value is taken as written in column 10; no range is enforced here.
        /// </summary>
        public float FOV
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return this.m_FOV;
            }
            set
            {
                this.m_FOV = value;
            }
        }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the Id is parsed here, e.g. "7\t1\t..." gives 7; a row without any tab
                // makes IndexOf return -1 and Substring throw.
                this.m_Id= int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Columns 3 to 10 go through float.Parse. A row shorter than eleven columns throws
            // IndexOutOfRangeException.
            string[] data = dataRow.Split('\t');
            this.m_Id= int.Parse(data[0]);
            this.m_AnimationID= int.Parse(data[1]);
            this.m_Time= int.Parse(data[2]);
            // InvariantCulture reads '.' as the decimal point on every device, so "0.25" is 0.25
            // whatever the user's locale.
            this.m_PosX= float.Parse(data[3], CultureInfo.InvariantCulture);
            this.m_PosY= float.Parse(data[4], CultureInfo.InvariantCulture);
            this.m_PosZ= float.Parse(data[5], CultureInfo.InvariantCulture);
            this.m_RotX= float.Parse(data[6], CultureInfo.InvariantCulture);
            this.m_RotY= float.Parse(data[7], CultureInfo.InvariantCulture);
            this.m_RotZ= float.Parse(data[8], CultureInfo.InvariantCulture);
            this.m_Distance= float.Parse(data[9], CultureInfo.InvariantCulture);
            // A whole number such as "45" is also accepted and sets m_FOV to 45f.
            this.m_FOV= float.Parse(data[10], CultureInfo.InvariantCulture);
            mIsInit = true;
        }
        
        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Repeats the column mapping of Load from index 1 on, because m_Id was already taken from
        /// column 0. Both methods must use the same indices, or delayed and eager loads would
        /// disagree.
        /// </summary>
        private void Init()
        {
            string[] data = dataRow.Split('\t');
            this.m_AnimationID= int.Parse(data[1]);
            this.m_Time= int.Parse(data[2]);
            this.m_PosX= float.Parse(data[3], CultureInfo.InvariantCulture);
            this.m_PosY= float.Parse(data[4], CultureInfo.InvariantCulture);
            this.m_PosZ= float.Parse(data[5], CultureInfo.InvariantCulture);
            this.m_RotX= float.Parse(data[6], CultureInfo.InvariantCulture);
            this.m_RotY= float.Parse(data[7], CultureInfo.InvariantCulture);
            this.m_RotZ= float.Parse(data[8], CultureInfo.InvariantCulture);
            this.m_Distance= float.Parse(data[9], CultureInfo.InvariantCulture);
            this.m_FOV= float.Parse(data[10], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Dropping the raw row after parsing frees its text; mIsInit = true keeps Init from
            // being called again on the now empty string.
            dataRow = string.Empty;
        }
    }
}
