/*
 * Holds one row of an eight-column tab-separated table: an id, an unlock text, four int values
 * gathered into a list, an int and a sprite name. Load checks DataProvider.IsDelayLoad and either
 * parses every column at once or stores the line and parses only the id. In delayed mode the first
 * getter other than Id calls Init to parse the rest.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SkillSkinBase : IDataUnit
    {
        private bool mIsInit;
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { this.m_Id = value; }
        }
        private string m_UnlockDesc;
        public string UnlockDesc
        {
            get {if (!mIsInit){Init();}  return m_UnlockDesc; }
            set { this.m_UnlockDesc = value; }
        }
        /// <summary>
        /// Filled by four Add calls from columns 2 to 5, so FakeObjIDList[0] is column 2; a second
        /// Load on the same instance appends four more values.
        /// </summary>
        private List<int> m_FakeObjIDList = new List<int>();
        public List<int> FakeObjIDList
        {
            get {if (!mIsInit){Init();}  return m_FakeObjIDList; }
            set { this.m_FakeObjIDList = value; }
        }
        private int m_MaxAP;
        public int MaxAP
        {
            get {if (!mIsInit){Init();}  return m_MaxAP; }
            set { this.m_MaxAP = value; }
        }
        private string m_NameSprite;
        public string NameSprite
        {
            get {if (!mIsInit){Init();}  return m_NameSprite; }
            set { this.m_NameSprite = value; }
        }
        private string dataRow = string.Empty;
        public void Load (string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow=dataRow;
                // The id is the text before the first tab, and the remaining columns wait for
                // Init; a line without a tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] param = dataRow.Split('\t');
            m_Id = int.Parse(param[0]);
            m_UnlockDesc = param[1];
            m_FakeObjIDList.Add(int.Parse(param[2]));
            m_FakeObjIDList.Add(int.Parse(param[3]));
            m_FakeObjIDList.Add(int.Parse(param[4]));
            m_FakeObjIDList.Add(int.Parse(param[5]));
            m_MaxAP = int.Parse(param[6]);
            m_NameSprite = param[7];
            mIsInit = true;
        }
        public int GetId()
        {
            return this.Id;
        }

        /// <summary>
        /// Parses columns 1 to 7 of the stored line, matching Load's immediate branch, then sets
        /// mIsInit and clears the line so later reads skip parsing.
        /// </summary>
        private void Init()
        {
            string[] param = dataRow.Split('\t');
            m_UnlockDesc = param[1];
            m_FakeObjIDList.Add(int.Parse(param[2]));
            m_FakeObjIDList.Add(int.Parse(param[3]));
            m_FakeObjIDList.Add(int.Parse(param[4]));
            m_FakeObjIDList.Add(int.Parse(param[5]));
            m_MaxAP = int.Parse(param[6]);
            m_NameSprite = param[7];
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Empty subclass of DataInstance&lt;Tab_SkillSkinBase&gt; with no members of its own.
    /// </summary>
    public class Tab_SkillSkinBaseProvider : DataInstance<Tab_SkillSkinBase>
    {
    }
}
