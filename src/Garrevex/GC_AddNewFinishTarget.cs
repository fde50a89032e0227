/*
 * Carries one required int, TargetId, as message 153. TargetIdSpecified reports whether the setter
 * has run, so assigning 0 still reads as specified.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)153)][global::ProtoBuf.ProtoContract()]
public  class GC_AddNewFinishTarget
{
private bool TargetIdHasVal;
 public int  _TargetId;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int TargetId
{
get{ return _TargetId;}
 set { 
_TargetId = value;
TargetIdHasVal = true;
}
}
public bool TargetIdSpecified
{
get{ var _dummy = TargetId; return TargetIdHasVal;}
}
public GC_AddNewFinishTarget(){
}
}
}
