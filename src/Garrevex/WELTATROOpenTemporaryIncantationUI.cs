/*
 * Protobuf-net message carrying a request for a UI. It holds an item id, the requesting player's
 * id, name and time, an incantationer name, a UI type number and three booleans, all nine tagged 1
 * to 9 and marked required. The private flags are declared together at the top, each beside the
 * public backing field it guards, and each property setter raises its own flag. Each ...Specified
 * property reports that flag, and the two string ones also need a non-null value.
 */
using ProtoBuf;

namespace Garrevex
{
    [global::MessageAttribute(1918)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROOpenTemporaryIncantationUI
    {

        /// <summary>
        /// Flags start false and nothing clears them, so a reused instance keeps reporting every
        /// field it was ever assigned; writing a backing field such as _RequestItemId directly
        /// leaves its flag false.
        /// </summary>
        private bool RequestItemIdHasVal;
        public int _RequestItemId;
        private bool RequestPlayerIdHasVal;
        public long _RequestPlayerId;
        private bool RequestNameHasVal;
        public string _RequestName;
        private bool RequestTimeHasVal;
        public long _RequestTime;
        private bool IsMeHasVal;
        public bool _IsMe;
        private bool IncantationerNameHasVal;
        public string _IncantationerName;
        private bool UITypeHasVal;
        public int _UIType;
        private bool IncantationerIsMeHasVal;
        public bool _IncantationerIsMe;
        private bool RequestNameIsMeHasVal;
        public bool _RequestNameIsMe;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RequestItemId
        {
            get { return _RequestItemId; }
            set { _RequestItemId = value; RequestItemIdHasVal = true; }
        }

        /// <summary>
        /// Reports true after RequestItemId = 0, but false on a fresh instance holding the same 0.
        /// </summary>
        public bool RequestItemIdSpecified { get { _ = RequestItemId; return RequestItemIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long RequestPlayerId
        {
            get { return _RequestPlayerId; }
            set { _RequestPlayerId = value; RequestPlayerIdHasVal = true; }
        }

        public bool RequestPlayerIdSpecified { get { _ = RequestPlayerId; return RequestPlayerIdHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public string RequestName
        {
            get { return _RequestName; }
            set { _RequestName = value; RequestNameHasVal = true; }
        }

        /// <summary>
        /// RequestName = null raises the flag yet returns false, so protobuf-net treats the name as
        /// absent.
        /// </summary>
        public bool RequestNameSpecified { get { return RequestName != null && RequestNameHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public long RequestTime
        {
            get { return _RequestTime; }
            set { _RequestTime = value; RequestTimeHasVal = true; }
        }

        public bool RequestTimeSpecified { get { _ = RequestTime; return RequestTimeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public bool IsMe
        {
            get { return _IsMe; }
            set { _IsMe = value; IsMeHasVal = true; }
        }

        /// <summary>
        /// IsMe, IncantationerIsMe and RequestNameIsMe are separate fields. Setting any of them to
        /// false still marks it specified, so a false the sender wrote can be told apart from one
        /// never set.
        /// </summary>
        public bool IsMeSpecified { get { _ = IsMe; return IsMeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
        public string IncantationerName
        {
            get { return _IncantationerName; }
            set { _IncantationerName = value; IncantationerNameHasVal = true; }
        }

        /// <summary>
        /// Same rule as RequestNameSpecified: it needs both a prior assignment and a non-null
        /// value.
        /// </summary>
        public bool IncantationerNameSpecified { get { return IncantationerName != null && IncantationerNameHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
        public int UIType
        {
            get { return _UIType; }
            set { _UIType = value; UITypeHasVal = true; }
        }

        public bool UITypeSpecified { get { _ = UIType; return UITypeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true)]
        public bool IncantationerIsMe
        {
            get { return _IncantationerIsMe; }
            set { _IncantationerIsMe = value; IncantationerIsMeHasVal = true; }
        }

        public bool IncantationerIsMeSpecified { get { _ = IncantationerIsMe; return IncantationerIsMeHasVal; } }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true)]
        public bool RequestNameIsMe
        {
            get { return _RequestNameIsMe; }
            set { _RequestNameIsMe = value; RequestNameIsMeHasVal = true; }
        }

        public bool RequestNameIsMeSpecified { get { _ = RequestNameIsMe; return RequestNameIsMeHasVal; } }
    }
}
