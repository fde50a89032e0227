/*
 * Protobuf-net contract, marked MessageAttribute 1464, with the optional longs OwnGuid (tag 1) and
 * OtherGuid (tag 2), plus four repeated nested lists: talent data at tags 3 and 4 and skill data
 * at tags 5 and 6, split into Own and Other. The scalars use setter-raised flags, while the lists
 * have none and are written whenever they are non-empty.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1464)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetInherit 
{
 
  private bool OwnGuidHasVal = false;
  public long _OwnGuid = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OwnGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long OwnGuid
{
 get {return  _OwnGuid; }
set {_OwnGuid = value; 
OwnGuidHasVal = true;
  }
}

  public bool OwnGuidSpecified
{
 get {return OwnGuid != null && OwnGuidHasVal ; }
}

  private bool OtherGuidHasVal = false;
  public long _OtherGuid = default(long);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OtherGuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long OtherGuid
{
 get {return  _OtherGuid; }
set {_OtherGuid = value; 
OtherGuidHasVal = true;
  }
}

  public bool OtherGuidSpecified
{
 get {return OtherGuid != null && OtherGuidHasVal ; }
}

  /// <summary>
  /// Each element is written as a separate length-delimited tag 3 entry, and deserialization
  /// appends into this list, which is created at construction.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3)]
  public List<WELTATROWarPetTalentData> OwnWarPetTalentData = new List<WELTATROWarPetTalentData>();
  [global::ProtoBuf.ProtoMember(4)]
  public List<WELTATROWarPetTalentData> OtherWarPetTalentData = new List<WELTATROWarPetTalentData>();
  [global::ProtoBuf.ProtoMember(5)]
  public List<WELTATROWarPetSkillData> OwnWarPetSkillData = new List<WELTATROWarPetSkillData>();
  [global::ProtoBuf.ProtoMember(6)]
  public List<WELTATROWarPetSkillData> OtherWarPetSkillData = new List<WELTATROWarPetSkillData>();
}
}
