/*
 * Carries three required ints as message 149: SkillId, ProgressId and ObjId, each with a Specified
 * flag raised by its own setter.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)149)][global::ProtoBuf.ProtoContract()]
public  class GC_Skill_Progress_Bar
{
/// <summary>
/// The three flags are independent of each other. An instance with only SkillId assigned reports
/// ProgressId and ObjId as unspecified, even though both read 0.
/// </summary>
private bool SkillIdHasVal;
 public int  _SkillId;
private bool ProgressIdHasVal;
 public int  _ProgressId;
private bool ObjIdHasVal;
 public int  _ObjId;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int SkillId
{
get{ return _SkillId;}
 set { 
_SkillId = value;
SkillIdHasVal = true;
}
}
public bool SkillIdSpecified
{
get{ var _dummy = SkillId; return SkillIdHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int ProgressId
{
get{ return _ProgressId;}
 set { 
_ProgressId = value;
ProgressIdHasVal = true;
}
}
public bool ProgressIdSpecified
{
get{ var _dummy = ProgressId; return ProgressIdHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int ObjId
{
get{ return _ObjId;}
 set { 
_ObjId = value;
ObjIdHasVal = true;
}
}
public bool ObjIdSpecified
{
get{ var _dummy = ObjId; return ObjIdHasVal;}
}
public GC_Skill_Progress_Bar(){
}
}
}
