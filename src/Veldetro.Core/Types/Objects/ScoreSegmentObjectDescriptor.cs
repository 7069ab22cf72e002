/*
 * Exposes ScoreSegment to the IZ type map through descriptors. The object descriptor registers one
 * property descriptor per exposed member, plus a GetChunks method descriptor. Each property
 * descriptor reads or writes a single member of a ScoreSegment that it receives typed only as
 * object. Every accessor downcasts with `as` and throws NullReferenceException, naming the runtime
 * type, when the object is some other type. A null object also ends in NullReferenceException,
 * because o.GetType() is evaluated to build that message. All descriptors receive the type map
 * that was passed to the object descriptor's constructor.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class ScoreSegmentObjectDescriptor : ZObjectDescriptor
{
    /// <summary>
    /// Registers thirty property descriptors in the listed order, then the single method
    /// descriptor. Each instance is created here with this constructor's typeMap and handed
    /// straight to LoadProperty or LoadMethod.
    /// </summary>
    public ScoreSegmentObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoreSegment", "ScoreSegmentInput", typeof(Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment), false, false, 0)
    {
        LoadProperty(new ScoreSegmentObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ScorePartId_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ScorePart_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Slug_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ScorePartScoreId_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ScorePartScore_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Heading_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_DisplayHeading_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Section_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_BeatNumber_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_BeatDuration_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Popularity_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Difficulty_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_MeasureStart_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_MeasureStop_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Chunks_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Marks_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_PlayableIndex_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_PlayableId_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ChunkCount_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_PracticeKeySignatures_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_PlayableHeading_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_MeasureRange_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new ScoreSegmentObjectDescriptor_Context_Property(typeMap));
        // GetChunks is the only method descriptor registered for ScoreSegment, and it is loaded
        // after every property descriptor.
        LoadMethod(new ScoreSegmentObjectDescriptor_GetChunks_Method(typeMap));
    }
}

/// <summary>
/// Maps the string Id member and sets IsSettable and IsInherited. The ScorePartId descriptor below
/// is built the same way except that it leaves IsInherited unset.
/// </summary>
public class ScoreSegmentObjectDescriptor_Id_Property : ZPropertyDescriptor
{
    public ScoreSegmentObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Id;
    }

    /// <summary>
    /// The direct string cast lets null through and throws InvalidCastException for any non-string
    /// value, such as a boxed number 5, before Id is assigned.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).Id = (System.String)val;
    }
}

public class ScoreSegmentObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
{
    public ScoreSegmentObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap) : base(typeMap, "ScorePartId", "scorePartId", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartId;
    }

    /// <summary>
    /// Uses the same conversion as Id: null is stored, and a non-string value throws
    /// InvalidCastException before ScorePartId is touched.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePartId = (System.String)val;
    }
}

/// <summary>
/// Sets both ignore flags together with IsSettable, so this descriptor carries a working setter
/// while flagged as ignored on input and output.
/// </summary>
public class ScoreSegmentObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
{
    public ScoreSegmentObjectDescriptor_ScorePart_Property(IZTypeMap typeMap) : base(typeMap, "ScorePart", "scorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), default(Veldetro.Core.Songs.Scores.ScorePart), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePart;
    }

    /// <summary>
    /// Unlike the string setters, this one converts with `as`. A value of any other type is stored
    /// as null instead of throwing, so passing the wrong object clears ScorePart without an error.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Songs.Scores.Segmentation.ScoreSegment ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreSegment")).ScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
    }
}
