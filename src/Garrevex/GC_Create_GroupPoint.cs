/*
 * Describes a group point as message 148, with seven required scalar fields, a repeated OwnerList
 * and two optional fields. Each scalar pairs a public backing field with a private HasVal flag
 * that only its property setter raises. The matching Specified property returns that flag, which
 * protobuf-net reads through its XSpecified naming convention. Writing a backing field such as
 * _PosX directly skips the flag and leaves PosXSpecified false.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)148)][global::ProtoBuf.ProtoContract()]
public  class GC_Create_GroupPoint
{
/// <summary>
/// The flag stays false until the ObjId setter runs, whether through assignment or during
/// deserialization. The value plays no part, so ObjId = 0 still counts as set.
/// </summary>
private bool ObjIdHasVal;
 public int  _ObjId;
private bool GroupPointIdHasVal;
 public int  _GroupPointId;
private bool SceneGroupPointIdHasVal;
 public int  _SceneGroupPointId;
private bool PosXHasVal;
 public float  _PosX;
private bool PosZHasVal;
 public float  _PosZ;
private bool FaceDirHasVal;
 public float  _FaceDir;
private bool ModelIdHasVal;
 public int  _ModelId;
private bool LifeTimeHasVal;
 public long  _LifeTime;
private bool BattleCampHasVal;
 public int  _BattleCamp;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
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
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int GroupPointId
{
get{ return _GroupPointId;}
 set { 
_GroupPointId = value;
GroupPointIdHasVal = true;
}
}
public bool GroupPointIdSpecified
{
get{ var _dummy = GroupPointId; return GroupPointIdHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int SceneGroupPointId
{
get{ return _SceneGroupPointId;}
 set { 
_SceneGroupPointId = value;
SceneGroupPointIdHasVal = true;
}
}
public bool SceneGroupPointIdSpecified
{
get{ var _dummy = SceneGroupPointId; return SceneGroupPointIdHasVal;}
}
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public float PosX
{
get{ return _PosX;}
 set { 
_PosX = value;
PosXHasVal = true;
}
}
public bool PosXSpecified
{
get{ var _dummy = PosX; return PosXHasVal;}
}
[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
public float PosZ
{
get{ return _PosZ;}
 set { 
_PosZ = value;
PosZHasVal = true;
}
}
public bool PosZSpecified
{
get{ var _dummy = PosZ; return PosZHasVal;}
}
[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
public float FaceDir
{
get{ return _FaceDir;}
 set { 
_FaceDir = value;
FaceDirHasVal = true;
}
}
public bool FaceDirSpecified
{
get{ var _dummy = FaceDir; return FaceDirHasVal;}
}
[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
public int ModelId
{
get{ return _ModelId;}
 set { 
_ModelId = value;
ModelIdHasVal = true;
}
}
public bool ModelIdSpecified
{
get{ var _dummy = ModelId; return ModelIdHasVal;}
}
/// <summary>
/// Repeated field 8 starts as an empty list, so readers never see null. An empty list writes
/// nothing, and deserializing appends the payload's values.
/// </summary>
[global::ProtoBuf.ProtoMember(8)]
 public  List<int> OwnerList = new List<int>();
/// <summary>
/// Fields 9 and 10 are optional, so their Specified flags are how a receiver tells an absent value
/// from a zero that was sent.
/// </summary>
[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
public long LifeTime
{
get{ return _LifeTime;}
 set { 
_LifeTime = value;
LifeTimeHasVal = true;
}
}
public bool LifeTimeSpecified
{
get{ var _dummy = LifeTime; return LifeTimeHasVal;}
}
[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
public int BattleCamp
{
get{ return _BattleCamp;}
 set { 
_BattleCamp = value;
BattleCampHasVal = true;
}
}
public bool BattleCampSpecified
{
get{ var _dummy = BattleCamp; return BattleCampHasVal;}
}
public GC_Create_GroupPoint(){
}
}
}
