/*
 * Describes PlayedNote for the same descriptor system: PlayedNoteObjectDescriptor registers one
 * property descriptor per member through LoadProperty, and each property class casts the object to
 * PlayedNote before reading or writing one member. Value-typed setters here unbox exactly, so the
 * boxed type must match, while the nullable decimal setters and the Pitch setter use as-casts that
 * fall back to null. Unlike the PedalSpan descriptors, no property class in this file sets
 * IsInherited, and NoteId alone is marked IsObservable.
 */
using System;
using System.Collections.Generic;
using Veldetro.Core.Recording;
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// Passes the name "PlayedNote", a second name "PlayedNoteInput" and typeof(PlayedNote) to
        /// the base, followed by two false flags and a 0.
        /// </summary>
        public PlayedNoteObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PlayedNote", "PlayedNoteInput", typeof(PlayedNote), false, false, 0)
        {
            // Each LoadProperty call hands the base one new descriptor built with the same
            // typeMap; twenty members are registered, one call per member.
            LoadProperty(new PlayedNoteObjectDescriptor_Semitone_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_NoteId_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Velocity_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_TimeStart_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_TimeEnd_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Off_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Td_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Pitch_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_GradedNote_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_GradedNoteId_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_ExtraMark_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_ExtraMarkId_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new PlayedNoteObjectDescriptor_Context_Property(typeMap));
        }
    }

    public class PlayedNoteObjectDescriptor_Semitone_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The default is written as (short)0 so the boxed default has the same short type as the
        /// property.
        /// </summary>
        public PlayedNoteObjectDescriptor_Semitone_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Semitone", "semitone", typeof(short), (short)0, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Semitone;
        }

        /// <summary>
        /// (short)val unboxes, so a boxed int 60 throws InvalidCastException; callers holding a
        /// wider integer must convert it to short first.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Semitone = (short)val;
        }
    }

    public class PlayedNoteObjectDescriptor_NoteId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// NoteId is read-only, flagged ignored for input and output, and is the only member here
        /// marked IsObservable.
        /// </summary>
        public PlayedNoteObjectDescriptor_NoteId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "NoteId", "noteId", typeof(string), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsObservable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).NoteId;
        }
    }

    public class PlayedNoteObjectDescriptor_Velocity_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Velocity is an unsigned 16-bit value with a (ushort)0 default.
        /// </summary>
        public PlayedNoteObjectDescriptor_Velocity_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Velocity", "velocity", typeof(ushort), (ushort)0, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Velocity;
        }

        /// <summary>
        /// Only a boxed ushort is accepted; a boxed int 100 throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Velocity = (ushort)val;
        }
    }

    public class PlayedNoteObjectDescriptor_TimeStart_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// TimeStart is a non-nullable decimal with a 0m default.
        /// </summary>
        public PlayedNoteObjectDescriptor_TimeStart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TimeStart", "timeStart", typeof(decimal), 0m, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).TimeStart;
        }

        /// <summary>
        /// The (decimal) unboxing needs a boxed decimal: a boxed double 1.5 throws
        /// InvalidCastException, while 1.5m works.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).TimeStart = (decimal)val;
        }
    }

    public class PlayedNoteObjectDescriptor_TimeEnd_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// TimeEnd is a nullable decimal, so a note can be stored without an end time.
        /// </summary>
        public PlayedNoteObjectDescriptor_TimeEnd_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "TimeEnd", "timeEnd", typeof(decimal?), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).TimeEnd;
        }

        /// <summary>
        /// The as-cast keeps a boxed decimal 2.0m but turns a boxed double 2.0, or any other type,
        /// into null, which clears TimeEnd.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).TimeEnd = val as decimal?;
        }
    }

    public class PlayedNoteObjectDescriptor_Off_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Off follows the same nullable-decimal rules as TimeEnd.
        /// </summary>
        public PlayedNoteObjectDescriptor_Off_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Off", "off", typeof(decimal?), null, new System.Collections.Generic.HashSet<string>() {}, null, true)
        {
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Off;
        }

        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Off = val as decimal?;
        }
    }

    public class PlayedNoteObjectDescriptor_Td_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Td is a read-only decimal with a 0m default, flagged ignored for input and output.
        /// </summary>
        public PlayedNoteObjectDescriptor_Td_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Td", "td", typeof(decimal), 0m, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Td;
        }
    }

    public class PlayedNoteObjectDescriptor_Pitch_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Pitch sets both ignore flags yet stays settable, so a NotePitch can be assigned through
        /// the descriptor.
        /// </summary>
        public PlayedNoteObjectDescriptor_Pitch_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Pitch", "pitch", typeof(NotePitch), null, new System.Collections.Generic.HashSet<string>() {}, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }
        
        public override object GetValue(object o)
        {
            return (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Pitch;
        }

        /// <summary>
        /// Any value that is not a NotePitch stores null through the as-cast, with no exception.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a {nameof(PlayedNote)}")).Pitch = val as NotePitch;
        }
    }
    
}
