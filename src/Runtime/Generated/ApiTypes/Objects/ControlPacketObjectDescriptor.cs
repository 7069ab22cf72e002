/*
 * Builds the type-map description of ControlPacket. The object descriptor registers it under an
 * output name and a separate input name, then loads seven property descriptors in a fixed order.
 * Each property descriptor reads its member by casting an untyped object to ControlPacket. Only
 * Sequence, SendStrategy and Context also override SetValue, so they are the only members these
 * descriptors can write back. Every accessor throws a NullReferenceException naming the actual
 * type when it is given something that is not a ControlPacket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Veldetro.Core.Jams.Packets;


namespace Veldetro.Core.Types.Objects
{
	public class ControlPacketObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
	{
		public ControlPacketObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "ControlPacket", "ControlPacketInput", typeof(Veldetro.Core.Jams.Packets.ControlPacket), false, false,  (byte)1)

		{
			// Properties are loaded one after another in this order, and the descriptor's members
			// follow it.
			LoadProperty(new ControlPacketObjectDescriptor_Sequence_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_SendStrategy_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new ControlPacketObjectDescriptor_Context_Property(typeMap));
		}
	}

	public class ControlPacketObjectDescriptor_Sequence_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_Sequence_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Sequence", "sequence", typeof(ulong), 0, new HashSet<string>{  }, null, false)
		{
			// Among the seven properties loaded by ControlPacketObjectDescriptor, only this one
			// sets an explicit Order, 0.
			Order = 0;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			// The as-cast yields null for any other type, and the throw then reports the real
			// type, for example "System.String is not a ControlPacket". If o itself is null, the
			// call to o.GetType() inside that message throws a plain NullReferenceException first.
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Sequence;
		}
		/// <summary>
		/// The value is unboxed, so it must be a boxed ulong. A boxed int such as 5 throws
		/// InvalidCastException and null throws NullReferenceException, and in both cases nothing
		/// is written.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Sequence = (ulong)val; 
		}
	}

	public class ControlPacketObjectDescriptor_SendStrategy_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_SendStrategy_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SendStrategy", "sendStrategy", typeof(IZ.P2P.Packets.PacketSendStrategy), null, new HashSet<string>{  }, null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).SendStrategy;
		}
		/// <summary>
		/// A direct cast is used here, so a value that cannot be cast to PacketSendStrategy throws
		/// InvalidCastException. The Context setter below instead stores null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).SendStrategy = (IZ.P2P.Packets.PacketSendStrategy)val; 
		}
	}

	/// <summary>
	/// Uuid, EventProperties, EventTags and Log all follow one pattern. Each is flagged as ignored
	/// on input and output, is inherited, and has only a GetValue override, so the descriptor can
	/// read it but not write it.
	/// </summary>
	public class ControlPacketObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Uuid;
		}
	}

	public class ControlPacketObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).EventProperties;
		}
	}

	public class ControlPacketObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).EventTags;
		}
	}

	public class ControlPacketObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Log;
		}
	}

	public class ControlPacketObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
	{
		public ControlPacketObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>{  }, null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			// Context is the only property on this packet that is ignored on input and output yet
			// still settable.
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Context;
		}
		/// <summary>
		/// Unlike the Sequence and SendStrategy setters, this one uses an as-cast. A value that is
		/// not an IZContext is stored as null rather than throwing, and a null value also stores
		/// null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.ControlPacket ?? throw new NullReferenceException($"{o.GetType()} is not a ControlPacket")).Context = val as IZ.Core.Contexts.IZContext; 
		}
	}
}
