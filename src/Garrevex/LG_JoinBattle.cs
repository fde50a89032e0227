/*
 * Defines a protobuf-net contract tagged with message id 877. It carries a character id, a room
 * id, and scene class, scene instance and copy scene ids, all five marked IsRequired. These are
 * followed by an optional session string, a WELTATROFullUserData block, an internal IP and a
 * server name. Each field pairs a value with a private flag that only its setter raises, and a
 * read-only Specified property reports presence to protobuf-net. The five numeric fields count as
 * present from the flag alone, so an explicit zero is sent, while the four reference fields also
 * need a non-null value.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)877))]
    [ProtoBuf.ProtoContract()]
    public class LG_JoinBattle
    {
        /// <summary>
        /// Set only inside the Charguid setter. Assigning _Charguid directly leaves it false.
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
        public int _RoomId;
        /// <summary>
        /// RoomId is required here, under the same tag 2 it has in LG_CreateBattle and in both
        /// battle replies.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int RoomId
        {
            get { return this._RoomId; }
            set { this._RoomId = value; RoomIdHasVal = true; }
        }

        public bool RoomIdSpecified
        { get { _ = this.RoomId; return RoomIdHasVal; } }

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

        /// <summary>
        /// SceneInstId = 0 assigned explicitly still reports true, since the discarded read leaves
        /// only the flag to decide.
        /// </summary>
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

        private bool SessionHasVal;
        public string _Session;
        [ProtoBuf.ProtoMember(6, IsRequired = false)]
        public string Session
        {
            get { return this._Session; }
            set { this._Session = value; SessionHasVal = true; }
        }

        public bool SessionSpecified
        { get { return this.Session != null && SessionHasVal; } }

        private bool FulldataHasVal;
        public WELTATROFullUserData _Fulldata;
        [ProtoBuf.ProtoMember(7, IsRequired = false)]
        public WELTATROFullUserData Fulldata
        {
            get { return this._Fulldata; }
            set { this._Fulldata = value; FulldataHasVal = true; }
        }

        /// <summary>
        /// Both the flag and a non-null reference are needed. Assigning null after a real object
        /// makes this false again without lowering FulldataHasVal.
        /// </summary>
        public bool FulldataSpecified
        { get { return this.Fulldata != null && FulldataHasVal; } }

        private bool InternalServerIpHasVal;
        public string _InternalServerIp;
        [ProtoBuf.ProtoMember(8, IsRequired = false)]
        public string InternalServerIp
        {
            get { return this._InternalServerIp; }
            set { this._InternalServerIp = value; InternalServerIpHasVal = true; }
        }

        public bool InternalServerIpSpecified
        { get { return this.InternalServerIp != null && InternalServerIpHasVal; } }

        private bool ServerNameHasVal;
        public string _ServerName;
        [ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string ServerName
        {
            get { return this._ServerName; }
            set { this._ServerName = value; ServerNameHasVal = true; }
        }

        /// <summary>
        /// ServerName, like the other optional strings here, is omitted whenever it is null,
        /// whether or not it was ever assigned.
        /// </summary>
        public bool ServerNameSpecified
        { get { return this.ServerName != null && ServerNameHasVal; } }

    }
}
