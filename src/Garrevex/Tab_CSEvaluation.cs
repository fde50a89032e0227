/*
 * Holds one row of a tab-separated table: an integer id in column 0, LogicId in column 1, and nine
 * integers from columns 2–10 in ParamList. Load either parses every column at once, or, under
 * DataProvider.IsDelayLoad, keeps the raw row and parses only the id. In that case the first read
 * of LogicId or ParamList runs Init, which parses the rest and sets mIsInit.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_CSEvaluation : IDataUnit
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

		/// 评价逻辑序列号
		/// </summary>
		private int m_LogicId;

		/// 评价逻辑序列号
		/// </summary>
		public int LogicId
		{
			get
            {
                if (!mIsInit) { Init(); }

                return m_LogicId;
			}

			set
            {
                m_LogicId = value;
			}
		}
		/// 参数
		/// </summary>
		private List<int> m_ParamList = new List<int>();

		/// 参数
		/// </summary>
		public List<int> ParamList
		{
			get
            {
                if (!mIsInit) { Init(); }

                return m_ParamList;
			}

			set
            {
                m_ParamList = value;
			}
		}

        bool mIsInit;

        string dataRow = string.Empty;

		public void Load(string dataRow)
		{    
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text before the first tab. A row with no tab makes IndexOf return
                // -1, and Substring then throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] dRow = dataRow.Split('\t');

			m_Id = Int32.Parse(dRow[0]);

			m_LogicId = Int32.Parse(dRow[1]);
			m_ParamList.Add(Int32.Parse(dRow[2]));
			m_ParamList.Add(Int32.Parse(dRow[3]));
			m_ParamList.Add(Int32.Parse(dRow[4]));
			m_ParamList.Add(Int32.Parse(dRow[5]));
			m_ParamList.Add(Int32.Parse(dRow[6]));
			m_ParamList.Add(Int32.Parse(dRow[7]));
			m_ParamList.Add(Int32.Parse(dRow[8]));
			m_ParamList.Add(Int32.Parse(dRow[9]));
			m_ParamList.Add(Int32.Parse(dRow[10]));

            mIsInit = true;
        }

        public int GetId()
        {
			return Id;
        }

        void Init()
        {
            string[] dRow = dataRow.Split('\t');

			m_LogicId = Int32.Parse(dRow[1]);
			m_ParamList.Add(Int32.Parse(dRow[2]));
			m_ParamList.Add(Int32.Parse(dRow[3]));
			m_ParamList.Add(Int32.Parse(dRow[4]));
			m_ParamList.Add(Int32.Parse(dRow[5]));
			m_ParamList.Add(Int32.Parse(dRow[6]));
			m_ParamList.Add(Int32.Parse(dRow[7]));
			m_ParamList.Add(Int32.Parse(dRow[8]));
			m_ParamList.Add(Int32.Parse(dRow[9]));
			m_ParamList.Add(Int32.Parse(dRow[10]));

            mIsInit = true;
            // Dropping the kept row lets the string be freed. The flag set just above stops Init
            // from running again and appending to ParamList a second time.
            dataRow = string.Empty;
        }
	}
}
