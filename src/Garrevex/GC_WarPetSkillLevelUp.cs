/*
 * Protobuf-net contract, marked MessageAttribute 1458, with an optional long Guid at tag 1 and an
 * optional nested WELTATROWarPetSkillData message at tag 2.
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
[global::MessageAttribute(1458)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetSkillLevelUp 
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

  private bool WarPetSkillDataHasVal = false;
  public WELTATROWarPetSkillData _WarPetSkillData = default(WELTATROWarPetSkillData);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"WarPetSkillData", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public WELTATROWarPetSkillData WarPetSkillData
{
 get {return  _WarPetSkillData; }
set {_WarPetSkillData = value; 
WarPetSkillDataHasVal = true;
  }
}

  public bool WarPetSkillDataSpecified
{
 // False for null even after the setter ran, so a null WarPetSkillData is never written; a
 // non-null one goes out as a length-delimited tag 2 entry.
 get {return WarPetSkillData != null && WarPetSkillDataHasVal ; }
}

}

}
