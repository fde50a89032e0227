/*
 * Defines empty protobuf-net message 1302, which has no fields to fill.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1302)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EnterCopySence
    {}
}
