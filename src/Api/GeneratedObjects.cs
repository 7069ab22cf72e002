/*
 * Exposes selected properties of score measure spans, MIDI packets and notes to an IZ type map
 * through small descriptor classes, each with its own getter and, where allowed, a setter. Each
 * object descriptor constructor builds its property descriptors, handing each the same type map,
 * and registers them one at a time with LoadProperty. Each property descriptor passes the member's
 * name, its camel-cased form, its CLR type and a default value to the base constructor, then sets
 * flags such as IsInputIgnored, IsOutputIgnored, IsSettable, IsInherited and Order. Every accessor
 * first casts the incoming object to the one concrete type it serves and throws a
 * NullReferenceException naming both types when the cast fails.
 */
using System;
using IZ.Core.Api.GraphIql;
#pragma warning disable CS0108

// ReSharper disable All
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Describes the Int64 ItemId of a MeasureSpan; it overrides only GetValue and sets no
    /// IsSettable flag, so it offers no write path of its own.
    /// </summary>
    public class MeasureSpanObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Base arguments: "ItemId" and "itemId" are the member name and its camel-cased form,
        /// typeof(long) is the value type, default(long) supplies 0 as the default, and an empty
        /// string set and null fill the last two slots.
        /// </summary>
        public MeasureSpanObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.Int64), default(long), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            // Both ignore flags plus IsInherited form the pattern repeated on each Uuid,
            // EventProperties, EventTags, Log and Context descriptor in this file; a maintainer
            // adding one of these members should copy all three together.
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            // Worked case: passing a Note yields the message "Veldetro.Core.Songs.Scores.Note is
            // not a MeasureSpan", since GetType gives the full name and nameof only the simple
            // one. A null o makes the message's own o.GetType() call throw a plain
            // NullReferenceException before the intended one is built.
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).ItemId;
        }
    }
    
    public class MeasureSpanObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Uuid is a string, so default(string) makes the default null rather than an empty string.
        /// </summary>
        public MeasureSpanObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(string), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            // The Uuid string comes back as stored on the span, with no check for null or empty.
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).Uuid;
        }
    }
    
    public class MeasureSpanObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The value type is a string-to-object dictionary; its default is null, so nothing here
        /// creates an empty dictionary for a span that has none.
        /// </summary>
        public MeasureSpanObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            // The cast throws as in the ItemId getter; otherwise the span's EventProperties value
            // is returned without being checked for null.
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).EventProperties;
        }
    }
    
    public class MeasureSpanObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// EventTags uses the same dictionary type, null default and flag trio as EventProperties.
        /// </summary>
        public MeasureSpanObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).EventTags;
        }
    }
    
    public class MeasureSpanObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Log is typed as IZLogger, with a null default and no setter.
        /// </summary>
        public MeasureSpanObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).Log;
        }
    }
    
    public class MeasureSpanObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is the one MeasureSpan descriptor here that stays ignored on both sides yet is
        /// also marked settable.
        /// </summary>
        public MeasureSpanObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).Context;
        }
    
        /// <summary>
        /// Unlike the value-type setters below, val is converted with "as": a val of any other
        /// type, or null, stores null in Context instead of throwing. Only o is checked, with the
        /// same exception as GetValue.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Spans.MeasureSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Spans.MeasureSpan)}")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    
    /// <summary>
    /// Registers MidiCommand with the same string for both names, false and true as the two flags,
    /// and kind OBJECT, and loads no properties, so it carries no property descriptors of its own.
    /// </summary>
    public class MidiCommandObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public MidiCommandObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MidiCommand", "MidiCommand", typeof(Veldetro.Core.Jams.Packets.Audio.MidiCommand), false, true, ZTypeKindEnum.OBJECT)
        {
        }
    }
    
    public class MidiPacketObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// MidiPacket is registered as kind INPUT with "MidiPacketInput" as its second name and
        /// false for both flags, and eleven property descriptors are loaded in the lines below.
        /// </summary>
        public MidiPacketObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MidiPacket", "MidiPacketInput", typeof(Veldetro.Core.Jams.Packets.Audio.MidiPacket), false, false, ZTypeKindEnum.INPUT)
        {
            // Load order here differs from the Order values: Sequence is loaded sixth but has
            // Order 0, followed by InstrumentIndex 1, Command 2, Data1 3 and Data2 4, while
            // SendStrategy, loaded first, sets no Order.
            LoadProperty(new MidiPacketObjectDescriptor_SendStrategy_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_InstrumentIndex_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Command_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Data1_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Data2_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Sequence_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new MidiPacketObjectDescriptor_Context_Property(typeMap));
        }
    }
    
    public class MidiPacketObjectDescriptor_SendStrategy_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// SendStrategy has no ignore flags, is settable and inherited, and passes null as its
        /// default.
        /// </summary>
        public MidiPacketObjectDescriptor_SendStrategy_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "SendStrategy", "sendStrategy", typeof(IZ.P2P.Packets.PacketSendStrategy), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsSettable = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).SendStrategy;
        }
    
        /// <summary>
        /// val goes through a direct cast to PacketSendStrategy, so a val of an unrelated type
        /// raises InvalidCastException instead of the silent null that the Context setter produces.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).SendStrategy = (IZ.P2P.Packets.PacketSendStrategy)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_InstrumentIndex_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// InstrumentIndex is a UInt16 with default 0 and Order 1; unlike Sequence it is not
        /// flagged as inherited.
        /// </summary>
        public MidiPacketObjectDescriptor_InstrumentIndex_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentIndex", "instrumentIndex", typeof(System.UInt16), default(ushort), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            Order = 1;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).InstrumentIndex;
        }
    
        /// <summary>
        /// (ushort)val is an unboxing cast, so val must be a boxed ushort: a boxed int 3 fails with
        /// InvalidCastException even though 3 fits, and a null val throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).InstrumentIndex = (ushort)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_Command_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Command is typed as MidiCommand, the type registered by MidiCommandObjectDescriptor
        /// above; its default is null and it sits at Order 2.
        /// </summary>
        public MidiPacketObjectDescriptor_Command_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Command", "command", typeof(Veldetro.Core.Jams.Packets.Audio.MidiCommand), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            Order = 2;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Command;
        }
    
        /// <summary>
        /// The cast to MidiCommand throws InvalidCastException for a val of another type, leaving
        /// the packet unchanged.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Command = (Veldetro.Core.Jams.Packets.Audio.MidiCommand)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_Data1_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Data1 is a single byte, so it holds 0 to 255 with default 0, at Order 3.
        /// </summary>
        public MidiPacketObjectDescriptor_Data1_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Data1", "data1", typeof(System.Byte), default(byte), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            Order = 3;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Data1;
        }
    
        /// <summary>
        /// Unboxing to byte requires a boxed byte exactly; a value parsed as a boxed int, say 64,
        /// fails here rather than being narrowed.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Data1 = (byte)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_Data2_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Data2 mirrors Data1 as a byte with default 0, at Order 4.
        /// </summary>
        public MidiPacketObjectDescriptor_Data2_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Data2", "data2", typeof(System.Byte), default(byte), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            Order = 4;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Data2;
        }
    
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Data2 = (byte)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_Sequence_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Sequence is a UInt64 with default 0; it is the only MidiPacket entry given Order 0 that
        /// is also flagged inherited and settable.
        /// </summary>
        public MidiPacketObjectDescriptor_Sequence_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Sequence", "sequence", typeof(System.UInt64), default(ulong), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            Order = 0;
            IsSettable = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Sequence;
        }
    
        /// <summary>
        /// (ulong)val also unboxes: a boxed long of 5 throws InvalidCastException, so callers must
        /// pass the exact ulong type.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Sequence = (ulong)val;
        }
    }
    
    public class MidiPacketObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Same ignored, inherited, read-only Uuid descriptor as for MeasureSpan, bound to
        /// MidiPacket instead.
        /// </summary>
        public MidiPacketObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(string), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            // A non-MidiPacket o throws with a message naming MidiPacket; a null o fails inside
            // o.GetType() first.
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Uuid;
        }
    }
    
    public class MidiPacketObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The EventProperties, EventTags and Log descriptors for MidiPacket repeat the MeasureSpan
        /// ones, differing only in the target type of the cast.
        /// </summary>
        public MidiPacketObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).EventProperties;
        }
    }
    
    public class MidiPacketObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public MidiPacketObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).EventTags;
        }
    }
    
    public class MidiPacketObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public MidiPacketObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Log;
        }
    }
    
    public class MidiPacketObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Context is the only MidiPacket entry that is both settable and ignored on input and
        /// output.
        /// </summary>
        public MidiPacketObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Context;
        }
    
        /// <summary>
        /// A val that is not an IZContext sets Context to null rather than raising an exception, as
        /// in the MeasureSpan version.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Jams.Packets.Audio.MidiPacket ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Jams.Packets.Audio.MidiPacket)}")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
    
    public class MusicGenreObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// MusicGenre follows the MidiCommand pattern: OBJECT kind, one name used twice, false and
        /// true flags, and no properties loaded.
        /// </summary>
        public MusicGenreObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MusicGenre", "MusicGenre", typeof(Veldetro.Core.Sounds.MusicGenre), false, true, ZTypeKindEnum.OBJECT)
        {
        }
    }
    
    public class NoteObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// Note is registered as kind OBJECT with "NoteInput" as its second name and false for both
        /// flags, then fifty-five property descriptors are loaded in the fixed sequence below, each
        /// bound to the Note type.
        /// </summary>
        public NoteObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Note", "NoteInput", typeof(Veldetro.Core.Songs.Scores.Note), false, false, ZTypeKindEnum.OBJECT)
        {
            LoadProperty(new NoteObjectDescriptor_NoteOctave_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteLetter_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Accidental_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteHead_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Display_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_BeatFragment_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_DotCount_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Length_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_RenderStaff_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Articulation_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_ArticulationVal_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Flags_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_FlagVal_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Fingering_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_FingerVal_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Technical_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_TechnicalVal_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Ornaments_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_OrnamentData_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_OrnamentStr_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NextTiedNote_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_PrevTiedNote_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_TieEndNote_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_TieBeginNote_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_RenderedOctave_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_RenderedOctaveAlteration_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_AdvanceBeats_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteAlter_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Pitch_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteUtf8_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteUnicode_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_NoteName_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_ParentUuid_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkVoice_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Voice_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Mark_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasure_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaffId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaff_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaffScorePartId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaffScorePart_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaffScorePartScoreId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_MarkMeasureStaffScorePartScore_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_BeatNumber_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new NoteObjectDescriptor_Context_Property(typeMap));
        }
    }
    
    public class NoteObjectDescriptor_NoteOctave_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// NoteOctave is a UInt16 with default 0; only IsOutputIgnored is set, so the input side is
        /// left unflagged while the value stays settable.
        /// </summary>
        public NoteObjectDescriptor_NoteOctave_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "NoteOctave", "noteOctave", typeof(System.UInt16), default(ushort), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            // The Note cast rejects any other type with a message naming Note, for example a
            // MidiPacket passed by mistake.
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteOctave;
        }
    
        /// <summary>
        /// Unboxing requires a boxed ushort; an int of 4 throws InvalidCastException even though 4
        /// fits in the range.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteOctave = (ushort)val;
        }
    }
    
    public class NoteObjectDescriptor_NoteLetter_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// NoteLetter takes a null default and, like NoteOctave, is flagged output-ignored but
        /// settable.
        /// </summary>
        public NoteObjectDescriptor_NoteLetter_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "NoteLetter", "noteLetter", typeof(Veldetro.Core.Sounds.Notes.NoteLetter), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteLetter;
        }
    
        /// <summary>
        /// The direct cast to NoteLetter raises InvalidCastException for a val of another type.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteLetter = (Veldetro.Core.Sounds.Notes.NoteLetter)val;
        }
    }
    
    public class NoteObjectDescriptor_Accidental_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Accidental is typed as AccidentalSymbol from the Notations namespace, with the same
        /// output-ignored, settable flags.
        /// </summary>
        public NoteObjectDescriptor_Accidental_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Accidental", "accidental", typeof(Veldetro.Core.Songs.Scores.Notations.AccidentalSymbol), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Accidental;
        }
    
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Accidental = (Veldetro.Core.Songs.Scores.Notations.AccidentalSymbol)val;
        }
    }
    
    public class NoteObjectDescriptor_NoteHead_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// NoteHead also sets only IsOutputIgnored and IsSettable, with a null default.
        /// </summary>
        public NoteObjectDescriptor_NoteHead_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "NoteHead", "noteHead", typeof(Veldetro.Core.Songs.Scores.NoteHead), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteHead;
        }
    
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).NoteHead = (Veldetro.Core.Songs.Scores.NoteHead)val;
        }
    }
    
    public class NoteObjectDescriptor_Display_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Display is a UInt32 with default 0 and sets no ignore flag, unlike the output-ignored
        /// note fields before it.
        /// </summary>
        public NoteObjectDescriptor_Display_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Display", "display", typeof(System.UInt32), default(uint), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Display;
        }
    
        /// <summary>
        /// (uint)val needs a boxed uint; a boxed int fails even for small non-negative values such
        /// as 1.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Display = (uint)val;
        }
    }
    
    public class NoteObjectDescriptor_BeatFragment_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// BeatFragment is typed from the Sounds.Notes namespace, with a null default,
        /// output-ignored and settable.
        /// </summary>
        public NoteObjectDescriptor_BeatFragment_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatFragment", "beatFragment", typeof(Veldetro.Core.Sounds.Notes.BeatFragment), null, new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).BeatFragment;
        }
    
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).BeatFragment = (Veldetro.Core.Sounds.Notes.BeatFragment)val;
        }
    }
    
    public class NoteObjectDescriptor_DotCount_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// DotCount is a byte, so it ranges 0 to 255 with default 0; it is output-ignored and
        /// settable.
        /// </summary>
        public NoteObjectDescriptor_DotCount_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "DotCount", "dotCount", typeof(System.Byte), default(byte), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsOutputIgnored = true;
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).DotCount;
        }
    
        /// <summary>
        /// Unboxing to byte means a boxed int of 1 throws InvalidCastException here.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).DotCount = (byte)val;
        }
    }
    
    public class NoteObjectDescriptor_Length_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Length is an Int32 with default 0; like Display it sets no ignore flag and is settable.
        /// </summary>
        public NoteObjectDescriptor_Length_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Length", "length", typeof(System.Int32), default(int), new System.Collections.Generic.HashSet<System.String>() {  }, null)
        {
            IsSettable = true;
        }
    
        public override System.Object GetValue(System.Object o)
        {
            return (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Length;
        }
    
        /// <summary>
        /// (int)val accepts only a boxed int; a boxed long or short throws InvalidCastException,
        /// and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Note ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(Veldetro.Core.Songs.Scores.Note)}")).Length = (int)val;
        }
    }
}
