/*
 * Describes one entry with a required int Id, a required long buytime and a required int state
 * under tags 1 to 3. Each keeps its value in a public field and a private flag that its setter
 * raises and its Specified property returns.
 */
using ProtoBuf;

namespace Garrevex
{
    /// <summary>
    /// Message id 2034. One entry of WELTATROLingYuanGouData.data.
    /// </summary>
    [MessageAttribute(2034)]
    [global::ProtoBuf.ProtoContract()]
    public class WELTATROLingYuanGou
    {
        private bool IdHasVal;
        public int _Id;
        private bool buytimeHasVal;
        /// <summary>
        /// The only 64-bit member; it is stored as a plain long, and the class applies no unit or
        /// conversion to it.
        /// </summary>
        public long _buytime;
        private bool stateHasVal;
        public int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified { get { var dummy = Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long buytime
        {
            get { return _buytime; }
            set
            {
                _buytime = value;
                buytimeHasVal = true;
            }
        }
        public bool buytimeSpecified { get { var dummy = buytime; return buytimeHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int state
        {
            get { return _state; }
            set
            {
                _state = value;
                stateHasVal = true;
            }
        }
        public bool stateSpecified { get { var dummy = state; return stateHasVal; } }

    }
}
