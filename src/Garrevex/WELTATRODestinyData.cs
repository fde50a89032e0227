/*
 * Describes one protobuf-net message with two repeated lists of nested messages under tags 1 and 2
 * and three optional int statuses under tags 3 to 5. Each status pairs a public backing field with
 * a private HasVal flag that only the property setter raises. Its Specified property returns that
 * flag, so an unset status can be told apart from one set to 0.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Garrevex
{
    [MessageAttribute(2041)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATRODestinyData
    {
        /// <summary>
        /// False on a new instance and made true only by the DestinyMovStatus setter; writing
        /// _DestinyMovStatus directly leaves it false.
        /// </summary>
        private bool DestinyMovStatusHasVal;
        public int _DestinyMovStatus;
        private bool StarArrayMovStatusHasVal;
        public int _StarArrayMovStatus;
        private bool YuanShenMovStatusHasVal;
        public int _YuanShenMovStatus;
        /// <summary>
        /// An empty list adds nothing to the message, and protobuf-net fills this pre-built list
        /// when reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<WELTATRODestinyLevelUpData> DestinyLevelUpData = new List<WELTATRODestinyLevelUpData>();

        [global::ProtoBuf.ProtoMember(2)]
        public List<WELTATRONewBloodData> NewBloodData = new List<WELTATRONewBloodData>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int DestinyMovStatus
        {
            get { return _DestinyMovStatus; }
            set
            {
                _DestinyMovStatus = value;
                DestinyMovStatusHasVal = true;
            }
        }
        /// <summary>
        /// Reports whether the setter has run, not the value; a new instance gives false even
        /// though the field holds 0.
        /// </summary>
        public bool DestinyMovStatusSpecified { get { var dummy = DestinyMovStatus; return DestinyMovStatusHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int StarArrayMovStatus
        {
            get { return _StarArrayMovStatus; }
            set
            {
                _StarArrayMovStatus = value;
                StarArrayMovStatusHasVal = true;
            }
        }
        public bool StarArrayMovStatusSpecified { get { var dummy = StarArrayMovStatus; return StarArrayMovStatusHasVal; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int YuanShenMovStatus
        {
            get { return _YuanShenMovStatus; }
            set
            {
                _YuanShenMovStatus = value;
                YuanShenMovStatusHasVal = true;
            }
        }
        public bool YuanShenMovStatusSpecified { get { var dummy = YuanShenMovStatus; return YuanShenMovStatusHasVal; } }

    }
}
