/*
 * Describes one skill the player owns. Setting its ID looks up the skill's cooldown ID in the
 * Tab_SkillEx table, and the cooldown properties then read remaining and total time for that ID
 * from the player's shared cooldown data. CleanUp sets the ID fields to -1, which IsValid treats
 * as empty.
 */
using Garrevex;

namespace Games.SkillModle
{
    public struct OwnSkillData
    {
        public int m_nSkillId;
        public int SkillId
        {
            get => this.m_nSkillId;
            // Caches the cooldown ID from the skill record, or -1 when no record exists; writing
            // m_nSkillId directly skips this lookup.
            set
            {
                this.m_nSkillId = value;
                Tab_SkillEx record = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_nSkillId);
                if(record != null)
                    this.m_CoolDownId = record.CDTimeId;
                else
                    this.m_CoolDownId = -1;
            }
        }
        private int m_nCDTime;
        private CCoolDownData CdData
        {
            get { return GameManager.gameManager.PlayerDataPool.CoolDownData; }
        }
        public int CDTime
        {
            get
            {
                // Recomputed on every read, so a value given through the setter is replaced on the
                // next read; it stays 0 without cooldown data.
                m_nCDTime = 0;
                if (CdData != null)
                {
                    m_nCDTime = CdData.GetCdTimeLeft(m_CoolDownId);
                }

                return m_nCDTime;
            }
            set { m_nCDTime = value; }
        }
        
        public int Duration
        {
            get
            {
                if (CdData != null)
                {
                    return CdData.GetCdTime(m_CoolDownId);
                }
                return 0;
            }
        }

        public bool IsValid()
        {
            return m_nSkillId != -1;
        }
        public int PriorityAutoCombat;
        public int SkillLevel;
        private int m_CoolDownId;
        private int m_ShenTongId;

        public void CleanUp()
        {
            m_nSkillId = -1;
            m_nCDTime = 0;
            PriorityAutoCombat = -1;
            SkillLevel = 0;
            m_CoolDownId = -1;
            m_ShenTongId = -1;
        }
    }
}
