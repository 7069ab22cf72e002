/*
 * Describes JumpSpan to the type map. One object descriptor registers one property descriptor per
 * member, and each property descriptor reads that member through a direct cast. A SetValue
 * override is present only where IsSettable is set. Each descriptor's constructor fixes the member
 * name, its camel-case name, its declared type, a default and a string array, then sets flags for
 * input exclusion, output exclusion, settability and inheritance. Every accessor first casts the
 * target to JumpSpan and throws a NullReferenceException naming the runtime type when the cast
 * fails. This check is the only type guard before a member is touched.
 */
using System;
using IZ.Core.Contexts;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs.Scores.Spans;
using System.Collections.Generic;
using IZ.Core.Data;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Aggregates the JumpSpan member descriptors under the names "JumpSpan" and "JumpSpanInput".
/// </summary>
public class JumpSpanObjectDescriptor : ZObjectDescriptor
{
    /// <summary>
    /// The same typeMap instance is passed to the base and to all 34 property descriptors built
    /// here, one per LoadProperty call.
    /// </summary>
    public JumpSpanObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "JumpSpan", "JumpSpanInput", typeof(JumpSpan), false, false)
    {
        LoadProperty(new JumpSpanObjectDescriptor_JumpType_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ShouldEngraveText_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_DisplayText_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_FontFace_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_TypeName_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Discriminator_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_SubType_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_StaffIds_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Staves_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_BeatNumber_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_BeatDuration_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Number_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Flags_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_FlagVal_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Text_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Color_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Voice_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Val1_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Val2_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_StartId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_StopId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ScorePartId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ScorePart_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ScorePartScore_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ParentUuid_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new JumpSpanObjectDescriptor_Context_Property(typeMap));
    }
}
public class JumpSpanObjectDescriptor_JumpType_Property : ZPropertyDescriptor
{
    /// <summary>
    /// This is one of only two descriptors in this file that never set IsInherited;
    /// ShouldEngraveText is the other. It is excluded from output, yet it stays settable and is not
    /// excluded from input.
    /// </summary>
    public JumpSpanObjectDescriptor_JumpType_Property(IZTypeMap typeMap) : base(typeMap, "JumpType", "jumpType", typeof(JumpType), null, [], null, false)
    {
        IsOutputIgnored = true;
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        // The "as" cast yields null for a non-JumpSpan target, and the throw expression then
        // raises a NullReferenceException whose message names the actual type. If o itself is
        // null, o.GetType() inside the message throws a NullReferenceException first, so a null
        // target also ends in that exception type.
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).JumpType;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).JumpType = (JumpType)val;
    }
}
public class JumpSpanObjectDescriptor_ShouldEngraveText_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The default passed here is false, matching bool. No IsSettable flag is set and SetValue is
    /// not overridden, so this descriptor is read-only, and it is also excluded from both input and
    /// output.
    /// </summary>
    public JumpSpanObjectDescriptor_ShouldEngraveText_Property(IZTypeMap typeMap) : base(typeMap, "ShouldEngraveText", "shouldEngraveText", typeof(bool), false, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ShouldEngraveText;
    }
    
}
public class JumpSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
{
    /// <summary>
    /// A read-only, inherited string: it is excluded from input and output, has no IsSettable flag
    /// and has no SetValue override.
    /// </summary>
    public JumpSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(string), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).DisplayText;
    }
    
}
public class JumpSpanObjectDescriptor_FontFace_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Typed as EngravingFontFace with a null default. It is read-only and excluded from input and
    /// output like DisplayText, and it is marked inherited.
    /// </summary>
    public JumpSpanObjectDescriptor_FontFace_Property(IZTypeMap typeMap) : base(typeMap, "FontFace", "fontFace", typeof(EngravingFontFace), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).FontFace;
    }
    
}
public class JumpSpanObjectDescriptor_TypeName_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Another read-only inherited string excluded from input and output, following the same
    /// pattern as DisplayText.
    /// </summary>
    public JumpSpanObjectDescriptor_TypeName_Property(IZTypeMap typeMap) : base(typeMap, "TypeName", "typeName", typeof(string), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).TypeName;
    }
    
}
public class JumpSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Unlike the read-only strings above, this one is neither input- nor output-ignored and is
    /// settable.
    /// </summary>
    public JumpSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(string), null, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Discriminator;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Discriminator = (string)val;
    }
}
public class JumpSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The default 0 is passed as an object argument for a uint member.
    /// </summary>
    public JumpSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(uint), 0, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).SubType;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).SubType = (uint)val;
    }
}
public class JumpSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The declared type is List&lt;ushort&gt; with a null default.
    /// </summary>
    public JumpSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(List<ushort>), null, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StaffIds;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StaffIds = val as List<ushort>;
    }
}
public class JumpSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
{
    /// <summary>
    /// This constructor stops after the null argument and omits the trailing false used by most
    /// descriptors, so the base constructor's default applies to that last parameter. Number, Text,
    /// Color, Voice, Val1, Val2, StartId and StopId do the same.
    /// </summary>
    public JumpSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(string), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Staves;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Staves = (string)val;
    }
}
public class JumpSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
{
    public JumpSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).BeatNumber;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).BeatNumber = (long)val;
    }
}
public class JumpSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Same long shape as BeatNumber: default 0, settable and inherited.
    /// </summary>
    public JumpSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).BeatDuration;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).BeatDuration = (long)val;
    }
}
public class JumpSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Nullable uint with a null default, and one of the descriptors that leave out the trailing
    /// false argument.
    /// </summary>
    public JumpSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(uint?), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Number;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Number = val as uint?;
    }
}
public class JumpSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Typed as the SpanFlag enum with a null default. It is excluded from output but settable and
    /// inherited.
    /// </summary>
    public JumpSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(SpanFlag), null, [], null, false)
    {
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Flags;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Flags = (SpanFlag)val;
    }
}
public class JumpSpanObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
{
    /// <summary>
    /// An unsigned 64-bit member with default 0. Unlike Flags, it is not output-ignored.
    /// </summary>
    public JumpSpanObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(ulong), 0, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).FlagVal;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).FlagVal = (ulong)val;
    }
}
public class JumpSpanObjectDescriptor_Text_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Settable inherited string. A null val is stored as null, and a non-string val makes the
    /// setter throw an InvalidCastException.
    /// </summary>
    public JumpSpanObjectDescriptor_Text_Property(IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(string), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Text;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Text = (string)val;
    }
}
public class JumpSpanObjectDescriptor_Color_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Same string shape as Text, including the omitted trailing constructor argument.
    /// </summary>
    public JumpSpanObjectDescriptor_Color_Property(IZTypeMap typeMap) : base(typeMap, "Color", "color", typeof(string), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Color;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Color = (string)val;
    }
}
public class JumpSpanObjectDescriptor_Voice_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Nullable ushort with a null default.
    /// </summary>
    public JumpSpanObjectDescriptor_Voice_Property(IZTypeMap typeMap) : base(typeMap, "Voice", "voice", typeof(ushort?), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Voice;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Voice = val as ushort?;
    }
}
public class JumpSpanObjectDescriptor_Val1_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Nullable long. Val2 below has the identical shape.
    /// </summary>
    public JumpSpanObjectDescriptor_Val1_Property(IZTypeMap typeMap) : base(typeMap, "Val1", "val1", typeof(long?), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Val1;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Val1 = val as long?;
    }
}
public class JumpSpanObjectDescriptor_Val2_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Same nullable-long shape as Val1, and its setter has the same "as long?" behaviour.
    /// </summary>
    public JumpSpanObjectDescriptor_Val2_Property(IZTypeMap typeMap) : base(typeMap, "Val2", "val2", typeof(long?), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Val2;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Val2 = val as long?;
    }
}
public class JumpSpanObjectDescriptor_StartId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Settable inherited string with no trailing false argument. StopId below matches it.
    /// </summary>
    public JumpSpanObjectDescriptor_StartId_Property(IZTypeMap typeMap) : base(typeMap, "StartId", "startId", typeof(string), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StartId;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StartId = (string)val;
    }
}
public class JumpSpanObjectDescriptor_StopId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Identical in shape to StartId.
    /// </summary>
    public JumpSpanObjectDescriptor_StopId_Property(IZTypeMap typeMap) : base(typeMap, "StopId", "stopId", typeof(string), null, [], null)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StopId;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).StopId = (string)val;
    }
}
public class JumpSpanObjectDescriptor_Id_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Long member with default 0 that passes the trailing false, unlike StartId and StopId.
    /// </summary>
    public JumpSpanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(long), 0, [], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Id;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Id = (long)val;
    }
}
public class JumpSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Passes ["Full"] as the string array where most descriptors here pass an empty one.
    /// ScorePartScoreId and ParentUuid do the same.
    /// </summary>
    public JumpSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(string), null, ["Full"], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartId;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartId = (string)val;
    }
}
public class JumpSpanObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Excluded from both input and output yet still settable and inherited, so assignment reaches
    /// it only through SetValue.
    /// </summary>
    public JumpSpanObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(ScorePart), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePart;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePart = val as ScorePart;
    }
}
public class JumpSpanObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Also carries ["Full"], and it is a string member that is not ignored in either direction.
    /// </summary>
    public JumpSpanObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScoreId", "scorePartScoreId", typeof(string), null, ["Full"], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartScoreId;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartScoreId = (string)val;
    }
}
public class JumpSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Typed as Score and, like ScorePart, excluded from input and output while remaining settable.
    /// </summary>
    public JumpSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Score), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartScore;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ScorePartScore = val as Score;
    }
}
public class JumpSpanObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Carries ["Full"] like ScorePartId and ScorePartScoreId, and is a settable inherited string.
    /// </summary>
    public JumpSpanObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), null, ["Full"], null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ParentUuid;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ParentUuid = (string)val;
    }
}
