/*
 * Protobuf-net contract, marked MessageAttribute 1441, that carries two optional ints: Type as tag
 * 1 and SeasonId as tag 2. Each setter raises a private flag, and the matching Specified property
 * reports that flag.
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
[global::MessageAttribute(1441)]
[global::ProtoBuf.ProtoContract()]
public  class CG_ActivationBeforeZhanJia 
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
 // protobuf-net reads this Specified pattern to skip unset members, so an assigned 0 still sends
 // tag 1, while a Type that was never assigned sends nothing.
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
 get {return SeasonId != null && SeasonIdHasVal ; }
}

}

}
