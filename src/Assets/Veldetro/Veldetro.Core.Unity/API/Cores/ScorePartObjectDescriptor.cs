/*
 * Describes ScorePart to the IZ API type system. The ScorePartObjectDescriptor constructor builds
 * one property descriptor per exposed member and one method descriptor per query, and registers
 * each through LoadProperty or LoadMethod with the IZTypeMap it was given. The property classes
 * follow the same pattern as the Score descriptors: cast the target to ScorePart, throw
 * NullReferenceException naming the runtime type on a mismatch, then read or write one member.
 * ScorePart links back to its Score through two separate settable members, ScoreId and Score.
 */
using System;
using System.Collections.Generic;

using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;

using StrawberryShake;

using Veldetro.Core.Files;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// The base receives the name ScorePart, the second name ScorePartInput, the CLR type, two
    /// false flags and 0. All member descriptors are then gathered by the single constructor below.
    /// </summary>
    public class ScorePartObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Registers 44 properties and then 8 methods, constructing a fresh descriptor on each
        /// call, so no descriptor instance is shared between ScorePartObjectDescriptor objects. A
        /// new member class is loaded by this constructor only once a line for it is added here.
        /// </summary>
        public ScorePartObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScorePart", "ScorePartInput", typeof(ScorePart), false, false, 0)
        {
            LoadProperty(new ScorePartObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PracticeScorePart_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PlayableIndex_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PlayableId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PlayableHeading_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_ScoreId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Instrument_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Popularity_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Difficulty_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_History_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PrimaryStaff_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_SecondaryStaff_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Segments_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_TrainingPlan_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_TrainingPlanId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_CoverImageFileId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_CoverImageFile_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_IntroLevelsVal_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_MelodyVoices_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_MelodyVoicesStr_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_AllVoices_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_BassVoices_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Page_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PageId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Spans_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Changes_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Tempos_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Keys_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_PracticeKeySignatures_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_ChunkCount_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_MeasureRange_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ScorePartObjectDescriptor_Context_Property(typeMap));
            // Each of the 8 methods pairs with a property for the same member (Staves, Segments,
            // TrainingPlan, CoverImageFile, Page, Spans, Tempos, Keys), so that member is
            // described both as a stored value and as a query.
            LoadMethod(new ScorePartObjectDescriptor_GetStaves_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetSegments_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetTrainingPlan_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetCoverImageFile_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetPage_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetSpans_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetTempos_Method(typeMap));
            LoadMethod(new ScorePartObjectDescriptor_GetKeys_Method(typeMap));
        }
    }

    public class ScorePartObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Id is the only ScorePart property class in this file that sets IsInherited.
        /// PracticeScorePart through Score leave it unset, unlike every Score descriptor.
        /// </summary>
        public ScorePartObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }

        public override object GetValue(object o)
        {
            // For a null target the throw expression itself fails on o.GetType(), so a
            // NullReferenceException still results but without the ScorePart message.
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).Id;
        }

        /// <summary>
        /// A non-string val throws InvalidCastException rather than being stored.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).Id = (string) val;
        }
    }

    public class ScorePartObjectDescriptor_PracticeScorePart_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as ScorePart itself. With no SetValue override and no IsSettable it can only be
        /// read, and it is flagged ignored for input and output.
        /// </summary>
        public ScorePartObjectDescriptor_PracticeScorePart_Property(IZTypeMap typeMap) : base(typeMap, "PracticeScorePart", "practiceScorePart", typeof(ScorePart), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).PracticeScorePart;
        }
    }

    public class ScorePartObjectDescriptor_PlayableIndex_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// A read-only Int64 with a default of 0. Like PlayableId and PlayableHeading, it is
        /// ignored for input and output and not inherited.
        /// </summary>
        public ScorePartObjectDescriptor_PlayableIndex_Property(IZTypeMap typeMap) : base(typeMap, "PlayableIndex", "playableIndex", typeof(Int64), 0, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).PlayableIndex;
        }
    }

    public class ScorePartObjectDescriptor_PlayableId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Readable only through this descriptor and hidden from input and output. It passes false
        /// as the last base argument, like every ScorePart member here.
        /// </summary>
        public ScorePartObjectDescriptor_PlayableId_Property(IZTypeMap typeMap) : base(typeMap, "PlayableId", "playableId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).PlayableId;
        }
    }

    public class ScorePartObjectDescriptor_PlayableHeading_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Same shape as PlayableId: a string member exposed only through GetValue.
        /// </summary>
        public ScorePartObjectDescriptor_PlayableHeading_Property(IZTypeMap typeMap) : base(typeMap, "PlayableHeading", "playableHeading", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).PlayableHeading;
        }
    }

    public class ScorePartObjectDescriptor_ScoreId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Settable and not ignored, but not inherited. SetValue writes only ScoreId, so this
        /// descriptor leaves the Score reference below untouched, and the caller keeps the two
        /// consistent.
        /// </summary>
        public ScorePartObjectDescriptor_ScoreId_Property(IZTypeMap typeMap) : base(typeMap, "ScoreId", "scoreId", typeof(string), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).ScoreId;
        }

        /// <summary>
        /// The direct string cast throws InvalidCastException for any other type, while null passes
        /// and is stored as null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).ScoreId = (string) val;
        }
    }

    public class ScorePartObjectDescriptor_Score_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Typed as Score and settable, with the same tag, default and inheritance settings as
        /// ScoreId.
        /// </summary>
        public ScorePartObjectDescriptor_Score_Property(IZTypeMap typeMap) : base(typeMap, "Score", "score", typeof(Score), null, new HashSet<string>(), null, false)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).Score;
        }

        /// <summary>
        /// The as-cast stores null for any value that is not a Score, so an id string passed here
        /// clears the reference instead of setting it; ids go through the ScoreId descriptor.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as ScorePart ?? throw new NullReferenceException($"{o.GetType()} is not a ScorePart")).Score = val as Score;
        }
    }
}
