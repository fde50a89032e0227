/*
 * Defines a protobuf-net contract tagged with message id 876. It repeats the Charguid and RoomId
 * fields of LG_CreateBattle (id 875) under the same tags and adds scene class, scene instance and
 * copy scene ids, an internal and an external IP, and a port. Only Charguid is marked IsRequired;
 * every other field is optional and is emitted according to its Specified property. Int fields
 * count as present once set, zero included, and the two strings also need a non-null value.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)876))]
    [ProtoBuf.ProtoContract()]
    public class GL_CreateBattle_Ret
    {
        /// <summary>
        /// Raised by the Charguid setter and never lowered. If one instance is reused for several
        /// messages, Charguid stays marked present across all of them.
        /// </summary>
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

        private bool RoomIdHasVal;
        /// <summary>
        /// RoomId is optional here though required in LG_JoinBattle. A sender that leaves it unset
        /// produces a message with no room id, and RoomIdSpecified reads false on this object.
        /// </summary>
        public int _RoomId;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int RoomId
        {
            get { return this._RoomId; }
            set { this._RoomId = value; RoomIdHasVal = true; }
        }

        public bool RoomIdSpecified
        { get { _ = this.RoomId; return RoomIdHasVal; } }

        private bool SceneClassIdHasVal;
        public int _SceneClassId;
        [ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int SceneClassId
        {
            get { return this._SceneClassId; }
            set { this._SceneClassId = value; SceneClassIdHasVal = true; }
        }

        public bool SceneClassIdSpecified
        { get { _ = this.SceneClassId; return SceneClassIdHasVal; } }

        private bool SceneInstIdHasVal;
        public int _SceneInstId;
        [ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int SceneInstId
        {
            get { return this._SceneInstId; }
            set { this._SceneInstId = value; SceneInstIdHasVal = true; }
        }

        /// <summary>
        /// SceneClassId, SceneInstId and CopySceneId each have their own flag. Setting one does not
        /// mark the others, so all three must be assigned for all three to be sent.
        /// </summary>
        public bool SceneInstIdSpecified
        { get { _ = this.SceneInstId; return SceneInstIdHasVal; } }

        private bool CopySceneIdHasVal;
        public int _CopySceneId;
        [ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int CopySceneId
        {
            get { return this._CopySceneId; }
            set { this._CopySceneId = value; CopySceneIdHasVal = true; }
        }

        public bool CopySceneIdSpecified
        { get { _ = this.CopySceneId; return CopySceneIdHasVal; } }

        private bool InternalServerIpHasVal;
        public string _InternalServerIp;
        [ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string InternalServerIp
        {
            get { return this._InternalServerIp; }
            set { this._InternalServerIp = value; InternalServerIpHasVal = true; }
        }

        /// <summary>
        /// Returns false for a null address even after an assignment, so only a real string is
        /// written.
        /// </summary>
        public bool InternalServerIpSpecified
        { get { return this.InternalServerIp != null && InternalServerIpHasVal; } }

        private bool ExternalServerIpHasVal;
        public string _ExternalServerIp;
        [ProtoBuf.ProtoMember(7, IsRequired = false)]
        public string ExternalServerIp
        {
            get { return this._ExternalServerIp; }
            set { this._ExternalServerIp = value; ExternalServerIpHasVal = true; }
        }

        public bool ExternalServerIpSpecified
        { get { return this.ExternalServerIp != null && ExternalServerIpHasVal; } }

        private bool portHasVal;
        public int _port;
        [ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int port
        {
            get { return this._port; }
            set { this._port = value; portHasVal = true; }
        }

        /// <summary>
        /// An explicit port = 0 reports true and is written, while an untouched port reports false.
        /// </summary>
        public bool portSpecified
        { get { _ = this.port; return portHasVal; } }

    }
}
