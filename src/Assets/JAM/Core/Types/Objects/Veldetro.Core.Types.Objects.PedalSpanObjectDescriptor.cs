/*
 * Exposes each PedalSpan member through its own ZPropertyDescriptor subclass, so code holding only
 * an object and a descriptor can read or write that member by name. Each class passes the base
 * constructor the member name, a camel-case key, the CLR type and a default, then sets flags.
 * Classes flagged IsSettable, and only those, override SetValue. IsInherited is set on every class
 * here, and the ignore flags mark members that hold references or are read-only through this
 * descriptor. The classes add no fields of their own, so descriptors for different members can be
 * used in any order.
 */
using System;
using System.Collections.Generic;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes the ulong FlagVal member; it is settable, so it overrides both GetValue and
    /// SetValue.
    /// </summary>
    public class PedalSpanObjectDescriptor_FlagVal_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_FlagVal_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0u, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        /// <summary>
        /// Returns FlagVal boxed as object. If o is null, the as-cast yields null and building the
        /// message calls o.GetType(), so a NullReferenceException still results but without the
        /// custom text.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).FlagVal;
        }

        /// <summary>
        /// The (ulong) cast unboxes, which needs an exact boxed ulong: a boxed int 5 or long 5
        /// throws InvalidCastException, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).FlagVal = (ulong)val;
        }
    }

    public class PedalSpanObjectDescriptor_Text_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The same pattern for the string Text member, with a null default and the last base
        /// argument set to true, as on the other string and nullable members below.
        /// </summary>
        public PedalSpanObjectDescriptor_Text_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Text;
        }

        /// <summary>
        /// (string)val lets null through and stores it, while any non-string value, such as a boxed
        /// int, throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Text = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_Color_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Color is held as a plain string, not a color type, so no parsing or range check happens
        /// here.
        /// </summary>
        public PedalSpanObjectDescriptor_Color_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Color;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Color = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_Voice_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Voice is a nullable ushort with a null default, so "no voice" is a valid stored state.
        /// </summary>
        public PedalSpanObjectDescriptor_Voice_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(ushort?), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            // A Voice with no value boxes to a null object, not to an empty ushort? wrapper.
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Voice;
        }

        /// <summary>
        /// The as-cast never throws: a boxed ushort 3 sets Voice to 3, while null or any other
        /// boxed type, such as int 3, sets Voice to null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Voice = val as ushort?;
        }
    }

    public class PedalSpanObjectDescriptor_Val1_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Val1 and Val2 are nullable longs with null defaults, handled the same way as Voice.
        /// </summary>
        public PedalSpanObjectDescriptor_Val1_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(long?), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Val1;
        }

        /// <summary>
        /// A boxed long 7 sets Val1 to 7; a boxed int 7 does not match long? and stores null
        /// instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Val1 = val as long?;
        }
    }

    public class PedalSpanObjectDescriptor_Val2_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_Val2_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(long?), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Val2;
        }

        /// <summary>
        /// Same as-cast rule as Val1: only a boxed long keeps its value, and anything else clears
        /// Val2.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Val2 = val as long?;
        }
    }

    public class PedalSpanObjectDescriptor_StartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// StartId and StopId are plain strings settable through the (string) cast, so null is
        /// accepted and a non-string throws.
        /// </summary>
        public PedalSpanObjectDescriptor_StartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).StartId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).StartId = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_StopId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_StopId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).StopId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).StopId = (string)val;
        }
    }

    /// <summary>
    /// Read-only descriptor: IsSettable stays unset and there is no SetValue override, so writes
    /// cannot go through it.
    /// </summary>
    public class PedalSpanObjectDescriptor_FontFace_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Carries the EngravingFontFace type with a null default, and both ignore flags are set.
        /// </summary>
        public PedalSpanObjectDescriptor_FontFace_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).FontFace;
        }
    }

    public class PedalSpanObjectDescriptor_TypeName_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// TypeName is read-only here and flagged ignored for input and output, like FontFace.
        /// </summary>
        public PedalSpanObjectDescriptor_TypeName_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).TypeName;
        }
    }

    public class PedalSpanObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Id defaults to 0l, a long literal that matches the declared long type.
        /// </summary>
        public PedalSpanObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), 0l, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Id;
        }

        /// <summary>
        /// (long)val unboxes, so only a boxed long works; a boxed int 12 throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Id = (long)val;
        }
    }

    public class PedalSpanObjectDescriptor_ScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The set passed to the base holds "Full"; within this file only ScorePartId,
        /// ScorePartScoreId and ParentUuid pass a non-empty set.
        /// </summary>
        public PedalSpanObjectDescriptor_ScorePartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {"Full"}, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartId = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_ScorePart_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Combines both ignore flags with IsSettable, as ScorePartScore and Context do, so the
        /// reference can still be assigned through SetValue.
        /// </summary>
        public PedalSpanObjectDescriptor_ScorePart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePart;
        }

        /// <summary>
        /// The as-cast stores null for any value that is not a ScorePart instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePart = val as ScorePart;
        }
    }

    public class PedalSpanObjectDescriptor_ScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Shares the {"Full"} set with ScorePartId, and holds a string id next to the
        /// ScorePartScore object member.
        /// </summary>
        public PedalSpanObjectDescriptor_ScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {"Full"}, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartScoreId;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartScoreId = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_ScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as Score and combines the ignore flags with IsSettable, like ScorePart.
        /// </summary>
        public PedalSpanObjectDescriptor_ScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartScore;
        }

        /// <summary>
        /// A non-Score value becomes null through the as-cast rather than raising an error.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ScorePartScore = val as Score;
        }
    }

    public class PedalSpanObjectDescriptor_ParentUuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ParentUuid is a settable string that also carries the {"Full"} set.
        /// </summary>
        public PedalSpanObjectDescriptor_ParentUuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), null, new System.Collections.Generic.HashSet<string>() {"Full"}, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ParentUuid;
        }

        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ParentUuid = (string)val;
        }
    }

    public class PedalSpanObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId is read-only and ignored for input and output, but keeps true as the last base
        /// argument, like the nullable members above.
        /// </summary>
        public PedalSpanObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).KeyId;
        }
    }

    public class PedalSpanObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// ItemId is a read-only long with a 0l default, flagged ignored for input and output.
        /// </summary>
        public PedalSpanObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(long), 0l, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).ItemId;
        }
    }

    public class PedalSpanObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Uuid is read-only here; no SetValue exists to change it through this descriptor.
        /// </summary>
        public PedalSpanObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Uuid;
        }
    }

    public class PedalSpanObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventProperties and EventTags are both typed Dictionary&lt;string, object&gt;, and both
        /// are read-only and ignored for input and output.
        /// </summary>
        public PedalSpanObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).EventProperties;
        }
    }

    public class PedalSpanObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).EventTags;
        }
    }

    public class PedalSpanObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Exposes the IZLogger instance only for reading, with both ignore flags set.
        /// </summary>
        public PedalSpanObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Log;
        }
    }

    public class PedalSpanObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is ignored for input and output but settable, so a context object can still be
        /// attached through the descriptor.
        /// </summary>
        public PedalSpanObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Context;
        }

        /// <summary>
        /// The as-cast stores null for any value that does not implement IZContext, and does not
        /// throw.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PedalSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PedalSpan)}")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    
}
