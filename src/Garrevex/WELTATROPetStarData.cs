/*
 * Defines a protobuf-net contract with message number 2208 holding four int members; each member
 * pairs a public backing field with a private flag that its setter raises, and an XxxSpecified
 * property reports that flag.
 */
using ProtoBuf;
using LitJson;
namespace Garrevex
{
    //消息号:2208
    [global::Message(2208)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROPetStarData
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Starts false, so a new instance reports Id as unspecified until it is set.
        /// </summary>
        bool IdHasVal = false;
        public int _Id;
        /// <summary>
        /// Returns IdHasVal alone, which is true only after the Id setter has run, as when
        /// deserialization assigns it; writing _Id directly leaves it false.
        /// </summary>
        public bool IdSpecified
        {
            get { bool bRet = Id != null; bRet = IdHasVal; return bRet; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int LevelUpId
        {
            get { return _LevelUpId; }
            set { _LevelUpId = value; LevelUpIdHasVal = true; }
        }
        bool LevelUpIdHasVal = false;
        public int _LevelUpId;
        public bool LevelUpIdSpecified
        {
            get { bool bRet = LevelUpId != null; bRet = LevelUpIdHasVal; return bRet; }
        }
        /// <summary>
        /// Unlike fields 1 and 2, this member and SmallTotalLevel are not marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int SmallLevel
        {
            get { return _SmallLevel; }
            set { _SmallLevel = value; SmallLevelHasVal = true; }
        }
        bool SmallLevelHasVal = false;
        public int _SmallLevel;
        public bool SmallLevelSpecified
        {
            get { bool bRet = SmallLevel != null; bRet = SmallLevelHasVal; return bRet; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int SmallTotalLevel
        {
            get { return _SmallTotalLevel; }
            set { _SmallTotalLevel = value; SmallTotalLevelHasVal = true; }
        }
        bool SmallTotalLevelHasVal = false;
        public int _SmallTotalLevel;
        public bool SmallTotalLevelSpecified
        {
            get { bool bRet = SmallTotalLevel != null; bRet = SmallTotalLevelHasVal; return bRet; }
        }
    }
}
