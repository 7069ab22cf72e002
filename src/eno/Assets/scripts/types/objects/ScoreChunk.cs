/*
 * Property descriptors expose individual ScoreChunk members to the IZ type map by name. Each one
 * passes a PascalCase name, a camelCase name, the member type and a default to the
 * ZPropertyDescriptor base. Every GetValue and SetValue receives an untyped object, narrows it to
 * ScoreChunk with as, and throws NullReferenceException when that fails, so a descriptor must only
 * be given ScoreChunk instances. Some descriptors are settable and add a SetValue override, while
 * the rest only read. Flags set in each constructor, such as the input and output ignore flags,
 * IsInherited and the child settings on Marks, tell the type map how to treat that member.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Types.Objects {
	#region Descriptor Classes

	/// <summary>
	/// BeatNumber is a long with a default of 0 and is marked settable, so the type map may write
	/// it through SetValue as well as read it.
	/// </summary>
	public class ScoreChunkObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			// A non-ScoreChunk argument makes as yield null, and the ?? then throws with the
			// argument's runtime type in the message; a null argument also ends in
			// NullReferenceException, raised by o.GetType() while that message is built.
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).BeatNumber;
		}

		/// <summary>
		/// (long) val is an unboxing cast, so val must hold a boxed long: a boxed int 5 throws
		/// InvalidCastException, while a boxed 5L sets BeatNumber to 5.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).BeatNumber = (long) val;
		}
	}

	/// <summary>
	/// BeatDuration follows the BeatNumber pattern exactly, and its SetValue likewise needs a boxed
	/// long rather than an int or double.
	/// </summary>
	public class ScoreChunkObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).BeatDuration;
		}

		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).BeatDuration = (long) val;
		}
	}

	/// <summary>
	/// Flags, typed ChunkFlags, passes null as its default and is output-ignored while staying
	/// settable; the settable descriptors that carry an ignore flag are this one, Marks and
	/// Context.
	/// </summary>
	public class ScoreChunkObjectDescriptor_Flags_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(ChunkFlags), null, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Flags;
		}

		/// <summary>
		/// Unboxing to ChunkFlags accepts a boxed ChunkFlags or, by the runtime's enum unboxing
		/// rule, a boxed value of its underlying integer type; any other boxed type throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Flags = (ChunkFlags) val;
		}
	}

	/// <summary>
	/// FlagVal is an unsigned 64-bit member, so SetValue needs a boxed ulong: a boxed long such as
	/// 3L throws InvalidCastException.
	/// </summary>
	public class ScoreChunkObjectDescriptor_FlagVal_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).FlagVal;
		}

		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).FlagVal = (ulong) val;
		}
	}

	/// <summary>
	/// Marks holds a child list of Mark objects, ignored for input and output; ChildPropertyName
	/// gives Chunk as the property on the child side, and ChildDeleteBehavior is set to Cascade.
	/// </summary>
	public class ScoreChunkObjectDescriptor_Marks_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Marks_Property(IZTypeMap typeMap) : base(typeMap, "Marks", "marks", typeof(List<Mark>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			ChildPropertyName = "Chunk";
			ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Marks;
		}

		/// <summary>
		/// Unlike the value-type setters, as never throws here: any value that is not a
		/// List&lt;Mark&gt;, including null, leaves Marks set to null.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Marks = val as List<Mark>;
		}
	}

	/// <summary>
	/// NoteCount, and every later descriptor without a SetValue override, overrides only GetValue
	/// and sets both the input and output ignore flags.
	/// </summary>
	public class ScoreChunkObjectDescriptor_NoteCount_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_NoteCount_Property(IZTypeMap typeMap) : base(typeMap, "NoteCount", "noteCount", typeof(int), 0, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).NoteCount;
		}
	}

	/// <summary>
	/// SegmentId is set with a direct (string) cast, so a non-string value throws
	/// InvalidCastException while null passes through and clears the member.
	/// </summary>
	public class ScoreChunkObjectDescriptor_SegmentId_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_SegmentId_Property(IZTypeMap typeMap) : base(typeMap, "SegmentId", "segmentId", typeof(string), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).SegmentId;
		}

		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).SegmentId = (string) val;
		}
	}

	public class ScoreChunkObjectDescriptor_Segment_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Segment_Property(IZTypeMap typeMap) : base(typeMap, "Segment", "segment", typeof(ScoreSegment), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Segment;
		}

		/// <summary>
		/// Segment uses as, so a value of any other type is stored as null instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Segment = val as ScoreSegment;
		}
	}

	/// <summary>
	/// PlayableIndex follows the long pattern, so SetValue needs a boxed long exactly.
	/// </summary>
	public class ScoreChunkObjectDescriptor_PlayableIndex_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_PlayableIndex_Property(IZTypeMap typeMap) : base(typeMap, "PlayableIndex", "playableIndex", typeof(long), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PlayableIndex;
		}

		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PlayableIndex = (long) val;
		}
	}

	/// <summary>
	/// PracticeScorePart returns a ScorePart member, boxed as object like every getter here, so
	/// callers cast it back.
	/// </summary>
	public class ScoreChunkObjectDescriptor_PracticeScorePart_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_PracticeScorePart_Property(IZTypeMap typeMap) : base(typeMap, "PracticeScorePart", "practiceScorePart", typeof(ScorePart), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PracticeScorePart;
		}
	}

	public class ScoreChunkObjectDescriptor_PlayableHeading_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_PlayableHeading_Property(IZTypeMap typeMap) : base(typeMap, "PlayableHeading", "playableHeading", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PlayableHeading;
		}
	}

	public class ScoreChunkObjectDescriptor_PlayableId_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_PlayableId_Property(IZTypeMap typeMap) : base(typeMap, "PlayableId", "playableId", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PlayableId;
		}
	}

	public class ScoreChunkObjectDescriptor_ChunkCount_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_ChunkCount_Property(IZTypeMap typeMap) : base(typeMap, "ChunkCount", "chunkCount", typeof(int), 0, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).ChunkCount;
		}
	}

	/// <summary>
	/// MeasureRange is read-only through this descriptor, and callers cast the returned object back
	/// to MeasureRange.
	/// </summary>
	public class ScoreChunkObjectDescriptor_MeasureRange_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_MeasureRange_Property(IZTypeMap typeMap) : base(typeMap, "MeasureRange", "measureRange", typeof(MeasureRange), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).MeasureRange;
		}
	}

	/// <summary>
	/// Popularity and Difficulty are both short members with a default of 0, and neither descriptor
	/// provides a setter.
	/// </summary>
	public class ScoreChunkObjectDescriptor_Popularity_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Popularity_Property(IZTypeMap typeMap) : base(typeMap, "Popularity", "popularity", typeof(short), 0, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Popularity;
		}
	}

	public class ScoreChunkObjectDescriptor_Difficulty_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Difficulty_Property(IZTypeMap typeMap) : base(typeMap, "Difficulty", "difficulty", typeof(short), 0, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Difficulty;
		}
	}

	public class ScoreChunkObjectDescriptor_PracticeKeySignatures_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_PracticeKeySignatures_Property(IZTypeMap typeMap) : base(typeMap, "PracticeKeySignatures", "practiceKeySignatures", typeof(List<KeySignature>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).PracticeKeySignatures;
		}
	}

	/// <summary>
	/// ConstrainOnset passes false as its default to match its bool type.
	/// </summary>
	public class ScoreChunkObjectDescriptor_ConstrainOnset_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_ConstrainOnset_Property(IZTypeMap typeMap) : base(typeMap, "ConstrainOnset", "constrainOnset", typeof(bool), false, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).ConstrainOnset;
		}
	}

	/// <summary>
	/// KeyId is the only descriptor in this file that passes true as the last base-constructor
	/// argument; it also sets IsInherited, as do all the descriptors after it.
	/// </summary>
	public class ScoreChunkObjectDescriptor_KeyId_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).KeyId;
		}
	}

	public class ScoreChunkObjectDescriptor_ItemId_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).ItemId;
		}
	}

	/// <summary>
	/// Uuid, ItemId and KeyId are string identifiers that these descriptors read but never write.
	/// </summary>
	public class ScoreChunkObjectDescriptor_Uuid_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Uuid;
		}
	}

	public class ScoreChunkObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).EventProperties;
		}
	}

	public class ScoreChunkObjectDescriptor_EventTags_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).EventTags;
		}
	}

	public class ScoreChunkObjectDescriptor_Log_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Log;
		}
	}

	/// <summary>
	/// Context is the only inherited member that is also settable; its setter uses as, so a value
	/// that is not an IZContext sets Context to null.
	/// </summary>
	public class ScoreChunkObjectDescriptor_Context_Property : ZPropertyDescriptor {
		public ScoreChunkObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o) {
			return (o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Context;
		}

		public override void SetValue(object o, object val) {
			(o as ScoreChunk ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreChunk")).Context = val as IZContext;
		}
	}


	#endregion

}
