/*
 * Parses one tab-separated row of 22 columns into integer settings and four parallel integer
 * lists. Load parses every column at once, or, under DataProvider.IsDelayLoad, stores the text and
 * parses only column 0. Each other getter then checks mIsInit and calls Init, which does the same
 * parse from the stored text and clears it. The lists are parallel: entry i of each list comes
 * from the same group of four columns.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RuneAttr : IDataUnit
	{
		/// <summary>
		/// Skips the Init check, so IDs are usable for lookup without parsing the remaining 21
		/// columns of a delayed row.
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

		public int LevelupType
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_LevelupType;
            }
            // Setting a value does not mark the row initialized. Under delayed loading, the first
            // get after this still calls Init, which overwrites it from column 1.
            set
            {
                m_LevelupType = value;
            }
		}

		public int JieupType
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_JieupType;
            }
            set
            {
                m_JieupType = value;
            }
		}

		public int Exp
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_Exp;
            }
            set
            {
                m_Exp = value;
            }
		}

		/// <summary>
		/// Exposes the live List, not a copy, so edits by callers persist in this row. Replacing it
		/// before a delayed Init means Init appends the two parsed IDs to the replacement list.
		/// </summary>
		public List<int> AttrIDList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIDList;
            }
            set
            {
                m_AttrIDList = value;
            }
		}

		public List<int> AttrValueList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
		}

		public List<int> AttrValueIncList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueIncList;
            }
            set
            {
                m_AttrValueIncList = value;
            }
		}

		public List<int> AttrValueJieIncList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueJieIncList;
            }
            set
            {
                m_AttrValueJieIncList = value;
            }
		}

		public int UnLockTowerId
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_UnLockTowerId;
            }
            set
            {
                m_UnLockTowerId = value;
            }
		}

		public int UnlockTowID
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_UnlockTowID;
            }
            set
            {
                m_UnlockTowID = value;
            }
		}

		public int RuneType
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneType;
            }
            set
            {
                m_RuneType = value;
            }
		}

		public int RuneComBatBaseValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneComBatBaseValue;
            }
            set
            {
                m_RuneComBatBaseValue = value;
            }
		}

		public int RuneLevelCombatValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneLevelCombatValue;
            }
            set
            {
                m_RuneLevelCombatValue = value;
            }
		}

		public int RuneJieCombatValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneJieCombatValue;
            }
            set
            {
                m_RuneJieCombatValue = value;
            }
		}

		public int RuneSkillBaseValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneSkillBaseValue;
            }
            set
            {
                m_RuneSkillBaseValue = value;
            }
		}

		public int RuneSkillLevelValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneSkillLevelValue;
            }
            set
            {
                m_RuneSkillLevelValue = value;
            }
		}

		public int RuneSkillJieValue
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_RuneSkillJieValue;
            }
            set
            {
                m_RuneSkillJieValue = value;
            }
		}

		public int PassiveSkillID
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_PassiveSkillID;
            }
            set
            {
                m_PassiveSkillID = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only the digits before the first tab. For "301\t2\t...", ID becomes 301. A
                // row with no tab makes IndexOf return -1, and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// The split keeps empty strings, so two adjacent tabs produce an empty column, and
			// int.Parse rejects it with FormatException.
			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							m_LevelupType = int.Parse(lines[1]);
				m_JieupType = int.Parse(lines[2]);
				m_Exp = int.Parse(lines[3]);
				// Columns 4 to 7 form the first attribute group and columns 8 to 11 the second.
				// AttrIDList[i], AttrValueList[i], AttrValueIncList[i] and AttrValueJieIncList[i]
				// all come from columns 4 + 4i to 7 + 4i. For i = 1, that is columns 8, 9, 10 and
				// 11.
				m_AttrIDList.Add(int.Parse(lines[4]));
				m_AttrValueList.Add(int.Parse(lines[5]));
				m_AttrValueIncList.Add(int.Parse(lines[6]));
				m_AttrValueJieIncList.Add(int.Parse(lines[7]));
				m_AttrIDList.Add(int.Parse(lines[8]));
				m_AttrValueList.Add(int.Parse(lines[9]));
				m_AttrValueIncList.Add(int.Parse(lines[10]));
				m_AttrValueJieIncList.Add(int.Parse(lines[11]));
				// Columns 12 to 21 are single integers read in order, so a row needs at least 22
				// columns. Any columns after 21 are ignored.
				m_UnLockTowerId = int.Parse(lines[12]);
				m_UnlockTowID = int.Parse(lines[13]);
				m_RuneType = int.Parse(lines[14]);
				m_RuneComBatBaseValue = int.Parse(lines[15]);
				m_RuneLevelCombatValue = int.Parse(lines[16]);
				m_RuneJieCombatValue = int.Parse(lines[17]);
				m_RuneSkillBaseValue = int.Parse(lines[18]);
				m_RuneSkillLevelValue = int.Parse(lines[19]);
				m_RuneSkillJieValue = int.Parse(lines[20]);
				// Column 21 is the last one read. A row that stops short of it throws
				// IndexOutOfRangeException when lines[21] is read.
				m_PassiveSkillID = int.Parse(lines[21]);

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		private int m_LevelupType;
		private int m_JieupType;
		private int m_Exp;
		/// <summary>
		/// Load and Init only append to these four lists. Each one holds two entries after a single
		/// parse, and every additional parse of the same instance adds two more.
		/// </summary>
		private List<int> m_AttrIDList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		private List<int> m_AttrValueIncList = new List<int>();
		private List<int> m_AttrValueJieIncList = new List<int>();
		private int m_UnLockTowerId;
		private int m_UnlockTowID;
		private int m_RuneType;
		private int m_RuneComBatBaseValue;
		private int m_RuneLevelCombatValue;
		private int m_RuneJieCombatValue;
		private int m_RuneSkillBaseValue;
		private int m_RuneSkillLevelValue;
		private int m_RuneSkillJieValue;
		private int m_PassiveSkillID;
		/// <summary>
		/// Keeps the raw row only while a delayed parse is pending. Init empties it once the
		/// columns are read.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Must produce the same fields as the eager branch of Load. When the two disagree, results
		/// depend on the DataProvider.IsDelayLoad setting at load time.
		/// </summary>
		private void Init()
        {
            // If no text was stored, because Load was never called, Split returns one empty
            // element, and lines[1] throws on the first getter.
            string[] lines = dataRow.Split('\t');
                        m_LevelupType = int.Parse(lines[1]);
            m_JieupType = int.Parse(lines[2]);
            m_Exp = int.Parse(lines[3]);
            // Same interleaving as in Load: a group of four columns feeds one entry in each of the
            // four lists.
            m_AttrIDList.Add(int.Parse(lines[4]));
            m_AttrValueList.Add(int.Parse(lines[5]));
            m_AttrValueIncList.Add(int.Parse(lines[6]));
            m_AttrValueJieIncList.Add(int.Parse(lines[7]));
            m_AttrIDList.Add(int.Parse(lines[8]));
            m_AttrValueList.Add(int.Parse(lines[9]));
            m_AttrValueIncList.Add(int.Parse(lines[10]));
            m_AttrValueJieIncList.Add(int.Parse(lines[11]));
            m_UnLockTowerId = int.Parse(lines[12]);
            m_UnlockTowID = int.Parse(lines[13]);
            m_RuneType = int.Parse(lines[14]);
            m_RuneComBatBaseValue = int.Parse(lines[15]);
            m_RuneLevelCombatValue = int.Parse(lines[16]);
            m_RuneJieCombatValue = int.Parse(lines[17]);
            m_RuneSkillBaseValue = int.Parse(lines[18]);
            m_RuneSkillLevelValue = int.Parse(lines[19]);
            m_RuneSkillJieValue = int.Parse(lines[20]);
            m_PassiveSkillID = int.Parse(lines[21]);
            mIsInit = true;
            // Clearing the text after mIsInit is set means Init cannot run twice on the same row
            // text.
            dataRow = string.Empty;
        }
        /// <summary>
        /// Starts false, and becomes true only after a full parse in Load or Init. A delayed Load
        /// leaves it false.
        /// </summary>
        private bool mIsInit = false;
    }
    /// <summary>
    /// Declares no members. It only specializes DataInstance for this row type.
    /// </summary>
    public class Tab_RuneAttrProvider : DataInstance<Tab_RuneAttr>{ }
}
