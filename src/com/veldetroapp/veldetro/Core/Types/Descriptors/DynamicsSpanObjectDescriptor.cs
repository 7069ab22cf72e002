/*
 * Describes each member of DynamicsSpan to a type-map driven property system, one
 * ZPropertyDescriptor subclass per member. Each constructor passes the base a fixed name, a
 * camelCase external name, the member's CLR type, a default, a permission set, a null ApiAuthorize
 * and an optional flag, then sets access flags. At run time a caller gives GetValue or SetValue an
 * untyped object; the descriptor casts it to DynamicsSpan and reads or assigns that one member
 * directly. The descriptors hold no fields of their own; the only thing they share is the
 * IZTypeMap handed to the base constructor, and every one sets IsInherited.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using System;
using System.Collections.Generic;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;

namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Read-only descriptor for the DisplayText string: it overrides GetValue only, so any write
	/// goes to whatever the base class does with SetValue.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Base arguments are positional: name, external name, CLR type, default, allowed
		/// permissions, ApiAuthorize, IsOptional. Each descriptor builds its own HashSet, so no
		/// permission set is shared between instances.
		/// </summary>
		public DynamicsSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap,
				"DisplayText", // Name
				"displayText", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			// Both ignore flags are set and IsSettable is left unset, which matches the missing
			// SetValue override; the same trio appears on every getter-only descriptor in this
			// file.
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			// Every GetValue and SetValue here uses this cast pattern. A DynamicsSpan is read
			// directly; another type, such as a string, throws NullReferenceException with the
			// message "System.String is not a DynamicsSpan"; a null o fails inside o.GetType()
			// while the message is being built, so the caller still gets a NullReferenceException,
			// but without the custom text.
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).DisplayText;
			return val;
		   }
		
	}
	/// <summary>
	/// Same shape as DisplayText, but IsOptional is false, so TypeName is marked required even
	/// though it can only be read and is ignored on input and output.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap,
				"TypeName", // Name
				"typeName", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).TypeName;
			return val;
		   }
		
	}
	/// <summary>
	/// Discriminator is the first settable member: a string that is both read and assigned through
	/// this descriptor.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap,
				"Discriminator", // Name
				"discriminator", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			// IsSettable always comes with a SetValue override in this file, and every descriptor
			// without it has only GetValue; keep the two in step when adding members.
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Discriminator;
			return val;
		   }

		   /// <summary>
		   /// (string)val stores null when val is null, but any non-string value, such as a boxed
		   /// int, throws InvalidCastException before the span is touched.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Discriminator = (string)val;
		   }
		
	}
	/// <summary>
	/// SubType is a required uint with default 0.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap,
				"SubType", // Name
				"subType", // ExternalName
				typeof(uint), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).SubType;
			return val;
		   }

		   /// <summary>
		   /// (uint)val is an unboxing cast, so val must be a boxed uint: a boxed int 3 throws
		   /// InvalidCastException and null throws NullReferenceException. Callers that hold other
		   /// numeric types must convert first.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).SubType = (uint)val;
		   }
		
	}
	/// <summary>
	/// StaffIds is a required list of ushort; the Staves descriptor below covers a separate
	/// optional string member, and nothing here keeps the two consistent.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap,
				"StaffIds", // Name
				"staffIds", // ExternalName
				typeof(List<ushort>), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StaffIds;
			return val;
		   }

		   /// <summary>
		   /// The as-cast never throws: a List&lt;ushort&gt; is stored, while any other type, such
		   /// as ushort[] or List&lt;int&gt;, is silently stored as null.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StaffIds = val as List<ushort>;
		   }
		
	}
	/// <summary>
	/// Optional string member; reads and writes go straight to DynamicsSpan.Staves.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap,
				"Staves", // Name
				"staves", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Staves;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Staves = (string)val;
		   }
		
	}
	/// <summary>
	/// BeatNumber is a required long; GetValue returns it boxed as long.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap,
				"BeatNumber", // Name
				"beatNumber", // ExternalName
				typeof(long), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).BeatNumber;
			return val;
		   }

		   /// <summary>
		   /// Unboxing needs a boxed long: passing 4L works, but a boxed int 4 throws
		   /// InvalidCastException and null throws NullReferenceException.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).BeatNumber = (long)val;
		   }
		
	}
	/// <summary>
	/// BeatDuration has the same type, default and casting rules as BeatNumber.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap,
				"BeatDuration", // Name
				"beatDuration", // ExternalName
				typeof(long), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).BeatDuration;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).BeatDuration = (long)val;
		   }
		
	}
	/// <summary>
	/// Number is an optional uint? whose default is null, so an absent value means no number rather
	/// than zero.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap,
				"Number", // Name
				"number", // ExternalName
				typeof(uint?), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Number;
			return val;
		   }

		   /// <summary>
		   /// The as uint? cast maps null to null and a boxed uint 7 to 7, but a boxed int 7 does
		   /// not match and silently becomes null.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Number = val as uint?;
		   }
		
	}
	/// <summary>
	/// Flags is the only descriptor here that ignores output but not input, and it stays settable,
	/// so values can come in without going out under this name.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap,
				"Flags", // Name
				"flags", // ExternalName
				typeof(SpanFlag), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsOutputIgnored = true;
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Flags;
			return val;
		   }

		   /// <summary>
		   /// Unboxing to SpanFlag throws NullReferenceException when val is null, unlike the
		   /// as-casts used for the nullable members.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Flags = (SpanFlag)val;
		   }
		
	}
	/// <summary>
	/// FlagVal is a separate ulong beside Flags; each descriptor writes only its own member, so
	/// setting one leaves the other unchanged.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap,
				"FlagVal", // Name
				"flagVal", // ExternalName
				typeof(ulong), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).FlagVal;
			return val;
		   }

		   /// <summary>
		   /// Requires a boxed ulong: a boxed long or int throws InvalidCastException.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).FlagVal = (ulong)val;
		   }
		
	}
	/// <summary>
	/// Optional string; null is accepted by both the getter and the string cast in SetValue.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap,
				"Text", // Name
				"text", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Text;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Text = (string)val;
		   }
		
	}
	/// <summary>
	/// Color is stored as a plain string; no format is checked here before assignment.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap,
				"Color", // Name
				"color", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Color;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Color = (string)val;
		   }
		
	}
	/// <summary>
	/// Voice is an optional ushort? defaulting to null.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap,
				"Voice", // Name
				"voice", // ExternalName
				typeof(ushort?), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Voice;
			return val;
		   }

		   /// <summary>
		   /// The as ushort? cast turns a boxed int 2 into null rather than 2, so callers must box
		   /// a ushort.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Voice = val as ushort?;
		   }
		
	}
	/// <summary>
	/// Val1 is an optional long? defaulting to null.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap,
				"Val1", // Name
				"val1", // ExternalName
				typeof(long?), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Val1;
			return val;
		   }

		   /// <summary>
		   /// A boxed 5L becomes 5, while a boxed int 5 or any other type silently becomes null.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Val1 = val as long?;
		   }
		
	}
	/// <summary>
	/// Val2 follows exactly the same type and casting rules as Val1.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap,
				"Val2", // Name
				"val2", // ExternalName
				typeof(long?), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Val2;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Val2 = val as long?;
		   }
		
	}
	/// <summary>
	/// StartId is an optional string; nothing in this descriptor checks that it matches any other
	/// member's id.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap,
				"StartId", // Name
				"startId", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StartId;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StartId = (string)val;
		   }
		
	}
	/// <summary>
	/// StopId mirrors StartId: an optional string, assigned as-is.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap,
				"StopId", // Name
				"stopId", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StopId;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).StopId = (string)val;
		   }
		
	}
	/// <summary>
	/// FontFace is read-only, ignored on input and output, and still marked required.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap,
				"FontFace", // Name
				"fontFace", // ExternalName
				typeof(EngravingFontFace), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).FontFace;
			return val;
		   }
		
	}
	/// <summary>
	/// Id is a required, settable long that is not ignored, unlike the read-only ItemId further
	/// down.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap,
				"Id", // Name
				"id", // ExternalName
				typeof(long), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Id;
			return val;
		   }

		   /// <summary>
		   /// The unboxing cast accepts only a boxed long; an int id must be widened before the
		   /// call.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Id = (long)val;
		   }
		
	}
	/// <summary>
	/// ScorePartId is one of three descriptors here whose allowed permissions are {"Full"}; all the
	/// others pass an empty set.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap,
				"ScorePartId", // Name
				"scorePartId", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>{"Full"}, // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartId;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartId = (string)val;
		   }
		
	}
	/// <summary>
	/// Holds the ScorePart object itself, settable but ignored on input and output; its id travels
	/// through ScorePartId, and setting one here does not update the other.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap,
				"ScorePart", // Name
				"scorePart", // ExternalName
				typeof(ScorePart), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePart;
			return val;
		   }

		   /// <summary>
		   /// A value that is not a ScorePart is stored as null rather than raising an error.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePart = val as ScorePart;
		   }
		
	}
	/// <summary>
	/// ScorePartScoreId also carries the {"Full"} permission and is the exposed id beside the
	/// hidden ScorePartScore object.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap,
				"ScorePartScoreId", // Name
				"scorePartScoreId", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>{"Full"}, // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartScoreId;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartScoreId = (string)val;
		   }
		
	}
	/// <summary>
	/// Typed as Score although the member is named ScorePartScore; like ScorePart it is settable
	/// yet ignored on input and output.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap,
				"ScorePartScore", // Name
				"scorePartScore", // ExternalName
				typeof(Score), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartScore;
			return val;
		   }

		   /// <summary>
		   /// The as Score cast stores null for null or any non-Score value.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ScorePartScore = val as Score;
		   }
		
	}
	/// <summary>
	/// ParentUuid is the third {"Full"}-permission descriptor: a required, settable string.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap,
				"ParentUuid", // Name
				"parentUuid", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>{"Full"}, // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ParentUuid;
			return val;
		   }

		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ParentUuid = (string)val;
		   }
		
	}
	/// <summary>
	/// KeyId is an optional string that can only be read and is ignored on input and output.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap,
				"KeyId", // Name
				"keyId", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				true // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).KeyId;
			return val;
		   }
		
	}
	/// <summary>
	/// ItemId is a read-only long; GetValue boxes it, so callers unbox with (long).
	/// </summary>
	public class DynamicsSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap,
				"ItemId", // Name
				"itemId", // ExternalName
				typeof(long), // Type
				0, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).ItemId;
			return val;
		   }
		
	}
	/// <summary>
	/// Uuid is a required, read-only string, ignored on input and output.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap,
				"Uuid", // Name
				"uuid", // ExternalName
				typeof(string), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Uuid;
			return val;
		   }
		
	}
	/// <summary>
	/// Returns the span's Dictionary&lt;string,object&gt; as an object; no SetValue override exists
	/// for it.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap,
				"EventProperties", // Name
				"eventProperties", // ExternalName
				typeof(Dictionary<string,object>), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).EventProperties;
			return val;
		   }
		
	}
	/// <summary>
	/// EventTags has the same dictionary type and read-only, ignored setup as EventProperties.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap,
				"EventTags", // Name
				"eventTags", // ExternalName
				typeof(Dictionary<string,object>), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).EventTags;
			return val;
		   }
		
	}
	/// <summary>
	/// Exposes the span's IZLogger for reading only.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,
				"Log", // Name
				"log", // ExternalName
				typeof(IZLogger), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Log;
			return val;
		   }
		
	}
	/// <summary>
	/// Context is settable but ignored on input and output, so it is reachable through SetValue yet
	/// marked hidden.
	/// </summary>
	public class DynamicsSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		public DynamicsSpanObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,
				"Context", // Name
				"context", // ExternalName
				typeof(IZContext), // Type
				null, // DefaultValue
				new HashSet<string>(), // AllowedPermissions
				null, // ApiAuthorize
				false // IsOptional
			)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true ;
			IsInherited = true;
		}

		   public override object GetValue(object o)
		   {
			var val = (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Context;
			return val;
		   }

		   /// <summary>
		   /// A value that is not an IZContext is stored as null, so a wrong type clears the span's
		   /// context instead of throwing.
		   /// </summary>
		   public override void SetValue(object o, object val)
		   {
			   (o as DynamicsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a DynamicsSpan")).Context = val as IZContext;
		   }
		
	}
}
