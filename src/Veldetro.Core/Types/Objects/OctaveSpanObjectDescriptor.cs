/*
 * Describes the members of OctaveSpan to an IZTypeMap, one ZPropertyDescriptor subclass per
 * member. Each subclass reads its member from a passed-in object through GetValue and, for
 * writable members, assigns it through SetValue. Every accessor first casts its argument to
 * OctaveSpan and throws a NullReferenceException when that cast fails, so these descriptors must
 * only be handed OctaveSpan instances. Writable members set IsSettable and override SetValue,
 * members that set IsInputIgnored and IsOutputIgnored without IsSettable expose only a getter, and
 * all of them set IsInherited.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Binds OctaveSpan.StartId as a String member named "StartId", with "startId" as its second
    /// name, a null default and an empty name set.
    /// </summary>
    public class OctaveSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The trailing true is passed to the base unchanged; among the members described here only
        /// StartId, StopId, DisplayText and KeyId pass true, and the rest pass false.
        /// </summary>
        public OctaveSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap)
            : base(typeMap, "StartId", "startId", typeof(String), null, new HashSet<string>(), null, true)
        {
            // IsSettable goes together with the SetValue override below: every descriptor here
            // that sets it overrides SetValue, and every one that leaves it unset overrides only
            // GetValue.
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // The as-cast yields null for any object that is not an OctaveSpan, and the ?? then
            // throws a NullReferenceException whose message is the object's type followed by " is
            // not a OctaveSpan". A null o fails one step earlier, because o.GetType() itself
            // throws while the message is being built.
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).StartId;
        }

        /// <summary>
        /// The target object is checked before the value, so a wrong o throws the
        /// NullReferenceException first. After that, (String)val lets null through, which clears
        /// StartId, while a non-string such as a boxed number throws InvalidCastException and
        /// leaves StartId unchanged.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).StartId = (String)val;
        }
    }

    /// <summary>
    /// Same shape, flags and trailing true as the StartId descriptor, bound to OctaveSpan.StopId.
    /// </summary>
    public class OctaveSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap)
            : base(typeMap, "StopId", "stopId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).StopId;
        }

        /// <summary>
        /// Writes follow the StartId rules: null is stored as is and any non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).StopId = (String)val;
        }
    }

    /// <summary>
    /// Read-only view of OctaveSpan.DisplayText: IsSettable stays unset, no SetValue is overridden,
    /// and both ignore flags are set.
    /// </summary>
    public class OctaveSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap)
            : base(typeMap, "DisplayText", "displayText", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).DisplayText;
        }
    }

    /// <summary>
    /// Declared as EngravingFontFace rather than String; it is getter-only and ignored for input
    /// and output like DisplayText, but passes false as the trailing base argument.
    /// </summary>
    public class OctaveSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap)
            : base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).FontFace;
        }
    }

    /// <summary>
    /// Getter-only String member with the same flags as FontFace; the value comes straight from
    /// OctaveSpan.TypeName.
    /// </summary>
    public class OctaveSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap)
            : base(typeMap, "TypeName", "typeName", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).TypeName;
        }
    }

    /// <summary>
    /// One of two Int64 members here, with ItemId; both pass 0 as the default value where the
    /// String and object members pass null.
    /// </summary>
    public class OctaveSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_Id_Property(IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(Int64), 0, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Id;
        }

        /// <summary>
        /// (Int64)val is an unboxing, so val must hold exactly a boxed long: a boxed int 5 throws
        /// InvalidCastException instead of widening to 5L, and a null val throws
        /// NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Id = (Int64)val;
        }
    }

    /// <summary>
    /// String counterpart of the ScorePart member below. Its base call passes a set containing
    /// "Full", which among the members described here only ScorePartId, ScorePartScoreId and
    /// ParentUuid pass.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartId", "scorePartId", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartId;
        }

        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartId = (String)val;
        }
    }

    /// <summary>
    /// The ScorePart object is flagged ignored for input and output yet stays settable. Of this
    /// pair, only ScorePartId is left unflagged for input and output, while code can still assign
    /// the reference directly.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePart;
        }

        /// <summary>
        /// The as-cast does not reject a wrong type: any value that is not a ScorePart, null
        /// included, is stored as null, unlike the String setters, which throw
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePart = val as ScorePart;
        }
    }

    /// <summary>
    /// Repeats the ScorePartId pattern: a settable String tagged "Full", paired with the
    /// object-typed ScorePartScore member below.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartScoreId;
        }

        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartScoreId = (String)val;
        }
    }

    /// <summary>
    /// Typed as Score and, like ScorePart, settable but flagged ignored for input and output.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartScore;
        }

        /// <summary>
        /// A value that is not a Score becomes null through the as-cast and clears ScorePartScore
        /// without an exception.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ScorePartScore = val as Score;
        }
    }

    /// <summary>
    /// Settable String tagged "Full" like ScorePartId, read and written with the same cast rules as
    /// StartId.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
            : base(typeMap, "ParentUuid", "parentUuid", typeof(String), null, new HashSet<string>() { "Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ParentUuid;
        }

        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ParentUuid = (String)val;
        }
    }

    /// <summary>
    /// Getter-only String that shares the trailing true of StartId, StopId and DisplayText while
    /// being ignored for input and output.
    /// </summary>
    public class OctaveSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
            : base(typeMap, "KeyId", "keyId", typeof(String), null, new HashSet<string>(), null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).KeyId;
        }
    }

    /// <summary>
    /// Getter-only Int64 with a 0 default; unlike Id it is ignored for input and output and cannot
    /// be set through this descriptor.
    /// </summary>
    public class OctaveSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
            : base(typeMap, "ItemId", "itemId", typeof(Int64), 0, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // The long is boxed on return, so a caller must unbox the result as long, not int.
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).ItemId;
        }
    }

    /// <summary>
    /// Getter-only String flagged ignored for input and output, with a null default.
    /// </summary>
    public class OctaveSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(String), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Uuid;
        }
    }

    /// <summary>
    /// Declared as Dictionary&lt;string, Object&gt;, the same type EventTags declares; both are
    /// getter-only and ignored for input and output.
    /// </summary>
    public class OctaveSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, Object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).EventProperties;
        }
    }

    public class OctaveSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap)
            : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, Object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).EventTags;
        }
    }

    /// <summary>
    /// Exposes the span's IZLogger as a getter-only member ignored for input and output.
    /// </summary>
    public class OctaveSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_Log_Property(IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Log;
        }
    }

    /// <summary>
    /// The type is named in full as IZ.Core.Contexts.IZContext; the member is settable although
    /// ignored for input and output, like ScorePart and ScorePartScore.
    /// </summary>
    public class OctaveSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public OctaveSpanObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Context;
        }

        /// <summary>
        /// As with ScorePart, a value that is not an IZContext is stored as null rather than
        /// rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as OctaveSpan ?? throw new NullReferenceException(String.Format("{0} is not a OctaveSpan", o.GetType()))).Context = val as IZ.Core.Contexts.IZContext;
        }
    }

}
