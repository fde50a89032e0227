/*
 * Parses one tab-separated row of 38 columns into five integers and two parallel lists of sixteen
 * integers each. Load reads every column at once, or, under DataProvider.IsDelayLoad, stores the
 * text and reads only the ID. Any other getter then runs Init on its first call. Init parses with
 * the same mapping, sets mIsInit and clears the text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RunesTreasureBase : IDataUnit
	{
		/// <summary>
		/// No Init check, so reading ID or calling GetId keeps a delayed row unparsed.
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

		public int BaseCount
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_BaseCount;
            }
            set
            {
                m_BaseCount = value;
            }
		}

		public int MustGetCount
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_MustGetCount;
            }
            set
            {
                m_MustGetCount = value;
            }
		}

		public int AddRandom
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_AddRandom;
            }
            set
            {
                m_AddRandom = value;
            }
		}

		public int TowerId
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_TowerId;
            }
            set
            {
                m_TowerId = value;
            }
		}

		public int GetFirstPercent
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_GetFirstPercent;
            }
            set
            {
                m_GetFirstPercent = value;
            }
		}

		/// <summary>
		/// Returns the live List. Entry k lines up with WeightList[k], so edits to one list without
		/// the other break that pairing.
		/// </summary>
		public List<int> ItemList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemList;
            }
            set
            {
                m_ItemList = value;
            }
		}

		public List<int> WeightList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_WeightList;
            }
            set
            {
                m_WeightList = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab. A row with no tab throws, since
                // IndexOf returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							// Columns 1 to 5 are the five single integers, in declaration order.
							// Any of them that is not a whole number makes int.Parse throw.
							m_BaseCount = int.Parse(lines[1]);
				m_MustGetCount = int.Parse(lines[2]);
				m_AddRandom = int.Parse(lines[3]);
				m_TowerId = int.Parse(lines[4]);
				m_GetFirstPercent = int.Parse(lines[5]);
				// Columns 6 to 37 alternate between item and weight, so ItemList[k] is column 6 +
				// 2k and WeightList[k] is column 7 + 2k. For example, k = 3 reads columns 12 and
				// 13.
				m_ItemList.Add(int.Parse(lines[6]));
				m_WeightList.Add(int.Parse(lines[7]));
				m_ItemList.Add(int.Parse(lines[8]));
				m_WeightList.Add(int.Parse(lines[9]));
				m_ItemList.Add(int.Parse(lines[10]));
				m_WeightList.Add(int.Parse(lines[11]));
				m_ItemList.Add(int.Parse(lines[12]));
				m_WeightList.Add(int.Parse(lines[13]));
				m_ItemList.Add(int.Parse(lines[14]));
				m_WeightList.Add(int.Parse(lines[15]));
				m_ItemList.Add(int.Parse(lines[16]));
				m_WeightList.Add(int.Parse(lines[17]));
				m_ItemList.Add(int.Parse(lines[18]));
				m_WeightList.Add(int.Parse(lines[19]));
				m_ItemList.Add(int.Parse(lines[20]));
				m_WeightList.Add(int.Parse(lines[21]));
				m_ItemList.Add(int.Parse(lines[22]));
				m_WeightList.Add(int.Parse(lines[23]));
				m_ItemList.Add(int.Parse(lines[24]));
				m_WeightList.Add(int.Parse(lines[25]));
				m_ItemList.Add(int.Parse(lines[26]));
				m_WeightList.Add(int.Parse(lines[27]));
				m_ItemList.Add(int.Parse(lines[28]));
				m_WeightList.Add(int.Parse(lines[29]));
				m_ItemList.Add(int.Parse(lines[30]));
				m_WeightList.Add(int.Parse(lines[31]));
				m_ItemList.Add(int.Parse(lines[32]));
				m_WeightList.Add(int.Parse(lines[33]));
				m_ItemList.Add(int.Parse(lines[34]));
				m_WeightList.Add(int.Parse(lines[35]));
				m_ItemList.Add(int.Parse(lines[36]));
				// The last pair is k = 15, at columns 36 and 37. A row needs at least 38 columns,
				// or this read throws.
				m_WeightList.Add(int.Parse(lines[37]));

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		private int m_BaseCount;
		private int m_MustGetCount;
		private int m_AddRandom;
		private int m_TowerId;
		private int m_GetFirstPercent;
		/// <summary>
		/// Both lists are only appended to by Load and Init, so each holds sixteen entries after a
		/// single parse of the row.
		/// </summary>
		private List<int> m_ItemList = new List<int>();
		private List<int> m_WeightList = new List<int>();
		/// <summary>
		/// Holds the raw row only between a delayed Load and the first Init.
		/// </summary>
		private string dataRow = string.Empty;

		private void Init()
        {
            // If Load never ran, dataRow is empty, Split yields a single element, and lines[1]
            // throws.
            string[] lines = dataRow.Split('\t');
                        m_BaseCount = int.Parse(lines[1]);
            m_MustGetCount = int.Parse(lines[2]);
            m_AddRandom = int.Parse(lines[3]);
            m_TowerId = int.Parse(lines[4]);
            m_GetFirstPercent = int.Parse(lines[5]);
            // Keeps the same item/weight alternation as Load, so ItemList and WeightList end up
            // equal in length and index-aligned.
            m_ItemList.Add(int.Parse(lines[6]));
            m_WeightList.Add(int.Parse(lines[7]));
            m_ItemList.Add(int.Parse(lines[8]));
            m_WeightList.Add(int.Parse(lines[9]));
            m_ItemList.Add(int.Parse(lines[10]));
            m_WeightList.Add(int.Parse(lines[11]));
            m_ItemList.Add(int.Parse(lines[12]));
            m_WeightList.Add(int.Parse(lines[13]));
            m_ItemList.Add(int.Parse(lines[14]));
            m_WeightList.Add(int.Parse(lines[15]));
            m_ItemList.Add(int.Parse(lines[16]));
            m_WeightList.Add(int.Parse(lines[17]));
            m_ItemList.Add(int.Parse(lines[18]));
            m_WeightList.Add(int.Parse(lines[19]));
            m_ItemList.Add(int.Parse(lines[20]));
            m_WeightList.Add(int.Parse(lines[21]));
            m_ItemList.Add(int.Parse(lines[22]));
            m_WeightList.Add(int.Parse(lines[23]));
            m_ItemList.Add(int.Parse(lines[24]));
            m_WeightList.Add(int.Parse(lines[25]));
            m_ItemList.Add(int.Parse(lines[26]));
            m_WeightList.Add(int.Parse(lines[27]));
            m_ItemList.Add(int.Parse(lines[28]));
            m_WeightList.Add(int.Parse(lines[29]));
            m_ItemList.Add(int.Parse(lines[30]));
            m_WeightList.Add(int.Parse(lines[31]));
            m_ItemList.Add(int.Parse(lines[32]));
            m_WeightList.Add(int.Parse(lines[33]));
            m_ItemList.Add(int.Parse(lines[34]));
            m_WeightList.Add(int.Parse(lines[35]));
            m_ItemList.Add(int.Parse(lines[36]));
            m_WeightList.Add(int.Parse(lines[37]));
            mIsInit = true;
            // Clearing the text after setting mIsInit keeps Init from running again on this row.
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    /// <summary>
    /// Declares nothing of its own. It is DataInstance specialized to this row type.
    /// </summary>
    public class Tab_RunesTreasureBaseProvider : DataInstance<Tab_RunesTreasureBase>{ }
}
