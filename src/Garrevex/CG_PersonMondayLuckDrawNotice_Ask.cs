/*
 * Declares an empty protobuf contract under message number 1230 that carries no fields.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::ProtoBuf;

namespace Garrevex
{
    [Message(1230)]
    [ProtoContract]
    public class CG_PersonMondayLuckDrawNotice_Ask
    {
    }
}
