/*
 * Message 152 with no fields; serializes to an empty protobuf-net body.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)152)][global::ProtoBuf.ProtoContract()]
public  class CG_RealmPromote_Ask
{
public CG_RealmPromote_Ask(){
}
}
}
