/*
 * Holds one stage under message id 2195: a required stage number, a required bool Reward and a
 * list of WELTATROVipHaoliTaskUnit entries.
 */
namespace Garrevex
{
  [global::Message((ushort)2195)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROVipHaoliStageData
  {
    /// <summary>
    /// Tag 3, though declared first; starts empty and decoding appends to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<WELTATROVipHaoliTaskUnit> TaskList = new global::System.Collections.Generic.List<WELTATROVipHaoliTaskUnit>();

  private bool StageHasVal = false;
    public int _Stage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Stage
    {
      get
      {
        return this._Stage;
      }
      set
      {
        this._Stage = value;
        this.StageHasVal = true;
      }
    }
    /// <summary>
    /// Example: Stage = 0 makes this true; an untouched instance gives false.
    /// </summary>
    public bool StageSpecified
    {
      get
      {
        var val = this.Stage;
        return this.StageHasVal;
      }
    }

    private bool RewardHasVal = false;
    /// <summary>
    /// _Reward defaults to false, so RewardSpecified alone shows whether it was assigned.
    /// </summary>
    public bool _Reward;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public bool Reward
    {
      get
      {
        return this._Reward;
      }
      set
      {
        this._Reward = value;
        this.RewardHasVal = true;
      }
    }
    public bool RewardSpecified
    {
      get
      {
        var val = this.Reward;
        return this.RewardHasVal;
      }
    }

  }
}
