/*
 * Registers ScorePartSpan with the type map as a polymorphic object, naming its Discriminator
 * property and listing the concrete span subtypes, and supplies one descriptor per span property.
 * The object descriptor's constructor loads 32 property descriptors in a fixed sequence. Each
 * descriptor pairs a display name with a camel-case wire name and a declared type. Each reads or
 * writes the span through a cast that throws NullReferenceException on a null or non-ScorePartSpan
 * target. The SetValue overrides differ in how they convert the incoming value: string and
 * non-nullable value-type members use direct casts that throw on a mismatch, while nullable and
 * list members use as-casts that turn a mismatch into null.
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
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;

// ReSharper disable RedundantNameQualifier

namespace Veldetro.Core.Types.Objects
{
    public class ScorePartSpanObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Registers the base span type under the names "ScorePartSpan" and "ScorePartSpanInput",
        /// passing false, false and 0 for the remaining base arguments.
        /// </summary>
        public ScorePartSpanObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "ScorePartSpan", "ScorePartSpanInput", typeof(ScorePartSpan), false, false, 0)
        {
            // This string matches the name of the Discriminator property descriptor loaded first
            // below, so renaming either one means renaming the other.
            PolymorphicDiscriminatorName = "Discriminator";
            // Eleven concrete span types are listed; a new ScorePartSpan subclass is absent from
            // PolymorphicTypes until it is added here.
            PolymorphicTypes = new List<System.Type> { typeof(DynamicsSpan), typeof(JumpSpan), typeof(LyricSpan), typeof(MeasureSpan), typeof(OctaveSpan), typeof(PedalSpan), typeof(SlipSpan), typeof(TransposeSpan), typeof(TupletSpan), typeof(WordsSpan), typeof(HarmonySpan) };
            // Properties load in this order, starting with Discriminator and SubType, and every
            // descriptor receives the same typeMap passed to this constructor.
            LoadProperty(new ScorePartSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Uuid_Property(typeMap));
            // The last four carry the same names as the four inherited ScorePart properties
            // described in the companion ScorePart descriptors.
            LoadProperty(new ScorePartSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ScorePartSpanObjectDescriptor_Context_Property(typeMap));
        }
    }
    /// <summary>
    /// Discriminator is a settable string with no default; its final base argument is false, unlike
    /// the other string members Staves, Text, Color and StartId.
    /// </summary>
    public class ScorePartSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap)
            : base(typeMap, "Discriminator", "discriminator", typeof(string), null, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Discriminator;
        /// <summary>
        /// (string)val lets null through but throws InvalidCastException for any non-string, unlike
        /// the as-casts used for nullable members.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Discriminator = (string)val;
    }
    public class ScorePartSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// SubType is a uint with default 0.
        /// </summary>
        public ScorePartSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap)
            : base(typeMap, "SubType", "subType", typeof(uint), 0, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).SubType;
        /// <summary>
        /// Unboxing needs the exact boxed type: a boxed uint works, but a boxed int 5 throws
        /// InvalidCastException, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).SubType = (uint)val;
    }
    public class ScorePartSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap)
            : base(typeMap, "StaffIds", "staffIds", typeof(List<ushort>), null, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).StaffIds;
        /// <summary>
        /// The as-cast stores null, rather than throwing, for any value that is not a
        /// List&lt;ushort&gt;, such as a ushort[] or a List&lt;int&gt;.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).StaffIds = val as List<ushort>;
    }
    public class ScorePartSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Staves is a string kept beside the List&lt;ushort&gt; StaffIds. The final base argument
        /// is true here and for every nullable-typed member in this file, but false for StaffIds.
        /// </summary>
        public ScorePartSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap)
            : base(typeMap, "Staves", "staves", typeof(string), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Staves;
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Staves = (string)val;
    }
    public class ScorePartSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// BeatNumber is a long with default 0, like BeatDuration below.
        /// </summary>
        public ScorePartSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap)
            : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).BeatNumber;
        /// <summary>
        /// (long)val unboxes, so a boxed int beat such as 480 throws InvalidCastException; the
        /// caller has to box a long, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).BeatNumber = (long)val;
    }
    public class ScorePartSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap)
            : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).BeatDuration;
        /// <summary>
        /// Follows the same unboxing rule as BeatNumber: only a boxed long is accepted.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).BeatDuration = (long)val;
    }
    public class ScorePartSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Number_Property(IZTypeMap typeMap)
            : base(typeMap, "Number", "number", typeof(uint?), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Number;
        /// <summary>
        /// val as uint? gives null for anything that is not a boxed uint, so a boxed int 3 clears
        /// Number instead of setting it to 3.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Number = val as uint?;
    }
    public class ScorePartSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap)
            : base(typeMap, "Flags", "flags", typeof(SpanFlag), null, new HashSet<string>() {  }, null, false)
        {
            // Flags is marked ignored for output but not for input, and stays settable; FlagVal
            // below carries neither ignore flag.
            IsOutputIgnored = true;
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Flags;
        /// <summary>
        /// The direct cast unboxes, so a null val throws NullReferenceException instead of clearing
        /// Flags.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Flags = (SpanFlag)val;
    }
    public class ScorePartSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap)
            : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0, new HashSet<string>() {  }, null, false)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).FlagVal;
        /// <summary>
        /// (ulong)val unboxes, so a boxed long or int throws InvalidCastException even when its
        /// value, say 4, fits in a ulong.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).FlagVal = (ulong)val;
    }
    public class ScorePartSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Text_Property(IZTypeMap typeMap)
            : base(typeMap, "Text", "text", typeof(string), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Text;
        /// <summary>
        /// Uses a direct string cast: null clears Text, and a non-string throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Text = (string)val;
    }
    public class ScorePartSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Color_Property(IZTypeMap typeMap)
            : base(typeMap, "Color", "color", typeof(string), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Color;
        /// <summary>
        /// Follows the same string-cast rule as Text: null is stored, and other types throw.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Color = (string)val;
    }
    public class ScorePartSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap)
            : base(typeMap, "Voice", "voice", typeof(ushort?), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Voice;
        /// <summary>
        /// val as ushort? turns a boxed int voice number such as 2 into null, so only a boxed
        /// ushort sets a value.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Voice = val as ushort?;
    }
    public class ScorePartSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap)
            : base(typeMap, "Val1", "val1", typeof(long?), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Val1;
        /// <summary>
        /// A boxed int is not a boxed long, so as long? stores null for it; Val2 below behaves the
        /// same way.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Val1 = val as long?;
    }
    public class ScorePartSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap)
            : base(typeMap, "Val2", "val2", typeof(long?), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Val2;
        /// <summary>
        /// Mirrors Val1: a mismatched boxed type clears Val2 silently instead of throwing.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).Val2 = val as long?;
    }
    public class ScorePartSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        public ScorePartSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap)
            : base(typeMap, "StartId", "startId", typeof(string), null, new HashSet<string>() {  }, null, true)
        {
            IsSettable = true;
        }
        public override object? GetValue(object? o) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).StartId;
        /// <summary>
        /// StartId uses a direct string cast, so null clears it and a non-string throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object? o, object? val) => ((o as ScorePartSpan) ?? throw new NullReferenceException($"{o?.GetType()} is not a ScorePartSpan")).StartId = (string)val;
    }
}
