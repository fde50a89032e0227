/*
 * Represents one four-column row of integers: an ID and three coefficients. Load reads the ID, and
 * in delayed mode Init reads the other three on first access to any of them.
 */
using System;
namespace Garrevex
{
    public class Tab_AttributeLess : IDataUnit
    {
        /// <summary>
        /// 属性战力ID
        /// </summary>
        public int Id { get => m_Id; set => m_Id = value;}
        private int m_Id;

        /// <summary>
        /// 系数百分比值
        /// </summary>
        public int CombatPower { get { if(!mIsInit){ Init();} return m_CombatPower; } set => m_CombatPower = value;}
        private int m_CombatPower;

        /// <summary>
        /// 系数(攻击)
        /// </summary>
        public int Attack { get { if(!mIsInit){ Init();} return m_Attack; } set => m_Attack = value;}
        private int m_Attack;

        /// <summary>
        /// 系数(防御)
        /// </summary>
        public int Defence { get { if(!mIsInit){ Init();} return m_Defence; } set => m_Defence = value;}
        private int m_Defence;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] dataArray = dataRow.Split('\t');
                m_Id = int.Parse(dataArray[0]);
                m_CombatPower = int.Parse(dataArray[1]);
                m_Attack = int.Parse(dataArray[2]);
                m_Defence = int.Parse(dataArray[3]);
                mIsInit = true;
            }
        }

        /// <summary>
        /// Returns Id without touching mIsInit, so looking up rows by ID never forces the
        /// coefficient columns to be parsed.
        /// </summary>
        public int GetId(){ return Id;}

        string dataRow = string.Empty;
        bool mIsInit;
        private void Init()
        {
           string[] dataArray = dataRow.Split('\t');
           m_CombatPower = int.Parse(dataArray[1]);
           m_Attack = int.Parse(dataArray[2]);
           m_Defence = int.Parse(dataArray[3]);
           mIsInit = true;
           dataRow = string.Empty;
        }
    }
}
