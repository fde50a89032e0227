/*
 * Holds one row of a tab-separated table as typed properties, filled by Load from a single line of
 * text. When DataProvider.IsDelayLoad is true, Load keeps the raw line and parses only the leading
 * ID. The first read of any other property then calls Init, which splits the kept line and parses
 * columns 1 to 14; otherwise Load parses all fifteen columns at once. The mIsInit flag decides
 * which path a getter takes, and dataRow holds the text only until Init has used it. Load must run
 * before any getter except ID.
 */
using Garrevex;

// ReSharper disable once CheckNamespace

namespace Garrevex
{
    public  class Tab_ActivityChickenBase : IDataUnit
    {
        /// <summary>
        /// ID is read and written without Init, so in delayed mode it is the only value usable
        /// before the rest of the row is parsed.
        /// </summary>
        public int ID {
            get
            { return m_ID;}
            set
            { m_ID = value; }
        }
        private int m_ID;
        /// <summary>
        /// Every getter below follows the same pattern: if the row is still unparsed it calls Init
        /// first, so the first read of any one property parses all of them. Setters write the field
        /// without touching mIsInit, so in delayed mode a value set before any getter runs is
        /// replaced when Init later parses the row.
        /// </summary>
        public  string Name{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        private string m_Name;
        public  int LevelLimit{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_LevelLimit;
            }
            set
            {
                m_LevelLimit = value;
            }
        }
        private int m_LevelLimit;
        public  int CopySceneID{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_CopySceneID;
            }
            set
            {
                m_CopySceneID = value;
            }
        }
        private int m_CopySceneID;
        public  int ActivityDesc{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ActivityDesc;
            }
            set
            {
                m_ActivityDesc = value;
            }
        }
        private int m_ActivityDesc;
        public  int ActivityId{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ActivityId;
            }
            set
            {
                m_ActivityId = value;
            }
        }
        private int m_ActivityId;
        public  int JoinCount{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_JoinCount;
            }
            set
            {
                m_JoinCount = value;
            }
        }
        private int m_JoinCount;
        public  int OpenType{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_OpenType;
            }
            set
            {
                m_OpenType = value;
            }
        }
        private int m_OpenType;
        public  int OpenTime{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_OpenTime;
            }
            set
            {
                m_OpenTime = value;
            }
        }
        private int m_OpenTime;
        public  int EndTime{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_EndTime;
            }
            set
            {
                m_EndTime = value;
            }
        }
        private int m_EndTime;
        public  int ChickenNum{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_ChickenNum;
            }
            set
            {
                m_ChickenNum = value;
            }
        }
        private int m_ChickenNum;
        public  int EagleNum{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_EagleNum;
            }
            set
            {
                m_EagleNum = value;
            }
        }
        private int m_EagleNum;
        public  int VictoryMail{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_VictoryMail;
            }
            set
            {
                m_VictoryMail = value;
            }
        }
        private int m_VictoryMail;
        public  int FailMail{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_FailMail;
            }
            set
            {
                m_FailMail = value;
            }
        }
        private int m_FailMail;
        public  int DurationTime{
            get
            {
                if (!mIsInit)
                {
                    Init ();
                }
                return m_DurationTime;
            }
            set
            {
                m_DurationTime = value;
            }
        }
        private int m_DurationTime;

        /// <summary>
        /// False until a full parse has happened; Load sets it only on the eager path, and Init
        /// sets it on the delayed path.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// Raw line kept between a delayed Load and the first Init, then cleared so the text is not
        /// held once its fields are parsed.
        /// </summary>
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            // DataProvider.IsDelayLoad is read on each call, so the mode in force when Load runs
            // decides whether parsing happens now or on first access.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab: for "7\tAbc\t..." IndexOf gives 1,
                // Substring(0, 1) gives "7", and ID becomes 7. A line with no tab makes IndexOf
                // return -1, and Substring then throws ArgumentOutOfRangeException.
                m_ID =  int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
            }
            else
            {
                // Columns are positional, s[0] to s[14]; a line with fewer than fifteen fields
                // throws IndexOutOfRangeException, and extra fields are ignored. int.Parse throws
                // FormatException for an empty or non-numeric cell and OverflowException for
                // values outside the int range.
                string[] s = dataRow.Split('\t');

                m_ID = int.Parse(s[0] );
// Column 1 is taken as text without parsing, so an empty cell gives an empty string rather than an
// exception.
m_Name = s[1];
m_LevelLimit = int.Parse(s[2] );
m_CopySceneID = int.Parse(s[3] );
m_ActivityDesc = int.Parse(s[4] );
m_ActivityId = int.Parse(s[5] );
m_JoinCount = int.Parse(s[6] );
m_OpenType = int.Parse(s[7] );
m_OpenTime = int.Parse(s[8] );
m_EndTime = int.Parse(s[9] );
m_ChickenNum = int.Parse(s[10] );
m_EagleNum = int.Parse(s[11] );
m_VictoryMail = int.Parse(s[12] );
m_FailMail = int.Parse(s[13] );
m_DurationTime = int.Parse(s[14] );

                // Marks the row complete, so no getter will call Init and split dataRow, which
                // this path never fills.
                mIsInit = true;
            }
        }
        /// <summary>
        /// Returns the same value as ID without triggering Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Re-splits the stored line and fills every field except ID, which the delayed Load
        /// already parsed from column 0. The column indices must match those in Load.
        /// </summary>
        private void Init ()
        {
            string[] s = dataRow.Split('\t');

            
m_Name = s[1];
m_LevelLimit = int.Parse(s[2] );
m_CopySceneID = int.Parse(s[3] );
m_ActivityDesc = int.Parse(s[4] );
m_ActivityId = int.Parse(s[5] );
m_JoinCount = int.Parse(s[6] );
m_OpenType = int.Parse(s[7] );
m_OpenTime = int.Parse(s[8] );
m_EndTime = int.Parse(s[9] );
m_ChickenNum = int.Parse(s[10] );
m_EagleNum = int.Parse(s[11] );
m_VictoryMail = int.Parse(s[12] );
m_FailMail = int.Parse(s[13] );
m_DurationTime = int.Parse(s[14] );
            // Set before dataRow is cleared; after this no getter reaches Init again, so the
            // emptied string is never split.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
