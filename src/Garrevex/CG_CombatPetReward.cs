/*
 * Protobuf-net contract, marked MessageAttribute 1467, holding two optional ints: Type (tag 1) and
 * RewardParam (tag 2). Each is guarded by a has-value flag that only its property setter raises.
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
[global::MessageAttribute(1467)]
[global::ProtoBuf.ProtoContract()]
public  class CG_CombatPetReward 
{
 
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Type
{
 get {return  _Type; }
set {_Type = value; 
TypeHasVal = true;
  }
}

  public bool TypeSpecified
{
 get {return Type != null && TypeHasVal ; }
}

  private bool RewardParamHasVal = false;
  /// <summary>
  /// Writing this public backing field directly bypasses the setter, so RewardParamSpecified stays
  /// false and protobuf-net leaves tag 2 out of the payload.
  /// </summary>
  public int _RewardParam = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RewardParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int RewardParam
{
 get {return  _RewardParam; }
set {_RewardParam = value; 
RewardParamHasVal = true;
  }
}

  public bool RewardParamSpecified
{
 get {return RewardParam != null && RewardParamHasVal ; }
}

}

}
