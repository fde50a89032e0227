/*
 * Protobuf-net contract, marked MessageAttribute 1461, with an optional long Guid (tag 1), an
 * optional int TalentId (tag 2) and a repeated int list, TalentLockList (tag 3). The scalars
 * follow the setter-flag pattern, while the list has no flag and is written whenever it holds
 * items.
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
[global::MessageAttribute(1461)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WarPetTalentLearn 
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

  private bool TalentIdHasVal = false;
  public int _TalentId = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TalentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int TalentId
{
 get {return  _TalentId; }
set {_TalentId = value; 
TalentIdHasVal = true;
  }
}

  public bool TalentIdSpecified
{
 get {return TalentId != null && TalentIdHasVal ; }
}

  /// <summary>
  /// The list is not packed, so each element is written with its own tag; deserialization appends
  /// to this pre-created list.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public List<int> TalentLockList = new List<int>();
}
}
