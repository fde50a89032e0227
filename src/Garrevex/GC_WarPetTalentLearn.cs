/*
 * Protobuf-net contract, marked MessageAttribute 1462, with an optional long Guid (tag 1) and int
 * Index (tag 2), plus repeated nested lists of talent data (tag 3) and skill data (tag 4). The
 * scalars follow the setter-flag pattern, while the lists carry no flag and contribute nothing
 * when empty.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
using System.Runtime.InteropServices;
namespace Garrevex
{
[global::MessageAttribute(1462)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetTalentLearn 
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

  private bool IndexHasVal = false;
  public int _Index = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Index
{
 get {return  _Index; }
set {_Index = value; 
IndexHasVal = true;
  }
}

  public bool IndexSpecified
{
 get {return Index != null && IndexHasVal ; }
}

  /// <summary>
  /// Incoming tag 3 entries are appended to this list, which starts empty at construction.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3)]
  public List<WELTATROWarPetTalentData> WarPetTalentData = new List<WELTATROWarPetTalentData>();
  [global::ProtoBuf.ProtoMember(4)]
  public List<WELTATROWarPetSkillData> WarPetSkillData = new List<WELTATROWarPetSkillData>();
}
}
