/*
 * Defines three protobuf-net contracts, numbered 2205 to 2207, that nest: WELTATROUserCollectData
 * holds a list of WELTATROCollectUnit, and each unit holds a JieLevel, a list of
 * WELTATROActivateProcess entries and a list of collected int ids.
 */
using ProtoBuf;
using System.Collections.Generic;
using LitJson;
namespace Garrevex
{
    //消息号:2205
    [global::Message(2205)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROActivateProcess
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ActivateId
        {
            get { return _ActivateId; }
            set { _ActivateId = value; ActivateIdHasVal = true; }
        }
        bool ActivateIdHasVal = false;
        public int _ActivateId;
        public bool ActivateIdSpecified
        {
            // Reports only ActivateIdHasVal, which the ActivateId setter raises; assigning
            // _ActivateId directly leaves it false.
            get { bool bRet = ActivateId != null; bRet = ActivateIdHasVal; return bRet; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ProcessIndex
        {
            get { return _ProcessIndex; }
            set { _ProcessIndex = value; ProcessIndexHasVal = true; }
        }
        bool ProcessIndexHasVal = false;
        public int _ProcessIndex;
        public bool ProcessIndexSpecified
        {
            get { bool bRet = ProcessIndex != null; bRet = ProcessIndexHasVal; return bRet; }
        }
    }
    //消息号:2206
    [global::Message(2206)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROCollectUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int JieLevel
        {
            get { return _JieLevel; }
            set { _JieLevel = value; JieLevelHasVal = true; }
        }
        bool JieLevelHasVal = false;
        public int _JieLevel;
        public bool JieLevelSpecified
        {
            get { bool bRet = JieLevel != null; bRet = JieLevelHasVal; return bRet; }
        }
        /// <summary>
        /// Repeated members have no Specified flag; the lists start empty, so a fresh unit has an
        /// empty, non-null ProcessInfo and CollectedId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATROActivateProcess> ProcessInfo = new List<WELTATROActivateProcess>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> CollectedId = new List<int>();
    }
    //消息号:2207
    [global::Message(2207)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROUserCollectData
    {
       /// <summary>
       /// Also starts as an empty list rather than null, so callers can iterate a freshly built
       /// instance without a null check.
       /// </summary>
       [global::ProtoBuf.ProtoMember(1)]
        public List<WELTATROCollectUnit> EquipCollectData = new List<WELTATROCollectUnit>();
    }
}
