/*
 * Registers ScoreTempo with the IZ type map under the names "ScoreTempo" and "ScoreTempoInput",
 * and defines the descriptor for its Bpm property. The object descriptor's constructor builds
 * thirty-three property descriptors from the same IZTypeMap and passes each one to LoadProperty in
 * a fixed order. The Bpm descriptor then reads and writes the value on an untyped object cast to
 * ScoreTempo.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Data.Attributes;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;

namespace Veldetro.Core.Types.Objects {
    public class ScoreTempoObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// Each LoadProperty call gets a fresh descriptor built from this constructor's typeMap, so
        /// constructing ScoreTempoObjectDescriptor also constructs all thirty-three property
        /// descriptors.
        /// </summary>
        public ScoreTempoObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ScoreTempo", "ScoreTempoInput", typeof(ScoreTempo)) {
            this.LoadProperty(new ScoreTempoObjectDescriptor_Bpm_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Qpb_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_QuarterNotesPerMinute_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Divisions_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Dpm_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_TimePerQuarterNote_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_TimePerBeat_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Ts_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Td_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Te_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_MeasureBeatDuration_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_SingleBeatDuration_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_MeasureTimeDuration_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_TimeSig_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_TimeSignature_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_SwingDelay_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Swing_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Discriminator_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_BeatNumber_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_BeatDuration_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Id_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ScorePartId_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ScorePart_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ScorePartScoreId_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ScorePartScore_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ParentUuid_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_KeyId_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_ItemId_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Uuid_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_EventProperties_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_EventTags_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Log_Property(typeMap));
            this.LoadProperty(new ScoreTempoObjectDescriptor_Context_Property(typeMap));
        }
    }
    public class ScoreTempoObjectDescriptor_Bpm_Property : IZ.Core.Api.Types.ZPropertyDescriptor  {
        /// <summary>
        /// Bpm is a settable double; its default of 120 is the only non-zero, non-null default
        /// passed to a base constructor in this document.
        /// </summary>
        public ScoreTempoObjectDescriptor_Bpm_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Bpm", "bpm", typeof(double), 120, new HashSet<string>{}, null, false) {
            this.IsSettable = true;
        }
        
        /// <summary>
        /// As with the ScoreSegment getters, an object that is not a ScoreTempo throws
        /// NullReferenceException naming its type, and a null o fails inside o.GetType() while the
        /// message is being built.
        /// </summary>
        public override object GetValue(object o) => (o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo")).Bpm;
        
        /// <summary>
        /// (double) unboxing needs a boxed double: 96.0 is stored, a boxed int 96 or a boxed float
        /// throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) => (o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo")).Bpm = (double)val;
    }
}
