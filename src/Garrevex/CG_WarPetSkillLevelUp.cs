/*
 * Protobuf-net contract, marked MessageAttribute 1457, with three optional members: long Guid (tag
 * 1), int SkillId (tag 2) and int Component (tag 3). Only members whose setters have run report
 * Specified and get written.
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
[global::MessageAttribute(1457)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetSkillLevelUp 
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
  /// <summary>
  /// Tag 2 uses TwosComplement, so a SkillId of 300 encodes as the two-byte varint 0xAC 0x02 after
  /// the key byte.
  /// </summary>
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

  private bool ComponentHasVal = false;
  /// <summary>
  /// Defaults to 0, so an instance built without the setter and without tag 3 in the payload reads
  /// 0 here, with ComponentSpecified false.
  /// </summary>
  public int _Component = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Component", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Component
{
 get {return  _Component; }
set {_Component = value; 
ComponentHasVal = true;
  }
}

  public bool ComponentSpecified
{
 get {return Component != null && ComponentHasVal ; }
}

}

}
