/*
 * Builds the PedalSpan type description for the IZ API layer. Each ZPropertyDescriptor subclass
 * converts its untyped target to Veldetro.Core.Songs.Scores.Spans.PedalSpan and reads one member,
 * and members flagged IsSettable can be written back. PedalSpanObjectDescriptor gathers the
 * descriptors into one object description. Its constructor decides which members are exposed: each
 * LoadProperty call adds a freshly built descriptor that shares the same type map.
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
    public class PedalSpanObjectDescriptor_DisplayText_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// DisplayText is read-only here, hidden from both input and output, and passes true as the
        /// last base argument. It and every other property descriptor in this region also set
        /// IsInherited.
        /// </summary>
        public PedalSpanObjectDescriptor_DisplayText_Property(IZTypeMap typeMap) : base(typeMap, "DisplayText", "displayText", typeof(System.String), null, new HashSet<string>(), null, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }
        /// <summary>
        /// A target that is not a PedalSpan throws NullReferenceException naming its runtime type.
        /// A null target throws the same exception type from the GetType call inside the message.
        /// </summary>
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).DisplayText; }
    }
    public class PedalSpanObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_Discriminator_Property(IZTypeMap typeMap) : base(typeMap, "Discriminator", "discriminator", typeof(System.String), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Discriminator; }
        /// <summary>
        /// With the (string) cast, null is kept, but any non-string value throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Discriminator = (System.String)val; }
    }
    public class PedalSpanObjectDescriptor_SubType_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// SubType, like BeatNumber and BeatDuration, passes 0 in the base slot where the nullable
        /// and reference members pass null.
        /// </summary>
        public PedalSpanObjectDescriptor_SubType_Property(IZTypeMap typeMap) : base(typeMap, "SubType", "subType", typeof(uint), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).SubType; }
        /// <summary>
        /// Unboxing needs exactly a boxed uint. A boxed int such as 5 throws InvalidCastException
        /// and null throws NullReferenceException, so callers must convert numbers before calling
        /// SetValue.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).SubType = (uint)val; }
    }
    public class PedalSpanObjectDescriptor_StaffIds_Property : ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_StaffIds_Property(IZTypeMap typeMap) : base(typeMap, "StaffIds", "staffIds", typeof(System.Collections.Generic.List<ushort>), null, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).StaffIds; }
        /// <summary>
        /// A value that is not a List&lt;ushort&gt;, such as a List&lt;int&gt; or a ushort[], is
        /// stored as null rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).StaffIds = val as System.Collections.Generic.List<ushort>; }
    }
    public class PedalSpanObjectDescriptor_Staves_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Staves is a settable string that passes true as the last base argument, while StaffIds
        /// holds the ids as a list and passes false.
        /// </summary>
        public PedalSpanObjectDescriptor_Staves_Property(IZTypeMap typeMap) : base(typeMap, "Staves", "staves", typeof(System.String), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Staves; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Staves = (System.String)val; }
    }
    public class PedalSpanObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).BeatNumber; }
        /// <summary>
        /// This uses the same exact-type unboxing as SubType, but for long: a boxed int beat number
        /// throws InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).BeatNumber = (long)val; }
    }
    public class PedalSpanObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(long), 0, new HashSet<string>(), null, false) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).BeatDuration; }
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).BeatDuration = (long)val; }
    }
    public class PedalSpanObjectDescriptor_Number_Property : ZPropertyDescriptor
    {
        public PedalSpanObjectDescriptor_Number_Property(IZTypeMap typeMap) : base(typeMap, "Number", "number", typeof(System.Nullable<uint>), null, new HashSet<string>(), null, true) { IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Number; }
        /// <summary>
        /// Number uses `as Nullable&lt;uint&gt;`, so unlike SubType a boxed int or other mismatched
        /// value does not throw; it clears Number to null.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Number = val as System.Nullable<uint>; }
    }
    public class PedalSpanObjectDescriptor_Flags_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Flags sets IsOutputIgnored without IsInputIgnored, unlike DisplayText, and keeps
        /// IsSettable.
        /// </summary>
        public PedalSpanObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Songs.Scores.Spans.SpanFlag), null, new HashSet<string>(), null, false) { IsOutputIgnored = true; IsSettable = true; IsInherited = true; }
        public override object GetValue(object o) { return (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Flags; }
        /// <summary>
        /// The enum cast unboxes val, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) { (o as Veldetro.Core.Songs.Scores.Spans.PedalSpan ?? throw new NullReferenceException($"{o.GetType()} is not a PedalSpan")).Flags = (Veldetro.Core.Songs.Scores.Spans.SpanFlag)val; }
    }
    #endregion Property Descriptors
    #region Object Descriptors
    public class PedalSpanObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The base receives the names PedalSpan and PedalSpanInput, the PedalSpan CLR type, two
        /// false flags and default(byte), which is 0.
        /// </summary>
        public PedalSpanObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "PedalSpan", "PedalSpanInput", typeof(Veldetro.Core.Songs.Scores.Spans.PedalSpan), false, false, default(byte))
        {
            // The span-specific members are loaded first. Next come the Id, then the ScorePartId
            // and ScorePart pair and the ScorePartScoreId and ScorePartScore pair, then
            // ParentUuid. The group from KeyId through Context comes last.
            LoadProperty(new PedalSpanObjectDescriptor_DisplayText_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Discriminator_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_SubType_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_StaffIds_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Staves_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Number_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Color_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Val1_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Val2_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_StartId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_StopId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_FontFace_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_TypeName_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ScorePartId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ScorePart_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ScorePartScore_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new PedalSpanObjectDescriptor_Log_Property(typeMap));
            // Context closes the list here, just as its descriptor is the last property descriptor
            // for PaymentSubscription.
            LoadProperty(new PedalSpanObjectDescriptor_Context_Property(typeMap));
        }
    }
    #endregion Object Descriptors
}
