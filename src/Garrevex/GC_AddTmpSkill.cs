/*
 * Carries one required SkillExId as message 150, the same shape as message 151. Its Specified flag
 * turns true on any set, including a set made while deserializing.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)150)][global::ProtoBuf.ProtoContract()]
public  class GC_AddTmpSkill
{
private bool SkillExIdHasVal;
 public int  _SkillExId;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int SkillExId
{
get{ return _SkillExId;}
 set { 
_SkillExId = value;
SkillExIdHasVal = true;
}
}
public bool SkillExIdSpecified
{
get{ var _dummy = SkillExId; return SkillExIdHasVal;}
}
public GC_AddTmpSkill(){
}
}
}
