/*
 * Parses a 56-column tab-separated row into an NPC dialog record: an ID, the dialog text, an
 * option dialog ID and type, a script ID and a list of 51 mission IDs. Load either parses
 * everything at once or, when DataProvider.IsDelayLoad is set, keeps the raw row and reads only
 * the ID, deferring the rest to Init. Each getter other than Id checks mIsInit and calls Init on
 * first use, after which the kept row is discarded. Load must run before those getters, because
 * Init reads column 1 of dataRow.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_NpcDialog : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_Id = 0;
        /// <summary>
        /// Id has no lazy check, so it and GetId work right after a delayed Load without parsing
        /// the long mission list.
        /// </summary>
        public int Id
        {
            set
            {
                m_Id = value;
            }
            get
            {
                return m_Id;
            }
        }

        /// <summary>
        /// 对话内容
        /// </summary>
        private string m_Dialog = string.Empty;
        /// <summary>
        /// Column 1 is taken verbatim; because tabs separate columns, a tab inside the dialog text
        /// would shift every later column.
        /// </summary>
        public string Dialog
        {
            set
            {
                m_Dialog = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_Dialog;
            }
        }

        /// <summary>
        /// 带选项的对话内容ID
        /// </summary>
        private int m_OptionDialogId = 0;
        public int OptionDialogId
        {
            set
            {
                m_OptionDialogId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_OptionDialogId;
            }
        }

        /// <summary>
        /// 带选项的对话类型
        /// </summary>
        private int m_OptionDialogType = 0;
        public int OptionDialogType
        {
            set
            {
                m_OptionDialogType = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_OptionDialogType;
            }
        }

        /// <summary>
        /// 剧本ID
        /// </summary>
        private int m_ScriptId = 0;
        public int ScriptId
        {
            set
            {
                m_ScriptId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ScriptId;
            }
        }

        /// <summary>
        /// 任务ID列表
        /// </summary>
        private List<int> m_MissionIDList = new List<int>();
        /// <summary>
        /// Positional: entry i comes from column i+5, so entry 0 is column 5 and entry 50 is column
        /// 55. Every one of those columns is parsed, so one parse always yields 51 entries whatever
        /// they contain.
        /// </summary>
        public List<int> MissionIDList
        {
            set
            {
                m_MissionIDList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_MissionIDList;
            }
        }

        /// <summary>
        /// Holds the raw row only from a delayed Load until Init; it is empty otherwise.
        /// </summary>
        private string dataRow = string.Empty;
        
        /// <summary>
        /// Needs 56 columns, 0 to 55; extra columns are ignored, and fewer than 56 throw
        /// IndexOutOfRangeException at the first missing index. Every mission column must hold an
        /// integer, so an empty cell makes int.Parse throw FormatException rather than add a zero.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only the text before the first tab, so "301\tHello\t..." stores 301. A row
                // without a tab gives IndexOf -1, and Substring throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            // In the eager path, the row is split once and every column is parsed before the
            // method returns, so a bad cell anywhere makes Load itself throw.
            string[] strArr = dataRow.Split('\t');

            m_Id = int.Parse(strArr[0]);
            m_Dialog = strArr[1];
            m_OptionDialogId = int.Parse(strArr[2]);
            m_OptionDialogType = int.Parse(strArr[3]);
            m_ScriptId = int.Parse(strArr[4]);
            // Columns 5 through 55 are appended in order. Add keeps any entries already present,
            // so a second parse on the same object would take the list to 102 entries.
            m_MissionIDList.Add(int.Parse(strArr[5]));
            m_MissionIDList.Add(int.Parse(strArr[6]));
            m_MissionIDList.Add(int.Parse(strArr[7]));
            m_MissionIDList.Add(int.Parse(strArr[8]));
            m_MissionIDList.Add(int.Parse(strArr[9]));
            m_MissionIDList.Add(int.Parse(strArr[10]));
            m_MissionIDList.Add(int.Parse(strArr[11]));
            m_MissionIDList.Add(int.Parse(strArr[12]));
            m_MissionIDList.Add(int.Parse(strArr[13]));
            m_MissionIDList.Add(int.Parse(strArr[14]));
            m_MissionIDList.Add(int.Parse(strArr[15]));
            m_MissionIDList.Add(int.Parse(strArr[16]));
            m_MissionIDList.Add(int.Parse(strArr[17]));
            m_MissionIDList.Add(int.Parse(strArr[18]));
            m_MissionIDList.Add(int.Parse(strArr[19]));
            m_MissionIDList.Add(int.Parse(strArr[20]));
            m_MissionIDList.Add(int.Parse(strArr[21]));
            m_MissionIDList.Add(int.Parse(strArr[22]));
            m_MissionIDList.Add(int.Parse(strArr[23]));
            m_MissionIDList.Add(int.Parse(strArr[24]));
            m_MissionIDList.Add(int.Parse(strArr[25]));
            m_MissionIDList.Add(int.Parse(strArr[26]));
            m_MissionIDList.Add(int.Parse(strArr[27]));
            m_MissionIDList.Add(int.Parse(strArr[28]));
            m_MissionIDList.Add(int.Parse(strArr[29]));
            m_MissionIDList.Add(int.Parse(strArr[30]));
            m_MissionIDList.Add(int.Parse(strArr[31]));
            m_MissionIDList.Add(int.Parse(strArr[32]));
            m_MissionIDList.Add(int.Parse(strArr[33]));
            m_MissionIDList.Add(int.Parse(strArr[34]));
            m_MissionIDList.Add(int.Parse(strArr[35]));
            m_MissionIDList.Add(int.Parse(strArr[36]));
            m_MissionIDList.Add(int.Parse(strArr[37]));
            m_MissionIDList.Add(int.Parse(strArr[38]));
            m_MissionIDList.Add(int.Parse(strArr[39]));
            m_MissionIDList.Add(int.Parse(strArr[40]));
            m_MissionIDList.Add(int.Parse(strArr[41]));
            m_MissionIDList.Add(int.Parse(strArr[42]));
            m_MissionIDList.Add(int.Parse(strArr[43]));
            m_MissionIDList.Add(int.Parse(strArr[44]));
            m_MissionIDList.Add(int.Parse(strArr[45]));
            m_MissionIDList.Add(int.Parse(strArr[46]));
            m_MissionIDList.Add(int.Parse(strArr[47]));
            m_MissionIDList.Add(int.Parse(strArr[48]));
            m_MissionIDList.Add(int.Parse(strArr[49]));
            m_MissionIDList.Add(int.Parse(strArr[50]));
            m_MissionIDList.Add(int.Parse(strArr[51]));
            m_MissionIDList.Add(int.Parse(strArr[52]));
            m_MissionIDList.Add(int.Parse(strArr[53]));
            m_MissionIDList.Add(int.Parse(strArr[54]));
            m_MissionIDList.Add(int.Parse(strArr[55]));
            // Marks the row parsed so the getters never call Init, which would fail on the empty
            // dataRow.
            mIsInit = true;
        }

        /// <summary>
        /// Returns through Id, which does not call Init, so it does not force the mission list to
        /// be parsed.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Uses the same mapping as the eager branch of Load minus column 0, and the two lists of
        /// indexes must be edited together. In delayed mode, a malformed cell throws here, on the
        /// first getter call, instead of in Load.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_Dialog = strArr[1];
            m_OptionDialogId = int.Parse(strArr[2]);
            m_OptionDialogType = int.Parse(strArr[3]);
            m_ScriptId = int.Parse(strArr[4]);
            // Appends columns 5 to 55 in order, the same 51 entries as the eager path.
            m_MissionIDList.Add(int.Parse(strArr[5]));
            m_MissionIDList.Add(int.Parse(strArr[6]));
            m_MissionIDList.Add(int.Parse(strArr[7]));
            m_MissionIDList.Add(int.Parse(strArr[8]));
            m_MissionIDList.Add(int.Parse(strArr[9]));
            m_MissionIDList.Add(int.Parse(strArr[10]));
            m_MissionIDList.Add(int.Parse(strArr[11]));
            m_MissionIDList.Add(int.Parse(strArr[12]));
            m_MissionIDList.Add(int.Parse(strArr[13]));
            m_MissionIDList.Add(int.Parse(strArr[14]));
            m_MissionIDList.Add(int.Parse(strArr[15]));
            m_MissionIDList.Add(int.Parse(strArr[16]));
            m_MissionIDList.Add(int.Parse(strArr[17]));
            m_MissionIDList.Add(int.Parse(strArr[18]));
            m_MissionIDList.Add(int.Parse(strArr[19]));
            m_MissionIDList.Add(int.Parse(strArr[20]));
            m_MissionIDList.Add(int.Parse(strArr[21]));
            m_MissionIDList.Add(int.Parse(strArr[22]));
            m_MissionIDList.Add(int.Parse(strArr[23]));
            m_MissionIDList.Add(int.Parse(strArr[24]));
            m_MissionIDList.Add(int.Parse(strArr[25]));
            m_MissionIDList.Add(int.Parse(strArr[26]));
            m_MissionIDList.Add(int.Parse(strArr[27]));
            m_MissionIDList.Add(int.Parse(strArr[28]));
            m_MissionIDList.Add(int.Parse(strArr[29]));
            m_MissionIDList.Add(int.Parse(strArr[30]));
            m_MissionIDList.Add(int.Parse(strArr[31]));
            m_MissionIDList.Add(int.Parse(strArr[32]));
            m_MissionIDList.Add(int.Parse(strArr[33]));
            m_MissionIDList.Add(int.Parse(strArr[34]));
            m_MissionIDList.Add(int.Parse(strArr[35]));
            m_MissionIDList.Add(int.Parse(strArr[36]));
            m_MissionIDList.Add(int.Parse(strArr[37]));
            m_MissionIDList.Add(int.Parse(strArr[38]));
            m_MissionIDList.Add(int.Parse(strArr[39]));
            m_MissionIDList.Add(int.Parse(strArr[40]));
            m_MissionIDList.Add(int.Parse(strArr[41]));
            m_MissionIDList.Add(int.Parse(strArr[42]));
            m_MissionIDList.Add(int.Parse(strArr[43]));
            m_MissionIDList.Add(int.Parse(strArr[44]));
            m_MissionIDList.Add(int.Parse(strArr[45]));
            m_MissionIDList.Add(int.Parse(strArr[46]));
            m_MissionIDList.Add(int.Parse(strArr[47]));
            m_MissionIDList.Add(int.Parse(strArr[48]));
            m_MissionIDList.Add(int.Parse(strArr[49]));
            m_MissionIDList.Add(int.Parse(strArr[50]));
            m_MissionIDList.Add(int.Parse(strArr[51]));
            m_MissionIDList.Add(int.Parse(strArr[52]));
            m_MissionIDList.Add(int.Parse(strArr[53]));
            m_MissionIDList.Add(int.Parse(strArr[54]));
            m_MissionIDList.Add(int.Parse(strArr[55]));
            mIsInit = true;
            // Releases the row text after parsing; mIsInit keeps Init from running on it again.
            dataRow = string.Empty;
        }
        #endregion
    }
}
