/*
 * Protobuf-net contract, marked MessageAttribute 1442, with the same two optional ints as the 1441
 * contract: Type at tag 1 and SeasonId at tag 2, each gated by a setter-raised flag.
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
[global::MessageAttribute(1442)]
[global::ProtoBuf.ProtoContract()]
public  class GC_ActivationBeforeZhanJia 
{
 
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int Type
{
 get {return  _Type; }
set {_Type = value; 
TypeHasVal = true;
  }
}

  public bool TypeSpecified
{
 get {return Type != null && TypeHasVal ; }
}

  private bool SeasonIdHasVal = false;
  public int _SeasonId = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int SeasonId
{
 get {return  _SeasonId; }
set {_SeasonId = value; 
SeasonIdHasVal = true;
  }
}

  public bool SeasonIdSpecified
{
 // After deserialization this is true only if tag 2 was in the payload, because protobuf-net fills
 // the member through the setter.
 get {return SeasonId != null && SeasonIdHasVal ; }
}

}

}
