/*
 * Protobuf-net contract, marked MessageAttribute 1450, carrying one optional long, CurrIntegral,
 * at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1450)]
[global::ProtoBuf.ProtoContract()]
public  class GC_DecomposeWarPetItem 
{
 
  private bool CurrIntegralHasVal = false;
  public long _CurrIntegral = default(long);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CurrIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public long CurrIntegral
{
 get {return  _CurrIntegral; }
set {_CurrIntegral = value; 
// Raising the flag here is what lets CurrIntegralSpecified report true; a direct write to
// _CurrIntegral leaves it false and the value unsent.
CurrIntegralHasVal = true;
  }
}

  public bool CurrIntegralSpecified
{
 get {return CurrIntegral != null && CurrIntegralHasVal ; }
}

}

}
