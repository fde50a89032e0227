/*
 * Holds the seven values of a trap-creation message as protobuf-net members numbered 1 to 7, each
 * marked required. Each property setter stores its value and records that it was assigned. The
 * matching Specified property reports that record, so a field counts as set only after its
 * property has been written, whatever the value, including zero.
 */
using ProtoBuf;

namespace Garrevex
{
	/// <summary>
	/// The message attribute tags the class with the number 141, separately from the protobuf
	/// member numbers.
	/// </summary>
	[global::MessageAttribute((ushort)141)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_Create_Trap
	{
		/// <summary>
		/// Starts false and is only ever set to true, by the setter; nothing clears it.
		/// </summary>
		private bool m_ServerObjIdHasVal;
		/// <summary>
		/// Writing this public backing field directly changes the value without marking it as set,
		/// so m_ServerObjIdSpecified stays false.
		/// </summary>
		public int _m_ServerObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int m_ServerObjId
		{
			get
			{
				return _m_ServerObjId;
			}
			set
			{
				_m_ServerObjId = value;
				m_ServerObjIdHasVal = true;
			}
		}
		/// <summary>
		/// False on a new instance even though the value reads as 0; true after any assignment to
		/// m_ServerObjId.
		/// </summary>
		public bool m_ServerObjIdSpecified
		{
			get
			{
				_ = m_ServerObjId;
				return m_ServerObjIdHasVal;
			}
		}
		private bool m_ModelIdHasVal;
		public int _m_ModelId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int m_ModelId
		{
			get
			{
				return _m_ModelId;
			}
			set
			{
				_m_ModelId = value;
				m_ModelIdHasVal = true;
			}
		}
		public bool m_ModelIdSpecified
		{
			get
			{
				_ = m_ModelId;
				return m_ModelIdHasVal;
			}
		}
		private bool m_FaceDirHasVal;
		/// <summary>
		/// For floats the flag likewise separates an unassigned 0 from an explicitly written 0f.
		/// </summary>
		public float _m_FaceDir;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public float m_FaceDir
		{
			get
			{
				return _m_FaceDir;
			}
			set
			{
				_m_FaceDir = value;
				m_FaceDirHasVal = true;
			}
		}
		public bool m_FaceDirSpecified
		{
			get
			{
				_ = m_FaceDir;
				return m_FaceDirHasVal;
			}
		}
		private bool m_OwnerIdHasVal;
		public int _m_OwnerId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int m_OwnerId
		{
			get
			{
				return _m_OwnerId;
			}
			set
			{
				_m_OwnerId = value;
				m_OwnerIdHasVal = true;
			}
		}
		public bool m_OwnerIdSpecified
		{
			get
			{
				_ = m_OwnerId;
				return m_OwnerIdHasVal;
			}
		}
		private bool m_posXHasVal;
		public float _m_posX;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public float m_posX
		{
			get
			{
				return _m_posX;
			}
			set
			{
				_m_posX = value;
				m_posXHasVal = true;
			}
		}
		public bool m_posXSpecified
		{
			get
			{
				_ = m_posX;
				return m_posXHasVal;
			}
		}
		private bool m_posZHasVal;
		public float _m_posZ;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public float m_posZ
		{
			get
			{
				return _m_posZ;
			}
			set
			{
				_m_posZ = value;
				m_posZHasVal = true;
			}
		}
		public bool m_posZSpecified
		{
			get
			{
				_ = m_posZ;
				return m_posZHasVal;
			}
		}
		/// <summary>
		/// The last member follows the same value, flag and Specified pattern as the others, with
		/// tag 7.
		/// </summary>
		private bool m_StartEffectIdHasVal;
		public int _m_StartEffectId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int m_StartEffectId
		{
			get
			{
				return _m_StartEffectId;
			}
			set
			{
				_m_StartEffectId = value;
				m_StartEffectIdHasVal = true;
			}
		}
		public bool m_StartEffectIdSpecified
		{
			get
			{
				_ = m_StartEffectId;
				return m_StartEffectIdHasVal;
			}
		}
	}
}
