/*
 * Describes GradingOptions to the IZ type system. One object descriptor registers a
 * ZPropertyDescriptor subclass for each member, and each subclass reads that member, and writes it
 * when settable, through an untyped object. Every descriptor's base call carries the member name,
 * a camel-case name, the CLR type and a fifth argument equal to that type's default value (0,
 * false or null). Each constructor then sets flags: settable, observable, inherited, or ignored
 * for input and output. Descriptors with no SetValue override expose their member for reading
 * only.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects
{
	using Veldetro.Core.Grading;
	using Veldetro.Core.Grading.Gradings;
	using Veldetro.Core.Grading.Graded;
	using Veldetro.Core.Skills.Levels;
	using Veldetro.Core.Songs.Scores.Segmentation;
	using Veldetro.Core.Time;
	using IZ.Core.Api;
	using IZ.Core.Api.Types;
	using IZ.Core.Data.Attributes;
	using IZ.Core.Contexts;
	using IZ.Core.Data;
	using IZ.Core.Observability.Logging;
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

    /// <summary>
    /// Keeps no state of its own. All per-member reading and writing lives in the property
    /// descriptor classes below, each built with the same typeMap.
    /// </summary>
    public class GradingOptionsObjectDescriptor : ZObjectDescriptor
    {
		/// <summary>
		/// Passes nameof(GradingOptions), which follows a rename of the class, and the literal
		/// "GradingOptionsInput", which does not follow a rename.
		/// </summary>
		public GradingOptionsObjectDescriptor(IZTypeMap typeMap) : base(typeMap, nameof(GradingOptions), "GradingOptionsInput", typeof(GradingOptions), false, false, 0)
		{
			// Loads 28 descriptors in a fixed order. A new GradingOptions member needs both a
			// descriptor class and a LoadProperty call here, or this descriptor does not expose
			// it.
			LoadProperty(new GradingOptionsObjectDescriptor_PlayableId_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_BeatStart_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_BeatStop_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_BeatRange_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_MeasureStart_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_MeasureStop_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_MeasureRange_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Speed_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_WaitForMe_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Skill_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_ChordleChunk_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Focus_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_FocusVal_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_RetryAttempt_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_DrillDownAttempt_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Voices_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_VoicesStr_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_IsScorePart_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_IsEntirePlayable_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_PlayableIndex_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_EventTags_Property(typeMap));
			// Log and Context are loaded last. They, Id, KeyId, ItemId, Uuid, EventProperties and
			// EventTags are the eight descriptors flagged IsInherited.
			LoadProperty(new GradingOptionsObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new GradingOptionsObjectDescriptor_Context_Property(typeMap));
		}
	}

    /// <summary>
    /// A settable string that does not set IsObservable, like FocusVal, RetryAttempt, Voices,
    /// VoicesStr, Id and Context.
    /// </summary>
    public class GradingOptionsObjectDescriptor_PlayableId_Property : ZPropertyDescriptor
    {
		public GradingOptionsObjectDescriptor_PlayableId_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.PlayableId),"playableId",typeof(string),null,new HashSet<string>{},null, false)
		{
			IsSettable = true;
		}

		/// <summary>
		/// The "as" cast with "?? throw" turns a wrong-typed o into a NullReferenceException naming
		/// its runtime type. A null o also ends in NullReferenceException, raised by the GetType
		/// call in the message. Every GetValue and SetValue in this file uses the same guard.
		/// </summary>
		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).PlayableId;
		}

		/// <summary>
		/// "(string)val" accepts null or any string. Any other type throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).PlayableId = (string)val;
		}
	}

    public class GradingOptionsObjectDescriptor_BeatStart_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Settable and observable long. BeatStart and BeatStop can be written through this
		/// descriptor, while BeatRange is exposed only through GetValue.
		/// </summary>
		public GradingOptionsObjectDescriptor_BeatStart_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.BeatStart),"beatStart",typeof(long),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).BeatStart;
		}

		/// <summary>
		/// "(long)val" unboxes, so val must be a boxed long. A boxed int such as 3 throws
		/// InvalidCastException instead of widening to 3L.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).BeatStart = (long)val;
		}
	}

    public class GradingOptionsObjectDescriptor_BeatStop_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Same flags and default as BeatStart.
		/// </summary>
		public GradingOptionsObjectDescriptor_BeatStop_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.BeatStop),"beatStop",typeof(long),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).BeatStop;
		}

		/// <summary>
		/// Same unboxing rule as BeatStart: only a boxed long is accepted.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).BeatStop = (long)val;
		}
	}

    /// <summary>
    /// Read-only here: it has no SetValue override, does not set IsSettable, and is ignored for
    /// both input and output.
    /// </summary>
    public class GradingOptionsObjectDescriptor_BeatRange_Property : ZPropertyDescriptor
    {
		public GradingOptionsObjectDescriptor_BeatRange_Property(IZTypeMap typeMap) : base(typeMap,"BeatRange","beatRange",typeof(BeatRange),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).BeatRange;
		}
	}

    public class GradingOptionsObjectDescriptor_MeasureStart_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Settable and observable long, with the same shape as BeatStart.
		/// </summary>
		public GradingOptionsObjectDescriptor_MeasureStart_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.MeasureStart),"measureStart",typeof(long),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).MeasureStart;
		}

		/// <summary>
		/// Needs a boxed long; a boxed int throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).MeasureStart = (long)val;
		}
	}

    public class GradingOptionsObjectDescriptor_MeasureStop_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Counterpart of MeasureStart, with the same flags.
		/// </summary>
		public GradingOptionsObjectDescriptor_MeasureStop_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.MeasureStop),"measureStop",typeof(long),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).MeasureStop;
		}

		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).MeasureStop = (long)val;
		}
	}

    /// <summary>
    /// Like BeatRange: readable only, and ignored for input and output.
    /// </summary>
    public class GradingOptionsObjectDescriptor_MeasureRange_Property : ZPropertyDescriptor
    {
		public GradingOptionsObjectDescriptor_MeasureRange_Property(IZTypeMap typeMap) : base(typeMap,"MeasureRange","measureRange",typeof(MeasureRange),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).MeasureRange;
		}
	}

    public class GradingOptionsObjectDescriptor_Speed_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Settable and observable int, with 0 as the fifth argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_Speed_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Speed),"speed",typeof(int),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Speed;
		}

		/// <summary>
		/// "(int)val" needs a boxed int. A boxed long such as 2L throws InvalidCastException,
		/// unlike the "as int?" used for DrillDownAttempt.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Speed = (int)val;
		}
	}

    public class GradingOptionsObjectDescriptor_WaitForMe_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A read-only bool, ignored for input and output, with false as the fifth argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_WaitForMe_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.WaitForMe),"waitForMe",typeof(bool),false,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).WaitForMe;
		}
	}

    public class GradingOptionsObjectDescriptor_Skill_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Settable and observable SkillLevel with a null fifth argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_Skill_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Skill),"skill",typeof(SkillLevel),null,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Skill;
		}

		/// <summary>
		/// The cast throws InvalidCastException when val has an unrelated type.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Skill = (SkillLevel)val;
		}
	}

    public class GradingOptionsObjectDescriptor_ChordleChunk_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Read-only and ignored for input and output. Its final base argument is true, as it is
		/// only for DrillDownAttempt, VoicesStr and KeyId.
		/// </summary>
		public GradingOptionsObjectDescriptor_ChordleChunk_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.ChordleChunk),"chordleChunk",typeof(ScoreChunk),null,new HashSet<string>{},null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).ChordleChunk;
		}
	}

    public class GradingOptionsObjectDescriptor_Focus_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// The only descriptor here flagged output-ignored but not input-ignored. It is still
		/// settable and observable, so it can be written while carrying the output-ignored flag.
		/// </summary>
		public GradingOptionsObjectDescriptor_Focus_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Focus),"focus",typeof(GradingGroup),null,new HashSet<string>{},null, false)
		{
			IsOutputIgnored = true;
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Focus;
		}

		/// <summary>
		/// The cast throws InvalidCastException when val has an unrelated type.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Focus = (GradingGroup)val;
		}
	}

    public class GradingOptionsObjectDescriptor_FocusVal_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A settable int. Unlike Focus, it does not set IsObservable.
		/// </summary>
		public GradingOptionsObjectDescriptor_FocusVal_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.FocusVal),"focusVal",typeof(int),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).FocusVal;
		}

		/// <summary>
		/// Needs a boxed int, as with Speed.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).FocusVal = (int)val;
		}
	}

    public class GradingOptionsObjectDescriptor_RetryAttempt_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A settable, non-observable int with 0 as the fifth argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_RetryAttempt_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.RetryAttempt),"retryAttempt",typeof(int),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).RetryAttempt;
		}

		/// <summary>
		/// Needs a boxed int; a boxed long throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).RetryAttempt = (int)val;
		}
	}

    public class GradingOptionsObjectDescriptor_DrillDownAttempt_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// The only nullable value type here: declared as int? with null as the fifth argument, so
		/// an unset attempt is distinct from attempt 0.
		/// </summary>
		public GradingOptionsObjectDescriptor_DrillDownAttempt_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.DrillDownAttempt),"drillDownAttempt",typeof(int?),null,new HashSet<string>{},null, true)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).DrillDownAttempt;
		}

		/// <summary>
		/// "val as int?" yields null for null and for anything that is not a boxed int. A boxed
		/// long such as 2L therefore clears the member instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).DrillDownAttempt = val as int?;
		}
	}

    public class GradingOptionsObjectDescriptor_Voices_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A settable List&lt;ushort&gt; with a null fifth argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_Voices_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Voices),"voices",typeof(List<ushort>),null,new HashSet<string>{},null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Voices;
		}

		/// <summary>
		/// "val as List&lt;ushort&gt;" yields null for any other type, a List&lt;int&gt; included,
		/// so a mistyped list clears Voices without an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Voices = val as List<ushort>;
		}
	}

    public class GradingOptionsObjectDescriptor_VoicesStr_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A settable string whose final base argument is true.
		/// </summary>
		public GradingOptionsObjectDescriptor_VoicesStr_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.VoicesStr),"voicesStr",typeof(string),null,new HashSet<string>{},null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).VoicesStr;
		}

		/// <summary>
		/// Accepts null or a string; other types throw InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).VoicesStr = (string)val;
		}
	}

    public class GradingOptionsObjectDescriptor_IsScorePart_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A read-only bool, ignored for input and output, with no SetValue.
		/// </summary>
		public GradingOptionsObjectDescriptor_IsScorePart_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.IsScorePart),"isScorePart",typeof(bool),false,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).IsScorePart;
		}
	}

    public class GradingOptionsObjectDescriptor_IsEntirePlayable_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Same shape as IsScorePart: readable only, and ignored for input and output.
		/// </summary>
		public GradingOptionsObjectDescriptor_IsEntirePlayable_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.IsEntirePlayable),"isEntirePlayable",typeof(bool),false,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).IsEntirePlayable;
		}
	}

    public class GradingOptionsObjectDescriptor_PlayableIndex_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// A settable and observable long, with the same flags as BeatStart.
		/// </summary>
		public GradingOptionsObjectDescriptor_PlayableIndex_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.PlayableIndex),"playableIndex",typeof(long),0,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).PlayableIndex;
		}

		/// <summary>
		/// Needs a boxed long; a boxed int such as 1 throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).PlayableIndex = (long)val;
		}
	}

    public class GradingOptionsObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Id and Context are the only inherited members that are also settable.
		/// </summary>
		public GradingOptionsObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Id),"id",typeof(string),null,new HashSet<string>{},null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Id;
		}

		/// <summary>
		/// Accepts null or a string; other types throw InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Id = (string)val;
		}
	}

    public class GradingOptionsObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Inherited and read-only, ignored for input and output, with a true final base argument.
		/// </summary>
		public GradingOptionsObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.KeyId),"keyId",typeof(string),null,new HashSet<string>{},null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).KeyId;
		}
	}

    public class GradingOptionsObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Inherited and read-only, ignored for input and output.
		/// </summary>
		public GradingOptionsObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.ItemId),"itemId",typeof(string),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).ItemId;
		}
	}

    public class GradingOptionsObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Same flags as ItemId.
		/// </summary>
		public GradingOptionsObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.Uuid),"uuid",typeof(string),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Uuid;
		}
	}

    public class GradingOptionsObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// An inherited Dictionary&lt;string,object&gt;, exposed only through GetValue and ignored
		/// for input and output.
		/// </summary>
		public GradingOptionsObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.EventProperties),"eventProperties",typeof(Dictionary<string,object>),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).EventProperties;
		}
	}

    public class GradingOptionsObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Same type and flags as EventProperties.
		/// </summary>
		public GradingOptionsObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap,nameof(GradingOptions.EventTags),"eventTags",typeof(Dictionary<string,object>),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).EventTags;
		}
	}

    public class GradingOptionsObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// The logger is readable but not settable, unlike Context, and is excluded from input and
		/// output.
		/// </summary>
		public GradingOptionsObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap,"Log","log",typeof(IZLogger),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Log;
		}
	}

    public class GradingOptionsObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Inherited, settable, and ignored for input and output, so it can be assigned through the
		/// descriptor but is flagged out of both.
		/// </summary>
		public GradingOptionsObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap,"Context","context",typeof(IZContext),null,new HashSet<string>{},null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Context;
		}

		/// <summary>
		/// "val as IZContext" yields null for any other type, so a wrong type clears the context
		/// without throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradingOptions ?? throw new NullReferenceException($"{o.GetType()} is not a GradingOptions")).Context = val as IZContext;
		}
	}
}
