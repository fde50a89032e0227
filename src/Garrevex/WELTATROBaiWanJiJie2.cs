/*
 * Empty protobuf-net contract for message id 2193, carrying no fields.
 */
namespace Garrevex
{
  [global::Message((ushort)2193)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROBaiWanJiJie2
  {
  }
}
