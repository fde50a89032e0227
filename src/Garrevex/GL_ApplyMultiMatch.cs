/*
 * Defines a protobuf-net contract tagged with message id 872. It carries a character id, a session
 * string, a WELTATROFullUserData block, a server id, external and internal IP strings, a port, a
 * combat power and a server name. Each field keeps its value plus a private flag that its setter
 * raises. A matching read-only Specified property reports that flag, and protobuf-net checks it to
 * decide whether to write the field. Int and long fields count as present once assigned, even with
 * zero, while string and object fields also need a non-null value.
 */
using ProtoBuf;
using global::System.Collections.Generic;

namespace Garrevex
{
    [global::Message(((ushort)872))]
    [ProtoBuf.ProtoContract()]
    public class GL_ApplyMultiMatch
    {
        /// <summary>
        /// Starts false, and only the Charguid setter sets it. Nothing in the class lowers it, so
        /// once Charguid is assigned it stays marked present for the life of the object.
        /// </summary>
        private bool CharguidHasVal;
        /// <summary>
        /// Writing this public field directly does not touch CharguidHasVal, so only assignments
        /// through the Charguid property count as setting the field.
        /// </summary>
        public long _Charguid;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Charguid
        {
            get { return this._Charguid; }
            set { this._Charguid = value; CharguidHasVal = true; }
        }

        /// <summary>
        /// The discarded read of Charguid has no effect on the result. Presence rests on the flag
        /// alone, so Charguid = 0 assigned explicitly still reports true.
        /// </summary>
        public bool CharguidSpecified
        { get { _ = this.Charguid; return CharguidHasVal; } }

        private bool SessionHasVal;
        public string _Session;
        [ProtoBuf.ProtoMember(2, IsRequired = false)]
        public string Session
        {
            get { return this._Session; }
            set { this._Session = value; SessionHasVal = true; }
        }

        /// <summary>
        /// Assigning null still raises SessionHasVal, but the null check keeps this false, so a
        /// null Session is not written.
        /// </summary>
        public bool SessionSpecified
        { get { return this.Session != null && SessionHasVal; } }

        private bool FulldataHasVal;
        public WELTATROFullUserData _Fulldata;
        [ProtoBuf.ProtoMember(3, IsRequired = false)]
        public WELTATROFullUserData Fulldata
        {
            get { return this._Fulldata; }
            set { this._Fulldata = value; FulldataHasVal = true; }
        }

        public bool FulldataSpecified
        { get { return this.Fulldata != null && FulldataHasVal; } }

        private bool ServerIdHasVal;
        public string _ServerId;
        [ProtoBuf.ProtoMember(4, IsRequired = false)]
        public string ServerId
        {
            get { return this._ServerId; }
            set { this._ServerId = value; ServerIdHasVal = true; }
        }

        public bool ServerIdSpecified
        { get { return this.ServerId != null && ServerIdHasVal; } }

        private bool ServerIpHasVal;
        public string _ServerIp;
        [ProtoBuf.ProtoMember(5, IsRequired = false)]
        public string ServerIp
        {
            get { return this._ServerIp; }
            set { this._ServerIp = value; ServerIpHasVal = true; }
        }

        public bool ServerIpSpecified
        { get { return this.ServerIp != null && ServerIpHasVal; } }

        private bool portHasVal;
        public int _port;
        [ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int port
        {
            get { return this._port; }
            set { this._port = value; portHasVal = true; }
        }

        /// <summary>
        /// Any int, zero or negative, counts as present once assigned. A port never assigned
        /// reports false even though the property reads 0.
        /// </summary>
        public bool portSpecified
        { get { _ = this.port; return portHasVal; } }

        private bool InternalServerIpHasVal;
        public string _InternalServerIp;
        [ProtoBuf.ProtoMember(7, IsRequired = false)]
        public string InternalServerIp
        {
            get { return this._InternalServerIp; }
            set { this._InternalServerIp = value; InternalServerIpHasVal = true; }
        }

        public bool InternalServerIpSpecified
        { get { return this.InternalServerIp != null && InternalServerIpHasVal; } }

        private bool CombatPowerHasVal;
        public long _CombatPower;
        [ProtoBuf.ProtoMember(8, IsRequired = false)]
        public long CombatPower
        {
            get { return this._CombatPower; }
            set { this._CombatPower = value; CombatPowerHasVal = true; }
        }

        public bool CombatPowerSpecified
        { get { _ = this.CombatPower; return CombatPowerHasVal; } }

        private bool ServerNameHasVal;
        public string _ServerName;
        [ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string ServerName
        {
            get { return this._ServerName; }
            set { this._ServerName = value; ServerNameHasVal = true; }
        }

        /// <summary>
        /// This is true only after an assignment through the property and only while the value is
        /// non-null.
        /// </summary>
        public bool ServerNameSpecified
        { get { return this.ServerName != null && ServerNameHasVal; } }

    }
}
