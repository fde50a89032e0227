/*
 * Holds one row of three tab-separated columns: an id, a skill base id and a raw text description.
 * Load parses the row at once, or under DataProvider.IsDelayLoad keeps the text and parses only
 * the id. In the delayed case Init fills the other two fields on the first lazy getter call and
 * then clears the stored row.
 */
using System;

namespace Garrevex
{
    public class Tab_HunJiangSkillBase : IDataUnit
    {

        private int m_ID;

        private int m_SkillBaseId;

        private string m_BookDesc;

        /// <summary>
        /// Setters leave this flag alone, so in delayed mode a value assigned before the first lazy
        /// getter is overwritten when that getter runs Init.
        /// </summary>
        private bool mIsInit;

        #region IDataUnit成员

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

        public int SkillBaseId
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_SkillBaseId;
            }
            set
            {
                this.m_SkillBaseId = value;
            }
        }

        public string BookDesc
        {
            get
            {
                if (!this.mIsInit)
                {
                    this.Init();
                }
                return this.m_BookDesc;
            }
            set
            {
                this.m_BookDesc = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The id is the text up to the first tab, for example "4" from "4\t12\tabc". A row
                // without a tab makes Substring throw.
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                String[] parameters = dataRow.Split('\t');
                this.m_ID = Int32.Parse(parameters[0]);
                this.m_SkillBaseId = Int32.Parse(parameters[1]);
                // Taken as raw text with no conversion. A description containing a tab is cut at
                // that tab, because Split has already divided the row there.
                this.m_BookDesc = parameters[2];
                this.mIsInit = true;
            }
        }

        public int GetId()
        {
            return this.ID;
        }

        private void Init()
        {
            String[] parameters = this.dataRow.Split('\t');
            this.m_SkillBaseId = Int32.Parse(parameters[1]);
            this.m_BookDesc = parameters[2];
            this.mIsInit = true;
            // Once parsed, the row text is no longer needed and is released.
            this.dataRow = String.Empty;
        }

        #endregion


        private string dataRow = string.Empty;
    }
}
