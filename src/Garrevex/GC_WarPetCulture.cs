/*
 * Protobuf-net contract, marked MessageAttribute 1452, with three optional members: long Guid (tag
 * 1), int Level (tag 2) and long CurrIntegral (tag 3). Each property setter raises its own flag,
 * and only flagged members report Specified and are written.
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
[global::MessageAttribute(1452)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetCulture 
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

  private bool LevelHasVal = false;
  public int _Level = default(int);
  /// <summary>
  /// Level is an int, unlike the two long members, but all three use TwosComplement varints, so a
  /// Level of 1 encodes as the bytes 0x10 0x01.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Level
{
 get {return  _Level; }
set {_Level = value; 
LevelHasVal = true;
  }
}

  public bool LevelSpecified
{
 get {return Level != null && LevelHasVal ; }
}

  private bool CurrIntegralHasVal = false;
  public long _CurrIntegral = default(long);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long CurrIntegral
{
 get {return  _CurrIntegral; }
set {_CurrIntegral = value; 
CurrIntegralHasVal = true;
  }
}

  /// <summary>
  /// True whenever the setter ran, even with 0, and independent of the other two flags.
  /// </summary>
  public bool CurrIntegralSpecified
{
 get {return CurrIntegral != null && CurrIntegralHasVal ; }
}

}

}
