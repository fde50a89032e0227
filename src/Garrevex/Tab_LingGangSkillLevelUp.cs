/*
 * Holds one row of a five-column tab-separated table, parsed at once or on first use. The mode
 * depends on DataProvider.IsDelayLoad when Load runs: in delayed mode, only column 0 is parsed up
 * front. The first getter of another property then calls Init to parse the rest from the stored
 * text, and mIsInit keeps that from happening twice.
 */
using System;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 Name, 2 PassiveSkillId, 3 ItemId, 4 ItemCount. A row needs at least
    /// five fields.
    /// </summary>
    public class Tab_LingGangSkillLevelUp : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// Does not call Init, so GetId reads the key of a delayed row without parsing columns 1 to
        /// 4.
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

        private string m_Name;
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;

            }

        }

        private int m_PassiveSkillId;
        public int PassiveSkillId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PassiveSkillId;
            }
            set
            {
                m_PassiveSkillId = value;

            }

        }

        private int m_ItemId;
        public int ItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId;
            }
            set
            {
                m_ItemId = value;

            }

        }

        private int m_ItemCount;
        public int ItemCount
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
            set
            {
                m_ItemCount = value;

            }

        }

        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before any getter but Id. A delayed row must contain a tab, or Substring
        /// throws on IndexOf's -1, and a non-numeric integer column makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_Id = int.Parse(dataArray[0]);
            m_Name = dataArray[1];
            m_PassiveSkillId = int.Parse(dataArray[2]);
            m_ItemId = int.Parse(dataArray[3]);
            m_ItemCount = int.Parse(dataArray[4]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// If a getter finds this false with no stored text, Init splits an empty string and index
        /// 1 throws.
        /// </summary>
        bool mIsInit = false;
        /// <summary>
        /// Same reads as Load from column 1 on. It clears dataRow afterwards, and the set flag
        /// keeps it from running again.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_Name = dataArray[1];
            m_PassiveSkillId = int.Parse(dataArray[2]);
            m_ItemId = int.Parse(dataArray[3]);
            m_ItemCount = int.Parse(dataArray[4]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
