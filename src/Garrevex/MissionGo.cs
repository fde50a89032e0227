#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Garrevex
{

    /// <summary>
    /// Each class in this file gets its own MessageAttribute number, from 65 here up to 72 on
    /// GC_COMPLETEMISSION_RET, so no number repeats within the file.
    /// </summary>
    [global::MessageAttribute((ushort)65)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ENTER_SCENE
    {
        /// <summary>
        /// Starts false and becomes true only when the sceneclass setter runs. Nothing in the class
        /// clears it again, so once assigned the member stays marked as specified.
        /// </summary>
        private bool sceneclassHasVal;
        /// <summary>
        /// Writing this public field directly bypasses the setter, so the value changes while
        /// sceneclassSpecified stays false. Assign through the property whenever presence matters.
        /// </summary>
        public int _sceneclass;
        /// <summary>
        /// IsRequired marks tag 1 as a required contract member. In this class tags 1 to 5, 11 and
        /// 12 are required, while 6 to 9, 13 and 14 are optional.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int sceneclass
        {
            get => _sceneclass;
            set
            {
                _sceneclass = value;
                sceneclassHasVal = true;
            }
        }
        /// <summary>
        /// An unset int reads as 0, so this flag is the only way to tell an assigned 0 from no
        /// assignment. For example, after sceneclass = 0 this returns true, but on a fresh instance
        /// it returns false.
        /// </summary>
        public bool sceneclassSpecified { get => sceneclassHasVal; }

        private bool sceneinstHasVal;
        public int _sceneinst;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int sceneinst
        {
            get => _sceneinst;
            set
            {
                _sceneinst = value;
                sceneinstHasVal = true;
            }
        }
        public bool sceneinstSpecified { get => sceneinstHasVal; }

        private bool mainplayerserveridHasVal;
        public int _mainplayerserverid;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int mainplayerserverid
        {
            get => _mainplayerserverid;
            set
            {
                _mainplayerserverid = value;
                mainplayerserveridHasVal = true;
            }
        }
        public bool mainplayerserveridSpecified { get => mainplayerserveridHasVal; }

        /// <summary>
        /// posX and posZ (tags 4 and 5) are required, but the height posY comes later as optional
        /// tag 13. A reader should check posYSpecified before trusting a posY of 0f.
        /// </summary>
        private bool posXHasVal;
        public float _posX;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
        public float posX
        {
            get => _posX;
            set
            {
                _posX = value;
                posXHasVal = true;
            }
        }
        public bool posXSpecified { get => posXHasVal; }

        private bool posZHasVal;
        public float _posZ;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
        public float posZ
        {
            get => _posZ;
            set
            {
                _posZ = value;
                posZHasVal = true;
            }
        }
        public bool posZSpecified { get => posZHasVal; }

        private bool defaultpkmodeHasVal;
        public int _defaultpkmode;
        /// <summary>
        /// From here through tag 9 the members are optional. defaultpkmode reads 0 both when 0 was
        /// assigned and when nothing was, and only defaultpkmodeSpecified separates the two cases.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public int defaultpkmode
        {
            get => _defaultpkmode;
            set
            {
                _defaultpkmode = value;
                defaultpkmodeHasVal = true;
            }
        }
        public bool defaultpkmodeSpecified { get => defaultpkmodeHasVal; }

        private bool allowpkchangeHasVal;
        public bool _allowpkchange;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
        public bool allowpkchange
        {
            get => _allowpkchange;
            set
            {
                _allowpkchange = value;
                allowpkchangeHasVal = true;
            }
        }
        /// <summary>
        /// For a bool the ambiguity is the same. allowpkchange reads false both after an explicit
        /// false and on a fresh instance, and this flag is true only in the first case.
        /// </summary>
        public bool allowpkchangeSpecified { get => allowpkchangeHasVal; }

        private bool pkvalueHasVal;
        public int _pkvalue;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false)]
        public int pkvalue
        {
            get => _pkvalue;
            set
            {
                _pkvalue = value;
                pkvalueHasVal = true;
            }
        }
        public bool pkvalueSpecified { get => pkvalueHasVal; }

        private bool CopySceneIdHasVal;
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false)]
        public int CopySceneId
        {
            get => _CopySceneId;
            set
            {
                _CopySceneId = value;
                CopySceneIdHasVal = true;
            }
        }
        public bool CopySceneIdSpecified { get => CopySceneIdHasVal; }

        /// <summary>
        /// Repeated tag 10 has no Specified flag. The list is created empty at construction, so
        /// readers see an empty list rather than null unless someone assigns null to the field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.List<int> CopySceneParam = new System.Collections.Generic.List<int>();

        private bool sceneeffecttypeHasVal;
        public int _sceneeffecttype;
        /// <summary>
        /// Tag 11 follows the optional block but is required again. Fields are identified by tag
        /// number, not by declaration order, so renumbering a tag breaks compatibility with the
        /// other side of the exchange.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true)]
        public int sceneeffecttype
        {
            get => _sceneeffecttype;
            set
            {
                _sceneeffecttype = value;
                sceneeffecttypeHasVal = true;
            }
        }
        public bool sceneeffecttypeSpecified { get => sceneeffecttypeHasVal; }

        private bool isFlyingHasVal;
        public bool _isFlying;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true)]
        public bool isFlying
        {
            get => _isFlying;
            set
            {
                _isFlying = value;
                isFlyingHasVal = true;
            }
        }
        public bool isFlyingSpecified { get => isFlyingHasVal; }

        private bool posYHasVal;
        public float _posY;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false)]
        public float posY
        {
            get => _posY;
            set
            {
                _posY = value;
                posYHasVal = true;
            }
        }
        public bool posYSpecified { get => posYHasVal; }

        /// <summary>
        /// Hp is the only long in the file, so a value such as 3000000000, above int.MaxValue
        /// (2147483647), fits here without overflow.
        /// </summary>
        private bool HpHasVal;
        public long _Hp;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false)]
        public long Hp
        {
            get => _Hp;
            set
            {
                _Hp = value;
                HpHasVal = true;
            }
        }
        public bool HpSpecified { get => HpHasVal; }

    }

    /// <summary>
    /// isOK is an int rather than a bool, and the class reserves no value or range for it, so any
    /// integer is accepted.
    /// </summary>
    [global::MessageAttribute((ushort)66)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ENTER_SCENE_OK
    {
        private bool isOKHasVal;
        public int _isOK;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int isOK
        {
            get => _isOK;
            set
            {
                _isOK = value;
                isOKHasVal = true;
            }
        }
        public bool isOKSpecified { get => isOKHasVal; }

    }

    /// <summary>
    /// Five repeated lists with no Specified flags. Nothing in the class ties their lengths
    /// together, so a message with three missionID entries and two state entries is still a valid
    /// instance.
    /// </summary>
    [global::MessageAttribute((ushort)67)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_MISSION_SYNC_MISSIONLIST
    {
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.List<int> missionID = new System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public System.Collections.Generic.List<int> state = new System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public System.Collections.Generic.List<int> nParam = new System.Collections.Generic.List<int>();

        /// <summary>
        /// havedoneFlag is the only list of uint, so its entries can reach 4294967295, while the
        /// other lists are limited to int.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public System.Collections.Generic.List<uint> havedoneFlag = new System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public System.Collections.Generic.List<int> qualitytype = new System.Collections.Generic.List<int>();

    }

    /// <summary>
    /// CG_ACCEPTMISSION and CG_COMPLETEMISSION have the same single required MissionID at tag 1.
    /// Only their MessageAttribute numbers, 68 and 70, set them apart.
    /// </summary>
    [global::MessageAttribute((ushort)68)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_ACCEPTMISSION
    {
        private bool MissionIDHasVal;
        public int _MissionID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionID
        {
            get => _MissionID;
            set
            {
                _MissionID = value;
                MissionIDHasVal = true;
            }
        }
        public bool MissionIDSpecified { get => MissionIDHasVal; }

    }

    /// <summary>
    /// MissionID, QualityType and Ret are all required, but each has its own flag. A partly filled
    /// instance can show MissionIDSpecified true while RetSpecified is still false.
    /// </summary>
    [global::MessageAttribute((ushort)69)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_ACCEPTMISSION_RET
    {
        private bool MissionIDHasVal;
        public int _MissionID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionID
        {
            get => _MissionID;
            set
            {
                _MissionID = value;
                MissionIDHasVal = true;
            }
        }
        public bool MissionIDSpecified { get => MissionIDHasVal; }

        private bool QualityTypeHasVal;
        public int _QualityType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int QualityType
        {
            get => _QualityType;
            set
            {
                _QualityType = value;
                QualityTypeHasVal = true;
            }
        }
        public bool QualityTypeSpecified { get => QualityTypeHasVal; }

        /// <summary>
        /// Ret sits at tag 3 here but at tag 2 in GC_COMPLETEMISSION_RET. Code that maps one reply
        /// onto the other must match members by name, not by tag.
        /// </summary>
        private bool RetHasVal;
        public int _Ret;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public int Ret
        {
            get => _Ret;
            set
            {
                _Ret = value;
                RetHasVal = true;
            }
        }
        public bool RetSpecified { get => RetHasVal; }
    }

    [global::MessageAttribute((ushort)70)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_COMPLETEMISSION
    {
        private bool MissionIDHasVal;
        public int _MissionID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionID
        {
            get => _MissionID;
            set
            {
                _MissionID = value;
                MissionIDHasVal = true;
            }
        }
        public bool MissionIDSpecified { get => MissionIDHasVal; }

    }

    /// <summary>
    /// Here Kind takes tag 1 and MissionID moves to tag 2, unlike the single-field mission messages
    /// where MissionID is tag 1.
    /// </summary>
    [global::MessageAttribute((ushort)71)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class CG_COMPLETE_DAILYMISSION
    {
        private bool KindHasVal;
        public int _Kind;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Kind
        {
            get => _Kind;
            set
            {
                _Kind = value;
                KindHasVal = true;
            }
        }
        public bool KindSpecified { get => KindHasVal; }

        private bool MissionIDHasVal;
        public int _MissionID;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int MissionID
        {
            get => _MissionID;
            set
            {
                _MissionID = value;
                MissionIDHasVal = true;
            }
        }
        public bool MissionIDSpecified { get => MissionIDHasVal; }

    }

    /// <summary>
    /// Mirrors GC_ACCEPTMISSION_RET without QualityType. MissionID and Ret are both required, and
    /// each is flagged only through its own setter.
    /// </summary>
    [global::MessageAttribute((ushort)72)]
    [global::ProtoBuf.ProtoContractAttribute()]
    public class GC_COMPLETEMISSION_RET
    {
        private bool MissionIDHasVal;
        public int _MissionID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int MissionID
        {
            get => _MissionID;
            set
            {
                _MissionID = value;
                MissionIDHasVal = true;
            }
        }
        public bool MissionIDSpecified { get => MissionIDHasVal; }

        private bool RetHasVal;
        public int _Ret;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int Ret
        {
            get => _Ret;
            set
            {
                _Ret = value;
                RetHasVal = true;
            }
        }
        public bool RetSpecified { get => RetHasVal; }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
