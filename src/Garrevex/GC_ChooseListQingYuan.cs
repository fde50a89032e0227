/*
 * Defines protobuf-net message 1332, holding one repeated int field, List, at tag 1, which starts
 * empty.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute((UInt16)1332)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChooseListQingYuan
    {
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> List = new List<int>();
    }
}
