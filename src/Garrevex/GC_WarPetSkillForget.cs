/*
 * Protobuf-net contract, marked MessageAttribute 1460, with an optional long Guid (tag 1), int
 * SkillId (tag 2) and bool IsForgetAllSkill (tag 3). Each setter raises a private flag that its
 * Specified property reports, and protobuf-net writes only members whose Specified is true.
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
[global::MessageAttribute(1460)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WarPetSkillForget 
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

  private bool SkillIdHasVal = false;
  public int _SkillId = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int SkillId
{
 get {return  _SkillId; }
set {_SkillId = value; 
SkillIdHasVal = true;
  }
}

  public bool SkillIdSpecified
{
 // Also becomes true during deserialization when tag 2 arrives, since protobuf-net assigns the
 // value through the property.
 get {return SkillId != null && SkillIdHasVal ; }
}

  private bool IsForgetAllSkillHasVal = false;
  /// <summary>
  /// A bool defaults to false, so an unset flag omits tag 3, while an explicit false is written as
  /// the bytes 0x18 0x00.
  /// </summary>
  public bool _IsForgetAllSkill = default(bool);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsForgetAllSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool IsForgetAllSkill
{
 get {return  _IsForgetAllSkill; }
set {_IsForgetAllSkill = value; 
IsForgetAllSkillHasVal = true;
  }
}

  public bool IsForgetAllSkillSpecified
{
 get {return IsForgetAllSkill != null && IsForgetAllSkillHasVal ; }
}

}

}
