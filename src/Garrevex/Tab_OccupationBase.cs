/*
 * Parses a 14-column tab-separated row into an occupation record: an ID, a name, a role base ID,
 * six skill IDs, a further skill ID, two model IDs, a weapon ID and a float ratio. Load parses all
 * of it immediately or, under DataProvider.IsDelayLoad, stores the row and reads only the ID. The
 * other columns are left to Init on the first getter call other than ID. Load, Init and the
 * getters share mIsInit to skip parsing once it has happened.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_OccupationBase : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_ID = 0;
        /// <summary>
        /// No lazy check, so the ID and GetId are ready after either kind of Load without parsing
        /// the remaining columns.
        /// </summary>
        public int ID
        {
            set
            {
                m_ID = value;
            }
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// 门派名称
        /// </summary>
        private string m_MenPaiName = string.Empty;
        public string MenPaiName
        {
            set
            {
                m_MenPaiName = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_MenPaiName;
            }
        }

        /// <summary>
        /// 职业基础ID
        /// </summary>
        private int m_RoleBaseId = 0;
        public int RoleBaseId
        {
            set
            {
                m_RoleBaseId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RoleBaseId;
            }
        }

        /// <summary>
        /// 技能ID表
        /// </summary>
        private List<int> m_SkillList = new List<int>();
        /// <summary>
        /// Positional: entry i comes from column i+3, so entry 0 is column 3 and entry 5 is column
        /// 8; one parse leaves six entries.
        /// </summary>
        public List<int> SkillList
        {
            set
            {
                m_SkillList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_SkillList;
            }
        }

        /// <summary>
        /// 天星技ID
        /// </summary>
        private int m_StarSoulSkillId = 0;
        public int StarSoulSkillId
        {
            set
            {
                m_StarSoulSkillId = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_StarSoulSkillId;
            }
        }

        /// <summary>
        /// 男模
        /// </summary>
        private int m_DefaultModel = 0;
        public int DefaultModel
        {
            set
            {
                m_DefaultModel = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_DefaultModel;
            }
        }

        /// <summary>
        /// 女模
        /// </summary>
        private int m_FemaleModel = 0;
        public int FemaleModel
        {
            set
            {
                m_FemaleModel = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_FemaleModel;
            }
        }

        /// <summary>
        /// 默认武器
        /// </summary>
        private int m_DefaultWeapon = 0;
        public int DefaultWeapon
        {
            set
            {
                m_DefaultWeapon = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_DefaultWeapon;
            }
        }

        /// <summary>
        /// 身高微调比例
        /// </summary>
        private float m_HghtAdjstNmbrd = 0.0f;
        /// <summary>
        /// Parsed with float.Parse using the invariant culture.
        /// </summary>
        public float HghtAdjstNmbrd
        {
            set
            {
                m_HghtAdjstNmbrd = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_HghtAdjstNmbrd;
            }
        }

        /// <summary>
        /// Carries the raw row from a delayed Load to Init and is empty at all other times.
        /// </summary>
        private string dataRow = string.Empty;
        
        /// <summary>
        /// Needs 14 columns; column 13 must be a number that float.Parse accepts under the invariant
        /// culture.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab becomes the ID; for "2\tName\t..." that is 2.
                // A row without a tab makes Substring throw ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            // Integer columns go through int.Parse with the current culture, while column 13 uses
            // the invariant culture. "1.05" there therefore yields 1.05 even when the current
            // culture writes decimals with a comma.
            m_ID = int.Parse(strArr[0]);
            m_MenPaiName = strArr[1];
            m_RoleBaseId = int.Parse(strArr[2]);
            // Add appends, so each parse on the same object adds six more entries.
            m_SkillList.Add(int.Parse(strArr[3]));
            m_SkillList.Add(int.Parse(strArr[4]));
            m_SkillList.Add(int.Parse(strArr[5]));
            m_SkillList.Add(int.Parse(strArr[6]));
            m_SkillList.Add(int.Parse(strArr[7]));
            m_SkillList.Add(int.Parse(strArr[8]));
            m_StarSoulSkillId = int.Parse(strArr[9]);
            m_DefaultModel = int.Parse(strArr[10]);
            m_FemaleModel = int.Parse(strArr[11]);
            m_DefaultWeapon = int.Parse(strArr[12]);
            m_HghtAdjstNmbrd = float.Parse(strArr[13], CultureInfo.InvariantCulture);
            // Set so the getters stop calling Init, which would otherwise split the empty dataRow
            // and fail on column 1.
            mIsInit = true;
        }

        /// <summary>
        /// Reads through ID, which skips the Init check.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Repeats the eager mapping of Load without column 0; both must change together when the
        /// column layout changes.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_MenPaiName = strArr[1];
            m_RoleBaseId = int.Parse(strArr[2]);
            m_SkillList.Add(int.Parse(strArr[3]));
            m_SkillList.Add(int.Parse(strArr[4]));
            m_SkillList.Add(int.Parse(strArr[5]));
            m_SkillList.Add(int.Parse(strArr[6]));
            m_SkillList.Add(int.Parse(strArr[7]));
            m_SkillList.Add(int.Parse(strArr[8]));
            m_StarSoulSkillId = int.Parse(strArr[9]);
            m_DefaultModel = int.Parse(strArr[10]);
            m_FemaleModel = int.Parse(strArr[11]);
            m_DefaultWeapon = int.Parse(strArr[12]);
            m_HghtAdjstNmbrd = float.Parse(strArr[13], CultureInfo.InvariantCulture);
            mIsInit = true;
            // Frees the row string once its values are in fields.
            dataRow = string.Empty;
        }
        #endregion
    }
}
