/*
 * Holds one row of a nine-column tab-separated data table. The columns are ID; integer
 * MissTimeType, MissSpecificType, MissNum, AddExp, FunctionID and GetPathBaseId; and text Desc and
 * MissName. Load parses all columns at once, or, when DataProvider.IsDelayLoad is set, keeps the
 * line and parses only the ID. The first get of any other property then calls Init, which parses
 * the line, sets mIsInit and clears the line.
 */
using System;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaPaintingMiss),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingMiss : IDataUnit
    {
        /// <summary>
        /// 修指任务表-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 修指任务表-MissTimeType
        /// </summary>
        private int m_MissTimeType;

        /// <summary>
        /// 修指任务表-MissSpecificType
        /// </summary>
        private int m_MissSpecificType;

        /// <summary>
        /// 修指任务表-Desc
        /// </summary>
        private string m_Desc;

        /// <summary>
        /// 修指任务表-MissNum
        /// </summary>
        private int m_MissNum;

        /// <summary>
        /// 修指任务表-AddExp
        /// </summary>
        private int m_AddExp;

        /// <summary>
        /// 修指任务表-MissName
        /// </summary>
        private string m_MissName;

        /// <summary>
        /// 修指任务表-FunctionID
        /// </summary>
        private int m_FunctionID;

        /// <summary>
        /// 修指任务表-GetPathBaseId
        /// </summary>
        private int m_GetPathBaseId;

        /// <summary>
        /// False while a delayed row waits to be parsed. Every getter except ID checks it.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Raw line held only until Init has parsed it.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 修指任务表-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            // No Init call here, because Load parses the ID in both modes.
            get { return m_ID; }
        }

        /// <summary>
        /// MissTimeType
        /// 修指任务表-MissTimeType
        /// </summary>
        public int MissTimeType
        {
            set { m_MissTimeType = value; }

            get
            {
                // One Init call fills all eight non-ID fields, so later getters skip it.
                if (!mIsInit)
                {
                    Init();
                }

                return m_MissTimeType;
            }
        }

        /// <summary>
        /// MissSpecificType
        /// 修指任务表-MissSpecificType
        /// </summary>
        public int MissSpecificType
        {
            set { m_MissSpecificType = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MissSpecificType;
            }
        }

        /// <summary>
        /// Desc
        /// 修指任务表-Desc
        /// </summary>
        public string Desc
        {
            set { m_Desc = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                // Desc is the raw column text, untrimmed. An empty column yields an empty string.
                return m_Desc;
            }
        }

        /// <summary>
        /// MissNum
        /// 修指任务表-MissNum
        /// </summary>
        public int MissNum
        {
            set { m_MissNum = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MissNum;
            }
        }

        /// <summary>
        /// AddExp
        /// 修指任务表-AddExp
        /// </summary>
        public int AddExp
        {
            set { m_AddExp = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AddExp;
            }
        }

        /// <summary>
        /// MissName
        /// 修指任务表-MissName
        /// </summary>
        public string MissName
        {
            set { m_MissName = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_MissName;
            }
        }

        /// <summary>
        /// FunctionID
        /// 修指任务表-FunctionID
        /// </summary>
        public int FunctionID
        {
            set { m_FunctionID = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_FunctionID;
            }
        }

        /// <summary>
        /// GetPathBaseId
        /// 修指任务表-GetPathBaseId
        /// </summary>
        public int GetPathBaseId
        {
            set { m_GetPathBaseId = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_GetPathBaseId;
            }
        }

        /// <summary>
        /// 把从数据表读到的数据填充实体
        /// </summary>
        /// <param name="dataRow">从数据表读的行数据</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Keeps the whole line for Init. Only the ID is read now.
                this.dataRow = dataRow;

                // The ID is the text before the first tab, so a line starting with 40 and a tab
                // gives 40. Without a tab, Substring throws ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                return;
            }

            string[] elementList;
            // At least nine columns are needed. Fewer makes the indexing throw
            // IndexOutOfRangeException, and extra columns are ignored.
            elementList = dataRow.Split('\t');
            // Int32.Parse throws FormatException for non-numeric text and OverflowException beyond
            // the int range. Columns 3 and 6 are text and are not parsed.
            m_ID = Int32.Parse(elementList[0]);
                m_MissTimeType = Int32.Parse(elementList[1]);
                m_MissSpecificType = Int32.Parse(elementList[2]);
                m_Desc = elementList[3];
                m_MissNum = Int32.Parse(elementList[4]);
                m_AddExp = Int32.Parse(elementList[5]);
                m_MissName = elementList[6];
                m_FunctionID = Int32.Parse(elementList[7]);
                m_GetPathBaseId = Int32.Parse(elementList[8]);
            // Marks the row as parsed, so getters never call Init on this path.
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            // Reads ID, so a delayed row stays unparsed.
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Expects the line from a delayed Load. If none was stored, the split yields one
            // element and reading column 1 throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                // Column 0 is skipped since Load already parsed the ID. The positions must match
                // those in Load.
                m_MissTimeType = Int32.Parse(elementList[1]);
                m_MissSpecificType = Int32.Parse(elementList[2]);
                m_Desc = elementList[3];
                m_MissNum = Int32.Parse(elementList[4]);
                m_AddExp = Int32.Parse(elementList[5]);
                m_MissName = elementList[6];
                m_FunctionID = Int32.Parse(elementList[7]);
                m_GetPathBaseId = Int32.Parse(elementList[8]);
            mIsInit = true;
            // Releases the raw line after parsing.
            dataRow = string.Empty;
        }
    }
}
