/*
 * Defines a protobuf-net contract tagged with message id 873 that carries a required Session
 * string and a required int Result, each with a setter-raised flag and a Specified property.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)873))]
    [ProtoBuf.ProtoContract()]
    public class LG_ApplySoloMatch_Ret
    {
        private bool SessionHasVal;
        public string _Session;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string Session
        {
            get { return this._Session; }
            set { this._Session = value; SessionHasVal = true; }
        }

        /// <summary>
        /// False while Session is null, even after an explicit assignment of null.
        /// </summary>
        public bool SessionSpecified
        { get { return this.Session != null && SessionHasVal; } }

        private bool ResultHasVal;
        public int _Result;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true; }
        }

        public bool ResultSpecified
        { get { _ = this.Result; return ResultHasVal; } }

    }
}
