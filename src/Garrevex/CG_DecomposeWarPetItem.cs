/*
 * Protobuf-net contract, marked MessageAttribute 1449, whose only member is a repeated long list
 * at tag 1; an empty list writes nothing.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1449)]
[global::ProtoBuf.ProtoContract()]
public  class CG_DecomposeWarPetItem 
{
 
  [global::ProtoBuf.ProtoMember(1)]
  public List<long> DecomposeList = new List<long>();
}
}
