/*
 * Holds one row of a tab-separated table of at least 22 columns: an id, a name string, then five
 * groups of four columns. Each group is an integer monster id followed by X, Z and rotation
 * floats. Load parses the whole row at once, or under DataProvider.IsDelayLoad keeps the raw text
 * and parses only the id. Any other getter then calls Init, which reads columns 1–21 from the kept
 * row, sets mIsInit and drops the row.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_CopySceneCard : IDataUnit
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
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}

		/// 名称
		/// </summary>
		private string m_Name;

		/// 名称
		/// </summary>
		public string Name
		{
			get
            {
                // Name is column 1 copied as it stands, without parsing or trimming.
                if (!mIsInit) { Init(); }

                return m_Name;
			}

			set
            {
                m_Name = value;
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
                // The four lists are filled in step, one entry each per group, so index i in every
                // list comes from the same group.
                if (!mIsInit) { Init(); }

                return m_MonsterIDList;
			}

			set
            {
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
                // Entry i is read from column 3 + 4i; for example, i = 3 gives column 15, the X
                // value that follows the id in column 14.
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
                if (!mIsInit) { Init(); }

                return m_MonsterRotationList;
			}

			set
            {
                m_MonsterRotationList = value;
			}
		}

        bool mIsInit;

        string dataRow = string.Empty;

		/// <summary>
		/// The lists are never cleared, so calling Load twice on one instance appends a second set
		/// of five entries to each.
		/// </summary>
		public void Load(string dataRow)
		{    
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed; a row lacking a tab makes
                // Substring throw ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Fewer than 22 fields throws IndexOutOfRangeException midway, leaving mIsInit false
			// and the lists partly filled.
			string[] dRow = dataRow.Split('\t');

			m_Id = Int32.Parse(dRow[0]);

			m_Name = dRow[1];
			// Group i starts at column 2 + 4i with the id, then X, Z and rotation; the last group,
			// i = 4, covers columns 18–21.
			m_MonsterIDList.Add(Int32.Parse(dRow[2]));
			m_MonsterPosXList.Add(Single.Parse(dRow[3], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[4], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[5], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[6]));
			m_MonsterPosXList.Add(Single.Parse(dRow[7], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[8], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[9], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[10]));
			m_MonsterPosXList.Add(Single.Parse(dRow[11], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[12], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[13], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[14]));
			m_MonsterPosXList.Add(Single.Parse(dRow[15], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[16], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[17], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[18]));
			m_MonsterPosXList.Add(Single.Parse(dRow[19], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[20], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[21], CultureInfo.InvariantCulture));

            mIsInit = true;
        }

        public int GetId()
        {
			return Id;
        }

        void Init()
        {
            string[] dRow = dataRow.Split('\t');

			// Skips column 0 because Load already set m_Id; these column indexes must match Load's
			// exactly.
			m_Name = dRow[1];
			m_MonsterIDList.Add(Int32.Parse(dRow[2]));
			m_MonsterPosXList.Add(Single.Parse(dRow[3], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[4], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[5], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[6]));
			m_MonsterPosXList.Add(Single.Parse(dRow[7], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[8], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[9], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[10]));
			m_MonsterPosXList.Add(Single.Parse(dRow[11], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[12], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[13], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[14]));
			m_MonsterPosXList.Add(Single.Parse(dRow[15], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[16], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[17], CultureInfo.InvariantCulture));
			m_MonsterIDList.Add(Int32.Parse(dRow[18]));
			m_MonsterPosXList.Add(Single.Parse(dRow[19], CultureInfo.InvariantCulture));
			m_MonsterPosZList.Add(Single.Parse(dRow[20], CultureInfo.InvariantCulture));
			m_MonsterRotationList.Add(Single.Parse(dRow[21], CultureInfo.InvariantCulture));

            // Set only after every parse succeeds; the row is then dropped, so Init does not run
            // again.
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
