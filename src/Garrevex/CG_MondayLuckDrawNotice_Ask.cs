/*
 * Declares an empty protobuf contract under message number 1228 that carries no fields.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1228)]
    [ProtoContract]
    public class CG_MondayLuckDrawNotice_Ask
    {
    }
}
