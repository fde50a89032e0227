/*
 * Holds one row of a three-column tab-separated table: an integer id, an integer BaseChance and a
 * float CrushingDamage. Load parses all three at once, or under DataProvider.IsDelayLoad parses
 * only the id and keeps the row. Reading BaseChance or CrushingDamage then calls Init, which
 * parses columns 1 and 2 and drops the kept row.
 */
using System;
using System.Globalization;

namespace Garrevex
{
	public class Tab_CrushingBlow : IDataUnit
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

		/// 基础概率
		/// </summary>
		private int m_BaseChance;

		/// 基础概率
		/// </summary>
		public int BaseChance
		{
			get
            {
                if (!mIsInit) { Init(); }

                return m_BaseChance;
			}

			set
            {
                m_BaseChance = value;
			}
		}
		/// 破击效果
		/// </summary>
		private float m_CrushingDamage;

		/// 破击效果
		/// </summary>
		public float CrushingDamage
		{
			get
            {
                if (!mIsInit) { Init(); }

                return m_CrushingDamage;
			}

			set
            {
                m_CrushingDamage = value;
			}
		}

        bool mIsInit;

        string dataRow = string.Empty;

		public void Load(string dataRow)
		{    
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row with no tab makes IndexOf return -1, and Substring then throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] dRow = dataRow.Split('\t');

			m_Id = Int32.Parse(dRow[0]);

			m_BaseChance = Int32.Parse(dRow[1]);
			// Single.Parse uses the invariant culture, so the decimal separator it accepts
			// is always '.'.
			m_CrushingDamage = Single.Parse(dRow[2], CultureInfo.InvariantCulture);

            mIsInit = true;
        }

        public int GetId()
        {
			return Id;
        }

        void Init()
        {
            string[] dRow = dataRow.Split('\t');

			m_BaseChance = Int32.Parse(dRow[1]);
			m_CrushingDamage = Single.Parse(dRow[2], CultureInfo.InvariantCulture);

            // mIsInit is set only after both parses succeed, so a failed parse is retried on the
            // next read.
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
