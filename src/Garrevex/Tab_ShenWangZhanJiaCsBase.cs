/*
 * Parses one tab-separated row of 12 columns into ID and eleven numeric fields, all int except
 * CombatPowerNum in column 9, which uses long.Parse. Load either fills every field at once or,
 * when DataProvider.IsDelayLoad is true, stores the row and reads only the ID. The first call to
 * any other getter then runs Init, which parses columns 1 to 11 and clears the stored row. The
 * provider class binds the type to DataInstance.
 */
namespace Garrevex
{
    using System;

    using UnityEngine;


    public class  Tab_ShenWangZhanJiaCsBase: IDataUnit
    {
        private int m_ID;
        private int m_Totaljifen;
        private int m_MopUpLockId;
        private int m_TotalStage;
        private int m_FlushTime;
        private int m_CopySceneId;
        private int m_BossType;
        private int m_Probability;
        private int m_ShopId;
        /// <summary>
        /// Column 9 may exceed int.MaxValue (2147483647); for example, 3000000000 parses here but
        /// would make int.Parse throw OverflowException.
        /// </summary>
        private long m_CombatPowerNum;
        private int m_ZhanJiaAttack;
        private int m_ZhanJiaDefence;
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public int Totaljifen{ get{if (!mIsInit) Init(); return m_Totaljifen;} set { m_Totaljifen=value;} }
        public int MopUpLockId{ get{if (!mIsInit) Init(); return m_MopUpLockId;} set { m_MopUpLockId=value;} }
        public int TotalStage{ get{if (!mIsInit) Init(); return m_TotalStage;} set { m_TotalStage=value;} }
        public int FlushTime{ get{if (!mIsInit) Init(); return m_FlushTime;} set { m_FlushTime=value;} }
        public int CopySceneId{ get{if (!mIsInit) Init(); return m_CopySceneId;} set { m_CopySceneId=value;} }
        public int BossType{ get{if (!mIsInit) Init(); return m_BossType;} set { m_BossType=value;} }
        public int Probability{ get{if (!mIsInit) Init(); return m_Probability;} set { m_Probability=value;} }
        public int ShopId{ get{if (!mIsInit) Init(); return m_ShopId;} set { m_ShopId=value;} }
        public long CombatPowerNum{ get{if (!mIsInit) Init(); return m_CombatPowerNum;} set { m_CombatPowerNum=value;} }
        public int ZhanJiaAttack{ get{if (!mIsInit) Init(); return m_ZhanJiaAttack;} set { m_ZhanJiaAttack=value;} }
        public int ZhanJiaDefence{ get{if (!mIsInit) Init(); return m_ZhanJiaDefence;} set { m_ZhanJiaDefence=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                // If the row has no tab, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException, so even delay mode needs at least two columns.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            // Columns beyond index 11 are ignored; fewer than 12 columns make the field access
            // throw IndexOutOfRangeException before mIsInit is set.
            m_ID = int.Parse(fields[0]);
            m_Totaljifen = int.Parse(fields[1]);
            m_MopUpLockId = int.Parse(fields[2]);
            m_TotalStage = int.Parse(fields[3]);
            m_FlushTime = int.Parse(fields[4]);
            m_CopySceneId = int.Parse(fields[5]);
            m_BossType = int.Parse(fields[6]);
            m_Probability = int.Parse(fields[7]);
            m_ShopId = int.Parse(fields[8]);
            m_CombatPowerNum = long.Parse(fields[9]);
            m_ZhanJiaAttack = int.Parse(fields[10]);
            m_ZhanJiaDefence = int.Parse(fields[11]);
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // Once it succeeds, it sets mIsInit, so later getters skip it and it runs only once
            // per delay-loaded row.
            string[] fields =  dataRow.Split('\t');
            m_Totaljifen = int.Parse(fields[1]);
            m_MopUpLockId = int.Parse(fields[2]);
            m_TotalStage = int.Parse(fields[3]);
            m_FlushTime = int.Parse(fields[4]);
            m_CopySceneId = int.Parse(fields[5]);
            m_BossType = int.Parse(fields[6]);
            m_Probability = int.Parse(fields[7]);
            m_ShopId = int.Parse(fields[8]);
            m_CombatPowerNum = long.Parse(fields[9]);
            m_ZhanJiaAttack = int.Parse(fields[10]);
            m_ZhanJiaDefence = int.Parse(fields[11]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenWangZhanJiaCsBaseProvider : DataInstance<Tab_ShenWangZhanJiaCsBase>
    {
        public Tab_ShenWangZhanJiaCsBaseProvider ()
        {
        }
    }
}
