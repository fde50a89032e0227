/*
 * Holds one row of three columns, id, name and background sprite name, parsed eagerly or, in delay
 * mode, lazily on the first read of Name or BgSpriteName.
 */
using UnityEngine;
using System;

namespace Garrevex
{
	public class Tab_LingBaoType : IDataUnit
	{
        private int m_Id;
        private string m_Name;
        private string m_BgSpriteName;

		/// <summary>灵宝类型ID</summary>
		public int Id { get { return m_Id; } set { m_Id = value; } }

		/// <summary>灵宝类型名称</summary>
        public string Name { get { if (!mIsInit) { Init(); }; return m_Name; } set { m_Name = value; } } 

		/// <summary>灵宝类型背景</summary>
        public string BgSpriteName { get { if (!mIsInit) { Init(); }; return m_BgSpriteName; } set { m_BgSpriteName = value; } } 

		/// <summary>
		/// Needs at least three tab-separated columns; in delay mode a short row only fails at the
		/// first read of a non-Id property.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_Id = int.Parse(fields[0]);
                m_Name = fields[1];
                m_BgSpriteName = fields[2];

                mIsInit = true;
            }
		}

        public int GetId()
        {
            return Id;
        }

        string dataRow = string.Empty;
        bool mIsInit = false;

        /// <summary>
        /// Reads columns 1 and 2 only, since the id was parsed in Load, then clears the stored
        /// line.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_Name = fields[1];
            m_BgSpriteName = fields[2];

            mIsInit = true;
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to this row type with no extra members.
	/// </summary>
	public class Tab_LingBaoTypeProvider : DataInstance<Tab_LingBaoType>
	{
	}
}
