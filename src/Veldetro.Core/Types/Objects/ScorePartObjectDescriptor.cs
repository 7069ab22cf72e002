/*
 * Describes members of ScorePart to the IZ type map, so a caller holding only an object reference
 * can read, set or invoke them by name. Each class here wraps one ScorePart property or method.
 * Every accessor first casts its target to ScorePart and throws NullReferenceException when the
 * target is null or of another type, so these descriptors must only be handed ScorePart instances.
 * The four property descriptors are marked inherited and ignored for both input and output, and
 * only Context can be written. The eight method descriptors expose parameterless queries whose
 * declared results are IZResult wrappers.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Files;
using Veldetro.Core.Grading.Training.Trainers;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.WebPages;

// ReSharper disable RedundantNameQualifier

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Exposes the EventProperties dictionary under the names "EventProperties" and
    /// "eventProperties", with no default value and an empty string set; no SetValue override is
    /// given here.
    /// </summary>
    public class ScorePartObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public ScorePartObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object?>), null, new HashSet<string>() {  }, null, false)
        {
            // The ignore flags for input and output are set together, while GetValue below still
            // reads the dictionary.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;

        }
        /// <summary>
        /// The as-cast yields null for both a null target and a non-ScorePart target, and either
        /// case throws NullReferenceException; when o is null, the type name in the message is
        /// empty.
        /// </summary>
        public override object? GetValue(object? o) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).EventProperties;
    }
    public class ScorePartObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public ScorePartObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object?>), null, new HashSet<string>() {  }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;

        }
        /// <summary>
        /// Uses the same cast-or-throw guard as EventProperties and the same declared type,
        /// Dictionary&lt;string, object?&gt;.
        /// </summary>
        public override object? GetValue(object? o) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).EventTags;
    }
    public class ScorePartObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public ScorePartObjectDescriptor_Log_Property(IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>() {  }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;

        }
        /// <summary>
        /// Returns the logger held by the ScorePart, with the same guard on the target.
        /// </summary>
        public override object? GetValue(object? o) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).Log;
    }
    public class ScorePartObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public ScorePartObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>() {  }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            // Context is the only property here marked settable, and the only one with a SetValue
            // override.
            IsSettable = true;
            IsInherited = true;

        }
        public override object? GetValue(object? o) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).Context;
        /// <summary>
        /// Only the target is checked strictly: any value that is not an IZContext, including null,
        /// sets Context to null instead of throwing.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).Context = val as IZ.Core.Contexts.IZContext;
    }
    public class ScorePartObjectDescriptor_GetStaves_Method : ZMethodDescriptor
    {
        /// <summary>
        /// Declares a Query that takes no parameters (an empty descriptor list) and whose declared
        /// result is IZResult&lt;Staff[]&gt;.
        /// </summary>
        public ScorePartObjectDescriptor_GetStaves_Method(IZTypeMap typeMap)
            : base(typeMap, "GetStaves", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Staff[]>), new HashSet<string>() { "Score" }, null, false)
        {
        }
        /// <summary>
        /// Invoke ignores both context and args, because the underlying call takes no arguments;
        /// extra args are neither checked nor passed on, and the result comes back boxed as object.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetStaves();
    }
    public class ScorePartObjectDescriptor_GetSegments_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetSegments_Method(IZTypeMap typeMap)
            : base(typeMap, "GetSegments", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<ScoreSegment[]>), new HashSet<string>() { "Score" }, null, false)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetSegments();
    }
    /// <summary>
    /// GetTrainingPlan, GetCoverImageFile and GetPage pass true as the final base-constructor
    /// argument, while the other five methods pass false.
    /// </summary>
    public class ScorePartObjectDescriptor_GetTrainingPlan_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetTrainingPlan_Method(IZTypeMap typeMap)
            : base(typeMap, "GetTrainingPlan", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<ScorePartTrainingPlan>), new HashSet<string>() { "Score" }, null, true)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetTrainingPlan();
    }
    public class ScorePartObjectDescriptor_GetCoverImageFile_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetCoverImageFile_Method(IZTypeMap typeMap)
            : base(typeMap, "GetCoverImageFile", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<DataFile>), new HashSet<string>() { "Score" }, null, true)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetCoverImageFile();
    }
    public class ScorePartObjectDescriptor_GetPage_Method : ZMethodDescriptor
    {
        /// <summary>
        /// GetPage is the only member here whose string set holds "Full"; the other seven methods
        /// use "Score", and the properties use an empty set.
        /// </summary>
        public ScorePartObjectDescriptor_GetPage_Method(IZTypeMap typeMap)
            : base(typeMap, "GetPage", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<WebPageContent>), new HashSet<string>() { "Full" }, null, true)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetPage();
    }
    public class ScorePartObjectDescriptor_GetSpans_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetSpans_Method(IZTypeMap typeMap)
            : base(typeMap, "GetSpans", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<ScorePartSpan[]>), new HashSet<string>() { "Score" }, null, false)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetSpans();
    }
    public class ScorePartObjectDescriptor_GetTempos_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetTempos_Method(IZTypeMap typeMap)
            : base(typeMap, "GetTempos", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<ScoreTempo[]>), new HashSet<string>() { "Score" }, null, false)
        {
        }
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetTempos();
    }
    public class ScorePartObjectDescriptor_GetKeys_Method : ZMethodDescriptor
    {
        public ScorePartObjectDescriptor_GetKeys_Method(IZTypeMap typeMap)
            : base(typeMap, "GetKeys", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<ScoreKey[]>), new HashSet<string>() { "Score" }, null, false)
        {
        }
        /// <summary>
        /// Returns whatever GetKeys returns without inspecting the IZResult, as every Invoke in
        /// this file does.
        /// </summary>
        public override object? Invoke(IZ.Core.Contexts.IZContext context, object? o, params object?[]? args) => ((o as ScorePart) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePart")).GetKeys();
    }
}
