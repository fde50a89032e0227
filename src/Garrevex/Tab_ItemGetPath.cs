/*
 * Turns one tab-separated table row into an Id, a list of 92 ints and a boolean flag.
 * DataProvider.IsDelayLoad, read when Load is called, picks one of two modes. In the eager mode
 * Load parses every column at once. In the delayed mode Load parses only column 0 for the Id and
 * keeps the raw row, and the first read of DictIDList or IsTop calls Init to parse the rest.
 * mIsInit links the two paths by telling the getters whether parsing is still pending, and Load
 * must run before any getter is read, since Init on the empty row throws IndexOutOfRangeException.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_ItemGetPath : IDataUnit
    {

        /// <summary>
        /// Both load paths fill this from column 0, so reading Id or GetId never needs the rest of
        /// the row parsed.
        /// </summary>
        private int m_Id;

        /// <summary>
        /// Parsed from column 93. In the delayed mode it stays false until Init runs.
        /// </summary>
        private bool m_IsTop;

        /// <summary>
        /// Becomes true once the list and flag hold parsed values, either at the end of the eager
        /// Load or at the end of Init. It is the only thing that keeps Init from running a second
        /// time, which would append another 92 entries.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Holds the whole raw row only in the delayed mode, from Load until the first lazy read.
        /// Init then resets it to empty so the row string is no longer held.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Filled in column order from columns 1 to 92, so a fully parsed row gives exactly 92
        /// entries.
        /// </summary>
        private List<int> m_DictIDList = new List<int>();

        public int Id
        {
            // Unlike the other getters this one does not check mIsInit, because m_Id is already
            // set by either load path.
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// 装备可以快捷打开的界面，按照优先级填写
        /// </summary>
        public List<int> DictIDList
        {
            // In the delayed mode the first read parses the whole row, so a bad cell throws here
            // rather than in Load. The same read also fills IsTop.
            get { if (!mIsInit) { Init(); } ; return m_DictIDList; }
            set { m_DictIDList = value; }
        }


        /// <summary>
        /// 是否特殊排序，放在界面左侧顶部
        /// </summary>
        public bool IsTop
        {
            // Runs the same Init as DictIDList, so whichever of the two properties is read first
            // parses both.
            get { if (!mIsInit) { Init(); } ; return m_IsTop; }
            set { m_IsTop = value; }
        }


        #region 实现自IDataUnit


        /// <summary>
        /// 载入一行数据
        /// </summary>
        /// <param name="dataRow">一行数据</param>
        public void Load(string dataRow)
        {
            // The flag is read on each call, so every row follows whichever mode is in force at
            // the moment it is loaded.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // i is the index of the first tab, so Substring(0, i) is column 0. For example,
                // "1005\t3\t7..." gives i = 4 and the text "1005". A row with no tab gives i = -1,
                // and Substring then throws ArgumentOutOfRangeException.
                int i = dataRow.IndexOf('\t');
                // The substring holds no tab, so Split returns a one-element array and elements[0]
                // is the same column-0 text.
                string[] elements = dataRow.Substring(0, i).Split('\t');

                m_Id = int.Parse(elements[0]);

                // Returning here leaves mIsInit false, which is what makes the getters call Init
                // later.
                return;
            }

            // The row must have at least 94 fields, indices 0 to 93, or a later index throws
            // IndexOutOfRangeException. Any fields after 93 are ignored. int.Parse throws
            // FormatException on an empty cell or text such as "1.0".
            string[] strs = dataRow.Split('\t');


            this.m_Id = int.Parse(strs[0]);
            // List index k comes from column k + 1. For example, DictIDList[0] is column 1 and
            // DictIDList[91] is column 92.
            m_DictIDList.Add(int.Parse(strs[1]));
            m_DictIDList.Add(int.Parse(strs[2]));
            m_DictIDList.Add(int.Parse(strs[3]));
            m_DictIDList.Add(int.Parse(strs[4]));
            m_DictIDList.Add(int.Parse(strs[5]));
            m_DictIDList.Add(int.Parse(strs[6]));
            m_DictIDList.Add(int.Parse(strs[7]));
            m_DictIDList.Add(int.Parse(strs[8]));
            m_DictIDList.Add(int.Parse(strs[9]));
            m_DictIDList.Add(int.Parse(strs[10]));
            m_DictIDList.Add(int.Parse(strs[11]));
            m_DictIDList.Add(int.Parse(strs[12]));
            m_DictIDList.Add(int.Parse(strs[13]));
            m_DictIDList.Add(int.Parse(strs[14]));
            m_DictIDList.Add(int.Parse(strs[15]));
            m_DictIDList.Add(int.Parse(strs[16]));
            m_DictIDList.Add(int.Parse(strs[17]));
            m_DictIDList.Add(int.Parse(strs[18]));
            m_DictIDList.Add(int.Parse(strs[19]));
            m_DictIDList.Add(int.Parse(strs[20]));
            m_DictIDList.Add(int.Parse(strs[21]));
            m_DictIDList.Add(int.Parse(strs[22]));
            m_DictIDList.Add(int.Parse(strs[23]));
            m_DictIDList.Add(int.Parse(strs[24]));
            m_DictIDList.Add(int.Parse(strs[25]));
            m_DictIDList.Add(int.Parse(strs[26]));
            m_DictIDList.Add(int.Parse(strs[27]));
            m_DictIDList.Add(int.Parse(strs[28]));
            m_DictIDList.Add(int.Parse(strs[29]));
            m_DictIDList.Add(int.Parse(strs[30]));
            m_DictIDList.Add(int.Parse(strs[31]));
            m_DictIDList.Add(int.Parse(strs[32]));
            m_DictIDList.Add(int.Parse(strs[33]));
            m_DictIDList.Add(int.Parse(strs[34]));
            m_DictIDList.Add(int.Parse(strs[35]));
            m_DictIDList.Add(int.Parse(strs[36]));
            m_DictIDList.Add(int.Parse(strs[37]));
            m_DictIDList.Add(int.Parse(strs[38]));
            m_DictIDList.Add(int.Parse(strs[39]));
            m_DictIDList.Add(int.Parse(strs[40]));
            m_DictIDList.Add(int.Parse(strs[41]));
            m_DictIDList.Add(int.Parse(strs[42]));
            m_DictIDList.Add(int.Parse(strs[43]));
            m_DictIDList.Add(int.Parse(strs[44]));
            m_DictIDList.Add(int.Parse(strs[45]));
            m_DictIDList.Add(int.Parse(strs[46]));
            m_DictIDList.Add(int.Parse(strs[47]));
            m_DictIDList.Add(int.Parse(strs[48]));
            m_DictIDList.Add(int.Parse(strs[49]));
            m_DictIDList.Add(int.Parse(strs[50]));
            m_DictIDList.Add(int.Parse(strs[51]));
            m_DictIDList.Add(int.Parse(strs[52]));
            m_DictIDList.Add(int.Parse(strs[53]));
            m_DictIDList.Add(int.Parse(strs[54]));
            m_DictIDList.Add(int.Parse(strs[55]));
            m_DictIDList.Add(int.Parse(strs[56]));
            m_DictIDList.Add(int.Parse(strs[57]));
            m_DictIDList.Add(int.Parse(strs[58]));
            m_DictIDList.Add(int.Parse(strs[59]));
            m_DictIDList.Add(int.Parse(strs[60]));
            m_DictIDList.Add(int.Parse(strs[61]));
            m_DictIDList.Add(int.Parse(strs[62]));
            m_DictIDList.Add(int.Parse(strs[63]));
            m_DictIDList.Add(int.Parse(strs[64]));
            m_DictIDList.Add(int.Parse(strs[65]));
            m_DictIDList.Add(int.Parse(strs[66]));
            m_DictIDList.Add(int.Parse(strs[67]));
            m_DictIDList.Add(int.Parse(strs[68]));
            m_DictIDList.Add(int.Parse(strs[69]));
            m_DictIDList.Add(int.Parse(strs[70]));
            m_DictIDList.Add(int.Parse(strs[71]));
            m_DictIDList.Add(int.Parse(strs[72]));
            m_DictIDList.Add(int.Parse(strs[73]));
            m_DictIDList.Add(int.Parse(strs[74]));
            m_DictIDList.Add(int.Parse(strs[75]));
            m_DictIDList.Add(int.Parse(strs[76]));
            m_DictIDList.Add(int.Parse(strs[77]));
            m_DictIDList.Add(int.Parse(strs[78]));
            m_DictIDList.Add(int.Parse(strs[79]));
            m_DictIDList.Add(int.Parse(strs[80]));
            m_DictIDList.Add(int.Parse(strs[81]));
            m_DictIDList.Add(int.Parse(strs[82]));
            m_DictIDList.Add(int.Parse(strs[83]));
            m_DictIDList.Add(int.Parse(strs[84]));
            m_DictIDList.Add(int.Parse(strs[85]));
            m_DictIDList.Add(int.Parse(strs[86]));
            m_DictIDList.Add(int.Parse(strs[87]));
            m_DictIDList.Add(int.Parse(strs[88]));
            m_DictIDList.Add(int.Parse(strs[89]));
            m_DictIDList.Add(int.Parse(strs[90]));
            m_DictIDList.Add(int.Parse(strs[91]));
            m_DictIDList.Add(int.Parse(strs[92]));
            // Only the exact text TRUE in any letter case gives true. "true" and "True" match,
            // while "1", "yes" or " true" with a leading space give false.
            this.m_IsTop = (strs[93].ToUpper().Equals("TRUE")) ? true : false;

            // Set only after every parse has succeeded, so a row that throws part way leaves
            // mIsInit false.
            mIsInit = true;

        }



        /// <summary>
        /// 获取Id
        /// </summary>
        /// <returns>id</returns>
        public int GetId()
        {
            // Goes through the Id property, which never calls Init, so GetId stays cheap in the
            // delayed mode.
            return this.Id;
        }
        #endregion


        /// <summary>
        /// Parses the stored row with the same column layout as the eager branch of Load. Only the
        /// getters call it, and only while mIsInit is false. A change to the column mapping has to
        /// be made in both places.
        /// </summary>
        private void Init()
        {
            // Column 0 is split again but not read, because Load already set m_Id from it.
            string[] strs = dataRow.Split('\t');

            m_DictIDList.Add(int.Parse(strs[1]));
            m_DictIDList.Add(int.Parse(strs[2]));
            m_DictIDList.Add(int.Parse(strs[3]));
            m_DictIDList.Add(int.Parse(strs[4]));
            m_DictIDList.Add(int.Parse(strs[5]));
            m_DictIDList.Add(int.Parse(strs[6]));
            m_DictIDList.Add(int.Parse(strs[7]));
            m_DictIDList.Add(int.Parse(strs[8]));
            m_DictIDList.Add(int.Parse(strs[9]));
            m_DictIDList.Add(int.Parse(strs[10]));
            m_DictIDList.Add(int.Parse(strs[11]));
            m_DictIDList.Add(int.Parse(strs[12]));
            m_DictIDList.Add(int.Parse(strs[13]));
            m_DictIDList.Add(int.Parse(strs[14]));
            m_DictIDList.Add(int.Parse(strs[15]));
            m_DictIDList.Add(int.Parse(strs[16]));
            m_DictIDList.Add(int.Parse(strs[17]));
            m_DictIDList.Add(int.Parse(strs[18]));
            m_DictIDList.Add(int.Parse(strs[19]));
            m_DictIDList.Add(int.Parse(strs[20]));
            m_DictIDList.Add(int.Parse(strs[21]));
            m_DictIDList.Add(int.Parse(strs[22]));
            m_DictIDList.Add(int.Parse(strs[23]));
            m_DictIDList.Add(int.Parse(strs[24]));
            m_DictIDList.Add(int.Parse(strs[25]));
            m_DictIDList.Add(int.Parse(strs[26]));
            m_DictIDList.Add(int.Parse(strs[27]));
            m_DictIDList.Add(int.Parse(strs[28]));
            m_DictIDList.Add(int.Parse(strs[29]));
            m_DictIDList.Add(int.Parse(strs[30]));
            m_DictIDList.Add(int.Parse(strs[31]));
            m_DictIDList.Add(int.Parse(strs[32]));
            m_DictIDList.Add(int.Parse(strs[33]));
            m_DictIDList.Add(int.Parse(strs[34]));
            m_DictIDList.Add(int.Parse(strs[35]));
            m_DictIDList.Add(int.Parse(strs[36]));
            m_DictIDList.Add(int.Parse(strs[37]));
            m_DictIDList.Add(int.Parse(strs[38]));
            m_DictIDList.Add(int.Parse(strs[39]));
            m_DictIDList.Add(int.Parse(strs[40]));
            m_DictIDList.Add(int.Parse(strs[41]));
            m_DictIDList.Add(int.Parse(strs[42]));
            m_DictIDList.Add(int.Parse(strs[43]));
            m_DictIDList.Add(int.Parse(strs[44]));
            m_DictIDList.Add(int.Parse(strs[45]));
            m_DictIDList.Add(int.Parse(strs[46]));
            m_DictIDList.Add(int.Parse(strs[47]));
            m_DictIDList.Add(int.Parse(strs[48]));
            m_DictIDList.Add(int.Parse(strs[49]));
            m_DictIDList.Add(int.Parse(strs[50]));
            m_DictIDList.Add(int.Parse(strs[51]));
            m_DictIDList.Add(int.Parse(strs[52]));
            m_DictIDList.Add(int.Parse(strs[53]));
            m_DictIDList.Add(int.Parse(strs[54]));
            m_DictIDList.Add(int.Parse(strs[55]));
            m_DictIDList.Add(int.Parse(strs[56]));
            m_DictIDList.Add(int.Parse(strs[57]));
            m_DictIDList.Add(int.Parse(strs[58]));
            m_DictIDList.Add(int.Parse(strs[59]));
            m_DictIDList.Add(int.Parse(strs[60]));
            m_DictIDList.Add(int.Parse(strs[61]));
            m_DictIDList.Add(int.Parse(strs[62]));
            m_DictIDList.Add(int.Parse(strs[63]));
            m_DictIDList.Add(int.Parse(strs[64]));
            m_DictIDList.Add(int.Parse(strs[65]));
            m_DictIDList.Add(int.Parse(strs[66]));
            m_DictIDList.Add(int.Parse(strs[67]));
            m_DictIDList.Add(int.Parse(strs[68]));
            m_DictIDList.Add(int.Parse(strs[69]));
            m_DictIDList.Add(int.Parse(strs[70]));
            m_DictIDList.Add(int.Parse(strs[71]));
            m_DictIDList.Add(int.Parse(strs[72]));
            m_DictIDList.Add(int.Parse(strs[73]));
            m_DictIDList.Add(int.Parse(strs[74]));
            m_DictIDList.Add(int.Parse(strs[75]));
            m_DictIDList.Add(int.Parse(strs[76]));
            m_DictIDList.Add(int.Parse(strs[77]));
            m_DictIDList.Add(int.Parse(strs[78]));
            m_DictIDList.Add(int.Parse(strs[79]));
            m_DictIDList.Add(int.Parse(strs[80]));
            m_DictIDList.Add(int.Parse(strs[81]));
            m_DictIDList.Add(int.Parse(strs[82]));
            m_DictIDList.Add(int.Parse(strs[83]));
            m_DictIDList.Add(int.Parse(strs[84]));
            m_DictIDList.Add(int.Parse(strs[85]));
            m_DictIDList.Add(int.Parse(strs[86]));
            m_DictIDList.Add(int.Parse(strs[87]));
            m_DictIDList.Add(int.Parse(strs[88]));
            m_DictIDList.Add(int.Parse(strs[89]));
            m_DictIDList.Add(int.Parse(strs[90]));
            m_DictIDList.Add(int.Parse(strs[91]));
            m_DictIDList.Add(int.Parse(strs[92]));
            this.m_IsTop = (strs[93].ToUpper().Equals("TRUE")) ? true : false;

            mIsInit = true;

            // After this, splitting the empty string would give a one-element array and strs[1]
            // would throw. That is why the mIsInit check must stay in front of every call to Init.
            dataRow = string.Empty;

        }



    }
}
