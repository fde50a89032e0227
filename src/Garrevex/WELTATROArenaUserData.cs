/*
 * Holds one player's arena state under message id 2201: an int list plus five required int
 * counters. Each counter is assigned through a setter that raises a private flag, which its
 * Specified property reads back. protobuf-net decodes through these properties, so every counter
 * present on the wire is marked.
 */
namespace Garrevex
{
  [global::Message((ushort)2201)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaUserData
  {
    /// <summary>
    /// Tag 6 follows the five scalars on the wire although it is declared first; the list starts
    /// empty and gains entries on each decode into the same instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<int> Rewards = new global::System.Collections.Generic.List<int>();

  private bool RecordHighHasVal = false;
    /// <summary>
    /// Writing _RecordHigh directly changes the value without marking RecordHighSpecified.
    /// </summary>
    public int _RecordHigh;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int RecordHigh
    {
      get
      {
        return this._RecordHigh;
      }
      set
      {
        this._RecordHigh = value;
        this.RecordHighHasVal = true;
      }
    }
    /// <summary>
    /// A zero RecordHigh and an unset one both read 0; only this flag tells them apart.
    /// </summary>
    public bool RecordHighSpecified
    {
      get
      {
        var val = this.RecordHigh;
        return this.RecordHighHasVal;
      }
    }

    private bool ChallengesHasVal = false;
    public int _Challenges;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Challenges
    {
      get
      {
        return this._Challenges;
      }
      set
      {
        this._Challenges = value;
        this.ChallengesHasVal = true;
      }
    }
    public bool ChallengesSpecified
    {
      get
      {
        var val = this.Challenges;
        return this.ChallengesHasVal;
      }
    }

    private bool TicketHasVal = false;
    /// <summary>
    /// Like the other counters, an int with no range check; negatives are stored as given.
    /// </summary>
    public int _Ticket;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Ticket
    {
      get
      {
        return this._Ticket;
      }
      set
      {
        this._Ticket = value;
        this.TicketHasVal = true;
      }
    }
    public bool TicketSpecified
    {
      get
      {
        var val = this.Ticket;
        return this.TicketHasVal;
      }
    }

    private bool DaysHasVal = false;
    public int _Days;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int Days
    {
      get
      {
        return this._Days;
      }
      set
      {
        this._Days = value;
        this.DaysHasVal = true;
      }
    }
    public bool DaysSpecified
    {
      get
      {
        var val = this.Days;
        return this.DaysHasVal;
      }
    }

    private bool HonorHasVal = false;
    public int _Honor;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public int Honor
    {
      get
      {
        return this._Honor;
      }
      set
      {
        this._Honor = value;
        this.HonorHasVal = true;
      }
    }
    public bool HonorSpecified
    {
      get
      {
        var val = this.Honor;
        return this.HonorHasVal;
      }
    }

  }
}
