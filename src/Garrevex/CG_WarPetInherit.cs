/*
 * Protobuf-net contract, marked MessageAttribute 1463, with two optional longs: OwnGuid at tag 1
 * and OtherGuid at tag 2. Each has its own flag, so either can be sent without the other.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1463)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetInherit 
{
 
  private bool OwnGuidHasVal = false;
  public long _OwnGuid = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OwnGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long OwnGuid
{
 get {return  _OwnGuid; }
set {_OwnGuid = value; 
OwnGuidHasVal = true;
  }
}

  public bool OwnGuidSpecified
{
 get {return OwnGuid != null && OwnGuidHasVal ; }
}

  private bool OtherGuidHasVal = false;
  public long _OtherGuid = default(long);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OtherGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long OtherGuid
{
 get {return  _OtherGuid; }
set {_OtherGuid = value; 
OtherGuidHasVal = true;
  }
}

  public bool OtherGuidSpecified
{
 // Depends only on OtherGuidHasVal, and setting OwnGuid never affects it, so a payload with just
 // tag 1 deserializes with this false.
 get {return OtherGuid != null && OtherGuidHasVal ; }
}

}

}
