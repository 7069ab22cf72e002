/*
 * Each class here wraps one GradedMeasure member in a ZPropertyDescriptor. Its constructor passes
 * the member's public name, camel-case field name, CLR type, default and an empty permission set
 * to the base constructor, then sets flags on the result. GetValue, and SetValue where it is
 * overridden, cast the target object to GradedMeasure and read or assign the member directly. None
 * of these classes declares fields of its own, so each instance keeps only what the base
 * constructor stores from the IZTypeMap. The NotesMissed, KeyId, ItemId, Uuid, EventProperties,
 * EventTags and Log classes override only GetValue, which leaves any write to the base class.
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
    using TuneType = Veldetro.Core.Grading.Graded.GradedMeasure;
    /// <summary>
    /// Describes the decimal TimingRelease of a measure. It is settable, inherited and observable,
    /// the same three flags used by the NotesHit, NoteCount and NotesExtra descriptors below.
    /// </summary>
    public class GradedMeasureObjectDescriptor_TimingRelease_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default 0 is an int literal boxed as object, not 0m. Anything that reads this
        /// descriptor's default gets an Int32, whatever type the property declares; the same holds
        /// for the uint defaults further down.
        /// </summary>
        public GradedMeasureObjectDescriptor_TimingRelease_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"TimingRelease", fieldName: @"timingRelease", type: typeof(decimal), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        /// <summary>
        /// A target that is not a GradedMeasure makes the as-cast yield null, so the throw
        /// expression raises NullReferenceException naming the runtime type; passing the string "x"
        /// reports "System.String is not a GradedMeasure". A null target also ends in
        /// NullReferenceException, because GetType is called on it while the message is built.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).TimingRelease;
        /// <summary>
        /// (decimal)val is an unboxing cast, so val must be a boxed decimal. SetValue(m, 1.5m)
        /// stores 1.5, SetValue(m, 1) with a boxed int throws InvalidCastException, and a null val
        /// throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).TimingRelease = (decimal)val;
    }

    /// <summary>
    /// Describes the uint NotesHit of a measure. Its flags and its default of int 0 match
    /// TimingRelease.
    /// </summary>
    public class GradedMeasureObjectDescriptor_NotesHit_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_NotesHit_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NotesHit", fieldName: @"notesHit", type: typeof(uint), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NotesHit;
        /// <summary>
        /// (uint)val unboxes only a boxed uint. Passing 3u stores 3, while a plain int 3 throws
        /// InvalidCastException, so values have to be converted to uint before they reach this
        /// setter.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NotesHit = (uint)val;
    }

    public class GradedMeasureObjectDescriptor_NoteCount_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NoteCount uses the same uint type, default and flag set as NotesHit.
        /// </summary>
        public GradedMeasureObjectDescriptor_NoteCount_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NoteCount", fieldName: @"noteCount", type: typeof(uint), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NoteCount;
        /// <summary>
        /// The same uint unboxing rule applies here: a boxed int or long of the same size throws
        /// instead of being widened or narrowed.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NoteCount = (uint)val;
    }

    public class GradedMeasureObjectDescriptor_NotesExtra_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NotesExtra repeats the NoteCount pattern for another uint counter.
        /// </summary>
        public GradedMeasureObjectDescriptor_NotesExtra_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NotesExtra", fieldName: @"notesExtra", type: typeof(uint), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NotesExtra;
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NotesExtra = (uint)val;
    }

    public class GradedMeasureObjectDescriptor_NotesMissed_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// NotesMissed is read-only through this descriptor. Only GetValue is overridden,
        /// IsSettable is never set, and the member is flagged as ignored for both input and output
        /// while still inherited.
        /// </summary>
        public GradedMeasureObjectDescriptor_NotesMissed_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"NotesMissed", fieldName: @"notesMissed", type: typeof(uint), defaultValue: 0, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).NotesMissed;
    }

    public class GradedMeasureObjectDescriptor_Options_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Options defaults to null rather than 0, because GradingOptions is passed as a reference
        /// type.
        /// </summary>
        public GradedMeasureObjectDescriptor_Options_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Options", fieldName: @"options", type: typeof(Veldetro.Core.Grading.Gradings.GradingOptions), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            // Options is one of only two descriptors in this file that are ignored for input and
            // output yet still settable; Context is the other.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Options;
        /// <summary>
        /// val as GradingOptions never throws. A value of any other type, or null, leaves Options
        /// set to null, unlike the unboxing casts in the numeric setters, which throw.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Options = val as Veldetro.Core.Grading.Gradings.GradingOptions;
    }

    public class GradedMeasureObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Id", fieldName: @"id", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            // Id is settable and inherited but is neither observable nor ignored for input or
            // output.
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Id;
        /// <summary>
        /// (string)val is a reference cast. A null val stores null, while a non-string such as a
        /// boxed int throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Id = (string)val;
    }

    public class GradedMeasureObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId is the only descriptor in this file that passes isOutputIgnored: true to the base
        /// constructor. The body sets IsOutputIgnored again, along with IsInputIgnored, and no
        /// setter is overridden.
        /// </summary>
        public GradedMeasureObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"KeyId", fieldName: @"keyId", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).KeyId;
    }

    public class GradedMeasureObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ItemId, Uuid, EventProperties, EventTags and Log share one flag pattern: ignored for
        /// input and output, inherited, and with GetValue as the only accessor override.
        /// </summary>
        public GradedMeasureObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"ItemId", fieldName: @"itemId", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).ItemId;
    }

    public class GradedMeasureObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Uuid", fieldName: @"uuid", type: typeof(string), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Uuid;
    }

    public class GradedMeasureObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// EventProperties and EventTags both declare Dictionary&lt;string, object&gt; as their
        /// type. GetValue returns whatever object the measure's property yields.
        /// </summary>
        public GradedMeasureObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"EventProperties", fieldName: @"eventProperties", type: typeof(Dictionary<string, object>), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).EventProperties;
    }

    public class GradedMeasureObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"EventTags", fieldName: @"eventTags", type: typeof(Dictionary<string, object>), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).EventTags;
    }

    public class GradedMeasureObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Log is declared as IZLogger with a null default and is only readable through this
        /// descriptor.
        /// </summary>
        public GradedMeasureObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Log", fieldName: @"log", type: typeof(IZLogger), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Log;
    }

    public class GradedMeasureObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Context is typed as IZContext. Like Options, it is hidden from input and output but can
        /// be written.
        /// </summary>
        public GradedMeasureObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap: typeMap, name: @"Context", fieldName: @"context", type: typeof(IZContext), defaultValue: null, allowedPermissions: new HashSet<string>{}, apiAccessAuthorize: null, isOutputIgnored: false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Context;
        /// <summary>
        /// val as IZContext stores null for any value that does not implement IZContext, rather
        /// than throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.Graded.GradedMeasure ?? throw new NullReferenceException($@"{o.GetType()} is not a GradedMeasure")).Context = val as IZContext;
    }
}
