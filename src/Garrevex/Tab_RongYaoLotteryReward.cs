/*
 * Turns one tab-separated text row into seven integer fields. Load either parses every column at
 * once or, when DataProvider.IsDelayLoad is true, keeps the raw text and parses only the leading
 * ID. In the delayed case the first read of any other property calls Init, which parses the stored
 * text, sets mIsInit and drops the text.
 */
using System;

namespace Garrevex
{
	public class Tab_RongYaoLotteryReward : IDataUnit
	{
		/// <summary>
		/// Reads m_ID with no Init check, so under delayed loading the row can be looked up by ID
		/// while its other columns stay unparsed.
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

		public int RewardIndex
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RewardIndex;
            }
            // Assigning does not set mIsInit, so under delayed loading the next get still runs
            // Init and overwrites this value with column 1 of the stored row.
            set
            {
                m_RewardIndex = value;
            }
		}

		public int parmsec
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_parmsec;
            }
            set
            {
                m_parmsec = value;
            }
		}

		public int PointLimit
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_PointLimit;
            }
            set
            {
                m_PointLimit = value;
            }
		}

		public int ItemID
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemID;
            }
            set
            {
                m_ItemID = value;
            }
		}

		public int ItemCount
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;
            }
		}

		public int Index
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_Index;
            }
            set
            {
                m_Index = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab, so "12\t3\t..." gives ID 12. A row
                // with no tab makes IndexOf return -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Columns 0 to 6 are read by position. Fewer than seven columns throws
			// IndexOutOfRangeException, and extra columns are ignored. int.Parse throws on
			// non-numeric or out-of-range text.
			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							m_RewardIndex = int.Parse(lines[1]);
				m_parmsec = int.Parse(lines[2]);
				m_PointLimit = int.Parse(lines[3]);
				m_ItemID = int.Parse(lines[4]);
				m_ItemCount = int.Parse(lines[5]);
				m_Index = int.Parse(lines[6]);

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		private int m_RewardIndex;
		private int m_parmsec;
		private int m_PointLimit;
		private int m_ItemID;
		private int m_ItemCount;
		private int m_Index;
		private string dataRow = string.Empty;

		private void Init()
        {
            // If Load was never called, dataRow is empty, Split returns one element, and lines[1]
            // throws.
            string[] lines = dataRow.Split('\t');
                        m_RewardIndex = int.Parse(lines[1]);
            m_parmsec = int.Parse(lines[2]);
            m_PointLimit = int.Parse(lines[3]);
            m_ItemID = int.Parse(lines[4]);
            m_ItemCount = int.Parse(lines[5]);
            m_Index = int.Parse(lines[6]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    public class Tab_RongYaoLotteryRewardProvider : DataInstance<Tab_RongYaoLotteryReward>{ }
}
