/*
 * Protobuf-net contract, marked MessageAttribute 1451, carrying one optional long, Guid, at tag 1.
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
[global::MessageAttribute(1451)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetCulture 
{
 
  private bool GuidHasVal = false;
  /// <summary>
  /// Reads as 0 until set or deserialized; check GuidSpecified to tell an unset Guid from one that
  /// was sent as 0.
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
