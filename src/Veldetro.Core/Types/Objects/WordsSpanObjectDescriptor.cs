/*
 * Exposes the properties of WordsSpan to the IZ type system through hand-written accessors instead
 * of reflection. Each nested class derives from ZPropertyDescriptor. It passes to the base a
 * display name, a camel-case name, a CLR type, a default, a set of string tags and a boolean, then
 * sets flags such as IsSettable, IsInputIgnored and IsOutputIgnored. Its GetValue and SetValue
 * read or write one WordsSpan member directly. WordsSpanObjectDescriptor ties them together: its
 * constructor makes one fresh instance of each property descriptor with the same IZTypeMap and
 * registers it through LoadProperty.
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
    /// A read-only descriptor. It overrides no SetValue, never sets IsSettable, and marks itself
    /// ignored for both input and output, so this type map never writes DisplayText.
    /// </summary>
    public class WordsSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(System.String), null, new HashSet<string>(), null, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        /// <summary>
        /// Every accessor here uses the same guard. The `as` cast yields null for a non-WordsSpan,
        /// and the throw names the runtime type, for example "System.String is not a WordsSpan". If
        /// o itself is null, `o.GetType()` throws a plain NullReferenceException while the message
        /// is being built, so null targets also fail, but without the custom text.
        /// </summary>
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).DisplayText; }
    }
    public class WordsSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Unlike DisplayText, this string property ends the base arguments with false and is
        /// settable. It is not flagged as ignored in either direction.
        /// </summary>
        public WordsSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(System.String), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Discriminator; }
        /// <summary>
        /// `(System.String)val` is an explicit reference cast. A null val is stored as null, and a
        /// val of any other type throws InvalidCastException rather than being coerced.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Discriminator = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is passed as the literal 0, while the declared type is uint.
        /// </summary>
        public WordsSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(uint), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).SubType; }
        /// <summary>
        /// `(uint)val` is an unboxing conversion, so val must be a boxed uint. A boxed int 3 throws
        /// InvalidCastException, boxed 3u stores 3, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).SubType = (uint)val; }
    }
    public class WordsSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The declared type is a generic List of ushort, with null as its default.
        /// </summary>
        public WordsSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(System.Collections.Generic.List<ushort>), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StaffIds; }
        /// <summary>
        /// This setter uses `as` instead of a cast. A value that is not a List of ushort, such as a
        /// ushort array, is silently stored as null instead of throwing. The list reference is
        /// assigned as given.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StaffIds = val as System.Collections.Generic.List<ushort>; }
    }
    public class WordsSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This string property ends the base arguments with true, unlike Discriminator above.
        /// </summary>
        public WordsSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Staves; }
        /// <summary>
        /// A non-string val throws InvalidCastException. Null is stored as null.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Staves = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is the int literal 0 against a declared type of long.
        /// </summary>
        public WordsSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).BeatNumber; }
        /// <summary>
        /// Unboxing demands an exact boxed long. A boxed int such as 4 throws InvalidCastException
        /// even though the value fits.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).BeatNumber = (long)val; }
    }
    public class WordsSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).BeatDuration; }
        /// <summary>
        /// The same unboxing rule as BeatNumber applies: only a boxed long is accepted, and null
        /// throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).BeatDuration = (long)val; }
    }
    public class WordsSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// A nullable uint property with a null default.
        /// </summary>
        public WordsSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Nullable<uint>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Number; }
        /// <summary>
        /// `as uint?` never throws here. A boxed uint 7 stores 7, and null stores null. A boxed int
        /// 7 also stores null, because its type does not match, which clears the value rather than
        /// failing.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Number = val as System.Nullable<uint>; }
    }
    public class WordsSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Flags is settable but ignored for output, and its default is null even though SpanFlag
        /// is declared as the type.
        /// </summary>
        public WordsSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), null, new HashSet<string>(), null, false) { IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Flags; }
        /// <summary>
        /// The explicit enum unboxing throws NullReferenceException for a null val and
        /// InvalidCastException for an unrelated boxed type. Callers must pass a boxed
        /// SpanFlag-compatible value.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val; }
    }
    public class WordsSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This is the only default here written with the ulong suffix, 0ul, so its boxed type
        /// matches the declared ulong exactly.
        /// </summary>
        public WordsSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0ul, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).FlagVal; }
        /// <summary>
        /// Only a boxed ulong unboxes. A boxed long or int throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).FlagVal = (ulong)val; }
    }
    public class WordsSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Text; }
        /// <summary>
        /// Text uses the same explicit string cast as the other string setters, so null is allowed
        /// and any other type is rejected.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Text = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Color; }
        /// <summary>
        /// A non-string val throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Color = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// A nullable ushort, so absence is stored as null rather than as 0.
        /// </summary>
        public WordsSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(System.Nullable<ushort>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Voice; }
        /// <summary>
        /// As with Number, `as ushort?` turns a mismatched boxed type, for example boxed int 2,
        /// into null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Voice = val as System.Nullable<ushort>; }
    }
    public class WordsSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Val1 and Val2 share an identical shape, nullable long with null default, and differ only
        /// in the member they touch.
        /// </summary>
        public WordsSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(System.Nullable<long>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Val1; }
        /// <summary>
        /// A boxed long is stored, while null or a boxed int is stored as null without an
        /// exception.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Val1 = val as System.Nullable<long>; }
    }
    public class WordsSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(System.Nullable<long>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Val2; }
        /// <summary>
        /// The same `as long?` rule as Val1 applies, so a wrong boxed type clears Val2 silently.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Val2 = val as System.Nullable<long>; }
    }
    public class WordsSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// StartId and StopId are plain strings here, with no link to other objects enforced by
        /// this descriptor.
        /// </summary>
        public WordsSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StartId; }
        /// <summary>
        /// Only null or a string is accepted, and other types throw InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StartId = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
    {
        public WordsSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StopId; }
        /// <summary>
        /// Only null or a string is accepted, and other types throw InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).StopId = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Like DisplayText, FontFace has no setter and is ignored for input and output, so it can
        /// only be read through GetValue.
        /// </summary>
        public WordsSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(Veldetro.Core.Engraving.Engravings.Utils.EngravingFontFace), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).FontFace; }
    }
    public class WordsSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Another read-only descriptor, ignored both ways. GetValue returns whatever
        /// WordsSpan.TypeName yields.
        /// </summary>
        public WordsSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(System.String), null, new HashSet<string>(), null, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).TypeName; }
    }
    public class WordsSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is written as 0L so that its boxed type matches the declared long.
        /// </summary>
        public WordsSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), 0L, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Id; }
        /// <summary>
        /// Only a boxed long unboxes, so an Id supplied as a boxed int throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).Id = (long)val; }
    }
    public class WordsSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This is one of only two descriptors here whose tag set is not empty. It holds "Full",
        /// which ScorePartScoreId shares.
        /// </summary>
        public WordsSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(System.String), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePartId; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePartId = (System.String)val; }
    }
    public class WordsSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The ScorePart object reference is settable but ignored for output. Its id counterpart,
        /// ScorePartId, is not ignored in either direction.
        /// </summary>
        public WordsSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), null, new HashSet<string>(), null, false) { IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePart; }
        /// <summary>
        /// `as ScorePart` stores null for any value of another type, so a wrong type detaches the
        /// part without an error.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart; }
    }
    public class WordsSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This descriptor carries the same "Full" tag as ScorePartId.
        /// </summary>
        public WordsSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(System.String), null, new HashSet<string> { "Full" }, null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePartScoreId; }
        /// <summary>
        /// Only null or a string is accepted, and other types throw InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.WordsSpan ?? throw new NullReferenceException($"{o.GetType()} is not a WordsSpan")).ScorePartScoreId = (System.String)val; }
    }
    #endregion Property Descriptors
    #region Object Descriptors
    /// <summary>
    /// Describes WordsSpan as a whole. The base receives the names "WordsSpan" and
    /// "WordsSpanInput", the CLR type, two false flags and default(byte).
    /// </summary>
    public class WordsSpanObjectDescriptor : ZObjectDescriptor
    {
        public WordsSpanObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "WordsSpan", "WordsSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.WordsSpan), false, false, default(byte))
        {
            // Registration happens in the constructor, so the descriptor's property list is filled
            // as soon as it is built. Every property descriptor is a new instance bound to the
            // typeMap argument, so two WordsSpanObjectDescriptor instances never share property
            // descriptor objects.
            LoadProperty(new WordsSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new WordsSpanObjectDescriptor_Log_Property(typeMap));
            // This is the final registration. When the constructor returns, every LoadProperty
            // call above has run in source order.
            LoadProperty(new WordsSpanObjectDescriptor_Context_Property(typeMap));
        }
    }
    #endregion Object Descriptors
}
