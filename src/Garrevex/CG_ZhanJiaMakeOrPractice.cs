/*
 * Message 1439 carries two optional ints, Type in field 1 and Component in field 2. Each setter
 * raises its own flag, so a sender can fill in just one of them.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1439)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ZhanJiaMakeOrPractice
	{
		
		private bool TypeHasVal;
		public int _Type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Type
		{
			get { return _Type; }
			set { _Type = value; TypeHasVal = true; }
		}
		/// <summary>
		/// A new instance returns false here until Type is assigned through the property, whatever
		/// the int value is.
		/// </summary>
		public bool TypeSpecified => Type != null && TypeHasVal;
		
		private bool ComponentHasVal;
		public int _Component;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int Component
		{
			get { return _Component; }
			set { _Component = value; ComponentHasVal = true; }
		}
		public bool ComponentSpecified => Component != null && ComponentHasVal;
	}
}
