/*
 * Holds message 213: eight repeated long lists, two required ints IdScript and IdObj, and three
 * optional bools. The lists are created empty at construction, so code can iterate them without
 * null checks, and protobuf-net fills them by adding each received value. The scalar fields follow
 * the same pattern as the other messages. Each has a public backing field, a private flag raised
 * by the setter, and a Specified property that reports the flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)213)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_RetRequestCopyScene {
    /// <summary>
    /// The six lists at fields 1 to 6 and the two at 9 and 10 are independent; nothing here keeps
    /// their lengths equal, so an index into one says nothing about another.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public System.Collections.Generic.List<long> UserViolatePos = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public System.Collections.Generic.List<long> UserViolateLvl = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public System.Collections.Generic.List<long> UserViolateTimes = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public System.Collections.Generic.List<long> UserViolateJQ = new System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMemberAttribute(5)]
    public System.Collections.Generic.List<long> UserViolateJingJie = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(6)]
    public System.Collections.Generic.List<long> UserDead = new System.Collections.Generic.List<long>();
    /// <summary>
    /// IdScript and IdObj sit at 7 and 8, between the two groups of lists; wire order follows these
    /// numbers, not declaration order.
    /// </summary>
    public int _IdScript;
    private bool IdScriptHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
    public int IdScript {
      get { return _IdScript; }
      set { _IdScript = value; IdScriptHasVal = true; }
    }
    public bool IdScriptSpecified { get { return IdScript != null && IdScriptHasVal; } }

    public int _IdObj;
    private bool IdObjHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
    public int IdObj {
      get { return _IdObj; }
      set { _IdObj = value; IdObjHasVal = true; }
    }
    public bool IdObjSpecified { get { return IdObj != null && IdObjHasVal; } }

    [global::ProtoBuf.ProtoMemberAttribute(9)]
    public System.Collections.Generic.List<long> UserViolateStory = new System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(10)]
    public System.Collections.Generic.List<long> UserViolateFly = new System.Collections.Generic.List<long>();
    /// <summary>
    /// Fields 11 to 13 are optional bools; if one is absent on read, its flag stays false and its
    /// value stays false. Callers must check the Specified property to tell a field that was not
    /// sent from one sent as false.
    /// </summary>
    public bool _UserHaveMission;
    private bool UserHaveMissionHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false)]
    public bool UserHaveMission {
      get { return _UserHaveMission; }
      set { _UserHaveMission = value; UserHaveMissionHasVal = true; }
    }
    public bool UserHaveMissionSpecified { get { return UserHaveMission != null && UserHaveMissionHasVal; } }

    public bool _TeamLeaderLevel;
    private bool TeamLeaderLevelHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false)]
    public bool TeamLeaderLevel {
      get { return _TeamLeaderLevel; }
      set { _TeamLeaderLevel = value; TeamLeaderLevelHasVal = true; }
    }
    public bool TeamLeaderLevelSpecified { get { return TeamLeaderLevel != null && TeamLeaderLevelHasVal; } }

    public bool _NotTeamLeader;
    private bool NotTeamLeaderHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false)]
    public bool NotTeamLeader {
      get { return _NotTeamLeader; }
      set { _NotTeamLeader = value; NotTeamLeaderHasVal = true; }
    }
    public bool NotTeamLeaderSpecified { get { return NotTeamLeader != null && NotTeamLeaderHasVal; } }

  }
}
