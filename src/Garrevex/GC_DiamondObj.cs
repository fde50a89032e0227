/*
 * Four required ints at tags 1 to 4 for protobuf-net. Each one pairs a public backing field, a
 * private flag raised by its setter, and a Specified property that returns the flag. The four
 * flags are independent, so a partly filled instance reports only the fields that were assigned.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1637)]
	[ProtoContract]
	public class GC_DiamondObj
	{
		private bool idDamondHasVal;

		public int _idDamond;

		private bool levelHasVal;

		public int _level;

		private bool indexBaseHasVal;

		public int _indexBase;

		private bool equipPointHasVal;

		public int _equipPoint;

		/// <summary>
		/// Tag 1 identifies this field on the wire. Renaming the property leaves the encoding
		/// unchanged but breaks C# callers.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int idDamond
		{
			get
			{
				return this._idDamond;
			}
			set
			{
				this._idDamond = value;
				this.idDamondHasVal = true;
			}
		}

		public bool idDamondSpecified
		{
			get
			{
				int num = this.idDamond;
				return this.idDamondHasVal;
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
				this.levelHasVal = true;
			}
		}

		public bool levelSpecified
		{
			get
			{
				int num = this.level;
				return this.levelHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int indexBase
		{
			get
			{
				return this._indexBase;
			}
			set
			{
				this._indexBase = value;
				this.indexBaseHasVal = true;
			}
		}

		public bool indexBaseSpecified
		{
			get
			{
				int num = this.indexBase;
				return this.indexBaseHasVal;
			}
		}

		/// <summary>
		/// Tag 4. Writing _equipPoint directly leaves equipPointSpecified false, even though the
		/// value changed.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int equipPoint
		{
			get
			{
				return this._equipPoint;
			}
			set
			{
				this._equipPoint = value;
				this.equipPointHasVal = true;
			}
		}

		public bool equipPointSpecified
		{
			get
			{
				int num = this.equipPoint;
				return this.equipPointHasVal;
			}
		}
	}
}
