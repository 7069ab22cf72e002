/*
 * Exposes the members of ScoreSegment to the IZ type map as descriptor objects: one
 * ZPropertyDescriptor subclass per property and a ZMethodDescriptor for GetChunks. Each descriptor
 * is built with an IZTypeMap and passes to its base constructor the member's name, a camelCase
 * name, the member's type and a default. It then sets flags such as IsSettable, IsInputIgnored,
 * IsOutputIgnored and IsInherited. After construction, callers pass an untyped object to GetValue,
 * SetValue or Invoke, and each of these casts it to ScoreSegment with as and throws
 * NullReferenceException naming the runtime type when the cast fails. Descriptors that never set
 * IsSettable also have no SetValue override here.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Data.Attributes;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Time;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects {
    /// <summary>
    /// Descriptor for the settable string Slug, with a null default and an empty string set; the
    /// base constructor receives false as its last argument.
    /// </summary>
    public class ScoreSegmentObjectDescriptor_Slug_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_Slug_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Slug", "slug", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// Reads Slug straight off the cast object. An object of another type gives a
        /// NullReferenceException whose message names that type, and a null o also ends in a
        /// NullReferenceException, raised by o.GetType() while the message is being built.
        /// </summary>
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Slug;
        
        /// <summary>
        /// The target object is cast first, then the value. The hard (string) cast lets null
        /// through, so Slug can be cleared, but any non-string value, such as a boxed int, throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Slug = (string)val;
    }
    /// <summary>
    /// Settable string descriptor with the same null default, empty set and cast rules as Slug.
    /// </summary>
    public class ScoreSegmentObjectDescriptor_ScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_ScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartScoreId;
        
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartScoreId = (string)val;
    }
    public class ScoreSegmentObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// ScorePartScore is marked both input-ignored and output-ignored, yet IsSettable is still
        /// set, so it stays writable through SetValue while those two flags are on.
        /// </summary>
        public ScoreSegmentObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartScore;
        
        /// <summary>
        /// Uses as Score instead of a hard cast, so a value of any other type is stored as null
        /// without an exception, exactly as a null val would be.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartScore = val as Score;
    }
    public class ScoreSegmentObjectDescriptor_Heading_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Unlike Slug and ScorePartScoreId, Heading passes true rather than false as the last
        /// base-constructor argument; otherwise it follows the same settable-string pattern.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Heading_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Heading", "heading", typeof(string), null, new HashSet<string>{}, null, true) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Heading;
        
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Heading = (string)val;
    }
    public class ScoreSegmentObjectDescriptor_DisplayHeading_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// DisplayHeading is read-only here: IsSettable is never set, the class overrides only
        /// GetValue, and the property is hidden from both input and output.
        /// </summary>
        public ScoreSegmentObjectDescriptor_DisplayHeading_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "DisplayHeading", "displayHeading", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        /// <summary>
        /// Returns whatever the object's DisplayHeading holds; this descriptor does not fall back
        /// to Heading itself.
        /// </summary>
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).DisplayHeading;
    }
    public class ScoreSegmentObjectDescriptor_Section_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_Section_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Section", "section", typeof(SongSection), null, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Section;
        
        /// <summary>
        /// Uses a hard cast, unlike the as-based setters for ScorePartScore, Chunks and Context, so
        /// a value that cannot be cast throws instead of becoming null.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Section = (SongSection)val;
    }
    public class ScoreSegmentObjectDescriptor_BeatNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// BeatNumber is a long with default 0; the same pattern repeats for BeatDuration,
        /// MeasureStart, MeasureStop and PlayableIndex.
        /// </summary>
        public ScoreSegmentObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).BeatNumber;
        
        /// <summary>
        /// Unboxing with (long) needs the boxed value to be exactly a long: 4L is stored as 4, a
        /// boxed int 4 throws InvalidCastException, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).BeatNumber = (long)val;
    }
    public class ScoreSegmentObjectDescriptor_BeatDuration_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_BeatDuration_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).BeatDuration;
        
        /// <summary>
        /// Same exact-type unboxing rule as BeatNumber, so callers must box a long, not an int.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).BeatDuration = (long)val;
    }
    public class ScoreSegmentObjectDescriptor_Popularity_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Popularity and Difficulty are both typed short with default 0.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Popularity_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Popularity", "popularity", typeof(short), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Popularity;
        
        /// <summary>
        /// (short) unboxing accepts only a boxed short: (short)3 is stored, while a boxed int 3 is
        /// rejected with InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Popularity = (short)val;
    }
    public class ScoreSegmentObjectDescriptor_Difficulty_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_Difficulty_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Difficulty", "difficulty", typeof(short), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Difficulty;
        
        /// <summary>
        /// Same short-only unboxing rule as Popularity.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Difficulty = (short)val;
    }
    public class ScoreSegmentObjectDescriptor_MeasureStart_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_MeasureStart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MeasureStart", "measureStart", typeof(long), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).MeasureStart;
        
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).MeasureStart = (long)val;
    }
    /// <summary>
    /// MeasureStop is a separate settable long; these descriptors never compare it with
    /// MeasureStart, so any pair of values passes through them unchecked.
    /// </summary>
    public class ScoreSegmentObjectDescriptor_MeasureStop_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_MeasureStop_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MeasureStop", "measureStop", typeof(long), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).MeasureStop;
        
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).MeasureStop = (long)val;
    }
    public class ScoreSegmentObjectDescriptor_Chunks_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Chunks is the only property descriptor in this file whose string set holds "Score", the
        /// same set the GetChunks method descriptor passes.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Chunks_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Chunks", "chunks", typeof(List<ScoreChunk>), null, new HashSet<string>{"Score"}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Chunks;
        
        /// <summary>
        /// as List&lt;ScoreChunk&gt; stores null for a value of any other type, for example a
        /// ScoreChunk[] array, rather than throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Chunks = val as List<ScoreChunk>;
    }
    public class ScoreSegmentObjectDescriptor_Marks_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Marks is hidden from input and output and exposes only GetValue.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Marks_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Marks", "marks", typeof(List<Mark>), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Marks;
    }
    public class ScoreSegmentObjectDescriptor_PlayableIndex_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// PlayableIndex, unlike PlayableId and PlayableHeading, is visible to input and output and
        /// settable.
        /// </summary>
        public ScoreSegmentObjectDescriptor_PlayableIndex_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayableIndex", "playableIndex", typeof(long), 0, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).PlayableIndex;
        
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).PlayableIndex = (long)val;
    }
    public class ScoreSegmentObjectDescriptor_PlayableId_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_PlayableId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayableId", "playableId", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).PlayableId;
    }
    public class ScoreSegmentObjectDescriptor_ChunkCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// ChunkCount is declared as int, not long, with default 0, and has no setter here.
        /// </summary>
        public ScoreSegmentObjectDescriptor_ChunkCount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ChunkCount", "chunkCount", typeof(int), 0, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ChunkCount;
    }
    public class ScoreSegmentObjectDescriptor_PracticeKeySignatures_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Read-only descriptor for a List&lt;KeySignature&gt;, hidden from input and output.
        /// </summary>
        public ScoreSegmentObjectDescriptor_PracticeKeySignatures_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeKeySignatures", "practiceKeySignatures", typeof(List<KeySignature>), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).PracticeKeySignatures;
    }
    public class ScoreSegmentObjectDescriptor_PlayableHeading_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_PlayableHeading_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayableHeading", "playableHeading", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).PlayableHeading;
    }
    public class ScoreSegmentObjectDescriptor_MeasureRange_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// MeasureRange is likewise read-only and hidden, with a null default.
        /// </summary>
        public ScoreSegmentObjectDescriptor_MeasureRange_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MeasureRange", "measureRange", typeof(MeasureRange), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).MeasureRange;
    }
    public class ScoreSegmentObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// KeyId repeats Heading's true final base argument but, unlike Heading, is read-only,
        /// hidden from input and output, and flagged IsInherited.
        /// </summary>
        public ScoreSegmentObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>{}, null, true) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).KeyId;
    }
    public class ScoreSegmentObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// ItemId, Uuid, EventProperties, EventTags and Log share one pattern: each is hidden from
        /// input and output, flagged IsInherited and exposes only GetValue.
        /// </summary>
        public ScoreSegmentObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ItemId;
    }
    public class ScoreSegmentObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Uuid;
    }
    public class ScoreSegmentObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// EventProperties and EventTags are both declared as Dictionary&lt;string, object&gt;.
        /// </summary>
        public ScoreSegmentObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).EventProperties;
    }
    public class ScoreSegmentObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        public ScoreSegmentObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).EventTags;
    }
    public class ScoreSegmentObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Log is declared as IZLogger and, like the other inherited descriptors before Context,
        /// cannot be set through this descriptor.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Log;
    }
    public class ScoreSegmentObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Context is the only IsInherited descriptor in this file that also sets IsSettable.
        /// </summary>
        public ScoreSegmentObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>{}, null, false) {
            this.IsInputIgnored = true;
            this.IsOutputIgnored = true;
            this.IsSettable = true;
            this.IsInherited = true;
        }
        
        public override object GetValue(object o) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Context;
        
        /// <summary>
        /// as IZContext stores null for any value that does not implement IZContext, so a wrong
        /// argument clears Context instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Context = val as IZContext;
    }
    public class ScoreSegmentObjectDescriptor_GetChunks_Method : IZ.Core.Api.Types.ZMethodDescriptor  {
        /// <summary>
        /// Describes GetChunks as a Query with an empty parameter list and an
        /// IZResult&lt;ScoreChunk[]&gt; result type, carrying the same "Score" string set as the
        /// Chunks property.
        /// </summary>
        public ScoreSegmentObjectDescriptor_GetChunks_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetChunks", ApiExecutionType.Query, new List<ZParameterDescriptor>{}, typeof(IZResult<ScoreChunk[]>), new HashSet<string>{"Score"}, null, false) {
        }
        
        /// <summary>
        /// Ignores context and args entirely, so extra arguments are accepted and dropped; only o
        /// must be a ScoreSegment, and the call's result is returned as object.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args)  {
            return (o as ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).GetChunks();
        }
    }
}
