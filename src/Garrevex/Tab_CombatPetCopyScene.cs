/*
 * Holds one row of a tab-separated table of at least 75 columns. Column 0 is the id, columns 1–16
 * are sixteen monster ids, and columns 17–64 are sixteen X/Z/rotation triples spread across three
 * float lists. Columns 65–74 are two more groups of five integers. Load parses everything at once,
 * unless DataProvider.IsDelayLoad is set; then it keeps the raw row and reads only the id. Every
 * getter except Id then calls Init on first use, which parses the same columns from the kept row,
 * sets mIsInit and drops the row. Load and Init use identical column indexes, so a layout change
 * must be made in both.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Each list starts empty and is filled only by Add. Its length comes from how many columns
	/// Load or Init read, not from the data: 16 ids, 16 entries in each float list, then 5 and 5.
	/// </summary>
	public class Tab_CombatPetCopyScene : IDataUnit
	{
		/// 序列号
		/// </summary>
		private int m_Id;

		/// 序列号
		/// </summary>
		public int Id
		{
			get
			{
				// Id has no Init check because both load paths set m_Id at once, so reading it
				// never forces the deferred parse.
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}

		/// 怪物ID
		/// </summary>
		private List<int> m_MonsterIDList = new List<int>();

		/// 怪物ID
		/// </summary>
		public List<int> MonsterIDList
		{
			get
            {
                // Under delayed loading, the first read of any non-id field triggers the full
                // parse of the kept row; after that, mIsInit makes this a plain field read.
                if (!mIsInit) { Init(); }

                return m_MonsterIDList;
			}

			set
            {
                // Assigning a list does not set mIsInit. Under delayed loading, the first later
                // read still runs Init, which adds the row's sixteen ids onto the list assigned
                // here.
                m_MonsterIDList = value;
			}
		}
		/// X坐标
		/// </summary>
		private List<float> m_MonsterPosXList = new List<float>();

		/// X坐标
		/// </summary>
		public List<float> MonsterPosXList
		{
			get
            {
                // Entry i comes from column 17 + 3i, matching entry i of the Z and rotation lists;
                // for example, i = 2 reads column 23.
                if (!mIsInit) { Init(); }

                return m_MonsterPosXList;
			}

			set
            {
                m_MonsterPosXList = value;
			}
		}
		/// Z坐标
		/// </summary>
		private List<float> m_MonsterPosZList = new List<float>();

		/// Z坐标
		/// </summary>
		public List<float> MonsterPosZList
		{
			get
            {
                // Entry i comes from column 18 + 3i; for example, i = 2 reads column 24.
                if (!mIsInit) { Init(); }

                return m_MonsterPosZList;
			}

			set
            {
                m_MonsterPosZList = value;
			}
		}
		/// 朝向
		/// </summary>
		private List<float> m_MonsterRotationList = new List<float>();

		/// 朝向
		/// </summary>
		public List<float> MonsterRotationList
		{
			get
            {
                // Entry i comes from column 19 + 3i; the last entry, i = 15, reads column 64.
                if (!mIsInit) { Init(); }

                return m_MonsterRotationList;
			}

			set
            {
                m_MonsterRotationList = value;
			}
		}
		/// 组队关卡是否受友方影响(1/0)
		/// </summary>
		private List<int> m_ImapactList = new List<int>();

		/// 组队关卡是否受友方影响(1/0)
		/// </summary>
		public List<int> ImapactList
		{
			get
            {
                // Five integers from columns 65–69, in column order. The parse does not check that
                // they are 0 or 1, so any integer is stored.
                if (!mIsInit) { Init(); }

                return m_ImapactList;
			}

			set
            {
                m_ImapactList = value;
			}
		}
		/// 怪物ID
		/// </summary>
		private List<int> m_BuffMonsterIdList = new List<int>();

		/// 怪物ID
		/// </summary>
		public List<int> BuffMonsterIdList
		{
			get
            {
                // Five integers from columns 70–74, the last columns either parse reads; any
                // columns after 74 are ignored.
                if (!mIsInit) { Init(); }

                return m_BuffMonsterIdList;
			}

			set
            {
                m_BuffMonsterIdList = value;
			}
		}

        /// <summary>
        /// False until a full parse has finished. The getters check it, and the setters never
        /// change it.
        /// </summary>
        bool mIsInit;

        /// <summary>
        /// The raw row, kept only in delayed mode; it is empty after Init or when Load parsed
        /// eagerly.
        /// </summary>
        string dataRow = string.Empty;

		/// <summary>
		/// The lists are never cleared, so a second eager call on the same instance appends another
		/// sixteen ids, sixteen triples and ten integers.
		/// </summary>
		public void Load(string dataRow)
		{    
            // The flag is read at load time, so each row keeps the mode that was in force when it
            // was loaded.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. A row without a tab makes
                // IndexOf return -1, and Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// A row with fewer than 75 fields throws IndexOutOfRangeException partway through,
			// leaving the lists filled up to the failing column and mIsInit false. An empty or
			// non-numeric field throws FormatException from Parse.
			string[] dRow = dataRow.Split('\t');

			m_Id = Int32.Parse(dRow[0]);

			// Columns 1–16 go to the id list in order, so list index i holds column i + 1.
			m_MonsterIDList.Add(Int32.Parse(dRow[1]));
			m_MonsterIDList.Add(Int32.Parse(dRow[2]));
			m_MonsterIDList.Add(Int32.Parse(dRow[3]));
			m_MonsterIDList.Add(Int32.Parse(dRow[4]));
			m_MonsterIDList.Add(Int32.Parse(dRow[5]));
			m_MonsterIDList.Add(Int32.Parse(dRow[6]));
			m_MonsterIDList.Add(Int32.Parse(dRow[7]));
			m_MonsterIDList.Add(Int32.Parse(dRow[8]));
			m_MonsterIDList.Add(Int32.Parse(dRow[9]));
			m_MonsterIDList.Add(Int32.Parse(dRow[10]));
			m_MonsterIDList.Add(Int32.Parse(dRow[11]));
			m_MonsterIDList.Add(Int32.Parse(dRow[12]));
			m_MonsterIDList.Add(Int32.Parse(dRow[13]));
			m_MonsterIDList.Add(Int32.Parse(dRow[14]));
			m_MonsterIDList.Add(Int32.Parse(dRow[15]));
			m_MonsterIDList.Add(Int32.Parse(dRow[16]));
			// From column 17 on, the floats come in triples of X, Z and rotation. Each triple adds
			// one entry to each of the three lists, so the lists stay the same length. The
			// invariant culture makes the parse independent of the machine's locale.
			m_MonsterPosXList.Add(Single.Parse(dRow[17], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[18], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[19], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[20], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[21], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[22], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[23], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[24], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[25], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[26], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[27], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[28], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[29], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[30], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[31], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[32], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[33], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[34], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[35], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[36], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[37], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[38], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[39], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[40], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[41], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[42], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[43], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[44], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[45], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[46], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[47], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[48], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[49], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[50], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[51], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[52], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[53], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[54], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[55], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[56], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[57], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[58], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[59], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[60], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[61], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[62], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[63], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[64], CultureInfo.InvariantCulture));
			// Columns 65–69 fill ImapactList and columns 70–74 fill BuffMonsterIdList, each in
			// column order.
			m_ImapactList.Add(Int32.Parse(dRow[65]));
			m_ImapactList.Add(Int32.Parse(dRow[66]));
			m_ImapactList.Add(Int32.Parse(dRow[67]));
			m_ImapactList.Add(Int32.Parse(dRow[68]));
			m_ImapactList.Add(Int32.Parse(dRow[69]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[70]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[71]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[72]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[73]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[74]));

            // Set last, so an exception in any parse above leaves the flag false.
            mIsInit = true;
        }

        /// <summary>
        /// Goes through the Id property, which both load paths fill, so it works on a delay-loaded
        /// row without parsing the rest.
        /// </summary>
        public int GetId()
        {
			return Id;
        }

        /// <summary>
        /// Re-splits the kept row and reads exactly the columns Load reads from column 1 onward. It
        /// skips column 0 because m_Id is already set, and its column list must stay identical to
        /// Load's.
        /// </summary>
        void Init()
        {
            // A parse failure here propagates out of the getter that called Init. mIsInit stays
            // false, so the next read retries Init and appends again to any entries already added.
            string[] dRow = dataRow.Split('\t');

			m_MonsterIDList.Add(Int32.Parse(dRow[1]));
			m_MonsterIDList.Add(Int32.Parse(dRow[2]));
			m_MonsterIDList.Add(Int32.Parse(dRow[3]));
			m_MonsterIDList.Add(Int32.Parse(dRow[4]));
			m_MonsterIDList.Add(Int32.Parse(dRow[5]));
			m_MonsterIDList.Add(Int32.Parse(dRow[6]));
			m_MonsterIDList.Add(Int32.Parse(dRow[7]));
			m_MonsterIDList.Add(Int32.Parse(dRow[8]));
			m_MonsterIDList.Add(Int32.Parse(dRow[9]));
			m_MonsterIDList.Add(Int32.Parse(dRow[10]));
			m_MonsterIDList.Add(Int32.Parse(dRow[11]));
			m_MonsterIDList.Add(Int32.Parse(dRow[12]));
			m_MonsterIDList.Add(Int32.Parse(dRow[13]));
			m_MonsterIDList.Add(Int32.Parse(dRow[14]));
			m_MonsterIDList.Add(Int32.Parse(dRow[15]));
			m_MonsterIDList.Add(Int32.Parse(dRow[16]));
			m_MonsterPosXList.Add(Single.Parse(dRow[17], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[18], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[19], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[20], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[21], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[22], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[23], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[24], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[25], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[26], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[27], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[28], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[29], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[30], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[31], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[32], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[33], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[34], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[35], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[36], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[37], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[38], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[39], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[40], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[41], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[42], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[43], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[44], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[45], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[46], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[47], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[48], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[49], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[50], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[51], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[52], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[53], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[54], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[55], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[56], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[57], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[58], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[59], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[60], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[61], CultureInfo.InvariantCulture));
			m_MonsterPosXList.Add(Single.Parse(dRow[62], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[63], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[64], CultureInfo.InvariantCulture));
			m_ImapactList.Add(Int32.Parse(dRow[65]));
			m_ImapactList.Add(Int32.Parse(dRow[66]));
			m_ImapactList.Add(Int32.Parse(dRow[67]));
			m_ImapactList.Add(Int32.Parse(dRow[68]));
			m_ImapactList.Add(Int32.Parse(dRow[69]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[70]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[71]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[72]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[73]));
			m_BuffMonsterIdList.Add(Int32.Parse(dRow[74]));

            // Marking the row done and dropping the raw text together means Init runs at most once
            // after a successful parse, and the row string can be freed.
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
