/*
 * Declares an empty protobuf contract under message number 1223 that carries no fields.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1223)]
    [ProtoContract]
    public class GC_MondayLuckDrawReceive_Ret
    {
    }
}
