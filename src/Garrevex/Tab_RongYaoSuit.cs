/*
 * Parses one tab-separated row of 26 columns into an ID, three strings, one integer and four
 * integer lists. Load fills every field at once, unless DataProvider.IsDelayLoad is true. In that
 * case Load keeps the raw text and reads only the ID, and the first read of any other property
 * runs Init to parse the rest. Init and eager Load use the same column-to-field mapping.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RongYaoSuit : IDataUnit
	{
		/// <summary>
		/// Has no Init check, so reading Id or calling GetId leaves a delayed row unparsed.
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		public string SuitName
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_SuitName;
            }
            set
            {
                m_SuitName = value;
            }
		}

		public string NameSprite
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_NameSprite;
            }
            set
            {
                m_NameSprite = value;
            }
		}

		/// <summary>
		/// Returns the stored List itself rather than a copy, so a caller that edits it changes
		/// this row's data. Under delayed loading, a list assigned here before the first Init gets
		/// the six parsed values appended to it.
		/// </summary>
		public List<int> TotalFakeObjIDList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_TotalFakeObjIDList;
            }
            set
            {
                m_TotalFakeObjIDList = value;
            }
		}

		public int SkillID
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_SkillID;
            }
            set
            {
                m_SkillID = value;
            }
		}

		public string Background
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_Background;
            }
            set
            {
                m_Background = value;
            }
		}

		public List<int> MenPaiWeaponList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_MenPaiWeaponList;
            }
            set
            {
                m_MenPaiWeaponList = value;
            }
		}

		public List<int> MenPaiClothesList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_MenPaiClothesList;
            }
            set
            {
                m_MenPaiClothesList = value;
            }
		}

		public List<int> ItemIdList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemIdList;
            }
            set
            {
                m_ItemIdList = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row without any tab throws
                // in Substring, because IndexOf returns -1.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_Id = int.Parse (lines [0]);
							// Columns 1, 2 and 10 are kept as raw strings, without trimming or
							// checks. All other columns go through int.Parse, which throws on text
							// that is not a whole number.
							m_SuitName = lines[1];
				m_NameSprite = lines[2];
				// Columns 3 to 8 fill this list in order, so TotalFakeObjIDList[k] comes from
				// lines[k + 3]. For example, index 5 reads column 8.
				m_TotalFakeObjIDList.Add(int.Parse(lines[3]));
				m_TotalFakeObjIDList.Add(int.Parse(lines[4]));
				m_TotalFakeObjIDList.Add(int.Parse(lines[5]));
				m_TotalFakeObjIDList.Add(int.Parse(lines[6]));
				m_TotalFakeObjIDList.Add(int.Parse(lines[7]));
				m_TotalFakeObjIDList.Add(int.Parse(lines[8]));
				m_SkillID = int.Parse(lines[9]);
				m_Background = lines[10];
				// Columns 11 to 16 give six entries, and columns 17 to 22 give the next list's
				// six. Index k of MenPaiWeaponList is column 11 + k, and index k of
				// MenPaiClothesList is column 17 + k.
				m_MenPaiWeaponList.Add(int.Parse(lines[11]));
				m_MenPaiWeaponList.Add(int.Parse(lines[12]));
				m_MenPaiWeaponList.Add(int.Parse(lines[13]));
				m_MenPaiWeaponList.Add(int.Parse(lines[14]));
				m_MenPaiWeaponList.Add(int.Parse(lines[15]));
				m_MenPaiWeaponList.Add(int.Parse(lines[16]));
				m_MenPaiClothesList.Add(int.Parse(lines[17]));
				m_MenPaiClothesList.Add(int.Parse(lines[18]));
				m_MenPaiClothesList.Add(int.Parse(lines[19]));
				m_MenPaiClothesList.Add(int.Parse(lines[20]));
				m_MenPaiClothesList.Add(int.Parse(lines[21]));
				m_MenPaiClothesList.Add(int.Parse(lines[22]));
				// Columns 23 to 25 give three entries, so a row needs at least 26 columns, or the
				// lookup of lines[25] throws.
				m_ItemIdList.Add(int.Parse(lines[23]));
				m_ItemIdList.Add(int.Parse(lines[24]));
				m_ItemIdList.Add(int.Parse(lines[25]));

            mIsInit = true;
		}
		public int GetId()
		{
			return Id;
		}
		private int m_Id;
		private string m_SuitName;
		private string m_NameSprite;
		/// <summary>
		/// The lists are created with the object and only appended to by Load and Init. A list
		/// holds its expected count only after exactly one parse of the row.
		/// </summary>
		private List<int> m_TotalFakeObjIDList = new List<int>();
		private int m_SkillID;
		private string m_Background;
		private List<int> m_MenPaiWeaponList = new List<int>();
		private List<int> m_MenPaiClothesList = new List<int>();
		private List<int> m_ItemIdList = new List<int>();
		/// <summary>
		/// Holds the unparsed text between a delayed Load and the first Init, and is empty
		/// otherwise.
		/// </summary>
		private string dataRow = string.Empty;

		private void Init()
        {
            // The column indexes here must match the eager branch of Load. Otherwise, the values a
            // property returns depend on whether delayed loading was on.
            string[] lines = dataRow.Split('\t');
                        m_SuitName = lines[1];
            m_NameSprite = lines[2];
            m_TotalFakeObjIDList.Add(int.Parse(lines[3]));
            m_TotalFakeObjIDList.Add(int.Parse(lines[4]));
            m_TotalFakeObjIDList.Add(int.Parse(lines[5]));
            m_TotalFakeObjIDList.Add(int.Parse(lines[6]));
            m_TotalFakeObjIDList.Add(int.Parse(lines[7]));
            m_TotalFakeObjIDList.Add(int.Parse(lines[8]));
            m_SkillID = int.Parse(lines[9]);
            m_Background = lines[10];
            m_MenPaiWeaponList.Add(int.Parse(lines[11]));
            m_MenPaiWeaponList.Add(int.Parse(lines[12]));
            m_MenPaiWeaponList.Add(int.Parse(lines[13]));
            m_MenPaiWeaponList.Add(int.Parse(lines[14]));
            m_MenPaiWeaponList.Add(int.Parse(lines[15]));
            m_MenPaiWeaponList.Add(int.Parse(lines[16]));
            m_MenPaiClothesList.Add(int.Parse(lines[17]));
            m_MenPaiClothesList.Add(int.Parse(lines[18]));
            m_MenPaiClothesList.Add(int.Parse(lines[19]));
            m_MenPaiClothesList.Add(int.Parse(lines[20]));
            m_MenPaiClothesList.Add(int.Parse(lines[21]));
            m_MenPaiClothesList.Add(int.Parse(lines[22]));
            m_ItemIdList.Add(int.Parse(lines[23]));
            m_ItemIdList.Add(int.Parse(lines[24]));
            m_ItemIdList.Add(int.Parse(lines[25]));
            mIsInit = true;
            // Dropping the text after parsing releases it. Because mIsInit is now true, no later
            // getter reaches Init again.
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    /// <summary>
    /// Declares no members of its own. It is DataInstance specialized to this row type.
    /// </summary>
    public class Tab_RongYaoSuitProvider : DataInstance<Tab_RongYaoSuit>{ }
}
