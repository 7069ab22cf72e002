/*
 * Registers the members of TupletSpan with an IZTypeMap, one ZPropertyDescriptor per member, so
 * code holding only an object and a descriptor can read or write that member.
 * TupletSpanObjectDescriptor names the type and calls LoadProperty 35 times. Each property class
 * passes its PascalCase and camelCase names and its CLR type to the base, then sets its flags.
 * GetValue casts the object to TupletSpan and returns the member. Descriptors marked IsSettable
 * also override SetValue, and the cast each one uses on the boxed value decides whether a
 * mismatched type throws or is stored as null.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Users.Stats;
using Veldetro.Core.Songs;
using Veldetro.Core.Engraving.Engravings.Utils;
using System.Collections.Generic;
using System;

namespace Veldetro.Core.Types.Objects
{
	public class TupletSpanObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// The base receives the type name "TupletSpan", the input name "TupletSpanInput" and the
		/// CLR type, and the members are added afterwards in the order listed.
		/// </summary>
		public TupletSpanObjectDescriptor(IZTypeMap typeMap)
		: base(typeMap, "TupletSpan", "TupletSpanInput", typeof(TupletSpan))
		{

			// Each call builds a new descriptor with the same typeMap. A descriptor class that has
			// no LoadProperty line here is not part of this type's description.
			LoadProperty(new TupletSpanObjectDescriptor_StaffId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Normal_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Actual_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Discriminator_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_SubType_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_StaffIds_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Staves_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_BeatNumber_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_BeatDuration_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Number_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_FlagVal_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Text_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Color_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Voice_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Val1_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Val2_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_StartId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_StopId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_DisplayText_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_FontFace_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_TypeName_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ScorePartId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ScorePart_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ScorePartScore_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ParentUuid_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new TupletSpanObjectDescriptor_Context_Property(typeMap));


		}
	}

	/// <summary>
	/// StaffId is read-only and marked ignored for both input and output. With Normal and Actual,
	/// it is one of three members in this file that do not set IsInherited. Its fifth base argument
	/// is 0, as for every Int64, UInt32 and UInt64 member here, while the other members pass null.
	/// </summary>
	public class TupletSpanObjectDescriptor_StaffId_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_StaffId_Property(IZTypeMap typeMap)
		: base(typeMap, "StaffId", "staffId", typeof(Int64), 0, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;


		}

		public override object GetValue(object o)
		{
			// A null o makes o.GetType() in the message throw a NullReferenceException of its own.
			// Any other non-TupletSpan throws one whose message names the runtime type. Every
			// GetValue and SetValue below repeats this check.
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			// The Int64 is boxed on return, so a caller gets an object and must unbox it as long.
			return x.StaffId;
		}
	}

	/// <summary>
	/// Normal and Actual are settable NoteLength members that are marked output-ignored but not
	/// input-ignored. Unlike the members ignored both ways, they keep a SetValue.
	/// </summary>
	public class TupletSpanObjectDescriptor_Normal_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Normal_Property(IZTypeMap typeMap)
		: base(typeMap, "Normal", "normal", typeof(NoteLength), null, new HashSet<string>(), null, true)
		{
			IsOutputIgnored = true;
			IsSettable = true;


		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Normal;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// The as cast turns any value that is not a NoteLength into null, so a wrong type
			// clears Normal rather than throwing.
			x.Normal = val as NoteLength;
		}
	}

	public class TupletSpanObjectDescriptor_Actual_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Actual_Property(IZTypeMap typeMap)
		: base(typeMap, "Actual", "actual", typeof(NoteLength), null, new HashSet<string>(), null, true)
		{
			IsOutputIgnored = true;
			IsSettable = true;


		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Actual;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// As with Normal, a value that is not a NoteLength leaves Actual null.
			x.Actual = val as NoteLength;
		}
	}

	public class TupletSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap)
		: base(typeMap, "Discriminator", "discriminator", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Discriminator;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// The (string) cast lets null through and stores it, but a non-string value throws
			// InvalidCastException. This differs from the as casts used for NoteLength,
			// List<ushort> and ScorePart, which store null instead.
			x.Discriminator = (string)val;
		}
	}

	public class TupletSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap)
		: base(typeMap, "SubType", "subType", typeof(UInt32), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.SubType;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// This is an unboxing, so it needs a boxed UInt32. A boxed long 5 throws
			// InvalidCastException even though the value fits, and null throws
			// NullReferenceException.
			x.SubType = (UInt32)val;
		}
	}

	public class TupletSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap)
		: base(typeMap, "StaffIds", "staffIds", typeof(List<ushort>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.StaffIds;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// A list with any other element type, such as List<int>, fails the as cast and stores
			// null.
			x.StaffIds = val as List<ushort>;
		}
	}

	public class TupletSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap)
		: base(typeMap, "Staves", "staves", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Staves;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.Staves = (string)val;
		}
	}

	public class TupletSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap)
		: base(typeMap, "BeatNumber", "beatNumber", typeof(Int64), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.BeatNumber;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// Unboxing to Int64 needs a boxed long: a boxed int 5 throws InvalidCastException, and
			// null throws NullReferenceException. BeatDuration and Id below behave the same way.
			x.BeatNumber = (Int64)val;
		}
	}

	public class TupletSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap)
		: base(typeMap, "BeatDuration", "beatDuration", typeof(Int64), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.BeatDuration;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.BeatDuration = (Int64)val;
		}
	}

	public class TupletSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Number_Property(IZTypeMap typeMap)
		: base(typeMap, "Number", "number", typeof(uint?), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Number;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// The as uint? cast keeps the value only for a boxed uint. Null clears Number, and a
			// boxed long 3 also yields null instead of throwing.
			x.Number = val as uint?;
		}
	}

	public class TupletSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap)
		: base(typeMap, "Flags", "flags", typeof(SpanFlag), null, new HashSet<string>(), null, false)
		{
			// Flags is marked output-ignored but stays settable. FlagVal below sets neither ignore
			// flag.
			IsOutputIgnored = true;
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Flags;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// Casting to SpanFlag unboxes, so null throws NullReferenceException rather than
			// storing a default.
			x.Flags = (SpanFlag)val;
		}
	}

	public class TupletSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap)
		: base(typeMap, "FlagVal", "flagVal", typeof(UInt64), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.FlagVal;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// FlagVal must receive a boxed UInt64, so a boxed int throws InvalidCastException and
			// null throws NullReferenceException.
			x.FlagVal = (UInt64)val;
		}
	}

	public class TupletSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Text_Property(IZTypeMap typeMap)
		: base(typeMap, "Text", "text", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Text;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.Text = (string)val;
		}
	}

	public class TupletSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Color_Property(IZTypeMap typeMap)
		: base(typeMap, "Color", "color", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Color;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.Color = (string)val;
		}
	}

	public class TupletSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap)
		: base(typeMap, "Voice", "voice", typeof(ushort?), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Voice;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// Only a boxed ushort survives the as cast. A boxed int 2 becomes null, which clears
			// Voice silently.
			x.Voice = val as ushort?;
		}
	}

	public class TupletSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap)
		: base(typeMap, "Val1", "val1", typeof(Int64?), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Val1;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// A boxed int 7 is not an Int64, so the as cast yields null and Val1 is cleared. Val2
			// below behaves the same way.
			x.Val1 = val as Int64?;
		}
	}

	public class TupletSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap)
		: base(typeMap, "Val2", "val2", typeof(Int64?), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Val2;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.Val2 = val as Int64?;
		}
	}

	public class TupletSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The last base argument is true here, as for Normal, Actual, Staves, Number, Text, Color,
		/// Voice, Val1, Val2, StopId and DisplayText. Every other descriptor in the file passes
		/// false.
		/// </summary>
		public TupletSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap)
		: base(typeMap, "StartId", "startId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.StartId;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.StartId = (string)val;
		}
	}

	public class TupletSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap)
		: base(typeMap, "StopId", "stopId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.StopId;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.StopId = (string)val;
		}
	}

	/// <summary>
	/// DisplayText, FontFace and TypeName are read-only: both ignore flags are set, IsSettable is
	/// not, and no SetValue is overridden.
	/// </summary>
	public class TupletSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap)
		: base(typeMap, "DisplayText", "displayText", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.DisplayText;
		}
	}

	public class TupletSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap)
		: base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.FontFace;
		}
	}

	public class TupletSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap)
		: base(typeMap, "TypeName", "typeName", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.TypeName;
		}
	}

	public class TupletSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Id is settable and carries no ignore flag. StaffId is also Int64 but is read-only and
		/// ignored in both directions.
		/// </summary>
		public TupletSpanObjectDescriptor_Id_Property(IZTypeMap typeMap)
		: base(typeMap, "Id", "id", typeof(Int64), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.Id;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.Id = (Int64)val;
		}
	}

	/// <summary>
	/// ScorePartId is the only descriptor here whose HashSet argument is not empty; it holds the
	/// single entry "Full". Every other descriptor passes an empty set.
	/// </summary>
	public class TupletSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
		: base(typeMap, "ScorePartId", "scorePartId", typeof(string), null, new HashSet<string>{"Full"}, null, false)
		{
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.ScorePartId;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			x.ScorePartId = (string)val;
		}
	}

	/// <summary>
	/// ScorePart is marked input- and output-ignored yet is settable, while ScorePartId, its string
	/// counterpart, carries no ignore flag.
	/// </summary>
	public class TupletSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
	{
		public TupletSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
		: base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;

			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");

			return x.ScorePart;
		}

		public override void SetValue(object o, object val)
		{
			var x = (o as TupletSpan) ?? throw new System.NullReferenceException($"{o.GetType()} is not a TupletSpan");
			// The as cast stores null for a value that is not a ScorePart, clearing the reference
			// instead of throwing.
			x.ScorePart = val as ScorePart;
		}
	}

}
