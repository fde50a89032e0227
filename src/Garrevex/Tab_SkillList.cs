/*
 * Holds one row of a six-column tab-separated table with an id, an int, three text fields and a
 * flag. Load parses everything at once unless DataProvider.IsDelayLoad is set. In that case it
 * stores the line and parses only the id, and the first getter other than Id calls Init to parse
 * the rest.
 */
using System;

namespace Garrevex
{
    public class Tab_SkillList : IDataUnit
    {
        private bool mIsInit;
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { this.m_Id = value; }
        }
        private int m_PassiveSkillID;
        public int PassiveSkillID
        {
            get {if (!mIsInit){Init();}  return m_PassiveSkillID; }
            set { this.m_PassiveSkillID = value; }
        }
        private string m_GetPathName;
        public string GetPathName
        {
            get {if (!mIsInit){Init();}  return m_GetPathName; }
            set { this.m_GetPathName = value; }
        }
        private string m_Introduce;
        public string Introduce
        {
            get {if (!mIsInit){Init();}  return m_Introduce; }
            set { this.m_Introduce = value; }
        }
        private string m_PathItemName;
        public string PathItemName
        {
            get {if (!mIsInit){Init();}  return m_PathItemName; }
            set { this.m_PathItemName = value; }
        }
        /// <summary>
        /// Read from column 5: true only for text that upper-cases to TRUE, and false for anything
        /// else, including an empty field.
        /// </summary>
        private bool m_IsAddMenPai;
        public bool IsAddMenPai
        {
            get {if (!mIsInit){Init();}  return m_IsAddMenPai; }
            set { this.m_IsAddMenPai = value; }
        }
        private string dataRow = string.Empty;
        public void Load (string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow=dataRow;
                // Id is the text before the first tab; if there is no tab, Substring throws
                // ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] param = dataRow.Split('\t');
            m_Id = int.Parse(param[0]);
            m_PassiveSkillID = int.Parse(param[1]);
            m_GetPathName = param[2];
            m_Introduce = param[3];
            m_PathItemName = param[4];
            m_IsAddMenPai = param[5].ToUpper().Equals("TRUE");
            mIsInit = true;
        }
        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Parses columns 1 to 5 of the stored line and then clears it. Reading a getter before any
        /// Load leaves the line empty, and param[1] then throws IndexOutOfRangeException.
        /// </summary>
        private void Init()
        {
            string[] param = dataRow.Split('\t');
            m_PassiveSkillID = int.Parse(param[1]);
            m_GetPathName = param[2];
            m_Introduce = param[3];
            m_PathItemName = param[4];
            m_IsAddMenPai = param[5].ToUpper().Equals("TRUE");
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_SkillList&gt; with no members of its own.
    /// </summary>
    public class Tab_SkillListProvider : DataInstance<Tab_SkillList>
    {
    }
}
