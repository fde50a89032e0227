/*
 * Protobuf-net contract, marked MessageAttribute 1465, with no members, so its serialized body is
 * empty.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1465)]
[global::ProtoBuf.ProtoContract()]
public  class CG_UseWarPetSkill 
{
 
}

}
