/*
 * Protobuf-net contract, marked MessageAttribute 1456, carrying one optional long, Guid, at tag 1.
 */
using System;
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
using System.Runtime.InteropServices;
namespace Garrevex
{
[global::MessageAttribute(1456)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetGoToWar 
{
 
  private bool GuidHasVal = false;
  public long _Guid = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Guid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long Guid
{
 get {return  _Guid; }
set {_Guid = value; 
GuidHasVal = true;
  }
}

  public bool GuidSpecified
{
 // False until the setter runs, so a message built without setting Guid serializes to an empty
 // body.
 get {return Guid != null && GuidHasVal ; }
}
}

}
