/*
 * Describes two types, IceOfferPacket and Installation, to an IZTypeMap. Each property gets its
 * own ZPropertyDescriptor subclass that passes the property name, its camel-case form, its CLR
 * type and a default value to the base constructor. Each subclass overrides GetValue, and usually
 * SetValue, to read or write that property on an object passed in as plain object.
 * InstallationObjectDescriptor builds one of these per Installation property on the same typeMap
 * and hands each to LoadProperty. IFileUploadObjectDescriptor loads no properties. Flags set in
 * constructors (Order, IsSettable, IsInherited, IsInputIgnored, IsOutputIgnored) mark each
 * property's role.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Auth;
using IZ.Core.Api.Types;
using IZ.Core;
using Veldetro.Core.Jams.Packets.Video;
using IZ.Core.Utils;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using Veldetro.Core.Jams;
using IZ.P2P.Packets;
using IZ.Core.Api;
namespace Veldetro.Core.Types.Objects{
/// <summary>
/// Descriptor for IceOfferPacket.Sdp, a string property whose camel-case name is "sdp". Its default
/// is null because a string has no zero value.
/// </summary>
public class IceOfferPacketObjectDescriptor_Sdp_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_Sdp_Property(IZTypeMap typeMap):base(typeMap,"Sdp","sdp",typeof(System.String),null,new HashSet<string>(),null,false){
		// Order values on IceOfferPacket properties: Sequence is 0, Sdp 1, Width 2, Height 3.
		// SendStrategy and the ignored properties set no Order, so they keep whatever the base
		// class assigns.
		this.Order = 1;
		this.IsSettable=true;
	}

	/// <summary>
	/// The as-cast yields null for an object of another type, and the throw expression then reports
	/// that object's runtime type. If o itself is null, the o.GetType() call in the message throws
	/// a plain NullReferenceException first. Either way the caller sees a NullReferenceException.
	/// </summary>
	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Sdp;
	}
	/// <summary>
	/// The string cast lets null through and stores it. A non-string val, such as a boxed int,
	/// throws InvalidCastException before the packet is touched.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Sdp = (System.String)val;
	}
}
public class IceOfferPacketObjectDescriptor_Width_Property : ZPropertyDescriptor{
	/// <summary>
	/// Width is an Int32 with default 0, and the base receives the literal 0 here, not null as the
	/// string properties pass.
	/// </summary>
	public IceOfferPacketObjectDescriptor_Width_Property(IZTypeMap typeMap):base(typeMap,"Width","width",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.Order = 2;
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Width;
	}
	/// <summary>
	/// The (Int32) cast unboxes, so val must be a boxed int exactly. For example, a boxed long 640
	/// throws InvalidCastException even though 640 fits. A null val throws NullReferenceException
	/// because a value type cannot hold null.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Width = (System.Int32)val;
	}
}
public class IceOfferPacketObjectDescriptor_Height_Property : ZPropertyDescriptor{
	/// <summary>
	/// Same shape as Width, but Order 3 places Height after Width's 2.
	/// </summary>
	public IceOfferPacketObjectDescriptor_Height_Property(IZTypeMap typeMap):base(typeMap,"Height","height",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.Order = 3;
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Height;
	}
	/// <summary>
	/// Unboxing rules match Width: only a boxed Int32 is accepted.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Height = (System.Int32)val;
	}
}

/// <summary>
/// Sequence carries Order 0, the lowest of the ordered IceOfferPacket properties. It is flagged
/// IsInherited, so it is reached through IceOfferPacket but marked as coming from a base type.
/// </summary>
public class IceOfferPacketObjectDescriptor_Sequence_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_Sequence_Property(IZTypeMap typeMap):base(typeMap,"Sequence","sequence",typeof(System.UInt64),0,new HashSet<string>(),null,false){
		this.Order = 0;
		this.IsSettable=true;
		this.IsInherited=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Sequence;
	}
	/// <summary>
	/// The UInt64 unbox needs a boxed ulong. Passing a boxed int 7 throws InvalidCastException,
	/// while 7UL succeeds.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Sequence = (System.UInt64)val;
	}
}
/// <summary>
/// SendStrategy is settable and inherited but sets no Order. Its default argument is null rather
/// than 0.
/// </summary>
public class IceOfferPacketObjectDescriptor_SendStrategy_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_SendStrategy_Property(IZTypeMap typeMap):base(typeMap,"SendStrategy","sendStrategy",typeof(IZ.P2P.Packets.PacketSendStrategy),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
		this.IsInherited=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).SendStrategy;
	}
	/// <summary>
	/// A direct cast from object: a value of any other type throws InvalidCastException instead of
	/// being converted.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).SendStrategy = (IZ.P2P.Packets.PacketSendStrategy)val;
	}
}

/// <summary>
/// Uuid is flagged both IsInputIgnored and IsOutputIgnored and is not marked settable. This class
/// overrides only GetValue, so the descriptor can read the identifier but defines no way to write
/// it.
/// </summary>
public class IceOfferPacketObjectDescriptor_Uuid_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_Uuid_Property(IZTypeMap typeMap):base(typeMap,"Uuid","uuid",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsInherited=true;
	}

	/// <summary>
	/// Returns the packet's Uuid string as is, including null.
	/// </summary>
	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Uuid;
	}
}
/// <summary>
/// EventProperties is typed as Dictionary&lt;string,object&gt;, ignored on input and output, and
/// inherited. Like Uuid, only GetValue is overridden.
/// </summary>
public class IceOfferPacketObjectDescriptor_EventProperties_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_EventProperties_Property(IZTypeMap typeMap):base(typeMap,"EventProperties","eventProperties",typeof(Dictionary<string,object>),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsInherited=true;
	}

	/// <summary>
	/// Returns whatever the packet's EventProperties getter returns; the descriptor does no
	/// wrapping or conversion of its own.
	/// </summary>
	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).EventProperties;
	}
}
/// <summary>
/// EventTags has the same flags and type as EventProperties and is likewise read-only through this
/// descriptor.
/// </summary>
public class IceOfferPacketObjectDescriptor_EventTags_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_EventTags_Property(IZTypeMap typeMap):base(typeMap,"EventTags","eventTags",typeof(Dictionary<string,object>),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsInherited=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).EventTags;
	}
}
/// <summary>
/// Log exposes the packet's IZLogger. It is ignored on input and output, inherited, and has only a
/// getter override.
/// </summary>
public class IceOfferPacketObjectDescriptor_Log_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_Log_Property(IZTypeMap typeMap):base(typeMap,"Log","log",typeof(IZ.Core.Observability.Logging.IZLogger),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsInherited=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Log;
	}
}
/// <summary>
/// Context is ignored on input and output, yet unlike Uuid, Log and the event dictionaries it is
/// settable, so SetValue is provided.
/// </summary>
public class IceOfferPacketObjectDescriptor_Context_Property : ZPropertyDescriptor{
	public IceOfferPacketObjectDescriptor_Context_Property(IZTypeMap typeMap):base(typeMap,"Context","context",typeof(IZ.Core.Contexts.IZContext),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsSettable=true;
		this.IsInherited=true;
	}

	public override object GetValue(object o){
		return ((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Context;
	}
	/// <summary>
	/// This setter uses an as-cast instead of a direct cast. A val that is not an IZContext
	/// therefore stores null silently rather than throwing, which differs from the Sdp, Width and
	/// Height setters.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as Veldetro.Core.Jams.Packets.Video.IceOfferPacket) ?? throw new System.NullReferenceException($"{o.GetType()} is not a IceOfferPacket")).Context = val as IZ.Core.Contexts.IZContext;
	}
}
/// <summary>
/// Describes IFileUpload under the second name "Upload". It calls LoadProperty zero times, so no
/// property descriptors are attached. Its first boolean argument is true, where
/// InstallationObjectDescriptor passes false.
/// </summary>
public class IFileUploadObjectDescriptor : ZObjectDescriptor{
	public IFileUploadObjectDescriptor(IZTypeMap typeMap):base(typeMap,"IFileUpload","Upload",typeof(IZ.Core.Api.IFileUpload),true,false,(byte)0){
	}
}
/// <summary>
/// Describes Installation with second name "InstallationInput". The constructor creates one
/// property descriptor per Installation member, 25 calls in all, each built on the same typeMap it
/// was given.
/// </summary>
public class InstallationObjectDescriptor : ZObjectDescriptor{
	public InstallationObjectDescriptor(IZTypeMap typeMap):base(typeMap,"Installation","InstallationInput",typeof(IZ.Core.Auth.Installation),false,false,(byte)0){
		// None of the Installation property descriptors shown set Order, so the sequence of these
		// LoadProperty calls is the only ordering expressed here. ClientId comes first, and the
		// inherited members Uuid, EventProperties, EventTags, Log and Context come last.
		LoadProperty(new InstallationObjectDescriptor_ClientId_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_TimeZone_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Language_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Name_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Os_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_OsFamily_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Model_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Processor_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_DeviceType_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_LaunchNumber_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_ProcessorCount_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Memory_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_GraphicsName_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_GraphicsType_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_GraphicsMemory_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_ScreenWidth_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_ScreenHeight_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_ScreenDpi_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Version_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_SemVer_Property(typeMap));
		// From here on the loaded descriptors cover inherited members rather than Installation's
		// own fields.
		LoadProperty(new InstallationObjectDescriptor_Uuid_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_EventProperties_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_EventTags_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Log_Property(typeMap));
		LoadProperty(new InstallationObjectDescriptor_Context_Property(typeMap));
	}
}
/// <summary>
/// ClientId is a settable string with null default and false as the last base argument.
/// </summary>
public class InstallationObjectDescriptor_ClientId_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_ClientId_Property(IZTypeMap typeMap):base(typeMap,"ClientId","clientId",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		// Casting fails the same way as for IceOfferPacket: a wrong type or a null o ends in
		// NullReferenceException.
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ClientId;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ClientId = (System.String)val;
	}
}
public class InstallationObjectDescriptor_TimeZone_Property : ZPropertyDescriptor{
	/// <summary>
	/// TimeZone passes true as the final base argument. Among the descriptors shown, only TimeZone
	/// and Language do, while every other one passes false.
	/// </summary>
	public InstallationObjectDescriptor_TimeZone_Property(IZTypeMap typeMap):base(typeMap,"TimeZone","timeZone",typeof(System.String),null,new HashSet<string>(),null,true){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).TimeZone;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).TimeZone = (System.String)val;
	}
}
public class InstallationObjectDescriptor_Language_Property : ZPropertyDescriptor{
	/// <summary>
	/// Language shares TimeZone's true final argument and is otherwise a plain settable string.
	/// </summary>
	public InstallationObjectDescriptor_Language_Property(IZTypeMap typeMap):base(typeMap,"Language","language",typeof(System.String),null,new HashSet<string>(),null,true){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Language;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Language = (System.String)val;
	}
}
public class InstallationObjectDescriptor_Name_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Name_Property(IZTypeMap typeMap):base(typeMap,"Name","name",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Name;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Name = (System.String)val;
	}
}
public class InstallationObjectDescriptor_Os_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Os_Property(IZTypeMap typeMap):base(typeMap,"Os","os",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Os;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Os = (System.String)val;
	}
}
public class InstallationObjectDescriptor_OsFamily_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_OsFamily_Property(IZTypeMap typeMap):base(typeMap,"OsFamily","osFamily",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).OsFamily;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).OsFamily = (System.String)val;
	}
}
public class InstallationObjectDescriptor_Model_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Model_Property(IZTypeMap typeMap):base(typeMap,"Model","model",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Model;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Model = (System.String)val;
	}
}
public class InstallationObjectDescriptor_Processor_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Processor_Property(IZTypeMap typeMap):base(typeMap,"Processor","processor",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Processor;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Processor = (System.String)val;
	}
}
public class InstallationObjectDescriptor_DeviceType_Property : ZPropertyDescriptor{
	/// <summary>
	/// DeviceType uses the IZ.Core.Auth.DeviceType type with a null default, the same default
	/// argument as SendStrategy on the packet.
	/// </summary>
	public InstallationObjectDescriptor_DeviceType_Property(IZTypeMap typeMap):base(typeMap,"DeviceType","deviceType",typeof(IZ.Core.Auth.DeviceType),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).DeviceType;
	}
	/// <summary>
	/// A direct cast, so a val of an unrelated type throws InvalidCastException.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).DeviceType = (IZ.Core.Auth.DeviceType)val;
	}
}
public class InstallationObjectDescriptor_LaunchNumber_Property : ZPropertyDescriptor{
	/// <summary>
	/// LaunchNumber is a UInt32, so SetValue below needs a boxed uint.
	/// </summary>
	public InstallationObjectDescriptor_LaunchNumber_Property(IZTypeMap typeMap):base(typeMap,"LaunchNumber","launchNumber",typeof(System.UInt32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).LaunchNumber;
	}
	/// <summary>
	/// A boxed int 3 throws InvalidCastException here; 3u is required.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).LaunchNumber = (System.UInt32)val;
	}
}
public class InstallationObjectDescriptor_ProcessorCount_Property : ZPropertyDescriptor{
	/// <summary>
	/// ProcessorCount, Memory, GraphicsMemory, ScreenWidth and ScreenHeight are all Int32 with
	/// default 0 and share the same exact-unboxing setter.
	/// </summary>
	public InstallationObjectDescriptor_ProcessorCount_Property(IZTypeMap typeMap):base(typeMap,"ProcessorCount","processorCount",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ProcessorCount;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ProcessorCount = (System.Int32)val;
	}
}
public class InstallationObjectDescriptor_Memory_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Memory_Property(IZTypeMap typeMap):base(typeMap,"Memory","memory",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Memory;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Memory = (System.Int32)val;
	}
}
public class InstallationObjectDescriptor_GraphicsName_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_GraphicsName_Property(IZTypeMap typeMap):base(typeMap,"GraphicsName","graphicsName",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsName;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsName = (System.String)val;
	}
}
public class InstallationObjectDescriptor_GraphicsType_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_GraphicsType_Property(IZTypeMap typeMap):base(typeMap,"GraphicsType","graphicsType",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsType;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsType = (System.String)val;
	}
}
public class InstallationObjectDescriptor_GraphicsMemory_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_GraphicsMemory_Property(IZTypeMap typeMap):base(typeMap,"GraphicsMemory","graphicsMemory",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsMemory;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).GraphicsMemory = (System.Int32)val;
	}
}
public class InstallationObjectDescriptor_ScreenWidth_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_ScreenWidth_Property(IZTypeMap typeMap):base(typeMap,"ScreenWidth","screenWidth",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenWidth;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenWidth = (System.Int32)val;
	}
}
public class InstallationObjectDescriptor_ScreenHeight_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_ScreenHeight_Property(IZTypeMap typeMap):base(typeMap,"ScreenHeight","screenHeight",typeof(System.Int32),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenHeight;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenHeight = (System.Int32)val;
	}
}
public class InstallationObjectDescriptor_ScreenDpi_Property : ZPropertyDescriptor{
	/// <summary>
	/// ScreenDpi is an Int16, the narrowest numeric type here.
	/// </summary>
	public InstallationObjectDescriptor_ScreenDpi_Property(IZTypeMap typeMap):base(typeMap,"ScreenDpi","screenDpi",typeof(System.Int16),0,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenDpi;
	}
	/// <summary>
	/// Unboxing needs a boxed short. A boxed int 96 throws InvalidCastException, while (short)96
	/// boxed succeeds.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).ScreenDpi = (System.Int16)val;
	}
}
public class InstallationObjectDescriptor_Version_Property : ZPropertyDescriptor{
	/// <summary>
	/// Version holds the version as a plain string, separate from the SemVer object below.
	/// </summary>
	public InstallationObjectDescriptor_Version_Property(IZTypeMap typeMap):base(typeMap,"Version","version",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Version;
	}
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Version = (System.String)val;
	}
}
public class InstallationObjectDescriptor_SemVer_Property : ZPropertyDescriptor{
	/// <summary>
	/// SemVer is typed SemVersion and flagged as ignored on both input and output while still
	/// settable. It is the only Installation property shown with that combination.
	/// </summary>
	public InstallationObjectDescriptor_SemVer_Property(IZTypeMap typeMap):base(typeMap,"SemVer","semVer",typeof(IZ.Core.Utils.SemVersion),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsSettable=true;
	}

	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).SemVer;
	}
	/// <summary>
	/// As with Context, the as-cast turns a value of the wrong type into null instead of throwing,
	/// so a string version passed here clears SemVer.
	/// </summary>
	public override void SetValue(object o,object val){
		((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).SemVer = val as IZ.Core.Utils.SemVersion;
	}
}
/// <summary>
/// Installation's Uuid matches the IceOfferPacket one: ignored on input and output, inherited, not
/// settable, and read-only through this descriptor.
/// </summary>
public class InstallationObjectDescriptor_Uuid_Property : ZPropertyDescriptor{
	public InstallationObjectDescriptor_Uuid_Property(IZTypeMap typeMap):base(typeMap,"Uuid","uuid",typeof(System.String),null,new HashSet<string>(),null,false){
		this.IsInputIgnored=true;
		this.IsOutputIgnored=true;
		this.IsInherited=true;
	}

	/// <summary>
	/// Only GetValue is overridden; the cast and its failure behave as in the other Installation
	/// getters.
	/// </summary>
	public override object GetValue(object o){
		return ((o as IZ.Core.Auth.Installation) ?? throw new System.NullReferenceException($"{o.GetType()} is not a Installation")).Uuid;
	}
}
}
