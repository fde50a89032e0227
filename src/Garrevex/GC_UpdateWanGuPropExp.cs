/*
 * Protobuf-net contract, marked MessageAttribute 1473, with the ints CurExp (tag 1) and Level (tag
 * 2) declared required, a repeated int list CriticalCount (tag 3), and an optional int MoneyCost
 * (tag 4) and bool IsQuick (tag 5). The scalars use the setter-raised flag pattern, while the list
 * has none.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1473)]
[global::ProtoBuf.ProtoContract()]
public  class GC_UpdateWanGuPropExp 
{
 
  private bool CurExpHasVal = false;
  public int _CurExp = default(int);
  /// <summary>
  /// IsRequired = true marks this member as required in the contract, unlike MoneyCost and IsQuick.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int CurExp
{
 get {return  _CurExp; }
set {_CurExp = value; 
CurExpHasVal = true;
  }
}

  public bool CurExpSpecified
{
 get {return CurExp != null && CurExpHasVal ; }
}

  /// <summary>
  /// Declared between tags 1 and 2, but protobuf-net matches members by tag number, so declaration
  /// order does not change the wire layout. The list is not packed, so each count carries its own
  /// tag.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public List<int> CriticalCount = new List<int>();
  private bool LevelHasVal = false;
  public int _Level = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Level
{
 get {return  _Level; }
set {_Level = value; 
LevelHasVal = true;
  }
}

  public bool LevelSpecified
{
 get {return Level != null && LevelHasVal ; }
}

  private bool MoneyCostHasVal = false;
  public int _MoneyCost = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MoneyCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int MoneyCost
{
 get {return  _MoneyCost; }
set {_MoneyCost = value; 
MoneyCostHasVal = true;
  }
}

  public bool MoneyCostSpecified
{
 get {return MoneyCost != null && MoneyCostHasVal ; }
}

  private bool IsQuickHasVal = false;
  public bool _IsQuick = default(bool);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsQuick", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool IsQuick
{
 get {return  _IsQuick; }
set {_IsQuick = value; 
IsQuickHasVal = true;
  }
}

  public bool IsQuickSpecified
{
 get {return IsQuick != null && IsQuickHasVal ; }
}

}

}
