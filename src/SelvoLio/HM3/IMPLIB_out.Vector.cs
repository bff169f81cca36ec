/*
 * A protobuf-net message nested in IMPLIB_out that carries a pair of integers, x as field 1 and y
 * as field 2.
 */
using System.Runtime.CompilerServices;
using SelvoLio.HM3;
using ProtoBuf;

namespace SelvoLio.HM3
{
	public partial class IMPLIB_out : IExtensible
	{
		[ProtoContract]
		public class vector : IExtensible
		{
			/// <summary>
			/// Keeps fields that protobuf-net read but could not map to a member. It is created
			/// only when GetExtensionObject asks for it.
			/// </summary>
			private IExtension iExtension;

			private int x_;

			private int y_;

			/// <summary>
			/// IsRequired makes the serializer write x even when it is 0, the default value.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public int x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return x_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					x_ = value;
				}
			}

			[ProtoMember(2, IsRequired = true)]
			public int y
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return y_;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					y_ = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public vector()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				// With createIfMissing false and nothing stored yet, this can return null instead
				// of creating a store.
				return Extensible.GetExtensionObject(ref iExtension, createIfMissing);
			}
		}
	}
}
