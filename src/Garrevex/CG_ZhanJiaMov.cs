/*
 * Protobuf-net contract, marked MessageAttribute 1443, with no members, so its serialized body is
 * empty.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1443)]
[global::ProtoBuf.ProtoContract()]
public  class CG_ZhanJiaMov 
{
 
}

}
