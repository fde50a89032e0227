/*
 * Protobuf-net contract, marked MessageAttribute 1448, carrying one optional nested
 * WELTATROWarPetData message at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1448)]
[global::ProtoBuf.ProtoContract()]
public  class GC_AddWarPet 
{
 
  private bool WarPetDataHasVal = false;
  public WELTATROWarPetData _WarPetData = default(WELTATROWarPetData);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"WarPetData", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public WELTATROWarPetData WarPetData
{
 get {return  _WarPetData; }
set {_WarPetData = value; 
WarPetDataHasVal = true;
  }
}

  public bool WarPetDataSpecified
{
 // Checks for null as well as the flag, so assigning null marks the member as set yet still
 // reports false, and nothing is written.
 get {return this.WarPetData != null && WarPetDataHasVal ; }
}

}

}
