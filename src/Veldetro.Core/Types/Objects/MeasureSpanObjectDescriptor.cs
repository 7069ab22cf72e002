/*
 * Exposes MeasureSpan to the IZ descriptor layer as an object type. The
 * MeasureSpanObjectDescriptor constructor creates one ZPropertyDescriptor subclass per member and
 * registers each through LoadProperty. Each property class passes the base constructor a
 * PascalCase name, a camelCase name, the CLR type, a fifth argument and a string set. The fifth
 * argument is 0 for the non-nullable integer members and null for the rest. The class then sets
 * its IsInputIgnored, IsOutputIgnored, IsSettable and IsInherited flags. GetValue reads the member
 * from the object that isType<MeasureSpan> resolves, and SetValue, overridden exactly on the
 * classes that set IsSettable, writes it back with either a hard cast or an as-conversion.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using System;
using System.Collections.Generic;
using Veldetro.Core;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Spans;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Object descriptor whose constructor lists the member descriptors for MeasureSpan; it adds no
    /// get or set logic of its own.
    /// </summary>
    public class MeasureSpanObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Describes typeof(MeasureSpan) under the output name "MeasureSpan" and the input name
        /// "MeasureSpanInput", so both names resolve to the same member list loaded below.
        /// </summary>
        public MeasureSpanObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "MeasureSpan", "MeasureSpanInput", typeof(MeasureSpan), false, false, 0)
        {
            // Thirty-three LoadProperty calls follow, each handing a freshly built descriptor the
            // same typeMap; a member missing from this run is not registered for MeasureSpan.
            LoadProperty(new MeasureSpanObjectDescriptor_StyleType_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new MeasureSpanObjectDescriptor_Context_Property(typeMap));
        }
    }

    /// <summary>
    /// Of the property classes defined here, StyleType is the one that does not set IsInherited; it
    /// is settable but excluded from output.
    /// </summary>
    public class MeasureSpanObjectDescriptor_StyleType_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_StyleType_Property(IZTypeMap typeMap) : base(typeMap, "StyleType", "styleType", typeof(MeasureStyleType), null, new HashSet<string>() { }, null, false)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).StyleType;
        }

        public override void SetValue(object o, object val)
        {
            // Hard cast: the incoming value must already be a MeasureStyleType, since no
            // conversion from other types is attempted here.
            isType<MeasureSpan>(o).StyleType = (MeasureStyleType)val;
        }
    }

    /// <summary>
    /// Read-only descriptor: there is no SetValue override and IsSettable stays unset, while
    /// IsInputIgnored and IsOutputIgnored keep TypeName out of both directions.
    /// </summary>
    public class MeasureSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(String), null, new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).TypeName;
        }
    }

    /// <summary>
    /// Settable string member with no ignore flags, so it takes part in both input and output.
    /// </summary>
    public class MeasureSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(String), null, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Discriminator;
        }

        public override void SetValue(object o, object val)
        {
            // A string cast lets null through unchanged, but a non-string value such as a boxed
            // number throws InvalidCastException.
            isType<MeasureSpan>(o).Discriminator = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The fifth base argument is 0 here, matching the other non-nullable integer members
        /// (BeatNumber, BeatDuration, FlagVal, Id).
        /// </summary>
        public MeasureSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(UInt32), 0, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).SubType;
        }

        public override void SetValue(object o, object val)
        {
            // Unboxing needs an exact UInt32: a boxed Int32 5 throws InvalidCastException rather
            // than converting, and null throws NullReferenceException.
            isType<MeasureSpan>(o).SubType = (UInt32)val;
        }
    }

    /// <summary>
    /// The member type is List&lt;UInt16&gt;, a reference type, so the fifth base argument is null
    /// instead of 0.
    /// </summary>
    public class MeasureSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(List<UInt16>), null, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).StaffIds;
        }

        public override void SetValue(object o, object val)
        {
            // The as-conversion never throws: null, or any object that is not a List<UInt16> (for
            // example a List<Int32>), stores null.
            isType<MeasureSpan>(o).StaffIds = val as List<UInt16>;
        }
    }

    public class MeasureSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// A string member like Text and Color, but passed true as the last base argument, unlike
        /// Discriminator and ScorePartId.
        /// </summary>
        public MeasureSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Staves;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).Staves = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(Int64), 0, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).BeatNumber;
        }

        public override void SetValue(object o, object val)
        {
            // Unboxing to Int64: a boxed Int32 such as 4 throws InvalidCastException instead of
            // widening to 4L.
            isType<MeasureSpan>(o).BeatNumber = (Int64)val;
        }
    }

    /// <summary>
    /// Same shape as BeatNumber: an Int64 with fifth argument 0, settable and inherited.
    /// </summary>
    public class MeasureSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(Int64), 0, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).BeatDuration;
        }

        public override void SetValue(object o, object val)
        {
            // Same exact-type rule as BeatNumber: only a boxed Int64 is accepted.
            isType<MeasureSpan>(o).BeatDuration = (Int64)val;
        }
    }

    public class MeasureSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// A nullable UInt32, so the fifth argument is null and the last base argument is true.
        /// </summary>
        public MeasureSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(UInt32?), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Number;
        }

        public override void SetValue(object o, object val)
        {
            // The as-conversion to UInt32? keeps a boxed UInt32 7 as 7, while a boxed Int32 7
            // becomes null instead of throwing, so the stored number is cleared.
            isType<MeasureSpan>(o).Number = val as UInt32?;
        }
    }

    public class MeasureSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Flags is settable and inherited but excluded from output; FlagVal, a plain UInt64, is
        /// registered alongside it and is not output-ignored.
        /// </summary>
        public MeasureSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(SpanFlag), null, new HashSet<string>() { }, null, false)
        {
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Flags;
        }

        public override void SetValue(object o, object val)
        {
            // Hard cast to SpanFlag; a value of any other type throws InvalidCastException.
            isType<MeasureSpan>(o).Flags = (SpanFlag)val;
        }
    }

    public class MeasureSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(UInt64), 0, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).FlagVal;
        }

        public override void SetValue(object o, object val)
        {
            // Unboxing needs an exact UInt64; a boxed Int64 or Int32 throws InvalidCastException.
            isType<MeasureSpan>(o).FlagVal = (UInt64)val;
        }
    }

    public class MeasureSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable string member; null is accepted by the cast in SetValue.
        /// </summary>
        public MeasureSpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Text;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).Text = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Stored as a plain string with no parsing or checks in this descriptor.
        /// </summary>
        public MeasureSpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Color;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).Color = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Nullable UInt16; the fifth argument is null and the last base argument is true.
        /// </summary>
        public MeasureSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(UInt16?), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Voice;
        }

        public override void SetValue(object o, object val)
        {
            // A boxed Int32 3 becomes null through this as-conversion, clearing Voice rather than
            // storing 3.
            isType<MeasureSpan>(o).Voice = val as UInt16?;
        }
    }

    public class MeasureSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Nullable Int64 pair Val1 and Val2 use the same flags and conversions.
        /// </summary>
        public MeasureSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(Int64?), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Val1;
        }

        public override void SetValue(object o, object val)
        {
            // Only a boxed Int64 survives the as-conversion; other numeric boxes store null.
            isType<MeasureSpan>(o).Val1 = val as Int64?;
        }
    }

    public class MeasureSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(Int64?), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Val2;
        }

        public override void SetValue(object o, object val)
        {
            // Same conversion as Val1: a boxed Int32 stores null.
            isType<MeasureSpan>(o).Val2 = val as Int64?;
        }
    }

    public class MeasureSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// String identifier, settable and inherited; the cast accepts null.
        /// </summary>
        public MeasureSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).StartId;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).StartId = (String)val;
        }
    }

    /// <summary>
    /// Mirrors StartId: a settable, inherited string with the same base arguments.
    /// </summary>
    public class MeasureSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).StopId;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).StopId = (String)val;
        }
    }

    /// <summary>
    /// Read-only and ignored in both directions; it can still be read through GetValue, but nothing
    /// sets it through this descriptor.
    /// </summary>
    public class MeasureSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).DisplayText;
        }
    }

    /// <summary>
    /// Read-only like DisplayText, typed as EngravingFontFace, with no SetValue override.
    /// </summary>
    public class MeasureSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
    {
        public MeasureSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).FontFace;
        }
    }

    public class MeasureSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Non-nullable Int64 with fifth argument 0, settable and inherited.
        /// </summary>
        public MeasureSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(Int64), 0, new HashSet<string>() { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).Id;
        }

        public override void SetValue(object o, object val)
        {
            // Exact unboxing: only a boxed Int64 is accepted, and null throws
            // NullReferenceException.
            isType<MeasureSpan>(o).Id = (Int64)val;
        }
    }

    public class MeasureSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// One of three properties here tagged with the "Full" string set, together with
        /// ScorePartScoreId and ParentUuid.
        /// </summary>
        public MeasureSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(String), null, new HashSet<string>() { @"Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).ScorePartId;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).ScorePartId = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable but ignored for input and output, so SetValue is the way this descriptor
        /// assigns the ScorePart object; its id travels through ScorePartId.
        /// </summary>
        public MeasureSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).ScorePart;
        }

        public override void SetValue(object o, object val)
        {
            // Any object that is not a ScorePart stores null instead of throwing.
            isType<MeasureSpan>(o).ScorePart = val as ScorePart;
        }
    }

    public class MeasureSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// String id tagged "Full", settable, paired with the ignored ScorePartScore object below.
        /// </summary>
        public MeasureSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(String), null, new HashSet<string>() { @"Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).ScorePartScoreId;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).ScorePartScoreId = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Same flag set as ScorePart: settable, inherited, ignored in both directions.
        /// </summary>
        public MeasureSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, new HashSet<string>() { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).ScorePartScore;
        }

        public override void SetValue(object o, object val)
        {
            // A value that is not a Score stores null through the as-conversion.
            isType<MeasureSpan>(o).ScorePartScore = val as Score;
        }
    }

    public class MeasureSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable string tagged with the "Full" set, like the two score-part ids.
        /// </summary>
        public MeasureSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(String), null, new HashSet<string>() { @"Full" }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).ParentUuid;
        }

        public override void SetValue(object o, object val)
        {
            isType<MeasureSpan>(o).ParentUuid = (String)val;
        }
    }

    public class MeasureSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Read-only string ignored in both directions, with true as the last base argument; it has
        /// no SetValue override.
        /// </summary>
        public MeasureSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(String), null, new HashSet<string>() { }, null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            return isType<MeasureSpan>(o).KeyId;
        }
    }
}
