/*
 * Holds a task's index and int status, each required and each with a private flag raised by its
 * setter.
 */
namespace Garrevex
{
  /// <summary>
  /// Message id 2194, the element type of WELTATROVipHaoliStageData.TaskList.
  /// </summary>
  [global::Message((ushort)2194)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROVipHaoliTaskUnit
  {
    private bool IndexHasVal = false;
    public int _Index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Index
    {
      get
      {
        return this._Index;
      }
      set
      {
        this._Index = value;
        this.IndexHasVal = true;
      }
    }
    public bool IndexSpecified
    {
      get
      {
        var val = this.Index;
        return this.IndexHasVal;
      }
    }

    private bool StatusHasVal = false;
    /// <summary>
    /// A plain int, not TaskStatus, so any value is stored; an unset Status reads 0, which equals
    /// TaskStatus.NotReach.
    /// </summary>
    public int _Status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Status
    {
      get
      {
        return this._Status;
      }
      set
      {
        this._Status = value;
        this.StatusHasVal = true;
      }
    }
    /// <summary>
    /// Only this flag tells an assigned NotReach from no value.
    /// </summary>
    public bool StatusSpecified
    {
      get
      {
        var val = this.Status;
        return this.StatusHasVal;
      }
    }

  }
}
