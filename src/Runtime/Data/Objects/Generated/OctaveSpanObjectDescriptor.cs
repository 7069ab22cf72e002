/*
 * The type map learns the shape of OctaveSpan from these classes: one object descriptor registers
 * a property descriptor for each exposed member. Each property descriptor casts an untyped target
 * to OctaveSpan to read or write a single member. The set is assembled in the object descriptor's
 * constructor, which builds every property descriptor with the same typeMap and passes it to
 * LoadProperty. On read, value-typed members are boxed. On write they are either unboxed or
 * converted with as, and that choice decides whether a mistyped value throws or quietly becomes
 * null.
 */
using System;
using Veldetro.Core.Songs.Scores.Spans;

namespace Veldetro.Core.Types.Objects {
	public class OctaveSpanObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
		/// <summary>
		/// The base receives the name "OctaveSpan", a second name "OctaveSpanInput", the CLR type,
		/// and default values (false, false, 0) for its last three arguments.
		/// </summary>
		public OctaveSpanObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "OctaveSpan", "OctaveSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.OctaveSpan), default(System.Boolean), default(System.Boolean), default(System.Byte)) {
			// Each descriptor is created fresh with this same typeMap. Of the property classes
			// defined below, OctaveSize and OctaveCount are the only ones that do not set
			// IsInherited.
			LoadProperty(new OctaveSpanObjectDescriptor_OctaveSize_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_OctaveCount_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Discriminator_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_SubType_Property(typeMap));
			// StaffIds and Staves are two independent properties, a list of UInt16 values and a
			// string. Each has its own getter and setter, and nothing in these descriptors keeps
			// them in step.
			LoadProperty(new OctaveSpanObjectDescriptor_StaffIds_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Staves_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_BeatNumber_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_BeatDuration_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Number_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_FlagVal_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Text_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Color_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Voice_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Val1_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Val2_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_StartId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_StopId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_DisplayText_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_FontFace_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_TypeName_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ScorePartId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ScorePart_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ScorePartScore_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ParentUuid_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new OctaveSpanObjectDescriptor_Context_Property(typeMap));
		}
	}

	/// <summary>
	/// This one is read-only and hidden: there is no SetValue override, both ignore flags are set,
	/// and IsInherited stays unset, unlike every later property here.
	/// </summary>
	public class OctaveSpanObjectDescriptor_OctaveSize_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_OctaveSize_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "OctaveSize", "octaveSize", typeof(System.Int32), default(System.Int32), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o) {
			// The Int32 comes back boxed, so callers must unbox it as int. A long or a uint
			// unboxing would throw.
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).OctaveSize;
		}
	}

	/// <summary>
	/// The flags match OctaveSize exactly, so OctaveCount can also only be read through GetValue.
	/// </summary>
	public class OctaveSpanObjectDescriptor_OctaveCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_OctaveCount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "OctaveCount", "octaveCount", typeof(System.Int32), default(System.Int32), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).OctaveCount;
		}
	}

	public class OctaveSpanObjectDescriptor_Discriminator_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_Discriminator_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Discriminator;
		}
		/// <summary>
		/// The cast accepts null and clears the discriminator. Any non-string val throws
		/// InvalidCastException, and the OctaveSpan check on the left is evaluated before that.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Discriminator = (System.String)val;
		}
	}

	public class OctaveSpanObjectDescriptor_SubType_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_SubType_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(System.UInt32), default(System.UInt32), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).SubType;
		}
		/// <summary>
		/// This unboxes to UInt32, so a boxed int such as 1 or a boxed long throws
		/// InvalidCastException and null throws NullReferenceException. Writers must supply exactly
		/// a uint.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).SubType = (System.UInt32)val;
		}
	}

	public class OctaveSpanObjectDescriptor_StaffIds_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_StaffIds_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(System.Collections.Generic.List<System.UInt16>), default(System.Collections.Generic.List<System.UInt16>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).StaffIds;
		}
		/// <summary>
		/// Because as is used, a List&lt;int&gt; or a ushort[] is not accepted. It becomes null and
		/// clears the staff ids instead of failing.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).StaffIds = val as System.Collections.Generic.List<System.UInt16>;
		}
	}

	public class OctaveSpanObjectDescriptor_Staves_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Staves passes true as the last base argument, as do Number, Text, Color, Voice, Val1 and
		/// Val2 below. The other OctaveSpan properties in this file pass false.
		/// </summary>
		public OctaveSpanObjectDescriptor_Staves_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Staves;
		}
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Staves = (System.String)val;
		}
	}

	/// <summary>
	/// Unlike Note's BeatNumber, this one is settable and carries no ignore flags, so a span's beat
	/// position can be written by name.
	/// </summary>
	public class OctaveSpanObjectDescriptor_BeatNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).BeatNumber;
		}
		/// <summary>
		/// Only a boxed Int64 is accepted, the same unboxing rule as BeatDuration below. A boxed
		/// int 16 would throw InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).BeatNumber = (System.Int64)val;
		}
	}

	public class OctaveSpanObjectDescriptor_BeatDuration_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_BeatDuration_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).BeatDuration;
		}
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).BeatDuration = (System.Int64)val;
		}
	}

	public class OctaveSpanObjectDescriptor_Number_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// The type is a nullable UInt32 whose default is null, so a span can leave Number absent
		/// rather than zero.
		/// </summary>
		public OctaveSpanObjectDescriptor_Number_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Nullable<System.UInt32>), default(System.Nullable<System.UInt32>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Number;
		}
		/// <summary>
		/// as uint? turns a boxed uint into a value and everything else, including null or a boxed
		/// int 3, into null. A wrong numeric type therefore clears Number silently.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Number = val as System.Nullable<System.UInt32>;
		}
	}

	public class OctaveSpanObjectDescriptor_Flags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// The default handed to the base is a bare null rather than default(SpanFlag).
		/// IsOutputIgnored is set but IsInputIgnored is not, which sets Flags apart from the fully
		/// hidden members.
		/// </summary>
		public OctaveSpanObjectDescriptor_Flags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), null, new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Flags;
		}
		/// <summary>
		/// This is an unboxing cast to the enum, so a null val throws NullReferenceException before
		/// the member is touched.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val;
		}
	}

	public class OctaveSpanObjectDescriptor_FlagVal_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// FlagVal is a separate UInt64 member beside Flags. These descriptors set the two
		/// independently and never derive one from the other.
		/// </summary>
		public OctaveSpanObjectDescriptor_FlagVal_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt64), default(System.UInt64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).FlagVal;
		}
		/// <summary>
		/// The value must be a boxed UInt64. A boxed long such as 8L is rejected with
		/// InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).FlagVal = (System.UInt64)val;
		}
	}

	public class OctaveSpanObjectDescriptor_Text_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Text and Color below follow the Discriminator setter rule: null clears the value and any
		/// non-string throws.
		/// </summary>
		public OctaveSpanObjectDescriptor_Text_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Text;
		}
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Text = (System.String)val;
		}
	}

	public class OctaveSpanObjectDescriptor_Color_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_Color_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Color;
		}
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Color = (System.String)val;
		}
	}

	public class OctaveSpanObjectDescriptor_Voice_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_Voice_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(System.Nullable<System.UInt16>), default(System.Nullable<System.UInt16>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Voice;
		}
		/// <summary>
		/// With as ushort?, a boxed int such as 2 becomes null, so callers must box a ushort for
		/// the voice to take effect.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Voice = val as System.Nullable<System.UInt16>;
		}
	}

	public class OctaveSpanObjectDescriptor_Val1_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_Val1_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(System.Nullable<System.Int64>), default(System.Nullable<System.Int64>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Val1;
		}
		/// <summary>
		/// Val1 is a nullable long. A boxed int 7 written here is turned into null instead of 7,
		/// and only a boxed long or null keeps its meaning.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Val1 = val as System.Nullable<System.Int64>;
		}
	}

	/// <summary>
	/// Val2 matches Val1 in flags, default and conversion; only the names and the member it reads
	/// and writes differ.
	/// </summary>
	public class OctaveSpanObjectDescriptor_Val2_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public OctaveSpanObjectDescriptor_Val2_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(System.Nullable<System.Int64>), default(System.Nullable<System.Int64>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Val2;
		}
		/// <summary>
		/// The same as long? conversion applies here, so a mistyped val clears Val2 rather than
		/// throwing.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as OctaveSpan ?? throw new NullReferenceException($"{o.GetType()} is not a OctaveSpan")).Val2 = val as System.Nullable<System.Int64>;
		}
	}
}
