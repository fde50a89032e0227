/*
 * Message 151 mirrors message 150 field for field. It carries one required SkillExId whose
 * Specified flag turns true once the setter runs.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)151)][global::ProtoBuf.ProtoContract()]
public  class GC_DeleteTmpSkill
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
public GC_DeleteTmpSkill(){
}
}
}
