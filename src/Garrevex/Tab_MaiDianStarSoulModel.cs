/*
 * Holds one row of seven integer columns: model id, action, leisure time, two effect ids and a UI
 * model table id, keyed by ID. Load parses them all, or in delay mode only ID. The remaining six
 * are parsed by Init on the first read of any other property. Every column goes through int.Parse
 * with the current culture.
 */
using UnityEngine;
using System;

namespace Garrevex
{
	public class Tab_MaiDianStarSoulModel : IDataUnit
	{
        /// <summary>
        /// The key is named ID here rather than Id, so GetId returns ID.
        /// </summary>
        private int m_ID;
        private int m_ModelId;
        private int m_AttrAckAction;
        private int m_leisureTime;
        private int m_BornEffctID;
        private int m_DisappearEffctID;
        private int m_UIModelTabId;

		public int ID { get { return m_ID; } set { m_ID = value; } }

        /// <summary>模型ID</summary>
        public int ModelId { get { if (!mIsInit) { Init(); }; return m_ModelId; } set { m_ModelId = value; } } 

        /// <summary>出场udxt动作ID</summary>
        public int AttrAckAction { get { if (!mIsInit) { Init(); }; return m_AttrAckAction; } set { m_AttrAckAction = value; } } 

        /// <summary>闲置时间</summary>
        public int leisureTime { get { if (!mIsInit) { Init(); }; return m_leisureTime; } set { m_leisureTime = value; } } 

        /// <summary>出场特效</summary>
        public int BornEffctID { get { if (!mIsInit) { Init(); }; return m_BornEffctID; } set { m_BornEffctID = value; } } 

        /// <summary>消失特效</summary>
        public int DisappearEffctID { get { if (!mIsInit) { Init(); }; return m_DisappearEffctID; } set { m_DisappearEffctID = value; } } 

        /// <summary>ui模型tab表ID</summary>
        public int UIModelTabId { get { if (!mIsInit) { Init(); }; return m_UIModelTabId; } set { m_UIModelTabId = value; } } 

		/// <summary>
		/// Requires at least seven tab-separated columns. Any empty or non-numeric column throws
		/// FormatException, at load time on the eager path or at first read in delay mode.
		/// </summary>
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses the text before the first tab; for "1001\t..." ID becomes 1001. With no
                // tab, IndexOf returns -1 and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] fields = dataRow.Split('\t');
                m_ID = int.Parse(fields[0]);
                m_ModelId = int.Parse(fields[1]);
                m_AttrAckAction = int.Parse(fields[2]);
                m_leisureTime = int.Parse(fields[3]);
                m_BornEffctID = int.Parse(fields[4]);
                m_DisappearEffctID = int.Parse(fields[5]);
                m_UIModelTabId = int.Parse(fields[6]);

                // Prevents Init from running later on the empty dataRow.
                mIsInit = true;
            }
		}

        public int GetId()
        {
            return ID;
        }

        string dataRow = string.Empty;
        /// <summary>
        /// The property setters leave this false, so in delay mode any value set before the first
        /// read is replaced when Init parses the line.
        /// </summary>
        bool mIsInit = false;

        /// <summary>
        /// Fills columns 1 to 6 in the same order as the eager branch of Load, then clears the
        /// stored line so it is parsed only once.
        /// </summary>
        void Init()
        {
            string[] fields = dataRow.Split('\t');
            m_ModelId = int.Parse(fields[1]);
            m_AttrAckAction = int.Parse(fields[2]);
            m_leisureTime = int.Parse(fields[3]);
            m_BornEffctID = int.Parse(fields[4]);
            m_DisappearEffctID = int.Parse(fields[5]);
            m_UIModelTabId = int.Parse(fields[6]);

            mIsInit = true;
            dataRow = string.Empty;
        }
	}

	/// <summary>
	/// Binds DataInstance to this row type with no members of its own.
	/// </summary>
	public class Tab_MaiDianStarSoulModelProvider : DataInstance<Tab_MaiDianStarSoulModel>
	{
	}
}
