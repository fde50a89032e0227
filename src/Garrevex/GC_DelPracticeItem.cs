/*
 * Protobuf-net contract, marked MessageAttribute 1444, carrying one optional int, Nun, at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1444)]
[global::ProtoBuf.ProtoContract()]
public  class GC_DelPracticeItem 
{
 
  private bool NunHasVal = false;
  public int _Nun = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Nun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Nun
{
 get {return  _Nun; }
set {_Nun = value; 
NunHasVal = true;
  }
}

  public bool NunSpecified
{
 // True once the setter has run, including when it stored 0; otherwise tag 1 is left out.
 get {return Nun != null && NunHasVal ; }
}

}

}
