/*
 * Holds one row of an 18-column tab-separated table of robot entries: ten scalar values followed
 * by eight ints collected into PassiveSkillList. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is set, stores the row and parses only ID from its first column. Every
 * getter except ID then calls Init on first use. Init splits the stored row, fills the remaining
 * fields, sets mIsInit and clears the stored text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class Tab_RobotBase : IDataUnit
    {
        #region  Definition

        private int m_ID;
        private int m_RoleId;
        private int m_MenPai;
        /// <summary>
        /// The two combat bounds are longs read with long.Parse, so values beyond the int range
        /// load without overflow.
        /// </summary>
        private long m_MinRobotCombat;
        private long m_MaxRobotCombat;
        private int m_HairModelID;
        private int m_WeaponModelID;
        private int m_FaceId;
        private int m_Realm;
        private int m_Wing;

        /// <summary>
        /// Filled by appending columns 10 to 17 in order, giving eight entries after one parse.
        /// Index i comes from column 10 + i, so index 3 is column 13.
        /// </summary>
        private List<int> m_PassiveSkillList = new List<int>();

        #endregion

        #region Methods

        /// <summary>
        /// ID is parsed eagerly in both load modes, so reading it never triggers Init.
        /// </summary>
        public int ID { get => m_ID; set => m_ID = value; }
        /// <summary>
        /// Setters leave mIsInit unchanged, so on a delayed row a value set before the first getter
        /// call is overwritten by Init.
        /// </summary>
        public int RoleId { get { if (!mIsInit) { Init(); } return m_RoleId; } set => m_RoleId = value; }
        public int MenPai { get { if (!mIsInit) { Init(); } return m_MenPai; } set => m_MenPai = value; }
        public long MinRobotCombat { get { if (!mIsInit) { Init(); } return m_MinRobotCombat; } set => m_MinRobotCombat = value; }
        public long MaxRobotCombat { get { if (!mIsInit) { Init(); } return m_MaxRobotCombat; } set => m_MaxRobotCombat = value; }
        public int HairModelID { get { if (!mIsInit) { Init(); } return m_HairModelID; } set => m_HairModelID = value; }
        public int WeaponModelID { get { if (!mIsInit) { Init(); } return m_WeaponModelID; } set => m_WeaponModelID = value; }
        public int FaceId { get { if (!mIsInit) { Init(); } return m_FaceId; } set => m_FaceId = value; }
        public int Realm { get { if (!mIsInit) { Init(); } return m_Realm; } set => m_Realm = value; }
        public int Wing { get { if (!mIsInit) { Init(); } return m_Wing; } set => m_Wing = value; }
        public List<int> PassiveSkillList { get { if (!mIsInit) { Init(); } return m_PassiveSkillList; } set => m_PassiveSkillList = value; }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Column 0 is the text before the first tab; a row with no tab throws
                // ArgumentOutOfRangeException from Substring.
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            var param = dataRow.Split('\t');
            this.m_ID = int.Parse(param[0]);
			this.m_RoleId = int.Parse(param[1]);
			this.m_MenPai = int.Parse(param[2]);
			this.m_MinRobotCombat = long.Parse(param[3]);
			this.m_MaxRobotCombat = long.Parse(param[4]);
			this.m_HairModelID = int.Parse(param[5]);
			this.m_WeaponModelID = int.Parse(param[6]);
			this.m_FaceId = int.Parse(param[7]);
			this.m_Realm = int.Parse(param[8]);
			this.m_Wing = int.Parse(param[9]);
			this.m_PassiveSkillList.Add(int.Parse(param[10]));
			this.m_PassiveSkillList.Add(int.Parse(param[11]));
			this.m_PassiveSkillList.Add(int.Parse(param[12]));
			this.m_PassiveSkillList.Add(int.Parse(param[13]));
			this.m_PassiveSkillList.Add(int.Parse(param[14]));
			this.m_PassiveSkillList.Add(int.Parse(param[15]));
			this.m_PassiveSkillList.Add(int.Parse(param[16]));
			this.m_PassiveSkillList.Add(int.Parse(param[17]));
			mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Runs once, from the first getter on a delayed row, and maps columns 1 to 17 exactly as
        /// Load does. A row shorter than 18 columns throws IndexOutOfRangeException here instead of
        /// during Load.
        /// </summary>
        private void Init()
        {

            var param = dataRow.Split('\t');
            this.m_RoleId = int.Parse(param[1]);
			this.m_MenPai = int.Parse(param[2]);
			this.m_MinRobotCombat = long.Parse(param[3]);
			this.m_MaxRobotCombat = long.Parse(param[4]);
			this.m_HairModelID = int.Parse(param[5]);
			this.m_WeaponModelID = int.Parse(param[6]);
			this.m_FaceId = int.Parse(param[7]);
			this.m_Realm = int.Parse(param[8]);
			this.m_Wing = int.Parse(param[9]);
			this.m_PassiveSkillList.Add(int.Parse(param[10]));
			this.m_PassiveSkillList.Add(int.Parse(param[11]));
			this.m_PassiveSkillList.Add(int.Parse(param[12]));
			this.m_PassiveSkillList.Add(int.Parse(param[13]));
			this.m_PassiveSkillList.Add(int.Parse(param[14]));
			this.m_PassiveSkillList.Add(int.Parse(param[15]));
			this.m_PassiveSkillList.Add(int.Parse(param[16]));
			this.m_PassiveSkillList.Add(int.Parse(param[17]));
			mIsInit = true;
            dataRow = string.Empty;
        }
        #endregion

    }

    /// <summary>
    /// Adds no members; it only names the DataInstance&lt;Tab_RobotBase&gt; type for this row.
    /// </summary>
    public class Tab_RobotBaseProvider : DataInstance<Tab_RobotBase>
    {

    }
}
