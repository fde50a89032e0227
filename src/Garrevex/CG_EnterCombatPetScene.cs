/*
 * Protobuf-net contract, marked MessageAttribute 1469, carrying one optional int, LevelId, at tag
 * 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1469)]
[global::ProtoBuf.ProtoContract()]
public  class CG_EnterCombatPetScene 
{
 
  private bool LevelIdHasVal = false;
  public int _LevelId = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LevelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int LevelId
{
 get {return  _LevelId; }
set {_LevelId = value; 
LevelIdHasVal = true;
  }
}

  public bool LevelIdSpecified
{
 // True only after the setter has run: a LevelId of 0 that was set is sent, but an unset default 0
 // is not.
 get {return LevelId != null && LevelIdHasVal ; }
}

}

}
