/*
 * Describes DiagramNote to the IZ type map. The DiagramNoteObjectDescriptor constructor builds one
 * ZPropertyDescriptor per member and hands each to LoadProperty, and each property class reads or
 * writes its member by casting the target to DiagramNote. Unlike the DateTime and DeviceType
 * descriptors, it passes two different names, "DiagramNote" and "DiagramNoteInput", and false
 * rather than true as the second flag. The note-building members are accepted on input but hidden
 * from output, while Pitch is hidden from both and cannot be set.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using RestEase;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Files;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Diagrams;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;

namespace Veldetro.Core.Types.Objects {
	/// <summary>
	/// Note that a user has attached to a diagram and sound measure
	/// </summary>
	public class DiagramNoteObjectDescriptor : ZObjectDescriptor {
		/// <summary>
		/// Makes seventeen LoadProperty calls, each constructing a new descriptor with the same
		/// typeMap. A DiagramNote member left out of this list gets no descriptor from this
		/// constructor.
		/// </summary>
		public DiagramNoteObjectDescriptor(IZTypeMap typeMap) : base (typeMap, "DiagramNote", "DiagramNoteInput", typeof (DiagramNote), false, false, 0) {
			LoadProperty (new DiagramNoteObjectDescriptor_NoteOctave_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_NoteLetter_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Accidental_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_NoteHead_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_NoteDisplay_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Display_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Pitch_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_DiagramId_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Diagram_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Id_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_KeyId_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_ItemId_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Uuid_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_EventProperties_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_EventTags_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Log_Property (typeMap ));
			LoadProperty (new DiagramNoteObjectDescriptor_Context_Property (typeMap ));
		}
	}
	/// <summary>
	/// NoteOctave, NoteLetter, Accidental, NoteHead and NoteDisplay are all output-ignored but
	/// accepted on input, and all are settable.
	/// </summary>
	public class DiagramNoteObjectDescriptor_NoteOctave_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_NoteOctave_Property(IZTypeMap typeMap) : base(typeMap, "NoteOctave", "noteOctave", typeof(ushort), 0, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable      = true;
		}
		/// <summary>
		/// Same cast pattern as elsewhere: a wrong target type raises NullReferenceException with
		/// its type in the message, and a null target fails inside GetType before the message is
		/// built.
		/// </summary>
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteOctave;
		}
		/// <summary>
		/// (ushort)val needs a boxed ushort. An octave of 4 arriving as a boxed int throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteOctave = (ushort)val;
		}
	}
	public class DiagramNoteObjectDescriptor_NoteLetter_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_NoteLetter_Property(IZTypeMap typeMap) : base(typeMap, "NoteLetter", "noteLetter", typeof(NoteLetter), null, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable      = true;
		}
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteLetter;
		}
		/// <summary>
		/// The explicit cast throws InvalidCastException when val is not a NoteLetter.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteLetter = (NoteLetter)val;
		}
	}
	public class DiagramNoteObjectDescriptor_Accidental_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_Accidental_Property(IZTypeMap typeMap) : base(typeMap, "Accidental", "accidental", typeof(AccidentalSymbol), null, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable      = true;
		}
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).Accidental;
		}
		/// <summary>
		/// The explicit cast throws when val is not an AccidentalSymbol, before Accidental is
		/// written.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).Accidental = (AccidentalSymbol)val;
		}
	}
	public class DiagramNoteObjectDescriptor_NoteHead_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_NoteHead_Property(IZTypeMap typeMap) : base(typeMap, "NoteHead", "noteHead", typeof(NoteHead), null, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable      = true;
		}
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteHead;
		}
		/// <summary>
		/// The explicit cast throws when val is not a NoteHead.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteHead = (NoteHead)val;
		}
	}
	public class DiagramNoteObjectDescriptor_NoteDisplay_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_NoteDisplay_Property(IZTypeMap typeMap) : base(typeMap, "NoteDisplay", "noteDisplay", typeof(NoteDisplay), null, new HashSet<string>(), null, false) {
			IsOutputIgnored = true;
			IsSettable      = true;
		}
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteDisplay;
		}
		/// <summary>
		/// Because it uses `as`, NoteDisplay must be a reference or nullable type, and a value of
		/// another type silently becomes null.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).NoteDisplay = val as NoteDisplay;
		}
	}
	/// <summary>
	/// Display is the one member in this group with neither ignore flag. It is a uint defaulting to
	/// 0.
	/// </summary>
	public class DiagramNoteObjectDescriptor_Display_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_Display_Property(IZTypeMap typeMap) : base(typeMap, "Display", "display", typeof(uint), 0, new HashSet<string>(), null, false) {
			IsSettable      = true;
		}
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).Display;
		}
		/// <summary>
		/// (uint)val needs a boxed uint exactly. A boxed int throws InvalidCastException and null
		/// throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).Display = (uint)val;
		}
	}
	/// <summary>
	/// Pitch is hidden from input and output, IsSettable is never assigned, and there is no
	/// SetValue override, so GetValue is its only accessor here.
	/// </summary>
	public class DiagramNoteObjectDescriptor_Pitch_Property : ZPropertyDescriptor {
		public DiagramNoteObjectDescriptor_Pitch_Property(IZTypeMap typeMap) : base(typeMap, "Pitch", "pitch", typeof(NotePitch), null, new HashSet<string>(), null, false) {
			IsInputIgnored  = true;
			IsOutputIgnored = true;
		}
		/// <summary>
		/// Returns the member typed NotePitch, using the same failure behaviour for wrong or null
		/// targets as the other getters.
		/// </summary>
		public override object GetValue(object o) {
			return (o as DiagramNote ?? throw new NullReferenceException($"{o.GetType()} is not a DiagramNote")).Pitch;
		}
	}
}
