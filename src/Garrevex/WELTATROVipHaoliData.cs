/*
 * Holds a current stage number, a Completed flag and a list of WELTATROVipHaoliStageData under
 * message id 2196, plus a nested three-value TaskStatus enum.
 */
namespace Garrevex
{
  [global::Message((ushort)2196)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROVipHaoliData
  {
    /// <summary>
    /// Tag 2 sits between CurrentStage (1) and Completed (3); nothing here checks that CurrentStage
    /// matches any entry's Stage.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<WELTATROVipHaoliStageData> Data = new global::System.Collections.Generic.List<WELTATROVipHaoliStageData>();

  private bool CurrentStageHasVal = false;
    public int _CurrentStage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int CurrentStage
    {
      get
      {
        return this._CurrentStage;
      }
      set
      {
        this._CurrentStage = value;
        this.CurrentStageHasVal = true;
      }
    }
    public bool CurrentStageSpecified
    {
      get
      {
        var val = this.CurrentStage;
        return this.CurrentStageHasVal;
      }
    }

    private bool CompletedHasVal = false;
    /// <summary>
    /// Completed defaults to false, so CompletedSpecified separates unset from an assigned false.
    /// </summary>
    public bool _Completed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public bool Completed
    {
      get
      {
        return this._Completed;
      }
      set
      {
        this._Completed = value;
        this.CompletedHasVal = true;
      }
    }
    public bool CompletedSpecified
    {
      get
      {
        var val = this.Completed;
        return this.CompletedHasVal;
      }
    }

    /// <summary>
    /// The Status of a WELTATROVipHaoliTaskUnit: not reached yet, reward ready to take, reward taken.
    /// </summary>
    public enum TaskStatus
    {
      /// <summary>
      /// NotReach is 0, the same value an int reads before assignment.
      /// </summary>
      NotReach = 0,
      CanTake = 1,
      Finish = 2,
    }

  }
}
