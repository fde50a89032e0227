/*
 * Defines a protobuf-net contract, also tagged with message id 1319, for one guild entry:
 * RefchTime (long), TotalPoint (int), GuildName (string) and GuildId (long) at tags 1 to 4, all
 * required. GC_GuideCollectionRanking holds a list of these, so each entry is encoded nested
 * inside that message, and each member follows the setter-flag and Specified pattern.
 */
using ProtoBuf;
using System;

namespace Garrevex
{
    [MessageAttribute((UInt16)1319)]
    [global::ProtoBuf.ProtoContract()]
    public class GuildTotalPointData
    {
        private bool RefchTimeHasVal;
        public long _RefchTime;
        private bool TotalPointHasVal;
        public int _TotalPoint;
        private bool GuildNameHasVal;
        public string _GuildName;
        private bool GuildIdHasVal;
        public long _GuildId;
        /// <summary>
        /// The order in which the backing fields are declared does not matter; only the tag numbers
        /// fix the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long RefchTime
        {
            get { return _RefchTime; }
            set
            {
                _RefchTime = value;
                RefchTimeHasVal = true;
            }
        }
        public bool RefchTimeSpecified => this.RefchTime.ToString() != null && RefchTimeHasVal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TotalPoint
        {
            get { return _TotalPoint; }
            set
            {
                _TotalPoint = value;
                TotalPointHasVal = true;
            }
        }
        public bool TotalPointSpecified => this.TotalPoint.ToString() != null && TotalPointHasVal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string GuildName
        {
            get { return _GuildName; }
            set
            {
                _GuildName = value;
                GuildNameHasVal = true;
            }
        }
        /// <summary>
        /// GuildName is the only reference field here: assigning null raises the flag yet keeps it
        /// unspecified, while any non-null string counts as specified.
        /// </summary>
        public bool GuildNameSpecified => this.GuildName != null && GuildNameHasVal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long GuildId
        {
            get { return _GuildId; }
            set
            {
                _GuildId = value;
                GuildIdHasVal = true;
            }
        }
        public bool GuildIdSpecified => this.GuildId.ToString() != null && GuildIdHasVal;
    }
}
