/*
 * Protobuf-net contract, marked MessageAttribute 1459, with four optional members: long Guid (tag
 * 1), int SkillId (tag 2), and the bools IsBindYuanBao (tag 3) and IsForgetAllSkill (tag 4). Each
 * property setter raises its own private flag, and the matching Specified property tells
 * protobuf-net whether to write that tag. Callers therefore choose which members go out by
 * choosing which setters they call.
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
[global::MessageAttribute(1459)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetSkillForget 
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
 get {return SkillId != null && SkillIdHasVal ; }
}

  private bool IsBindYuanBaoHasVal = false;
  public bool _IsBindYuanBao = default(bool);
  /// <summary>
  /// DataFormat.Default writes a bool as a varint 0 or 1; an explicit false is still sent because
  /// the setter marks it present.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsBindYuanBao", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool IsBindYuanBao
{
 get {return  _IsBindYuanBao; }
set {_IsBindYuanBao = value; 
IsBindYuanBaoHasVal = true;
  }
}

  public bool IsBindYuanBaoSpecified
{
 get {return IsBindYuanBao != null && IsBindYuanBaoHasVal ; }
}

  private bool IsForgetAllSkillHasVal = false;
  public bool _IsForgetAllSkill = default(bool);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"IsForgetAllSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool IsForgetAllSkill
{
 get {return  _IsForgetAllSkill; }
set {_IsForgetAllSkill = value; 
IsForgetAllSkillHasVal = true;
  }
}

  public bool IsForgetAllSkillSpecified
{
 // Unset on a fresh instance, so tag 4 is omitted unless this setter ran.
 get {return IsForgetAllSkill != null && IsForgetAllSkillHasVal ; }
}

}

}
