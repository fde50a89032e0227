/*
 * Protobuf-net contract, marked MessageAttribute 1446, carrying one optional nested
 * WELTATROWarPetBaseData message at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1446)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPet 
{
 
  private bool WarPetBaseDataHasVal = false;
  public WELTATROWarPetBaseData _WarPetBaseData = default(WELTATROWarPetBaseData);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"WarPetBaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public WELTATROWarPetBaseData WarPetBaseData
{
 get {return  _WarPetBaseData; }
set {_WarPetBaseData = value; 
WarPetBaseDataHasVal = true;
  }
}

  public bool WarPetBaseDataSpecified
{
 // Requires both a non-null value and the setter flag, so an explicit null assignment still leaves
 // tag 1 out.
 get {return WarPetBaseData != null && WarPetBaseDataHasVal ; }
}

}

}
