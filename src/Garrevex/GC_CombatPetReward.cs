/*
 * Protobuf-net contract, marked MessageAttribute 1468, with one optional nested
 * WELTATROCombatPetSceneData message, CombatPetUnits, at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1468)]
[global::ProtoBuf.ProtoContract()]
public  class GC_CombatPetReward 
{
 
  private bool CombatPetUnitsHasVal = false;
  /// <summary>
  /// Null until assigned or read from tag 1; CombatPetUnitsSpecified stays false while the value is
  /// null, even after the setter ran with null.
  /// </summary>
  public WELTATROCombatPetSceneData _CombatPetUnits = default(WELTATROCombatPetSceneData);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CombatPetUnits", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public WELTATROCombatPetSceneData CombatPetUnits
{
 get {return  _CombatPetUnits; }
set {_CombatPetUnits = value; 
CombatPetUnitsHasVal = true;
  }
}

  public bool CombatPetUnitsSpecified
{
 get {return CombatPetUnits != null && CombatPetUnitsHasVal ; }
}

}

}
