/*
 * Describes WavePacket to an IZTypeMap. The descriptor constructor registers one property
 * descriptor per member through LoadProperty. Each property class below reads one WavePacket
 * member from the untyped object it is handed, and writes it too where it overrides SetValue.
 * Every accessor shares the same guard: a target that is not a WavePacket throws
 * NullReferenceException naming its runtime type. A null target also throws
 * NullReferenceException, raised by o.GetType() before the message is built.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using IZ.P2P.Packets;
using Veldetro.Core.Jams.Packets.Audio;
namespace Veldetro.Core.Types.Objects
{
	public class WavePacketObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
		/// <summary>
		/// Passes the type name, the input type name and typeof(WavePacket) to the base, then calls
		/// LoadProperty once per member in the order listed, twelve calls in all.
		/// </summary>
		public WavePacketObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WavePacket", "WavePacketInput", typeof(WavePacket), false, false, 3) {
			LoadProperty(new WavePacketObjectDescriptor_SendStrategy_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_InstrumentIndex_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_ChannelNumber_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_IsStereo_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_IsMono_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_Data_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_Sequence_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new WavePacketObjectDescriptor_Context_Property(typeMap));
		}
	}

	public class WavePacketObjectDescriptor_SendStrategy_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// The default passed to the base is null, and the property is marked settable and
		/// inherited; it sets no Order, unlike the four numbered members below.
		/// </summary>
		public WavePacketObjectDescriptor_SendStrategy_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SendStrategy", "sendStrategy", typeof(PacketSendStrategy), null, new HashSet<string>(), null, false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).SendStrategy;
		/// <summary>
		/// The explicit (PacketSendStrategy) cast throws InvalidCastException for an incompatible
		/// val rather than storing anything.
		/// </summary>
		public override void SetValue(object o, object val) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).SendStrategy = (PacketSendStrategy)val;
	}

	public class WavePacketObjectDescriptor_InstrumentIndex_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public WavePacketObjectDescriptor_InstrumentIndex_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentIndex", "instrumentIndex", typeof(ushort), 0, new HashSet<string>(), null, false) {
			// Order values across this file are Sequence 0, InstrumentIndex 1, ChannelNumber 2 and
			// Data 3.
			Order = 1;
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).InstrumentIndex;
		/// <summary>
		/// (ushort)val unboxes, so val must be exactly a boxed ushort: a boxed int such as 5 throws
		/// InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).InstrumentIndex = (ushort)val;
	}

	public class WavePacketObjectDescriptor_ChannelNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public WavePacketObjectDescriptor_ChannelNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ChannelNumber", "channelNumber", typeof(ushort), 0, new HashSet<string>(), null, false) {
			Order = 2;
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).ChannelNumber;
		/// <summary>
		/// Same unboxing rule as InstrumentIndex: only a boxed ushort is accepted, even when a
		/// wider integer would fit.
		/// </summary>
		public override void SetValue(object o, object val) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).ChannelNumber = (ushort)val;
	}

	public class WavePacketObjectDescriptor_IsStereo_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public WavePacketObjectDescriptor_IsStereo_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IsStereo", "isStereo", typeof(bool), false, new HashSet<string>(), null, false) {
			// Both ignore flags are set and no SetValue override follows, so this class supplies
			// only a getter for IsStereo; IsMono below is declared the same way.
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).IsStereo;
	}

	public class WavePacketObjectDescriptor_IsMono_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public WavePacketObjectDescriptor_IsMono_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "IsMono", "isMono", typeof(bool), false, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).IsMono;
	}

	public class WavePacketObjectDescriptor_Data_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Data takes a null default, unlike the numeric members, whose default is 0.
		/// </summary>
		public WavePacketObjectDescriptor_Data_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Data", "data", typeof(byte[]), null, new HashSet<string>(), null, false) {
			Order = 3;
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).Data;
		/// <summary>
		/// val as byte[] turns a value of any other type into null instead of throwing, so a
		/// wrong-typed value clears Data silently.
		/// </summary>
		public override void SetValue(object o, object val) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).Data = val as byte[];
	}

	public class WavePacketObjectDescriptor_Sequence_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public WavePacketObjectDescriptor_Sequence_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Sequence", "sequence", typeof(ulong), 0, new HashSet<string>(), null, false) {
			// Sequence is the only member in this file that is settable, ordered and inherited
			// together.
			Order = 0;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).Sequence;
		/// <summary>
		/// (ulong)val needs a boxed ulong; a boxed long or int throws InvalidCastException even
		/// when the number fits.
		/// </summary>
		public override void SetValue(object o, object val) => (o as WavePacket ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(WavePacket)}")).Sequence = (ulong)val;
	}
}
