/*
 * Describes TransposeSpan to the IZ type map: one property descriptor class per exposed member,
 * followed by the object descriptor that instantiates and registers them. Each GetValue and
 * SetValue takes the span as object, downcasts it with `as`, and throws NullReferenceException
 * naming the runtime type when it is not a TransposeSpan. Setters convert the incoming value in
 * one of two ways. Reference and nullable members use `as`, so a mismatched value becomes null.
 * String and value-type members use a direct cast, which throws InvalidCastException on a
 * mismatch; for value types, null also throws NullReferenceException. Members without a SetValue
 * override get no setter here.
 */
using System;
using System.Collections.Generic;

using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects
{
    #region Property Descriptors
    /// <summary>
    /// DisplayText is exposed for reading only: it has no SetValue override and no IsSettable, with
    /// both ignore flags and IsInherited set. Among the descriptors defined here, it is one of
    /// those passing true as the final base argument; the others are Staves, Number, Text, Color,
    /// Voice, Val1, Val2, StartId and StopId.
    /// </summary>
    public class TransposeSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(System.String), null, new HashSet<string>(), null, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).DisplayText; }
    }
    public class TransposeSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Discriminator is a settable string member whose descriptor default is null.
        /// </summary>
        public TransposeSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(System.String), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Discriminator; }
        /// <summary>
        /// The string cast stores null unchanged and throws InvalidCastException for a non-string
        /// value before Discriminator is assigned.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Discriminator = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(uint), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).SubType; }
        /// <summary>
        /// (uint)val unboxes, so it succeeds only for a boxed uint. A boxed int 3 throws
        /// InvalidCastException even though 3 fits in a uint, and null throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).SubType = (uint)val; }
    }
    public class TransposeSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(System.Collections.Generic.List<ushort>), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StaffIds; }
        /// <summary>
        /// Only an actual List&lt;ushort&gt; survives the `as` conversion. A ushort array or a
        /// List&lt;int&gt; becomes null, and that null is what gets assigned to StaffIds.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StaffIds = val as System.Collections.Generic.List<ushort>; }
    }
    public class TransposeSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Staves is a plain string, separate from the List&lt;ushort&gt; StaffIds. The two
        /// descriptors read and write different members, and neither one updates the other.
        /// </summary>
        public TransposeSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Staves; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Staves = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).BeatNumber; }
        /// <summary>
        /// (long)val requires a boxed long. A value of 4L is stored, but a boxed int 4 throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).BeatNumber = (long)val; }
    }
    public class TransposeSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).BeatDuration; }
        /// <summary>
        /// Follows the same unboxing rule as BeatNumber, so BeatDuration accepts only a boxed long.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).BeatDuration = (long)val; }
    }
    public class TransposeSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Number is a uint? with a null default, so absence is representable, unlike the
        /// non-nullable SubType.
        /// </summary>
        public TransposeSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Nullable<uint>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Number; }
        /// <summary>
        /// `val as uint?` yields the value for a boxed uint and null for null or any other type. A
        /// boxed int 2 therefore clears Number instead of setting it to 2.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Number = val as System.Nullable<uint>; }
    }
    public class TransposeSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Flags is settable and inherited but carries IsOutputIgnored, so among these two members
        /// only FlagVal is left unflagged for output.
        /// </summary>
        public TransposeSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), null, new HashSet<string>(), null, false) { IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Flags; }
        /// <summary>
        /// The direct cast to SpanFlag throws when the value cannot be converted, instead of
        /// substituting null as the `as`-based setters do.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val; }
    }
    public class TransposeSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// FlagVal is a separate ulong member with default 0ul; neither this descriptor nor the
        /// Flags descriptor writes the other's member.
        /// </summary>
        public TransposeSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0ul, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).FlagVal; }
        /// <summary>
        /// (ulong)val needs a boxed ulong. A boxed long or int throws InvalidCastException even
        /// when it is non-negative, for example a boxed int 1.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).FlagVal = (ulong)val; }
    }
    public class TransposeSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Text; }
        /// <summary>
        /// The string cast keeps null and throws InvalidCastException for any non-string value.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Text = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Color is held as a string, and this descriptor applies no format check to the value it
        /// reads or writes.
        /// </summary>
        public TransposeSpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Color; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Color = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(System.Nullable<ushort>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Voice; }
        /// <summary>
        /// `as ushort?` yields null for anything that is not a boxed ushort. A voice of 1 passed as
        /// a boxed int therefore arrives as null rather than 1.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Voice = val as System.Nullable<ushort>; }
    }
    public class TransposeSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(System.Nullable<long>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Val1; }
        /// <summary>
        /// A boxed long 7 is stored as 7, while a boxed int 7 or a string "7" becomes null through
        /// the `as long?` conversion.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Val1 = val as System.Nullable<long>; }
    }
    public class TransposeSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(System.Nullable<long>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Val2; }
        /// <summary>
        /// Val2 uses exactly the same `as long?` conversion as Val1, so the two members accept the
        /// same inputs.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Val2 = val as System.Nullable<long>; }
    }
    public class TransposeSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StartId; }
        /// <summary>
        /// StartId and StopId are stored as strings, and these descriptors do not check that they
        /// refer to anything.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StartId = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StopId; }
        /// <summary>
        /// Uses the same string cast as StartId: null is kept, and a non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).StopId = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// FontFace is read-only, like DisplayText and TypeName: both ignore flags are set and no
        /// setter is supplied. Its EngravingFontFace value is returned typed as object.
        /// </summary>
        public TransposeSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(Veldetro.Core.Engraving.Engravings.Utils.EngravingFontFace), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).FontFace; }
    }
    public class TransposeSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// TypeName is read-only and flagged as ignored on both input and output, and it is
        /// returned through GetValue only.
        /// </summary>
        public TransposeSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(System.String), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).TypeName; }
    }
    public class TransposeSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Id here is a long with default 0L, unlike ScoreSegment's string Id, so the two types' Id
        /// descriptors take different value kinds.
        /// </summary>
        public TransposeSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), 0L, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Id; }
        /// <summary>
        /// (long)val throws InvalidCastException for a boxed int and NullReferenceException for
        /// null, so callers must supply a boxed long.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).Id = (long)val; }
    }
    public class TransposeSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ScorePartId and ScorePartScoreId are the only descriptors defined here whose set
        /// argument holds an entry, "Full"; every other one passes an empty set.
        /// </summary>
        public TransposeSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(System.String), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartId; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartId = (System.String)val; }
    }
    public class TransposeSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The ScorePart reference is settable but flagged IsOutputIgnored, while the ScorePartId
        /// string beside it is not.
        /// </summary>
        public TransposeSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), null, new HashSet<string>(), null, false) { IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePart; }
        /// <summary>
        /// `as` stores null for anything that is not a ScorePart. This setter and the ScorePartId
        /// setter write separate members, so setting one leaves the other unchanged here.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart; }
    }
    public class TransposeSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        public TransposeSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(System.String), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartScoreId; }
        /// <summary>
        /// The string cast keeps null and throws InvalidCastException for a non-string value before
        /// ScorePartScoreId is assigned.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.TransposeSpan ?? throw new NullReferenceException($"{o.GetType()} is not a TransposeSpan")).ScorePartScoreId = (System.String)val; }
    }
    #endregion Property Descriptors
    #region Object Descriptors
    /// <summary>
    /// Binds the TransposeSpan CLR type under "TransposeSpan" and "TransposeSpanInput", passing
    /// default(byte), which is 0, as the last base argument.
    /// </summary>
    public class TransposeSpanObjectDescriptor : ZObjectDescriptor
    {
        public TransposeSpanObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "TransposeSpan", "TransposeSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.TransposeSpan), false, false, default(byte))
        {
            // Loads thirty-two property descriptors and no method descriptors. The first
            // twenty-three are the classes above, in the same order; nine more follow, from
            // ScorePartScore through Context, each built with this typeMap.
            LoadProperty(new TransposeSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new TransposeSpanObjectDescriptor_Context_Property(typeMap));
        }
    }
    #endregion Object Descriptors
}
