/*
 * Carries one int, SkillId, in a protobuf-net contract. Its setter also raises a private flag that
 * SkillIdSpecified reports, so writing _SkillId directly leaves that flag false.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// 请求添加新的被动技能
    /// </summary>
    [Message(664), ProtoContract]
    public class GC_AddNewPassiveSkill
    {
        [ProtoMember(1, IsRequired = true)]
        public int SkillId { get { return _SkillId; } set { _SkillId = value; SkillIdHasVal = true; } }
        public int _SkillId = default(int);
        public bool SkillIdSpecified { get { var f = SkillId; return SkillIdHasVal; } }
        private bool SkillIdHasVal;
    }

}
