/*
 * Message 1425 with one required string, name, and nameSpecified is true only after the setter
 * stores a non-null string.
 */
using ProtoBuf;

namespace Garrevex
{
	//改变神通技能的命名
	[global::MessageAttribute((ushort)1425)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_SetShenTongName
	{
		
		private bool nameHasVal;
		public string _name;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public string name
		{
			get { return _name; }
			set { _name = value; nameHasVal = true; }
		}
		public bool nameSpecified => name != null && nameHasVal;
	}
}
