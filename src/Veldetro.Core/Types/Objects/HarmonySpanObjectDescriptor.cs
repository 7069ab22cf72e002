/*
 * Describes the HarmonySpan score element to the IZ type map so that its members can be read and
 * written by name through plain object references. The outer descriptor's constructor creates one
 * property descriptor per member, each given the same type map, and registers them with
 * LoadProperty; it registers no method descriptors. Every accessor casts its object argument to
 * HarmonySpan, throws NullReferenceException naming the runtime type when that fails, and then
 * reads or writes one member. Writes to reference-typed members use as or string casts, while
 * value-typed members are unboxed directly, so a null value or a value boxed as a different type
 * throws. The descriptors from DisplayText through Color are marked inherited.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Passes the names HarmonySpan and HarmonySpanInput and the HarmonySpan CLR type to the base
	/// descriptor, with the same two false flags as the GradingResult descriptor.
	/// </summary>
	public class HarmonySpanObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// Registers property descriptors only, in the order listed, and constructs each one on the
		/// spot with the shared type map.
		/// </summary>
		public HarmonySpanObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "HarmonySpan", "HarmonySpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.HarmonySpan), false, false)
		{
			LoadProperty(new HarmonySpanObjectDescriptor_Root_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_RootHarmony_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Bass_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_BassHarmony_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_HarmonicAlterations_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_DisplayText_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Discriminator_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_SubType_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_StaffIds_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Staves_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_BeatNumber_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_BeatDuration_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Number_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_FlagVal_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Text_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Color_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Voice_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Val1_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Val2_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_StartId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_StopId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_FontFace_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_TypeName_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ScorePartId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ScorePart_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ScorePartScore_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ParentUuid_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new HarmonySpanObjectDescriptor_Context_Property(typeMap));
		}
	}

	/// <summary>
	/// Root and Bass are stored as the concrete Chord type, whereas the read-only RootHarmony and
	/// BassHarmony are typed as the IChord interface. All four pass true as the final base
	/// argument.
	/// </summary>
	public class HarmonySpanObjectDescriptor_Root_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Root_Property(IZTypeMap typeMap) : base(typeMap, "Root", "root", typeof(Veldetro.Core.Skills.Chords.Chord), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Root;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// A value that implements IChord but is not a Chord, or any other type, is stored as
			// null because of the as conversion.
			target.Root = val as Veldetro.Core.Skills.Chords.Chord;
		}
	}

	public class HarmonySpanObjectDescriptor_RootHarmony_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// No SetValue override and not marked settable. The member is also flagged ignored for
		/// input and output, so only GetValue is overridden; BassHarmony is set up the same way.
		/// </summary>
		public HarmonySpanObjectDescriptor_RootHarmony_Property(IZTypeMap typeMap) : base(typeMap, "RootHarmony", "rootHarmony", typeof(Veldetro.Core.Skills.Chords.IChord), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.RootHarmony;
		}
	}

	public class HarmonySpanObjectDescriptor_Bass_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Bass_Property(IZTypeMap typeMap) : base(typeMap, "Bass", "bass", typeof(Veldetro.Core.Skills.Chords.Chord), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Bass;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.Bass = val as Veldetro.Core.Skills.Chords.Chord;
		}
	}

	public class HarmonySpanObjectDescriptor_BassHarmony_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_BassHarmony_Property(IZTypeMap typeMap) : base(typeMap, "BassHarmony", "bassHarmony", typeof(Veldetro.Core.Skills.Chords.IChord), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.BassHarmony;
		}
	}

	public class HarmonySpanObjectDescriptor_HarmonicAlterations_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Writes accept only a List&lt;HarmonicAlteration&gt;. Any other collection, such as an
		/// array of alterations, becomes null through as.
		/// </summary>
		public HarmonySpanObjectDescriptor_HarmonicAlterations_Property(IZTypeMap typeMap) : base(typeMap, "HarmonicAlterations", "harmonicAlterations", typeof(List<Veldetro.Core.Skills.Chords.HarmonicAlteration>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.HarmonicAlterations;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.HarmonicAlterations = val as List<Veldetro.Core.Skills.Chords.HarmonicAlteration>;
		}
	}

	public class HarmonySpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Read-only string, flagged ignored for input and output and marked inherited, with no
		/// SetValue override.
		/// </summary>
		public HarmonySpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.DisplayText;
		}
	}

	public class HarmonySpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// From here on each descriptor is marked inherited, and each one is settable as well.
		/// </summary>
		public HarmonySpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Discriminator;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// The direct string cast lets null through but throws InvalidCastException for any
			// non-string value, unlike the as conversions used for the chord and list members.
			target.Discriminator = (string)val;
		}
	}

	public class HarmonySpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Exposes an unsigned 32-bit value with 0 passed as the default.
		/// </summary>
		public HarmonySpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.SubType;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// Unboxing needs a boxed uint exactly. A boxed int such as 5 throws
			// InvalidCastException instead of converting, and null throws NullReferenceException.
			target.SubType = (uint)val;
		}
	}

	public class HarmonySpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Holds the ids as List&lt;ushort&gt;. A List&lt;int&gt; or an array passed to SetValue is
		/// stored as null.
		/// </summary>
		public HarmonySpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(List<ushort>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.StaffIds;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.StaffIds = val as List<ushort>;
		}
	}

	public class HarmonySpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Staves;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.Staves = (string)val;
		}
	}

	public class HarmonySpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// BeatNumber and BeatDuration are signed 64-bit values with 0 passed as the default.
		/// </summary>
		public HarmonySpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.BeatNumber;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// The unboxing must match long exactly. A boxed int 4 throws InvalidCastException
			// rather than widening to 4L, so numeric input has to be converted to long before it
			// reaches here.
			target.BeatNumber = (long)val;
		}
	}

	public class HarmonySpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.BeatDuration;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.BeatDuration = (long)val;
		}
	}

	public class HarmonySpanObjectDescriptor_Number_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// A nullable uint with a null default. Among the numeric members, it is the only one that
		/// passes true as the final base argument.
		/// </summary>
		public HarmonySpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(uint?), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Number;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// The as uint? conversion turns null, or any value that is not a boxed uint, into null
			// rather than throwing. A boxed uint 3 is stored as 3, but a boxed int 3 is stored as
			// null.
			target.Number = val as uint?;
		}
	}

	public class HarmonySpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed as the SpanFlag enum, settable and inherited. It is flagged ignored for output
		/// only, unlike the members that are flagged for both input and output.
		/// </summary>
		public HarmonySpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), null, new HashSet<string>(), null, false)
		{
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Flags;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// The enum cast unboxes, so the value must be a boxed SpanFlag or a boxed value of its
			// exact underlying type. Null throws NullReferenceException.
			target.Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val;
		}
	}

	public class HarmonySpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Exposes FlagVal as an unsigned 64-bit value. This descriptor and the Flags descriptor
		/// each touch only their own member.
		/// </summary>
		public HarmonySpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.FlagVal;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// Only a boxed ulong is accepted. A boxed long or int throws InvalidCastException, and
			// null throws NullReferenceException.
			target.FlagVal = (ulong)val;
		}
	}

	public class HarmonySpanObjectDescriptor_Text_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Text, Color and Staves are plain strings with a null default. Each passes true as the
		/// final base argument and is written through a direct string cast.
		/// </summary>
		public HarmonySpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Text;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			target.Text = (string)val;
		}
	}

	public class HarmonySpanObjectDescriptor_Color_Property : ZPropertyDescriptor
	{
		public HarmonySpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			return target.Color;
		}

		public override void SetValue(object o, object val)
		{
			var target = o as Veldetro.Core.Songs.Scores.Spans.HarmonySpan ?? throw new NullReferenceException($"{o.GetType()} is not a HarmonySpan");
			// As with the other string members, null clears Color and a non-string value throws
			// InvalidCastException.
			target.Color = (string)val;
		}
	}
}
