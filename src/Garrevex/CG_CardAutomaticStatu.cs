/*
 * Defines message 1329, which declares no members, so its serialized body is empty.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1329)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CardAutomaticStatu
    {}
}
