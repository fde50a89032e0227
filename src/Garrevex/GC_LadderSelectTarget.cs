/*
 * A protobuf message tagged 78 through MessageAttribute that holds one target ObjId; its setter
 * marks the value present, so ObjIdSpecified turns true.
 */
namespace Garrevex
{
  using ProtoBuf;


  [MessageAttribute((ushort)78)]
  [ProtoContract()]
  public class GC_LadderSelectTarget
  {
    private bool ObjIdHasVal;
    public int _ObjId;
    /// <summary>
    /// 目标的guid
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int ObjId
    {
      get => this._ObjId;
      set
      {
        this._ObjId = value;
        this.ObjIdHasVal = true;
      }
    }
    public bool ObjIdSpecified => ObjIdHasVal;
  }
}
