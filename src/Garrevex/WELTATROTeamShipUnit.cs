/*
 * Declares message 1896 with an int TeamShipId under tag 1 and a long ExpireTime under tag 2, each
 * written only after its property setter has run.
 */
using ProtoBuf;
namespace Garrevex
{
    using global::System;
    using global::ProtoBuf;

    /// <summary>
    /// WELTATROTeamShipUnit follows the presence pattern. Writing _TeamShipId or _ExpireTime directly
    /// leaves the value unsent.
    /// </summary>
    [global::MessageAttribute((ushort)1896)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WELTATROTeamShipUnit
    {
        private bool TeamShipIdHasVal = false;
        public int _TeamShipId = default;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int TeamShipId
        {
            get => _TeamShipId;
            set
            {
                _TeamShipId = value;
                TeamShipIdHasVal = true;
            }
        }
        public bool TeamShipIdSpecified => TeamShipIdHasVal;
        
        private bool ExpireTimeHasVal = false;
        public long _ExpireTime = default;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public long ExpireTime
        {
            get => _ExpireTime;
            set
            {
                _ExpireTime = value;
                ExpireTimeHasVal = true;
            }
        }
        /// <summary>
        /// Has no setter. A decoded unit reports true only because protobuf-net assigns ExpireTime
        /// through the property, which raises the flag.
        /// </summary>
        public bool ExpireTimeSpecified => ExpireTimeHasVal;
    }
}
