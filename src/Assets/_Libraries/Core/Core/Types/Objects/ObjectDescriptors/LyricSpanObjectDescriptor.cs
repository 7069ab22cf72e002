/*
 * Exposes each member of LyricSpan to the IZ type system through its own ZPropertyDescriptor
 * subclass. Each constructor passes the base class the member's name, its camel-case form, its
 * declared type, a boxed default, a set of tags and a trailing flag, then turns on descriptor
 * flags such as settable, inherited, or ignored on input and output. GetValue, and SetValue where
 * the member is settable, cast the target to LyricSpan and read or write the member directly.
 * Every descriptor here sets IsInherited, and one without a SetValue override is read-only through
 * this layer.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;
using System;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects
{
    public class LyricSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is null, unlike Id and ItemId, which pass a boxed (Int64)0. The tag set is
        /// empty, whereas ScorePartId, ScorePartScoreId and ParentUuid carry "Full".
        /// </summary>
        public LyricSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(Int64?), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        /// <summary>
        /// `as` yields null for an object that is not a LyricSpan, and the throw expression turns
        /// that into a NullReferenceException naming the actual type. If o itself is null,
        /// o.GetType() inside the message throws a NullReferenceException first, so both cases
        /// raise the same exception type.
        /// </summary>
        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Val2;
        /// <summary>
        /// Because of `as Int64?`, only a boxed long is stored. Null, and any other boxed type such
        /// as a boxed int 5, silently set Val2 to null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Val2 = (val as Int64?);
    }
    public class LyricSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).StartId;
        /// <summary>
        /// The direct (String) cast passes null through as null but throws InvalidCastException for
        /// any non-string value, such as a boxed long. The `as` conversions used for Val2 and the
        /// object-typed members fail silently instead.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).StartId = (String)val;
    }
    public class LyricSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).StopId;
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).StopId = (String)val;
    }
    public class LyricSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// DisplayText is read-only here: it is flagged as ignored on input and output, and the
        /// class has no SetValue override.
        /// </summary>
        public LyricSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).DisplayText;
    }
    public class LyricSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// FontFace passes false for the trailing constructor flag, while the other read-only
        /// members DisplayText and KeyId pass true.
        /// </summary>
        public LyricSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).FontFace;
    }
    public class LyricSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is written as (Int64)0 so that it boxes as a long. A plain 0 would box as an
        /// int and would not match the declared Int64 type.
        /// </summary>
        public LyricSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(Int64), (Int64)0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Id;
        /// <summary>
        /// Unboxing with (Int64) needs exactly a boxed long. A boxed int such as 42 throws
        /// InvalidCastException, and null throws NullReferenceException, so callers must convert
        /// numeric values before setting Id.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Id = (Int64)val;
    }
    public class LyricSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ScorePartId carries the "Full" tag and is not flagged as ignored on input or output,
        /// unlike the ScorePart object descriptor that follows.
        /// </summary>
        public LyricSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartId;
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartId = (String)val;
    }
    public class LyricSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ScorePart can be assigned through this descriptor but is flagged as ignored on input and
        /// output. Only its id string, ScorePartId, is left unflagged.
        /// </summary>
        public LyricSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePart;
        /// <summary>
        /// `as ScorePart` turns a value of any other type into null, so a wrong-typed argument
        /// clears the reference instead of raising an error.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePart = (val as ScorePart);
    }
    public class LyricSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// This follows the same pairing as ScorePartId: this "Full"-tagged id string is not
        /// ignored on input or output, while the Score object in ScorePartScore is.
        /// </summary>
        public LyricSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartScoreId;
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartScoreId = (String)val;
    }
    public class LyricSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartScore;
        /// <summary>
        /// As with ScorePart, a value that is not a Score is stored as null without an exception.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ScorePartScore = (val as Score);
    }
    public class LyricSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ParentUuid is the third member here with the "Full" tag. Like the other tagged strings,
        /// it is settable and not flagged as ignored.
        /// </summary>
        public LyricSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ParentUuid;
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ParentUuid = (String)val;
    }
    public class LyricSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// KeyId, ItemId and Uuid are all read-only here: each is flagged as ignored on input and
        /// output and has no SetValue override.
        /// </summary>
        public LyricSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).KeyId;
    }
    public class LyricSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// ItemId's default is a boxed (Int64)0, like Id's, but unlike Id it cannot be set through
        /// this descriptor.
        /// </summary>
        public LyricSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(Int64), (Int64)0, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).ItemId;
    }
    public class LyricSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Uuid;
    }
    public class LyricSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// EventProperties and EventTags share the declared type Dictionary&lt;string, object&gt;.
        /// Like Log, both are read-only and ignored on input and output.
        /// </summary>
        public LyricSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).EventProperties;
    }
    public class LyricSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).EventTags;
    }
    public class LyricSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public LyricSpanObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Log;
    }
    public class LyricSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Context is one of three settable members here that are also ignored on input and output;
        /// the other two are ScorePart and ScorePartScore.
        /// </summary>
        public LyricSpanObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Context;
        /// <summary>
        /// `as IZContext` accepts any implementation of the interface. It stores null, without an
        /// exception, for a value that does not implement it.
        /// </summary>
        public override void SetValue(object o, object val) => (o as LyricSpan ?? throw new NullReferenceException($"{o.GetType()} is not a LyricSpan")).Context = (val as IZContext);
    }
}
