/*
 * Holds one row of a tab-separated table of ten columns, parsed either all at once or on first
 * use. The mode is set by DataProvider.IsDelayLoad at the moment Load runs. In the eager mode,
 * Load splits the row and fills every field. In the delayed mode, Load keeps the raw text and
 * parses only the leading ID, and the first getter of any other property calls Init to parse the
 * rest. The flag mIsInit and the stored dataRow are the state the two paths share, and mIsInit
 * keeps Init from running twice.
 */
using System;
using System.IO;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Fixed column order: 0 ID, 1 ActivityIcon, 2 TriggerType, 3 CountDownTime, 4 TriggerTime, 5
    /// StrDic, 6 ActivityID, 7 UIName, 8 Path, 9 TriggerEndTime. A row with fewer than ten fields
    /// throws IndexOutOfRangeException when parsed, and extra fields are ignored.
    /// </summary>
    public class Tab_LimitActivityBroadcast : IDataUnit
    {

        private int m_ID;
        /// <summary>
        /// This getter never calls Init, because both branches of Load set the ID. GetId relies on
        /// that to read the key of a delayed row without parsing its other columns.
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;

            }

        }

        private string m_ActivityIcon;
        public string ActivityIcon
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityIcon;
            }
            // Setters do not set mIsInit. In delayed mode, a value written here before any getter
            // runs is overwritten when the next getter calls Init.
            set
            {
                m_ActivityIcon = value;

            }

        }

        private int m_TriggerType;
        public int TriggerType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TriggerType;
            }
            set
            {
                m_TriggerType = value;

            }

        }

        private int m_CountDownTime;
        public int CountDownTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CountDownTime;
            }
            set
            {
                m_CountDownTime = value;

            }

        }

        private int m_TriggerTime;
        public int TriggerTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TriggerTime;
            }
            set
            {
                m_TriggerTime = value;

            }

        }

        private int m_StrDic;
        public int StrDic
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StrDic;
            }
            set
            {
                m_StrDic = value;

            }

        }

        private int m_ActivityID;
        public int ActivityID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityID;
            }
            set
            {
                m_ActivityID = value;

            }

        }

        private string m_UIName;
        public string UIName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UIName;
            }
            set
            {
                m_UIName = value;

            }

        }

        private string m_Path;
        public string Path
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Path;
            }
            set
            {
                m_Path = value;

            }

        }

        private int m_TriggerEndTime;
        public int TriggerEndTime
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TriggerEndTime;
            }
            set
            {
                m_TriggerEndTime = value;

            }

        }

        /// <summary>
        /// Raw row text, kept only in delayed mode. It is empty in eager mode and again after Init
        /// has parsed it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before any getter other than ID. In delayed mode the row must contain a tab:
        /// for "7\tIcon\t..." IndexOf returns 1 and Substring(0, 1) gives "7", but with no tab
        /// IndexOf returns -1 and Substring throws. A non-numeric integer column makes int.Parse
        /// throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_ID = int.Parse(dataArray[0]);
            m_ActivityIcon = dataArray[1];
            m_TriggerType = int.Parse(dataArray[2]);
            m_CountDownTime = int.Parse(dataArray[3]);
            m_TriggerTime = int.Parse(dataArray[4]);
            m_StrDic = int.Parse(dataArray[5]);
            m_ActivityID = int.Parse(dataArray[6]);
            m_UIName = dataArray[7];
            m_Path = dataArray[8];
            m_TriggerEndTime = int.Parse(dataArray[9]);
            // Marks the eager path complete, so no getter calls Init, which would otherwise run on
            // the empty dataRow.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Stays false until one of the two parse paths has filled the fields. A getter called
        /// before Load sees false and runs Init on an empty dataRow. Split then yields a single
        /// element, so reading index 1 throws.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Repeats the column reads of Load except column 0, which the delayed branch already
        /// parsed. The two methods must change together when columns change.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_ActivityIcon = dataArray[1];
            m_TriggerType = int.Parse(dataArray[2]);
            m_CountDownTime = int.Parse(dataArray[3]);
            m_TriggerTime = int.Parse(dataArray[4]);
            m_StrDic = int.Parse(dataArray[5]);
            m_ActivityID = int.Parse(dataArray[6]);
            m_UIName = dataArray[7];
            m_Path = dataArray[8];
            m_TriggerEndTime = int.Parse(dataArray[9]);
            mIsInit = true;
            // Drops the stored text once it has been parsed. mIsInit is already true, so Init is
            // not reached again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Supplies this row type to the generic DataInstance base and adds no members of its own.
    /// </summary>
    public class Tab_LimitActivityBroadcastProvider : DataInstance<Tab_LimitActivityBroadcast>
    {
        public Tab_LimitActivityBroadcastProvider()
        {
        }
    }
}
