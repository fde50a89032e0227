/*
 * Reads one tab-separated row into an Id, two ints and five item id and count pairs, split across
 * two parallel lists. Load follows DataProvider.IsDelayLoad. Either it parses columns 1 to 12 at
 * once, or it stores the row after reading column 0 and lets the first read of charLv, MailId or
 * either list call Init. mIsInit records which case applies, and Init clears the stored row when
 * it finishes.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_LevelGift : IDataUnit
    {

        private int m_Id;

        /// <summary>
        /// Column 1. In the delayed mode the field stays 0 until Init, but the charLv getter runs
        /// Init first, so callers always see the parsed value.
        /// </summary>
        private int m_charLv;

        /// <summary>
        /// Column 2, loaded in the same lazy way as charLv.
        /// </summary>
        private int m_MailId;

        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// Columns 3, 5, 7, 9 and 11 give 5 entries.
        /// </summary>
        private List<int> m_RewardItemIdList = new List<int>();

        /// <summary>
        /// Columns 4, 6, 8, 10 and 12 give 5 entries, so index k pairs with RewardItemIdList[k].
        /// </summary>
        private List<int> m_RewardItemNumList = new List<int>();

        /// <summary>
        /// 索引
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// 玩家的等级
        /// </summary>
        public int charLv
        {
            // Scalar properties are lazy too. Reading charLv first also fills MailId and both
            // lists.
            get { if (!mIsInit) { Init(); } ; return m_charLv; }
            set { m_charLv = value; }
        }


        /// <summary>
        /// 邮件的ID
        /// </summary>
        public int MailId
        {
            get { if (!mIsInit) { Init(); } ; return m_MailId; }
            set { m_MailId = value; }
        }


        /// <summary>
        /// 奖励物品列表
        /// </summary>
        public List<int> RewardItemIdList
        {
            get { if (!mIsInit) { Init(); } ; return m_RewardItemIdList; }
            set { m_RewardItemIdList = value; }
        }


        /// <summary>
        /// 奖励物品的数量列表，道具Id为null的话，对应数量必须为0
        /// </summary>
        public List<int> RewardItemNumList
        {
            get { if (!mIsInit) { Init(); } ; return m_RewardItemNumList; }
            set { m_RewardItemNumList = value; }
        }


        #region 实现自IDataUnit


        /// <summary>
        /// 载入一行数据
        /// </summary>
        /// <param name="dataRow">一行数据</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // A row with no tab gives i = -1, and Substring throws
                // ArgumentOutOfRangeException.
                int i = dataRow.IndexOf('\t');
                string[] elements = dataRow.Substring(0, i).Split('\t');

                m_Id = int.Parse(elements[0]);

                return;
            }

            // The row needs at least 13 fields, indices 0 to 12. Fields after that are ignored.
            string[] strs = dataRow.Split('\t');


            this.m_Id = int.Parse(strs[0]);
            m_charLv = int.Parse(strs[1]);
            m_MailId = int.Parse(strs[2]);
            // Pair k takes the id from column 3 + 2k and the count from 4 + 2k. For example, k = 4
            // reads columns 11 and 12.
            m_RewardItemIdList.Add(int.Parse(strs[3]));
            m_RewardItemNumList.Add(int.Parse(strs[4]));
            m_RewardItemIdList.Add(int.Parse(strs[5]));
            m_RewardItemNumList.Add(int.Parse(strs[6]));
            m_RewardItemIdList.Add(int.Parse(strs[7]));
            m_RewardItemNumList.Add(int.Parse(strs[8]));
            m_RewardItemIdList.Add(int.Parse(strs[9]));
            m_RewardItemNumList.Add(int.Parse(strs[10]));
            m_RewardItemIdList.Add(int.Parse(strs[11]));
            m_RewardItemNumList.Add(int.Parse(strs[12]));

            mIsInit = true;

        }



        /// <summary>
        /// 获取Id
        /// </summary>
        /// <returns>id</returns>
        public int GetId()
        {
            return this.Id;
        }
        #endregion


        /// <summary>
        /// Uses the same mapping as the eager branch of Load, without column 0. Only the getters
        /// call it, while mIsInit is false.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');

            m_charLv = int.Parse(strs[1]);
            m_MailId = int.Parse(strs[2]);
            m_RewardItemIdList.Add(int.Parse(strs[3]));
            m_RewardItemNumList.Add(int.Parse(strs[4]));
            m_RewardItemIdList.Add(int.Parse(strs[5]));
            m_RewardItemNumList.Add(int.Parse(strs[6]));
            m_RewardItemIdList.Add(int.Parse(strs[7]));
            m_RewardItemNumList.Add(int.Parse(strs[8]));
            m_RewardItemIdList.Add(int.Parse(strs[9]));
            m_RewardItemNumList.Add(int.Parse(strs[10]));
            m_RewardItemIdList.Add(int.Parse(strs[11]));
            m_RewardItemNumList.Add(int.Parse(strs[12]));

            mIsInit = true;

            // Once this is cleared, only the mIsInit check keeps the empty row from being split
            // again, where strs[1] would throw.
            dataRow = string.Empty;

        }



    }
}
