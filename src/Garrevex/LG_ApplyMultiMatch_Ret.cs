/*
 * Defines a protobuf-net contract tagged with message id 874 whose eight fields are all marked
 * IsRequired. They are a character id, an int Result, scene class, scene instance and copy scene
 * ids, a server IP string, a port and a world id. Each keeps a value and a private flag raised by
 * its setter, read back through a Specified property. The numeric Specified properties depend only
 * on that flag, while ServerIpSpecified also needs a non-null string.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)874))]
    [ProtoBuf.ProtoContract()]
    public class LG_ApplyMultiMatch_Ret
    {
        private bool CharguidHasVal;
        public long _Charguid;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return this._Charguid; }
            set { this._Charguid = value; CharguidHasVal = true; }
        }

        public bool CharguidSpecified
        { get { _ = this.Charguid; return CharguidHasVal; } }

        /// <summary>
        /// Result is a plain int, and this class defines no codes for it. Any value is stored and
        /// marked present.
        /// </summary>
        private bool ResultHasVal;
        public int _Result;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true; }
        }

        /// <summary>
        /// Reports true after any assignment, including Result = 0, because only ResultHasVal is
        /// checked.
        /// </summary>
        public bool ResultSpecified
        { get { _ = this.Result; return ResultHasVal; } }

        private bool SceneClassIdHasVal;
        public int _SceneClassId;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int SceneClassId
        {
            get { return this._SceneClassId; }
            set { this._SceneClassId = value; SceneClassIdHasVal = true; }
        }

        public bool SceneClassIdSpecified
        { get { _ = this.SceneClassId; return SceneClassIdHasVal; } }

        private bool SceneInstIdHasVal;
        public int _SceneInstId;
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int SceneInstId
        {
            get { return this._SceneInstId; }
            set { this._SceneInstId = value; SceneInstIdHasVal = true; }
        }

        public bool SceneInstIdSpecified
        { get { _ = this.SceneInstId; return SceneInstIdHasVal; } }

        private bool CopySceneIdHasVal;
        public int _CopySceneId;
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int CopySceneId
        {
            get { return this._CopySceneId; }
            set { this._CopySceneId = value; CopySceneIdHasVal = true; }
        }

        public bool CopySceneIdSpecified
        { get { _ = this.CopySceneId; return CopySceneIdHasVal; } }

        private bool ServerIpHasVal;
        public string _ServerIp;
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string ServerIp
        {
            get { return this._ServerIp; }
            set { this._ServerIp = value; ServerIpHasVal = true; }
        }

        /// <summary>
        /// Even though ServerIp is marked IsRequired, this property returns false while the value
        /// is null or unassigned.
        /// </summary>
        public bool ServerIpSpecified
        { get { return this.ServerIp != null && ServerIpHasVal; } }

        private bool portHasVal;
        public int _port;
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int port
        {
            get { return this._port; }
            set { this._port = value; portHasVal = true; }
        }

        public bool portSpecified
        { get { _ = this.port; return portHasVal; } }

        private bool WorldIdHasVal;
        public int _WorldId;
        /// <summary>
        /// Tag 8 is the highest in this contract. A new field needs a fresh, unused tag number so
        /// that existing tags keep their meaning.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int WorldId
        {
            get { return this._WorldId; }
            set { this._WorldId = value; WorldIdHasVal = true; }
        }

        public bool WorldIdSpecified
        { get { _ = this.WorldId; return WorldIdHasVal; } }

    }
}
