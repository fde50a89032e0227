/*
 * Protobuf-net contract, marked MessageAttribute 1454, with two optional longs: Guid at tag 1 and
 * CurrIntegral at tag 2. Each is sent only after its own setter has run.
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
[global::MessageAttribute(1454)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetRelease 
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
 get {return Guid != null && GuidHasVal ; }
}

  private bool CurrIntegralHasVal = false;
  public long _CurrIntegral = default(long);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CurrIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long CurrIntegral
{
 get {return  _CurrIntegral; }
set {_CurrIntegral = value; 
CurrIntegralHasVal = true;
  }
}

  public bool CurrIntegralSpecified
{
 // Separate from GuidSpecified: for example, setting only CurrIntegral = 300 writes the bytes 0x10
 // 0xAC 0x02 (the tag 2 key, then the varint) and nothing for Guid.
 get {return CurrIntegral != null && CurrIntegralHasVal ; }
}

}

}
