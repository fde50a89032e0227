/*
 * Parses one tab-separated row of four integer columns into ID, PassiveSkillId, Level and
 * SkillDescId, either at once or, under DataProvider.IsDelayLoad, by storing the row and deferring
 * columns 1 to 3 to Init on the first getter call.
 */
namespace Garrevex
{
    using System;

    using UnityEngine;


    public class  Tab_ShenShouSkill: IDataUnit
    {
        private int m_ID;
        private int m_PassiveSkillId;
        private int m_Level;
        private int m_SkillDescId;
        private bool mIsInit = false;
        public int ID{get{return m_ID;} set{ m_ID=value;} }
        public int PassiveSkillId{ get{if (!mIsInit) Init(); return m_PassiveSkillId;} set { m_PassiveSkillId=value;} }
        public int Level{ get{if (!mIsInit) Init(); return m_Level;} set { m_Level=value;} }
        public int SkillDescId{ get{if (!mIsInit) Init(); return m_SkillDescId;} set { m_SkillDescId=value;} }
        private string dataRow = string.Empty;
        public  void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad == true)
            {
                this.dataRow = dataRow;
                // Only column 0 is parsed now, so ID and GetId work before Init has run.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_PassiveSkillId = int.Parse(fields[1]);
            m_Level = int.Parse(fields[2]);
            m_SkillDescId = int.Parse(fields[3]);
            mIsInit = true;
        }
        public int GetId ()
        {
            return ID;
        }

        private void Init()
        {
            // If any of columns 1 to 3 is empty or non-numeric, int.Parse throws here, leaving
            // mIsInit false and the row kept for another attempt.
            string[] fields =  dataRow.Split('\t');
            m_PassiveSkillId = int.Parse(fields[1]);
            m_Level = int.Parse(fields[2]);
            m_SkillDescId = int.Parse(fields[3]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
    public class Tab_ShenShouSkillProvider : DataInstance<Tab_ShenShouSkill>
    {
        public Tab_ShenShouSkillProvider ()
        {
        }
    }
}
