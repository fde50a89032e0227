/*
 * Defines messages 158 to 160. The first carries an int result, the second a bool, and the third
 * an object id, the same bool and an int. Each value sits behind a setter that raises a private
 * HasVal flag, which is read back through its Specified property.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)158)][global::ProtoBuf.ProtoContract()]
public  class GC_OptResult
{
private bool nResultHasVal;
 public int  _nResult;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int nResult
{
get{ return _nResult;}
 set { 
_nResult = value;
nResultHasVal = true;
}
}
public bool nResultSpecified
{
get{ var _dummy = nResult; return nResultHasVal;}
}
public GC_OptResult(){
}
}
[global::MessageAttribute((ushort)159)][global::ProtoBuf.ProtoContract()]
public  class CG_FlySpeedUp
{
/// <summary>
/// For a bool the flag matters most: IsSpeedUp = false still marks the field as specified, so an
/// assigned false and a default false differ only by the flag.
/// </summary>
private bool IsSpeedUpHasVal;
 public bool  _IsSpeedUp;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public bool IsSpeedUp
{
get{ return _IsSpeedUp;}
 set { 
_IsSpeedUp = value;
IsSpeedUpHasVal = true;
}
}
public bool IsSpeedUpSpecified
{
get{ var _dummy = IsSpeedUp; return IsSpeedUpHasVal;}
}
public CG_FlySpeedUp(){
}
}
/// <summary>
/// Field 2 repeats the IsSpeedUp bool of message 159 under the same name, with ObjId as field 1 and
/// WingPow as field 3.
/// </summary>
[global::MessageAttribute((ushort)160)][global::ProtoBuf.ProtoContract()]
public  class GC_FlySpeedUpRet
{
private bool ObjIdHasVal;
 public int  _ObjId;
private bool IsSpeedUpHasVal;
 public bool  _IsSpeedUp;
private bool WingPowHasVal;
 public int  _WingPow;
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
public bool IsSpeedUp
{
get{ return _IsSpeedUp;}
 set { 
_IsSpeedUp = value;
IsSpeedUpHasVal = true;
}
}
public bool IsSpeedUpSpecified
{
get{ var _dummy = IsSpeedUp; return IsSpeedUpHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int WingPow
{
get{ return _WingPow;}
 set { 
_WingPow = value;
WingPowHasVal = true;
}
}
public bool WingPowSpecified
{
get{ var _dummy = WingPow; return WingPowHasVal;}
}
public GC_FlySpeedUpRet(){
}
}
}
