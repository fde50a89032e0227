/*
 * Parses one tab-separated row into an Id and six lists: 16 monster IDs, 16 X values, 16 Z values,
 * 16 rotations, 5 entries for ImapactList and 5 for BuffMonsterIdList. Load checks
 * DataProvider.IsDelayLoad. When it is set, Load reads only column 0 and stores the row, and the
 * first read of any list property calls Init to parse the remaining 74 columns. Otherwise Load
 * parses them at once and sets mIsInit, so the getters never call Init. The float columns are
 * parsed with the invariant culture, so a period is the decimal separator whatever the machine's
 * culture.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JuLingCopyScene : IDataUnit
    {

        /// <summary>
        /// Set by both load paths, so the Id getter and GetId never trigger Init.
        /// </summary>
        private int m_Id;

        /// <summary>
        /// False while parsing is pending in the delayed mode. It guards Init, which appends rather
        /// than replaces, so a second run would double every list.
        /// </summary>
        private bool mIsInit;

        /// <summary>
        /// Non-empty only between a delayed Load and the first list read. Init resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// Columns 1 to 16 in order, so index k holds column k + 1.
        /// </summary>
        private List<int> m_MonsterIDList = new List<int>();

        /// <summary>
        /// Holds 16 entries, one from each of the 16 triplets in columns 17 to 64.
        /// </summary>
        private List<float> m_MonsterPosXList = new List<float>();

        private List<float> m_MonsterPosZList = new List<float>();

        private List<float> m_MonsterRotationList = new List<float>();

        /// <summary>
        /// Columns 65 to 69 give 5 entries.
        /// </summary>
        private List<int> m_ImapactList = new List<int>();

        /// <summary>
        /// Columns 70 to 74 give 5 entries.
        /// </summary>
        private List<int> m_BuffMonsterIdList = new List<int>();

        /// <summary>
        /// 副本ID
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// 怪物的ID
        /// </summary>
        public List<int> MonsterIDList
        {
            // Reading any one of the six lists first parses all six, because Init fills them
            // together.
            get { if (!mIsInit) { Init(); } ; return m_MonsterIDList; }
            set { m_MonsterIDList = value; }
        }


        /// <summary>
        /// 怪物出生地的X坐标
        /// </summary>
        public List<float> MonsterPosXList
        {
            get { if (!mIsInit) { Init(); } ; return m_MonsterPosXList; }
            set { m_MonsterPosXList = value; }
        }


        /// <summary>
        /// 怪物出生点的Z坐标
        /// </summary>
        public List<float> MonsterPosZList
        {
            get { if (!mIsInit) { Init(); } ; return m_MonsterPosZList; }
            set { m_MonsterPosZList = value; }
        }


        /// <summary>
        /// 怪物的朝向
        /// </summary>
        public List<float> MonsterRotationList
        {
            get { if (!mIsInit) { Init(); } ; return m_MonsterRotationList; }
            set { m_MonsterRotationList = value; }
        }


        /// <summary>
        /// 路线ID
        /// </summary>
        public List<int> ImapactList
        {
            get { if (!mIsInit) { Init(); } ; return m_ImapactList; }
            set { m_ImapactList = value; }
        }


        /// <summary>
        /// 怪物加的BuffId
        /// </summary>
        public List<int> BuffMonsterIdList
        {
            get { if (!mIsInit) { Init(); } ; return m_BuffMonsterIdList; }
            set { m_BuffMonsterIdList = value; }
        }


        #region 实现自IDataUnit


        /// <summary>
        /// 载入一行数据
        /// </summary>
        /// <param name="dataRow">一行数据</param>
        public void Load(string dataRow)
        {
            // The flag is read per call, so the mode is fixed for this row when Load runs.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // For the row "301\t..." i is 3 and Substring gives "301". If the row has no tab,
                // i is -1 and Substring throws ArgumentOutOfRangeException.
                int i = dataRow.IndexOf('\t');
                string[] elements = dataRow.Substring(0, i).Split('\t');

                m_Id = int.Parse(elements[0]);

                // Leaves mIsInit false so the first list read calls Init.
                return;
            }

            // The row needs at least 75 fields, indices 0 to 74, or an index throws
            // IndexOutOfRangeException. Fields after 74 are ignored.
            string[] strs = dataRow.Split('\t');


            this.m_Id = int.Parse(strs[0]);
            // MonsterIDList[0] is column 1 and MonsterIDList[15] is column 16.
            m_MonsterIDList.Add(int.Parse(strs[1]));
            m_MonsterIDList.Add(int.Parse(strs[2]));
            m_MonsterIDList.Add(int.Parse(strs[3]));
            m_MonsterIDList.Add(int.Parse(strs[4]));
            m_MonsterIDList.Add(int.Parse(strs[5]));
            m_MonsterIDList.Add(int.Parse(strs[6]));
            m_MonsterIDList.Add(int.Parse(strs[7]));
            m_MonsterIDList.Add(int.Parse(strs[8]));
            m_MonsterIDList.Add(int.Parse(strs[9]));
            m_MonsterIDList.Add(int.Parse(strs[10]));
            m_MonsterIDList.Add(int.Parse(strs[11]));
            m_MonsterIDList.Add(int.Parse(strs[12]));
            m_MonsterIDList.Add(int.Parse(strs[13]));
            m_MonsterIDList.Add(int.Parse(strs[14]));
            m_MonsterIDList.Add(int.Parse(strs[15]));
            m_MonsterIDList.Add(int.Parse(strs[16]));
            // X, Z and rotation are added in the same order as the columns, to keep index k
            // aligned across the three lists. Reordering these lines breaks that pairing.
            m_MonsterPosXList.Add(float.Parse(strs[17], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[18], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[19], CultureInfo.InvariantCulture));
            // Triplet k reads X from column 17 + 3k, Z from 18 + 3k and rotation from 19 + 3k.
            // This one is k = 1, with columns 20, 21 and 22, and the last is k = 15, with columns
            // 62, 63 and 64.
            m_MonsterPosXList.Add(float.Parse(strs[20], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[21], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[22], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[24], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[25], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[26], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[27], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[28], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[29], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[30], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[31], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[32], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[33], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[34], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[35], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[36], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[37], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[38], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[39], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[40], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[41], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[42], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[43], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[44], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[45], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[46], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[47], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[48], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[49], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[50], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[51], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[52], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[53], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[54], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[55], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[56], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[57], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[58], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[59], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[60], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[61], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[62], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[63], CultureInfo.InvariantCulture));
            // After this line the X, Z and rotation lists hold 16 entries each, the same count as
            // MonsterIDList.
            m_MonsterRotationList.Add(float.Parse(strs[64], CultureInfo.InvariantCulture));
            // Five consecutive columns, 65 to 69, so ImapactList[k] is column 65 + k.
            m_ImapactList.Add(int.Parse(strs[65]));
            m_ImapactList.Add(int.Parse(strs[66]));
            m_ImapactList.Add(int.Parse(strs[67]));
            m_ImapactList.Add(int.Parse(strs[68]));
            m_ImapactList.Add(int.Parse(strs[69]));
            // BuffMonsterIdList[k] is column 70 + k, and column 74 is the last one the row must
            // contain.
            m_BuffMonsterIdList.Add(int.Parse(strs[70]));
            m_BuffMonsterIdList.Add(int.Parse(strs[71]));
            m_BuffMonsterIdList.Add(int.Parse(strs[72]));
            m_BuffMonsterIdList.Add(int.Parse(strs[73]));
            m_BuffMonsterIdList.Add(int.Parse(strs[74]));

            // Reached only if every parse above succeeded. A FormatException part way leaves the
            // lists partly filled with mIsInit still false.
            mIsInit = true;

        }



        /// <summary>
        /// 获取Id
        /// </summary>
        /// <returns>id</returns>
        public int GetId()
        {
            // Uses only the Id property, which does no lazy parsing.
            return this.Id;
        }
        #endregion


        /// <summary>
        /// Repeats the eager column mapping exactly, minus column 0, which Load already handled.
        /// The two copies must be changed together, or eager and delayed loading would give
        /// different lists.
        /// </summary>
        private void Init()
        {
            // dataRow still holds the full row here, because only Init clears it and mIsInit
            // blocks any second call.
            string[] strs = dataRow.Split('\t');

            m_MonsterIDList.Add(int.Parse(strs[1]));
            m_MonsterIDList.Add(int.Parse(strs[2]));
            m_MonsterIDList.Add(int.Parse(strs[3]));
            m_MonsterIDList.Add(int.Parse(strs[4]));
            m_MonsterIDList.Add(int.Parse(strs[5]));
            m_MonsterIDList.Add(int.Parse(strs[6]));
            m_MonsterIDList.Add(int.Parse(strs[7]));
            m_MonsterIDList.Add(int.Parse(strs[8]));
            m_MonsterIDList.Add(int.Parse(strs[9]));
            m_MonsterIDList.Add(int.Parse(strs[10]));
            m_MonsterIDList.Add(int.Parse(strs[11]));
            m_MonsterIDList.Add(int.Parse(strs[12]));
            m_MonsterIDList.Add(int.Parse(strs[13]));
            m_MonsterIDList.Add(int.Parse(strs[14]));
            m_MonsterIDList.Add(int.Parse(strs[15]));
            m_MonsterIDList.Add(int.Parse(strs[16]));
            m_MonsterPosXList.Add(float.Parse(strs[17], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[18], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[19], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[20], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[21], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[22], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[24], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[25], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[26], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[27], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[28], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[29], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[30], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[31], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[32], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[33], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[34], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[35], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[36], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[37], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[38], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[39], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[40], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[41], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[42], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[43], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[44], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[45], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[46], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[47], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[48], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[49], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[50], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[51], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[52], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[53], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[54], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[55], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[56], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[57], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[58], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[59], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[60], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[61], CultureInfo.InvariantCulture));
            m_MonsterPosXList.Add(float.Parse(strs[62], CultureInfo.InvariantCulture));
            m_MonsterPosZList.Add(float.Parse(strs[63], CultureInfo.InvariantCulture));
            m_MonsterRotationList.Add(float.Parse(strs[64], CultureInfo.InvariantCulture));
            m_ImapactList.Add(int.Parse(strs[65]));
            m_ImapactList.Add(int.Parse(strs[66]));
            m_ImapactList.Add(int.Parse(strs[67]));
            m_ImapactList.Add(int.Parse(strs[68]));
            m_ImapactList.Add(int.Parse(strs[69]));
            m_BuffMonsterIdList.Add(int.Parse(strs[70]));
            m_BuffMonsterIdList.Add(int.Parse(strs[71]));
            m_BuffMonsterIdList.Add(int.Parse(strs[72]));
            m_BuffMonsterIdList.Add(int.Parse(strs[73]));
            m_BuffMonsterIdList.Add(int.Parse(strs[74]));

            mIsInit = true;

            // Clearing the row releases the string. Splitting the empty string would give one
            // element, so a second Init would throw on strs[1].
            dataRow = string.Empty;

        }



    }
}
