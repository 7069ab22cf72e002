/*
 * Describes GradedMark for the type map. GradedMarkObjectDescriptor builds and registers a
 * property descriptor for each GradedMark member. Each descriptor reads one GradedMark property
 * through a cast of the incoming object, and settable ones also write it back. Every descriptor is
 * built from the same typeMap that the object descriptor receives. Accessors throw
 * NullReferenceException naming the runtime type when given anything other than a GradedMark.
 * Numeric setters unbox directly, so a boxed value must be exactly the declared type.
 */
using System;
using System.Collections.Concurrent;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Grading.Graded;
using System.Collections.Generic;
using Veldetro.Core.Recording;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;


namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Object descriptor whose constructor assembles the full property list for GradedMark.
	/// </summary>
	public class GradedMarkObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// GradedMark and GradedMarkInput are passed as two separate names. Each LoadProperty call
		/// then receives a newly built descriptor, in the order written here.
		/// </summary>
		public GradedMarkObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "GradedMark", "GradedMarkInput", typeof(GradedMark), false, false, 0)
		{
			LoadProperty(new GradedMarkObjectDescriptor_MarkIndex_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_MeasureId_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_Measure_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_ExpectedMark_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_GradedNotes_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_PlayedNotes_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_NotesMissed_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_GradedChildren_Property(typeMap));

			LoadProperty(new GradedMarkObjectDescriptor_ExtraNotes_Property(typeMap));
			// Points, Score, Accuracy, Timing and Dynamics are each settable, inherited and
			// observable. Points is typed ulong and the other four are short.
			LoadProperty(new GradedMarkObjectDescriptor_Points_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Score_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Accuracy_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Timing_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Dynamics_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_TimingAttack_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_TimingRelease_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_NotesHit_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_NoteCount_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_NotesExtra_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Options_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new GradedMarkObjectDescriptor_Context_Property(typeMap));
		}
	}

	public class GradedMarkObjectDescriptor_MarkIndex_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed long with default 0, and both settable and observable, like MeasureId.
		/// </summary>
		public GradedMarkObjectDescriptor_MarkIndex_Property(IZTypeMap typeMap) : base(typeMap, "MarkIndex", "markIndex", typeof(long), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).MarkIndex;
		}

		/// <summary>
		/// (long)val requires a boxed long. A boxed int 3 throws InvalidCastException, while 3L is
		/// accepted.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).MarkIndex = (long)val;
		}
	}
	public class GradedMarkObjectDescriptor_MeasureId_Property : ZPropertyDescriptor
	{
		public GradedMarkObjectDescriptor_MeasureId_Property(IZTypeMap typeMap) : base(typeMap, "MeasureId", "measureId", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).MeasureId;
		}

		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).MeasureId = (string)val;
		}
	}
	public class GradedMarkObjectDescriptor_Measure_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Ignored for input and output but still settable, so only direct SetValue calls change
		/// it.
		/// </summary>
		public GradedMarkObjectDescriptor_Measure_Property(IZTypeMap typeMap) : base(typeMap, "Measure", "measure", typeof(GradedMeasure), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Measure;
		}

		/// <summary>
		/// The as-cast stores null for any value that is not a GradedMeasure.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Measure = val as GradedMeasure;
		}
	}
	public class GradedMarkObjectDescriptor_ExpectedMark_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed Mark, with the same flag combination as Measure: ignored for input and output but
		/// settable.
		/// </summary>
		public GradedMarkObjectDescriptor_ExpectedMark_Property(IZTypeMap typeMap) : base(typeMap, "ExpectedMark", "expectedMark", typeof(Mark), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).ExpectedMark;
		}

		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).ExpectedMark = val as Mark;
		}
	}
	public class GradedMarkObjectDescriptor_GradedNotes_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Passes a set holding a single null entry instead of an empty set. Among the descriptor
		/// classes defined in this file, only ExtraNotes does the same.
		/// </summary>
		public GradedMarkObjectDescriptor_GradedNotes_Property(IZTypeMap typeMap) : base(typeMap, "GradedNotes", "gradedNotes", typeof(List<GradedNote>), null, new HashSet<string>() { null }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).GradedNotes;
		}

		/// <summary>
		/// The as-cast means a wrong collection type, such as a List&lt;PlayedNote&gt;, clears
		/// GradedNotes to null without an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).GradedNotes = val as List<GradedNote>;
		}
	}
	public class GradedMarkObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Shares the type List&lt;PlayedNote&gt; with ExtraNotes, but this one is read-only,
		/// ignored and inherited.
		/// </summary>
		public GradedMarkObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap) : base(typeMap, "PlayedNotes", "playedNotes", typeof(List<PlayedNote>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).PlayedNotes;
		}
	}
	public class GradedMarkObjectDescriptor_NotesMissed_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed uint with default 0, and read-only, so a count of missed notes can be read here
		/// but never written.
		/// </summary>
		public GradedMarkObjectDescriptor_NotesMissed_Property(IZTypeMap typeMap) : base(typeMap, "NotesMissed", "notesMissed", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).NotesMissed;
		}
	}

	public class GradedMarkObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Same shape as the GradedAttempt version, except that it is also flagged inherited here.
		/// </summary>
		public GradedMarkObjectDescriptor_GradedChildren_Property(IZTypeMap typeMap) : base(typeMap, "GradedChildren", "gradedChildren", typeof(List<IGradedObject>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).GradedChildren;
		}
	}

	public class GradedMarkObjectDescriptor_ExtraNotes_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The only descriptor defined in this file that sets child options. It names the child
		/// property ExtraMark and uses cascade delete behavior, and it is also settable.
		/// </summary>
		public GradedMarkObjectDescriptor_ExtraNotes_Property(IZTypeMap typeMap) : base(typeMap, "ExtraNotes", "extraNotes", typeof(List<PlayedNote>), null, new HashSet<string>() { null }, null, false)
		{
			IsSettable = true;
			ChildPropertyName = "ExtraMark";
			ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).ExtraNotes;
		}

		/// <summary>
		/// An as-cast, so anything other than a List&lt;PlayedNote&gt; is stored as null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).ExtraNotes = val as List<PlayedNote>;
		}
	}
	public class GradedMarkObjectDescriptor_Points_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The property is ulong, while the default passed is the literal 0.
		/// </summary>
		public GradedMarkObjectDescriptor_Points_Property(IZTypeMap typeMap) : base(typeMap, "Points", "points", typeof(ulong), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Points;
		}

		/// <summary>
		/// (ulong)val needs a boxed ulong. A boxed long 500 throws InvalidCastException even though
		/// 500 fits in a ulong.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Points = (ulong)val;
		}
	}
	public class GradedMarkObjectDescriptor_Score_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed short with default 0, and settable, inherited and observable.
		/// </summary>
		public GradedMarkObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap, "Score", "score", typeof(short), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Score;
		}

		/// <summary>
		/// (short)val needs a boxed short. A boxed int 85 throws InvalidCastException, whereas
		/// (short)85 boxed is accepted.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Score = (short)val;
		}
	}
	public class GradedMarkObjectDescriptor_Accuracy_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Same type, default and flags as Score.
		/// </summary>
		public GradedMarkObjectDescriptor_Accuracy_Property(IZTypeMap typeMap) : base(typeMap, "Accuracy", "accuracy", typeof(short), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Accuracy;
		}

		/// <summary>
		/// Unboxes as short, so the same int-versus-short rule applies as for Score.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Accuracy = (short)val;
		}
	}
	public class GradedMarkObjectDescriptor_Timing_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Same type, default and flags as Score and Accuracy.
		/// </summary>
		public GradedMarkObjectDescriptor_Timing_Property(IZTypeMap typeMap) : base(typeMap, "Timing", "timing", typeof(short), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Timing;
		}

		/// <summary>
		/// Requires a boxed short, so a boxed int throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Timing = (short)val;
		}
	}
	public class GradedMarkObjectDescriptor_Dynamics_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Same type, default and flags as the other short-valued descriptors above.
		/// </summary>
		public GradedMarkObjectDescriptor_Dynamics_Property(IZTypeMap typeMap) : base(typeMap, "Dynamics", "dynamics", typeof(short), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Dynamics;
		}

		/// <summary>
		/// Requires a boxed short. A null val throws NullReferenceException, because a value type
		/// cannot be unboxed from null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedMark ?? throw new NullReferenceException($"{o.GetType()} is not a GradedMark")).Dynamics = (short)val;
		}
	}
}
