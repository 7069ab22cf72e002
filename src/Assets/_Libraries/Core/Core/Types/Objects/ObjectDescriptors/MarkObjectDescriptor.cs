/*
 * Describes the Mark type to the IZ type system. MarkObjectDescriptor registers one descriptor
 * object per exposed property, plus one method. Each property class follows a single pattern:
 * metadata passed to the base constructor, descriptor flags, and typed GetValue/SetValue accessors
 * that cast the target to Mark. The constructor builds every descriptor from the same typeMap it
 * received. Unlike the LyricSpan descriptors, the Mark property classes in this file do not set
 * IsInherited, and three of them set IsObservable.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using System;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Gathers the per-property descriptor classes for Mark under one ZObjectDescriptor. It adds no
    /// members beyond its constructor.
    /// </summary>
    public class MarkObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The second name passed, "MarkInput", is not simply the camel-case form of "Mark". The
        /// property descriptors, by contrast, pass the camel-case form of their own name as their
        /// second name.
        /// </summary>
        public MarkObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "Mark", "MarkInput", typeof(Mark), false, false, (byte)0)
        {
            // LoadProperty is called 40 times, each with a freshly built descriptor from the same
            // typeMap. This constructor registers only the properties listed here.
            LoadProperty(new MarkObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Notes_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_PlayedNotes_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_RestNotes_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_NoteNames_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_ChunkId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Chunk_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_KeySignature_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Beams_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_BeamsVal_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_NotePitches_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_NoteCount_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Clef_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_ClefVal_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Dynamics_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_DynamicsVal_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_IsPrimaryMelody_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_IsMelody_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MarkNotes_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Measure_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaffId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaff_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaffScorePartId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaffScorePart_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaffScorePartScoreId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_MeasureStaffScorePartScore_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new MarkObjectDescriptor_Context_Property(typeMap));
            // GetNotes is the only method registered. It is added after all properties, through
            // LoadMethod rather than LoadProperty.
            LoadMethod(new MarkObjectDescriptor_GetNotes_Method(typeMap));
        }
    }

    public class MarkObjectDescriptor_Voice_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Voice defaults to a boxed (UInt16)0. A plain 0 would box as an int and would not match
        /// the declared UInt16 type.
        /// </summary>
        public MarkObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(UInt16), (UInt16)0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        /// <summary>
        /// As with the LyricSpan descriptors, both failure cases raise NullReferenceException. A
        /// null o fails in o.GetType(), and an object that is not a Mark fails in the throw
        /// expression.
        /// </summary>
        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Voice;
        /// <summary>
        /// The (UInt16) unbox accepts only a boxed ushort. A boxed int such as 1 throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Voice = (UInt16)val;
    }
    public class MarkObjectDescriptor_Notes_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Notes is the only property in this file tagged "Score". It is settable and not flagged
        /// as ignored, unlike PlayedNotes and RestNotes, which share its List&lt;Note&gt; type but
        /// are read-only and ignored on input and output.
        /// </summary>
        public MarkObjectDescriptor_Notes_Property(IZTypeMap typeMap) : base(typeMap, "Notes", "notes", typeof(List<Note>), null, new HashSet<string>() { "Score" }, null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Notes;
        /// <summary>
        /// `as List&lt;Note&gt;` stores null for anything that is not a List&lt;Note&gt;, including
        /// other note collections such as a Note[] array.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Notes = (val as List<Note>);
    }
    public class MarkObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
    {
        public MarkObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap) : base(typeMap, "PlayedNotes", "playedNotes", typeof(List<Note>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).PlayedNotes;
    }
    public class MarkObjectDescriptor_RestNotes_Property : ZPropertyDescriptor
    {
        public MarkObjectDescriptor_RestNotes_Property(IZTypeMap typeMap) : base(typeMap, "RestNotes", "restNotes", typeof(List<Note>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).RestNotes;
    }
    public class MarkObjectDescriptor_NoteNames_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NoteNames, ChunkId and BeatDuration are the properties here marked IsObservable.
        /// NoteNames and BeatDuration are read-only and ignored on input and output, while ChunkId
        /// is settable.
        /// </summary>
        public MarkObjectDescriptor_NoteNames_Property(IZTypeMap typeMap) : base(typeMap, "NoteNames", "noteNames", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsObservable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).NoteNames;
    }
    public class MarkObjectDescriptor_ChunkId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ChunkId is settable and observable. Its object counterpart, Chunk, is settable but not
        /// observable, and neither is flagged as ignored on input or output.
        /// </summary>
        public MarkObjectDescriptor_ChunkId_Property(IZTypeMap typeMap) : base(typeMap, "ChunkId", "chunkId", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsObservable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).ChunkId;
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).ChunkId = (String)val;
    }
    public class MarkObjectDescriptor_Chunk_Property : ZPropertyDescriptor
    {
        public MarkObjectDescriptor_Chunk_Property(IZTypeMap typeMap) : base(typeMap, "Chunk", "chunk", typeof(ScoreChunk), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Chunk;
        /// <summary>
        /// Setting Chunk to a value that is not a ScoreChunk stores null rather than throwing,
        /// because of the `as` conversion.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Chunk = (val as ScoreChunk);
    }
    public class MarkObjectDescriptor_KeySignature_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// KeySignature has no setter here and is ignored on input and output, so it can only be
        /// read through this descriptor.
        /// </summary>
        public MarkObjectDescriptor_KeySignature_Property(IZTypeMap typeMap) : base(typeMap, "KeySignature", "keySignature", typeof(KeySignature), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).KeySignature;
    }
    public class MarkObjectDescriptor_Beams_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Beams holds the BeamFlags object and is settable yet ignored on input and output.
        /// BeamsVal holds a nullable UInt32 and is not flagged as ignored. Both pass true for the
        /// trailing constructor flag.
        /// </summary>
        public MarkObjectDescriptor_Beams_Property(IZTypeMap typeMap) : base(typeMap, "Beams", "beams", typeof(BeamFlags), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Beams;
        /// <summary>
        /// A value that is not a BeamFlags becomes null through `as`, so it clears Beams instead of
        /// raising an error.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).Beams = (val as BeamFlags);
    }
    public class MarkObjectDescriptor_BeamsVal_Property : ZPropertyDescriptor
    {
        public MarkObjectDescriptor_BeamsVal_Property(IZTypeMap typeMap) : base(typeMap, "BeamsVal", "beamsVal", typeof(UInt32?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).BeamsVal;
        /// <summary>
        /// `as UInt32?` keeps only a boxed uint. A boxed int such as 3 becomes null, so BeamsVal is
        /// cleared rather than converted.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).BeamsVal = (val as UInt32?);
    }
    public class MarkObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// BeatDuration's default is a boxed (Int64)0. It has no setter, so it can only be read and
        /// observed here, with its value coming from Mark.BeatDuration.
        /// </summary>
        public MarkObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(Int64), (Int64)0, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsObservable = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).BeatDuration;
    }
    public class MarkObjectDescriptor_NotePitches_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NotePitches is read-only and ignored on input and output. GetValue returns
        /// Mark.NotePitches under the declared type List&lt;NotePitch&gt;.
        /// </summary>
        public MarkObjectDescriptor_NotePitches_Property(IZTypeMap typeMap) : base(typeMap, "NotePitches", "notePitches", typeof(List<NotePitch>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o) => (o as Mark ?? throw new NullReferenceException($"{o.GetType()} is not a Mark")).NotePitches;
    }
}
