/*
 * Empty protobuf-net contract for message id 2192, carrying no fields.
 */
namespace Garrevex
{
  [global::Message((ushort)2192)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROBaiWanJiJie
  {
  }
}
