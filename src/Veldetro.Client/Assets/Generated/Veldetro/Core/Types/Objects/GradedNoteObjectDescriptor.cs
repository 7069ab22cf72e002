/*
 * Registers GradedNote with the IZ type system. GradedNoteObjectDescriptor passes the type's name,
 * its input name and its CLR type to the ZObjectDescriptor base, then loads one freshly built
 * property descriptor per member, all from the same IZTypeMap. Each property descriptor class
 * fixes its member's name, field name, type, default and flags in its constructor. Its GetValue,
 * and its SetValue where one is overridden, cast the target to GradedNote before reading or
 * assigning the member. C# runs the base constructor before the body, so the object descriptor
 * already holds the type map and names when the first LoadProperty call runs.
 */
using System.Collections.Generic;
using System;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects
{
    using TuneType = Veldetro.Core.Grading.Graded.GradedNote;
    /// <summary>
    /// Each call in the constructor creates a new descriptor instance, so two
    /// GradedNoteObjectDescriptor objects never share property descriptor objects, even when they
    /// are built from the same type map.
    /// </summary>
    public class GradedNoteObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The input name is the type name with Input appended. The interface and abstract flags
        /// are false, and compositionMode is passed as the literal 0.
        /// </summary>
        public GradedNoteObjectDescriptor(IZTypeMap typeMap) : base(
            typeMap: typeMap, name: @"GradedNote", inputName: @"GradedNoteInput", type: typeof(Veldetro.Core.Grading.Graded.GradedNote), isInterface: false, isAbstract: false, compositionMode: 0)
        {
            // LoadProperty is called 34 times, in source order, one call per member class name.
            // The last eight calls load Id, KeyId, ItemId, Uuid, EventProperties, EventTags, Log
            // and Context, the same member names the GradedMeasure descriptors carry.
            LoadProperty(new GradedNoteObjectDescriptor_NoteIndex_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_MarkId_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Mark_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Streak_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_PlayedNote_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_PlayedNotes_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_ExpectedNote_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_NoteId_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_NotesMissed_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_IsComplete_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_IsMissed_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_IsHit_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_ExpectedAttackTime_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_ExpectedReleaseTime_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_GradedChildren_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Points_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Accuracy_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Timing_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Dynamics_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_TimingAttack_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_TimingRelease_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_NotesHit_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_NoteCount_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_NotesExtra_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Options_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new GradedNoteObjectDescriptor_Context_Property(typeMap));
        }
    }

    public class GradedNoteObjectDescriptor_NoteIndex_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NoteIndex is settable but neither inherited nor observable. MarkId and Streak use
        /// exactly this flag set.
        /// </summary>
        public GradedNoteObjectDescriptor_NoteIndex_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NoteIndex", fieldName: @"noteIndex", type: typeof(long), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).NoteIndex;
        /// <summary>
        /// (long)val unboxes only a boxed long. An index passed as int 7 throws
        /// InvalidCastException, while 7L stores 7, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).NoteIndex = (long)val;
    }

    public class GradedNoteObjectDescriptor_MarkId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// MarkId is a settable string that is not ignored for input or output. The Mark descriptor
        /// below has a different flag set.
        /// </summary>
        public GradedNoteObjectDescriptor_MarkId_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"MarkId", fieldName: @"markId", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).MarkId;
        /// <summary>
        /// A null val stores null here, while a non-string value throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).MarkId = (string)val;
    }

    public class GradedNoteObjectDescriptor_Mark_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Mark holds a GradedMark and is settable, but unlike MarkId it is flagged as ignored for
        /// both input and output.
        /// </summary>
        public GradedNoteObjectDescriptor_Mark_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Mark", fieldName: @"mark", type: typeof(Veldetro.Core.Grading.Graded.GradedMark), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Mark;
        /// <summary>
        /// The as-cast turns a value that is not a GradedMark into null instead of raising an
        /// error.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Mark = val as Veldetro.Core.Grading.Graded.GradedMark;
    }

    public class GradedNoteObjectDescriptor_Streak_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Streak is an int with an int default. It is the one numeric member whose default literal
        /// matches its declared type exactly.
        /// </summary>
        public GradedNoteObjectDescriptor_Streak_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Streak", fieldName: @"streak", type: typeof(int), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Streak;
        /// <summary>
        /// (int)val needs a boxed int. A boxed long or short holding the same number throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Streak = (int)val;
    }

    public class GradedNoteObjectDescriptor_PlayedNote_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// PlayedNote is the only descriptor in this document with a non-empty permission set,
        /// holding the single entry "Full". It passes isOutputIgnored: true to the base constructor
        /// but never sets IsOutputIgnored itself.
        /// </summary>
        public GradedNoteObjectDescriptor_PlayedNote_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"PlayedNote", fieldName: @"playedNote", type: typeof(Veldetro.Core.Recording.PlayedNote), defaultValue: null, allowedPermissions: new HashSet<string>{"Full"}, apiAccessAuthorize: null, isOutputIgnored: true)
        {
            IsSettable = true;
            // ChildPropertyName and ChildDeleteBehavior are set on no other descriptor here. The
            // child property is named GradedNote, and the delete behavior is
            // ApiDeleteBehavior.Cascade.
            ChildPropertyName = "GradedNote";
            ChildDeleteBehavior = ApiDeleteBehavior.Cascade;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).PlayedNote;
        /// <summary>
        /// val as PlayedNote stores null for a value of another type, so a mismatched write clears
        /// the member rather than failing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).PlayedNote = val as Veldetro.Core.Recording.PlayedNote;
    }

    public class GradedNoteObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// PlayedNotes is a List&lt;PlayedNote&gt; that is only readable here, in contrast to the
        /// settable single PlayedNote. It is ignored for input and output and is inherited.
        /// </summary>
        public GradedNoteObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"PlayedNotes", fieldName: @"playedNotes", type: typeof(List<Veldetro.Core.Recording.PlayedNote>), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).PlayedNotes;
    }

    public class GradedNoteObjectDescriptor_ExpectedNote_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ExpectedNote ignores input but not output, the only descriptor in this document with
        /// that split. It can still be written through SetValue.
        /// </summary>
        public GradedNoteObjectDescriptor_ExpectedNote_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"ExpectedNote", fieldName: @"expectedNote", type: typeof(Veldetro.Core.Songs.Scores.Note), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).ExpectedNote;
        /// <summary>
        /// A value that is not a Note makes the as-cast yield null, which is then stored.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).ExpectedNote = val as Veldetro.Core.Songs.Scores.Note;
    }

    public class GradedNoteObjectDescriptor_NoteId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NoteId is observable, yet this descriptor gives it no setter and marks it as ignored for
        /// both input and output.
        /// </summary>
        public GradedNoteObjectDescriptor_NoteId_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NoteId", fieldName: @"noteId", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).NoteId;
    }

    public class GradedNoteObjectDescriptor_NotesMissed_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This descriptor carries the same type, default and flags as the NotesMissed descriptor
        /// for GradedMeasure: uint, int 0, ignored both ways, and inherited.
        /// </summary>
        public GradedNoteObjectDescriptor_NotesMissed_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NotesMissed", fieldName: @"notesMissed", type: typeof(uint), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).NotesMissed;
    }

    public class GradedNoteObjectDescriptor_IsComplete_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// IsComplete, IsMissed and IsHit share one pattern: bool with a false default, read-only,
        /// ignored for input and output, and not inherited.
        /// </summary>
        public GradedNoteObjectDescriptor_IsComplete_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"IsComplete", fieldName: @"isComplete", type: typeof(bool), defaultValue: false, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).IsComplete;
    }

    public class GradedNoteObjectDescriptor_IsMissed_Property : ZPropertyDescriptor
    {
        public GradedNoteObjectDescriptor_IsMissed_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"IsMissed", fieldName: @"isMissed", type: typeof(bool), defaultValue: false, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).IsMissed;
    }

    public class GradedNoteObjectDescriptor_IsHit_Property : ZPropertyDescriptor
    {
        public GradedNoteObjectDescriptor_IsHit_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"IsHit", fieldName: @"isHit", type: typeof(bool), defaultValue: false, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).IsHit;
    }

    public class GradedNoteObjectDescriptor_ExpectedAttackTime_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ExpectedAttackTime and ExpectedReleaseTime are read-only decimals whose default is the
        /// int literal 0. Both are ignored for input and output and are not inherited.
        /// </summary>
        public GradedNoteObjectDescriptor_ExpectedAttackTime_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"ExpectedAttackTime", fieldName: @"expectedAttackTime", type: typeof(decimal), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).ExpectedAttackTime;
    }

    public class GradedNoteObjectDescriptor_ExpectedReleaseTime_Property : ZPropertyDescriptor
    {
        public GradedNoteObjectDescriptor_ExpectedReleaseTime_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"ExpectedReleaseTime", fieldName: @"expectedReleaseTime", type: typeof(decimal), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).ExpectedReleaseTime;
    }

    public class GradedNoteObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// GradedChildren is typed as List&lt;IGradedObject&gt;. It has no setter here and is
        /// inherited and ignored both ways.
        /// </summary>
        public GradedNoteObjectDescriptor_GradedChildren_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"GradedChildren", fieldName: @"gradedChildren", type: typeof(List<Veldetro.Core.Grading.Graded.IGradedObject>), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).GradedChildren;
    }

    public class GradedNoteObjectDescriptor_Points_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Points and Score are the two members in this file that are settable, inherited and
        /// observable together.
        /// </summary>
        public GradedNoteObjectDescriptor_Points_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Points", fieldName: @"points", type: typeof(ulong), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Points;
        /// <summary>
        /// (ulong)val unboxes only a boxed ulong. SetValue(n, 100UL) stores 100, while SetValue(n,
        /// 100) with a boxed int, or the same number boxed as a long, throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Points = (ulong)val;
    }

    public class GradedNoteObjectDescriptor_Score_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Score is declared as short, so its range is -32768 to 32767. Its default is still passed
        /// as an int 0.
        /// </summary>
        public GradedNoteObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Score", fieldName: @"score", type: typeof(short), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Score;
        /// <summary>
        /// (short)val accepts only a boxed short. SetValue(n, (short)250) stores 250, while
        /// SetValue(n, 250) throws InvalidCastException, and numbers outside the short range cannot
        /// be boxed as a short at all.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedNote ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedNote")).Score = (short)val;
    }
}
