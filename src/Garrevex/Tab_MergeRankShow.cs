/*
 * Holds one row of eight tab-separated columns keyed by ID: a title string, four integer columns,
 * an icon string and one more integer. Load parses every column, or in delay mode keeps the line
 * and parses only ID. In delay mode Init runs on the first read of any other property, then sets
 * mIsInit and drops the stored line.
 */
using UnityEngine;
using System;

namespace Garrevex
{
	public class Tab_MergeRankShow : IDataUnit
	{
        private int m_ID;
        private string m_Title;
        /// <summary>
        /// This and the other int columns apart from ID hold integers, not display strings; only
        /// Title and JumpBtnIcon are kept as raw text.
        /// </summary>
        private int m_TabText;
        private int m_ConsumeDes;
        private int m_RewardItemDes;
        private int m_TipTitleText;
        private string m_JumpBtnIcon;
        private int m_JumpBtnIconName;

		public int ID { get { return m_ID; } set { m_ID = value; } }

        /// <summary>排行Title</summary>
        public string Title { get { if (!mIsInit) { Init(); }; return m_Title; } set { m_Title = value; } } 

        /// <summary>标签</summary>
        public int TabText { get { if (!mIsInit) { Init(); }; return m_TabText; } set { m_TabText = value; } } 

        /// <summary>消费说明</summary>
        public int ConsumeDes { get { if (!mIsInit) { Init(); }; return m_ConsumeDes; } set { m_ConsumeDes = value; } } 

        /// <summary>奖励说明</summary>
        public int RewardItemDes { get { if (!mIsInit) { Init(); }; return m_RewardItemDes; } set { m_RewardItemDes = value; } } 

        /// <summary>获奖规则</summary>
        public int TipTitleText { get { if (!mIsInit) { Init(); }; return m_TipTitleText; } set { m_TipTitleText = value; } } 

        /// <summary>跳转按钮Icon</summary>
        public string JumpBtnIcon { get { if (!mIsInit) { Init(); }; return m_JumpBtnIcon; } set { m_JumpBtnIcon = value; } } 

        /// <summary>跳转按钮Icon名称</summary>
        public int JumpBtnIconName { get { if (!mIsInit) { Init(); }; return m_JumpBtnIconName; } set { m_JumpBtnIconName = value; } } 

		/// <summary>
		/// Column order: ID, Title, TabText, ConsumeDes, RewardItemDes, TipTitleText, JumpBtnIcon,
		/// JumpBtnIconName. Columns 1 and 6 are stored as raw text and the rest go through
		/// int.Parse, so an empty numeric cell throws FormatException.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "5\tTitle\t..." the first tab is at index 1 and ID becomes 5. A line without
                // a tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_ID = int.Parse(fields[0]);
                m_Title = fields[1];
                m_TabText = int.Parse(fields[2]);
                m_ConsumeDes = int.Parse(fields[3]);
                m_RewardItemDes = int.Parse(fields[4]);
                m_TipTitleText = int.Parse(fields[5]);
                m_JumpBtnIcon = fields[6];
                m_JumpBtnIconName = int.Parse(fields[7]);

                // Setting the flag keeps the getters from calling Init on the empty dataRow.
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return ID;
        }

        string dataRow = string.Empty;
        bool mIsInit = false;

        /// <summary>
        /// Repeats the eager mapping for columns 1 to 7; keep both in step when columns change.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_Title = fields[1];
            m_TabText = int.Parse(fields[2]);
            m_ConsumeDes = int.Parse(fields[3]);
            m_RewardItemDes = int.Parse(fields[4]);
            m_TipTitleText = int.Parse(fields[5]);
            m_JumpBtnIcon = fields[6];
            m_JumpBtnIconName = int.Parse(fields[7]);

            mIsInit = true;
            // After this the row cannot be reparsed. Setters do not set mIsInit, so in delay mode
            // a value set before the first read would be overwritten here.
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to this row type and adds no members.
	/// </summary>
	public class Tab_MergeRankShowProvider : DataInstance<Tab_MergeRankShow>
	{
	}
}
