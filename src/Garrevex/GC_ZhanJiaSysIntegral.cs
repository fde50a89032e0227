/*
 * Protobuf-net contract, marked MessageAttribute 1445, with two optional longs: CurrIntegral at
 * tag 1 and PracticeIntegral at tag 2, each behind its own setter-raised flag.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1445)]
[global::ProtoBuf.ProtoContract()]
public  class GC_ZhanJiaSysIntegral 
{
 
  private bool CurrIntegralHasVal = false;
  /// <summary>
  /// Writing this public field directly skips CurrIntegralHasVal, so the value is then not sent.
  /// </summary>
  public long _CurrIntegral = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CurrIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long CurrIntegral
{
 get {return  _CurrIntegral; }
set {_CurrIntegral = value; 
CurrIntegralHasVal = true;
  }
}

  public bool CurrIntegralSpecified
{
 get {return CurrIntegral != null && CurrIntegralHasVal ; }
}

  private bool PracticeIntegralHasVal = false;
  public long _PracticeIntegral = default(long);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PracticeIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long PracticeIntegral
{
 get {return  _PracticeIntegral; }
set {_PracticeIntegral = value; 
PracticeIntegralHasVal = true;
  }
}

  public bool PracticeIntegralSpecified
{
 // Independent of CurrIntegralSpecified: for example, a payload holding only tag 2 leaves
 // CurrIntegral at 0 with CurrIntegralSpecified false.
 get {return PracticeIntegral != null && PracticeIntegralHasVal ; }
}

}

}
