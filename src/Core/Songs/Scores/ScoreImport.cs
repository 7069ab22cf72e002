/*
 * Describes each listed member of ScoreImport to the IZ type map. Every class derives from
 * ZPropertyDescriptor and passes the base constructor the member name, the camel-cased API name,
 * the CLR type, a default and a tag set. Its constructor then sets flags for whether the member is
 * settable, hidden on input or output, or inherited. GetValue, and SetValue where it exists, reach
 * the member through an as-cast on the target object. The three ZError lists are the only members
 * here that are settable and not flagged as ignored. Context is settable but hidden, and every
 * other member is read-only and hidden.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using System.Collections.Immutable;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Xml.MusicXml;
using Melanchall.DryWetMidi.Core;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Maps Errors to the API name errors, typed List&lt;ZError&gt; with a null default. Its tag
    /// set holds a single null entry, which it shares with Warnings and Details, while every other
    /// descriptor in this namespace passes an empty set.
    /// </summary>
    public class ScoreImportObjectDescriptor_Errors_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Errors_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Errors", "errors", typeof(System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>), (object)null, new System.Collections.Generic.HashSet<string>() { (string)null }, (IApiAuthorize)null, false)
        {
            // Settable and not flagged as ignored in either direction, so Errors can be read and
            // written through this descriptor, matching the SetValue override below.
            IsSettable = true;
        }

        /// <summary>
        /// Works only on ScoreImport instances. For any other object the as-cast yields null and
        /// the throw expression raises NullReferenceException naming the real type: handing in a
        /// ScoreKey produces a message naming ScoreKey. A null o also ends in
        /// NullReferenceException, raised by the GetType call while the message is built.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Errors;
        }

        /// <summary>
        /// Only the target is type-checked. val goes through an as-cast, so null or any object that
        /// is not a List&lt;ZError&gt; sets Errors to null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Errors = val as System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>;
        }

    }

    /// <summary>
    /// Same shape as the Errors descriptor but bound to Warnings. The declared type is also
    /// List&lt;ZError&gt;, so warnings travel as ZError entries through this descriptor.
    /// </summary>
    public class ScoreImportObjectDescriptor_Warnings_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Warnings_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Warnings", "warnings", typeof(System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>), (object)null, new System.Collections.Generic.HashSet<string>() { (string)null }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Warnings;
        }

        /// <summary>
        /// As with Errors, a value of any other type is stored as null rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Warnings = val as System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>;
        }

    }

    /// <summary>
    /// Details follows the Errors and Warnings pattern: the same List&lt;ZError&gt; type, the same
    /// one-null tag set, and settable with no ignore flags.
    /// </summary>
    public class ScoreImportObjectDescriptor_Details_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Details_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Details", "details", typeof(System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>), (object)null, new System.Collections.Generic.HashSet<string>() { (string)null }, (IApiAuthorize)null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Details;
        }

        /// <summary>
        /// A mismatched val again becomes null through the as-cast, so a failed assignment shows up
        /// only as an empty Details.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Details = val as System.Collections.Generic.List<IZ.Core.Observability.Logging.ZError>;
        }

    }

    /// <summary>
    /// Gives read access to the SheetMusicReadingOptions held by the import. There is no SetValue
    /// override and IsSettable stays unset, so this descriptor cannot change it.
    /// </summary>
    public class ScoreImportObjectDescriptor_ReadingOptions_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_ReadingOptions_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ReadingOptions", "readingOptions", typeof(Veldetro.Core.Xml.MusicXml.SheetMusicReadingOptions), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            // Both ignore flags keep ReadingOptions out of API input and output even though
            // GetValue can still return it.
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).ReadingOptions;
        }

    }

    /// <summary>
    /// Exposes SegmentBeats, a List&lt;long&gt;, as read-only and hidden in both directions. The
    /// list itself is returned, so callers of GetValue receive the instance held by the import.
    /// </summary>
    public class ScoreImportObjectDescriptor_SegmentBeats_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_SegmentBeats_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SegmentBeats", "segmentBeats", typeof(System.Collections.Generic.List<long>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).SegmentBeats;
        }

    }

    /// <summary>
    /// ChunkBeats mirrors SegmentBeats: a List&lt;long&gt; with a null default, no setter, and
    /// hidden on input and output.
    /// </summary>
    public class ScoreImportObjectDescriptor_ChunkBeats_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_ChunkBeats_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ChunkBeats", "chunkBeats", typeof(System.Collections.Generic.List<long>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).ChunkBeats;
        }

    }


    /// <summary>
    /// Uuid is the first of five ScoreImport members flagged IsInherited; EventProperties,
    /// EventTags, Log and Context are the others. Each of the five is also hidden on input and
    /// output.
    /// </summary>
    public class ScoreImportObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Uuid;
        }

    }

    /// <summary>
    /// EventProperties is a Dictionary&lt;string, object&gt; that is readable only through
    /// GetValue; without a SetValue override the dictionary cannot be replaced via this descriptor.
    /// </summary>
    public class ScoreImportObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).EventProperties;
        }

    }

    /// <summary>
    /// EventTags has the same type and flags as EventProperties and is likewise read-only here.
    /// </summary>
    public class ScoreImportObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).EventTags;
        }

    }

    /// <summary>
    /// Exposes the import's IZLogger for reading only. It is hidden on input and output, so the
    /// logger never appears in API data.
    /// </summary>
    public class ScoreImportObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Log;
        }

    }

    /// <summary>
    /// Context is the only ScoreImport member that is settable yet hidden on input and output, so
    /// code holding this descriptor can assign an IZContext without the value appearing in API
    /// data.
    /// </summary>
    public class ScoreImportObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public ScoreImportObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), (object)null, new System.Collections.Generic.HashSet<string>() { }, (IApiAuthorize)null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Context;
        }

        /// <summary>
        /// Anything that is not an IZContext, including null, leaves Context set to null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScoreImport ?? throw new System.NullReferenceException(string.Format("{0} is not a ScoreImport", o.GetType()))).Context = val as IZ.Core.Contexts.IZContext;
        }

    }

}
