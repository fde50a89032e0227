/*
 * Defines the protobuf-net contract with message id 1001 carrying a DropItemNotice, a
 * ChatShowEquip, a bool IsTop and two ints, NoticeType and WorldServerType, in fields 1 to 5. Each
 * member follows the same setter-flag pattern, and the two object members count as specified only
 * when non-null.
 */
using ProtoBuf;
using MSGTYPE = System.UInt16;   // 默认消息ID类型unsigned 2字节

namespace Garrevex
{
    [ProtoContract]
    [MessageAttribute((MSGTYPE)1001)]
    public class SS_WorldDropNotice 
    {   
        private bool NoticeHasVal = false;
		public DropItemNotice _Notice;
        [ProtoMember(1, IsRequired = true)]
        public DropItemNotice Notice
        {
        	get{ return _Notice; }
        	set{_Notice = value;NoticeHasVal = true;}
        }
        public bool NoticeSpecified
        {
        	// Example: Notice = null raises NoticeHasVal yet this returns false; Notice set to an
        	// instance returns true.
        	get{ return Notice != null && NoticeHasVal; }
        }
        private bool ChatEquipHasVal = false;
		public ChatShowEquip _ChatEquip;
        [ProtoMember(2, IsRequired = true)]
        public ChatShowEquip ChatEquip
        {
        	get{ return _ChatEquip; }
        	set{_ChatEquip = value;ChatEquipHasVal = true;}
        }
        public bool ChatEquipSpecified
        {
        	get{ return ChatEquip != null && ChatEquipHasVal; }
        }
        /// <summary>
        /// IsTop = false still marks IsTopSpecified true, so a value set to false can be told apart
        /// from one never set.
        /// </summary>
        private bool IsTopHasVal = false;
		public bool _IsTop;
        [ProtoMember(3, IsRequired = true)]
        public bool IsTop
        {
        	get{ return _IsTop; }
        	set{_IsTop = value;IsTopHasVal = true;}
        }
        public bool IsTopSpecified
        {
        	get{ var _x = IsTop;return this.IsTopHasVal; }
        }        
        private bool NoticeTypeHasVal = false;
		public int _NoticeType;
        [ProtoMember(4, IsRequired = true)]
        public int NoticeType
        {
        	get{ return _NoticeType; }
        	set{_NoticeType = value;NoticeTypeHasVal = true;}
        }
        public bool NoticeTypeSpecified
        {
        	get{ var _x = NoticeType;return this.NoticeTypeHasVal; }
        }        
        /// <summary>
        /// WorldServerType is the last field, 5; new members must take numbers outside 1 to 5 so
        /// existing peers keep decoding correctly.
        /// </summary>
        private bool WorldServerTypeHasVal = false;
		public int _WorldServerType;
        [ProtoMember(5, IsRequired = true)]
        public int WorldServerType
        {
        	get{ return _WorldServerType; }
        	set{_WorldServerType = value;WorldServerTypeHasVal = true;}
        }
        public bool WorldServerTypeSpecified
        {
        	get{ var _x = WorldServerType;return this.WorldServerTypeHasVal; }
        }

        public SS_WorldDropNotice()
        {
        }        
    }
}
