/*
 * Registers the members of IceCandidatePacket with the IZ type system. The descriptor constructor
 * names the type and its input counterpart, passes two false flags and a byte tag, and then loads
 * one ZPropertyDescriptor per member. Each property descriptor casts the untyped target to
 * IceCandidatePacket and reads or writes one member, throwing NullReferenceException with the
 * runtime type when the cast fails. Candidate, SdpMid, SdpMLineIndex and Sequence carry explicit
 * Order values. Uuid, EventProperties, EventTags, Log and Context are ignored on input and output.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
namespace Veldetro.Core.Types.Objects 
{
	public class IceCandidatePacketObjectDescriptor: ZObjectDescriptor
	{
		/// <summary>
		/// The byte passed last is 5 here and 4 in IceOfferPacketObjectDescriptor; both descriptors
		/// pass the same two false flags.
		/// </summary>
		public IceCandidatePacketObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "IceCandidatePacket", "IceCandidatePacketInput", typeof(Veldetro.Core.Jams.Packets.Video.IceCandidatePacket), false, false, (byte)5)
		{
			// Load order differs from the Order values. Sequence is loaded fourth but has Order 0,
			// Candidate has 1, SdpMid 2 and SdpMLineIndex 3, and SendStrategy and the members
			// after it set no Order.
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_Candidate_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_SdpMid_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_SdpMLineIndex_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_Sequence_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_SendStrategy_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_Uuid_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_EventProperties_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_EventTags_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_Log_Property(typeMap)); 
			this.LoadProperty(new IceCandidatePacketObjectDescriptor_Context_Property(typeMap)); 
		}
	}
	public class IceCandidatePacketObjectDescriptor_Candidate_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Candidate, SdpMid and SdpMLineIndex are the only members here that do not set
		/// IsInherited.
		/// </summary>
		public IceCandidatePacketObjectDescriptor_Candidate_Property(IZTypeMap typeMap) : base(typeMap, "Candidate", "candidate", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.Order = 1; 
			this.IsSettable = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Candidate; 
		}
		/// <summary>
		/// The string cast accepts null or any string; a value of any other type throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Candidate = (string)val; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_SdpMid_Property : ZPropertyDescriptor
	{
		public IceCandidatePacketObjectDescriptor_SdpMid_Property(IZTypeMap typeMap) : base(typeMap, "SdpMid", "sdpMid", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.Order = 2; 
			this.IsSettable = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SdpMid; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SdpMid = (string)val; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_SdpMLineIndex_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// SdpMLineIndex is the only nullable member here and the only one whose final constructor
		/// argument is true.
		/// </summary>
		public IceCandidatePacketObjectDescriptor_SdpMLineIndex_Property(IZTypeMap typeMap) : base(typeMap, "SdpMLineIndex", "sdpMLineIndex", typeof(System.Nullable<int>), default, new System.Collections.Generic.HashSet<string>(), null, true)
		{
			this.Order = 3; 
			this.IsSettable = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SdpMLineIndex; 
		}
		/// <summary>
		/// The as-cast to int? yields null for a boxed long 0 or a boxed short 0, so an index held
		/// as another integer type is stored as null, not as 0.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SdpMLineIndex = val as System.Nullable<int>; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_Sequence_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Sequence is a ulong that defaults to 0 and has Order 0, the lowest Order among the
		/// members here.
		/// </summary>
		public IceCandidatePacketObjectDescriptor_Sequence_Property(IZTypeMap typeMap) : base(typeMap, "Sequence", "sequence", typeof(ulong), 0, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.Order = 0; 
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Sequence; 
		}
		/// <summary>
		/// Unboxing to ulong needs a boxed ulong. A boxed long 12 throws InvalidCastException and a
		/// null val throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Sequence = (ulong)val; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_SendStrategy_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// SendStrategy is settable, inherited and not ignored, yet it is the only such member here
		/// without an Order value.
		/// </summary>
		public IceCandidatePacketObjectDescriptor_SendStrategy_Property(IZTypeMap typeMap) : base(typeMap, "SendStrategy", "sendStrategy", typeof(IZ.P2P.Packets.PacketSendStrategy), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SendStrategy; 
		}
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).SendStrategy = (IZ.P2P.Packets.PacketSendStrategy)val; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Uuid and the four members after it are ignored on input and output, and among them only
		/// Context has a setter.
		/// </summary>
		public IceCandidatePacketObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Uuid; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public IceCandidatePacketObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).EventProperties; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public IceCandidatePacketObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).EventTags; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public IceCandidatePacketObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Log; 
		}
	}
	public class IceCandidatePacketObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public IceCandidatePacketObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), default, new System.Collections.Generic.HashSet<string>(), null, false)
		{
			this.IsInputIgnored = true; 
			this.IsOutputIgnored = true; 
			this.IsSettable = true; 
			this.IsInherited = true; 
		}
		public override object GetValue(object o)
		{
			return (o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Context; 
		}
		/// <summary>
		/// The as-cast to IZContext stores null for a value that does not implement the interface,
		/// instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as Veldetro.Core.Jams.Packets.Video.IceCandidatePacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceCandidatePacket")).Context = val as IZContext; 
		}
	}
}
