/*
 * Protobuf contracts for a season-keyed ranking. They are a request naming a SeasonId, a message
 * carrying a long Guid, a ServerIp string, the SeasonId and a list of LadderPlayerUnit, and a
 * reply with the list and SeasonId. Scalars use a public backing field and a private flag raised
 * by the setter, read back by the Specified property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
    [ProtoContract]
    [Message((ushort)MessageType.CG_REQUESTXINRUIRANKDATA)]
    public class CG_RequestXinRuiRankData
    {
        /// <summary>
        /// SeasonIdSpecified stays false until SeasonId is assigned through the property, so a
        /// season explicitly set to 0 differs from no season set.
        /// </summary>
        private bool SeasonIdHasVal;
        public int _SeasonId;

        [ProtoMember(1, IsRequired = true)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set { _SeasonId = value; SeasonIdHasVal = true; }
        }

        public bool SeasonIdSpecified
        {
            get { return SeasonIdHasVal; }
        }
    }

    [ProtoContract]
    [Message((ushort)MessageType.GLG_GETXINRUIRANKDATA)]
    public class GLG_GetXinRuiRankData
    {
        private bool GuidHasVal;
        public long _Guid;

        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified
        {
            get { return GuidHasVal; }
        }

        /// <summary>
        /// ServerIpSpecified also requires a non-null string, so null assigned through the property
        /// still reads as unspecified.
        /// </summary>
        private bool ServerIpHasVal;
        public string _ServerIp;

        [ProtoMember(2, IsRequired = true)]
        public string ServerIp
        {
            get { return _ServerIp; }
            set { _ServerIp = value; ServerIpHasVal = true; }
        }

        public bool ServerIpSpecified
        {
            get { return ServerIp != null && ServerIpHasVal; }
        }

        private bool SeasonIdHasVal;
        public int _SeasonId;

        [ProtoMember(3, IsRequired = true)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set { _SeasonId = value; SeasonIdHasVal = true; }
        }

        public bool SeasonIdSpecified
        {
            get { return SeasonIdHasVal; }
        }

        /// <summary>
        /// Starts empty. The reply below carries the same element type at tag 1 instead of 4.
        /// </summary>
        [ProtoMember(4)]
        public List<LadderPlayerUnit> XinRuiData = new List<LadderPlayerUnit>();
    }

    [ProtoContract]
    [Message((ushort)MessageType.GC_RETXINRUIRANKDATA)]
    public class GC_RetXinRuiRankData
    {
        [ProtoMember(1)]
        public List<LadderPlayerUnit> XinRuiData = new List<LadderPlayerUnit>();

        private bool SeasonIdHasVal;
        public int _SeasonId;

        [ProtoMember(2, IsRequired = true)]
        public int SeasonId
        {
            get { return _SeasonId; }
            set { _SeasonId = value; SeasonIdHasVal = true; }
        }

        public bool SeasonIdSpecified
        {
            get { return SeasonIdHasVal; }
        }
    }
}
