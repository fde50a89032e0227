/*
 * Protobuf-net contract, marked MessageAttribute 1466, carrying one optional long, SkillCdEndTime,
 * at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1466)]
[global::ProtoBuf.ProtoContract()]
public  class GC_UseWarPetSkill 
{
 
  private bool SkillCdEndTimeHasVal = false;
  /// <summary>
  /// Reads 0 when tag 1 was absent, and SkillCdEndTimeSpecified separates that case from a received
  /// 0. A negative value takes a 10-byte varint under TwosComplement.
  /// </summary>
  public long _SkillCdEndTime = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SkillCdEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long SkillCdEndTime
{
 get {return  _SkillCdEndTime; }
set {_SkillCdEndTime = value; 
SkillCdEndTimeHasVal = true;
  }
}

  public bool SkillCdEndTimeSpecified
{
 get {return SkillCdEndTime != null && SkillCdEndTimeHasVal ; }
}

}

}
