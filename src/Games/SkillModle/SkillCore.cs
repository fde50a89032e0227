using System;
using Garrevex;
using UnityEngine;

namespace Games.SkillModle
{
    /// <summary>
    /// The skill a character is using: its Tab_SkillEx/Tab_SkillBase rows while it runs, the
    /// skill queued next, and the last normal attack (pu gong) for the attack chain.
    /// </summary>
    public class SkillCore
    {
        public Tab_SkillEx UsingSkillExInfo;
        public Tab_SkillBase UsingSkillBaseInfo;
        /// <summary>Skill to use when the current one ends (-1: none, -2: held back).</summary>
        public int NextSkillId = -1;
        public int LastPugongSkillId = -1;
        public float LastPugongSkillTime;

        public bool IsUsingSkill
        {
            get { return UsingSkillExInfo != null; }
        }

        /// <summary>The running skill may be broken by another one (its row allows breaking by a move).</summary>
        public bool CanBreakAutoRepeatSkill
        {
            get
            {
                if (!IsUsingSkill)
                {
                    return true;
                }
                return UsingSkillBaseInfo == null || UsingSkillBaseInfo.IsMoveBreak != 0;
            }
        }

        /// <summary>Using the same skill again breaks it only when it is a normal attack.</summary>
        public bool IsCanBreakAutoRepeatSkillBySelf
        {
            get { return UsingSkillExInfo != null && UsingSkillExInfo.IsPuGong; }
        }

        /// <summary>A skill starts (the skill side calls this when the character casts).</summary>
        public void StartSkill(Tab_SkillEx skillEx, Tab_SkillBase skillBase)
        {
            UsingSkillExInfo = skillEx;
            UsingSkillBaseInfo = skillBase;
            if (skillEx != null && skillEx.IsPuGong)
            {
                LastPugongSkillId = skillEx.SkillExID;
                LastPugongSkillTime = Time.time;
            }
        }

        public bool IsInPugong()
        {
            return UsingSkillExInfo != null && UsingSkillExInfo.IsPuGong;
        }

        /// <summary>Ends the current skill; bClearNext also drops the queued one.</summary>
        public void BreakCurSkill(bool bClearNext = true)
        {
            UsingSkillExInfo = null;
            UsingSkillBaseInfo = null;
            if (bClearNext)
            {
                NextSkillId = -1;
            }
        }

        public void ResetSkillState()
        {
            BreakCurSkill(true);
            LastPugongSkillId = -1;
            LastPugongSkillTime = 0f;
        }
    }
}
