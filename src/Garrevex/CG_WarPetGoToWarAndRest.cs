/*
 * Protobuf-net contract, marked MessageAttribute 1455, with one optional long, Guid, at tag 1,
 * which is sent only after its setter has raised GuidHasVal.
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
[global::MessageAttribute(1455)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetGoToWarAndRest 
{
 
  private bool GuidHasVal = false;
  /// <summary>
  /// Assigning this field directly skips the flag, which leaves Guid out of the payload.
  /// </summary>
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
 get {return Guid != null && GuidHasVal ; }
}
}

}
