/*
 * Exposes members of Note to reflection-free get and set through ZPropertyDescriptor subclasses,
 * one per member, each forwarding the IZTypeMap, the member name, a camelCase key, the declared
 * CLR type, a default, a tag set, a null and a boolean to the base constructor and then setting
 * flags. GetValue downcasts the target with `as` and reads the member, boxing value types into
 * object. SetValue is overridden exactly on the descriptors that set IsSettable, and converts the
 * incoming object by unboxing, a reference cast or `as` before assigning. The descriptors share no
 * state with each other, and those without SetValue set both IsInputIgnored and IsOutputIgnored.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects
{
	
	/// <summary>
	/// Descriptor for RenderStaff, declared as byte? with a null default rather than a boxed 0, so
	/// an unset staff and staff 0 remain different values here.
	/// </summary>
	public class NoteObjectDescriptor_RenderStaff_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Arguments reach the base in a fixed order: nameof yields the member name and is checked
		/// at compile time, while the camelCase key is a plain literal that a member rename does
		/// not update. Each descriptor builds its own HashSet, so no two share one tag set.
		/// </summary>
		public NoteObjectDescriptor_RenderStaff_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.RenderStaff)
				, "renderStaff"
				, typeof(System.Nullable<byte>)
				, null
				, new HashSet<string>(){}
				, null
				, true
				) {
			this.IsSettable = true;
		}
		/// <summary>
		/// For a Note, returns RenderStaff boxed, so a null byte? comes back as a null object and
		/// staff 3 as a boxed byte 3. For a non-Note target the ?? throw fires with a message
		/// naming the runtime type; for a null target the o.GetType() call inside that message
		/// throws its own NullReferenceException first, so the custom text is never built. Every
		/// getter and setter below uses this same guard.
		/// </summary>
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).RenderStaff;
		/// <summary>
		/// `as byte?` never throws on the value: a boxed byte 2 assigns 2, null assigns null, and a
		/// boxed int 2 also yields null, so a wrongly typed number clears the staff instead of
		/// failing.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).RenderStaff = val as System.Nullable<byte>;
	}
	
	/// <summary>
	/// Articulation pairs with ArticulationVal below: this enum-typed form sets IsOutputIgnored and
	/// defaults to ArticulationSymbol.None, while the uint form sets only IsSettable.
	/// </summary>
	public class NoteObjectDescriptor_Articulation_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Articulation_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Articulation)
				, "articulation"
				, typeof(Veldetro.Core.Songs.Scores.Notations.ArticulationSymbol)
				, Veldetro.Core.Songs.Scores.Notations.ArticulationSymbol.None
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Articulation;
		/// <summary>
		/// The explicit cast unboxes: null throws NullReferenceException and a boxed value of an
		/// unrelated type throws InvalidCastException, unlike the `as` conversions used for
		/// nullable and reference members.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Articulation = (Veldetro.Core.Songs.Scores.Notations.ArticulationSymbol)val;
	}
	
	public class NoteObjectDescriptor_ArticulationVal_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The (uint)0 default is a boxed UInt32, matching the declared type and what GetValue
		/// returns; a bare 0 would box as Int32, and a boxed Int32 0 does not Equals a boxed UInt32
		/// 0. The other numeric defaults in this namespace are cast to their declared type in the
		/// same way.
		/// </summary>
		public NoteObjectDescriptor_ArticulationVal_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.ArticulationVal)
				, "articulationVal"
				, typeof(System.UInt32)
				, (uint)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).ArticulationVal;
		/// <summary>
		/// Unboxing needs an exact boxed uint: (uint)7 assigns 7, while a boxed int 7 or long 7
		/// throws InvalidCastException and null throws NullReferenceException, so callers convert
		/// to uint first.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).ArticulationVal = (uint)val;
	}
	
	/// <summary>
	/// Flags repeats the Articulation split: the NoteFlag enum form sets IsOutputIgnored and
	/// defaults to NoteFlag.None, and its numeric partner FlagVal does not.
	/// </summary>
	public class NoteObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Flags_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Flags)
				, "flags"
				, typeof(Veldetro.Core.Songs.Scores.NoteFlag)
				, Veldetro.Core.Songs.Scores.NoteFlag.None
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Flags;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Flags = (Veldetro.Core.Songs.Scores.NoteFlag)val;
	}
	
	/// <summary>
	/// FlagVal is a ulong with a (ulong)0 default, wider than the uint used by ArticulationVal,
	/// FingerVal and TechnicalVal.
	/// </summary>
	public class NoteObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_FlagVal_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.FlagVal)
				, "flagVal"
				, typeof(System.UInt64)
				, (ulong)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).FlagVal;
		/// <summary>
		/// Same exact-type unboxing rule as the uint setters, here for ulong: a boxed uint 5 throws
		/// InvalidCastException, (ulong)5 assigns 5.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).FlagVal = (ulong)val;
	}
	
	/// <summary>
	/// Fingering and FingerVal follow the same enum and number split, with the enum form
	/// output-ignored and defaulting to FingerNumber.None.
	/// </summary>
	public class NoteObjectDescriptor_Fingering_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Fingering_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Fingering)
				, "fingering"
				, typeof(Veldetro.Core.Songs.Scores.Notations.FingerNumber)
				, Veldetro.Core.Songs.Scores.Notations.FingerNumber.None
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Fingering;
		/// <summary>
		/// If val is null or a boxed value of an unrelated type the cast throws before the
		/// assignment runs, so Fingering keeps its old value.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Fingering = (Veldetro.Core.Songs.Scores.Notations.FingerNumber)val;
	}
	
	/// <summary>
	/// Numeric partner of Fingering; settable and not output-ignored, default a boxed UInt32 0.
	/// </summary>
	public class NoteObjectDescriptor_FingerVal_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_FingerVal_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.FingerVal)
				, "fingerVal"
				, typeof(System.UInt32)
				, (uint)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).FingerVal;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).FingerVal = (uint)val;
	}
	
	/// <summary>
	/// Technical and TechnicalVal are the last enum and number pair, with TechnicalSymbol.None as
	/// the enum default.
	/// </summary>
	public class NoteObjectDescriptor_Technical_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Technical_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Technical)
				, "technical"
				, typeof(Veldetro.Core.Songs.Scores.Notations.TechnicalSymbol)
				, Veldetro.Core.Songs.Scores.Notations.TechnicalSymbol.None
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Technical;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Technical = (Veldetro.Core.Songs.Scores.Notations.TechnicalSymbol)val;
	}
	
	/// <summary>
	/// Settable uint partner of Technical, with the same exact-uint unboxing in SetValue.
	/// </summary>
	public class NoteObjectDescriptor_TechnicalVal_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_TechnicalVal_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.TechnicalVal)
				, "technicalVal"
				, typeof(System.UInt32)
				, (uint)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).TechnicalVal;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).TechnicalVal = (uint)val;
	}
	
	/// <summary>
	/// Ornaments is list-typed with a null default and sets IsOutputIgnored, as does OrnamentData,
	/// while OrnamentStr does not; all three are settable.
	/// </summary>
	public class NoteObjectDescriptor_Ornaments_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Ornaments_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Ornaments)
				, "ornaments"
				, typeof(System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Notations.Ornament>)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Ornaments;
		/// <summary>
		/// `as List&lt;Ornament&gt;` turns null and any other type, including an Ornament array or
		/// a list of another element type, into null, so a wrong value clears Ornaments without an
		/// exception.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Ornaments = val as System.Collections.Generic.List<Veldetro.Core.Songs.Scores.Notations.Ornament>;
	}
	
	/// <summary>
	/// byte[] is a reference type, so GetValue passes the array object through without boxing and
	/// the default is null.
	/// </summary>
	public class NoteObjectDescriptor_OrnamentData_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_OrnamentData_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.OrnamentData)
				, "ornamentData"
				, typeof(System.Byte[])
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsOutputIgnored = true;
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).OrnamentData;
		/// <summary>
		/// A byte[] is passed to the setter as that same array object; anything else, such as a
		/// List&lt;byte&gt;, becomes null.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).OrnamentData = val as System.Byte[];
	}
	
	/// <summary>
	/// Passes true as the final base argument, while the String descriptors NoteUtf8, NoteUnicode
	/// and NoteName pass false, so that argument does not follow from the declared type.
	/// </summary>
	public class NoteObjectDescriptor_OrnamentStr_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_OrnamentStr_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.OrnamentStr)
				, "ornamentStr"
				, typeof(System.String)
				, null
				, new HashSet<string>(){}
				, null
				, true
				) {
			this.IsSettable = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).OrnamentStr;
		/// <summary>
		/// A reference cast, unlike the `as` used for other reference members: null assigns null,
		/// but a non-string such as a boxed int throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).OrnamentStr = (string)val;
	}
	
	/// <summary>
	/// Read-only: no SetValue override and no IsSettable, with both ignore flags set, the shape
	/// every non-settable descriptor in this namespace shares.
	/// </summary>
	public class NoteObjectDescriptor_NextTiedNote_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_NextTiedNote_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.NextTiedNote)
				, "nextTiedNote"
				, typeof(Veldetro.Core.Songs.Scores.Note)
				, null
				, new HashSet<string>(){}
				, null
				, true
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		/// <summary>
		/// Returns whatever NextTiedNote holds, null included; Note is a reference type, so no
		/// boxing occurs.
		/// </summary>
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).NextTiedNote;
	}
	
	/// <summary>
	/// Same read-only shape as NextTiedNote, including the true final base argument.
	/// </summary>
	public class NoteObjectDescriptor_PrevTiedNote_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_PrevTiedNote_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.PrevTiedNote)
				, "prevTiedNote"
				, typeof(Veldetro.Core.Songs.Scores.Note)
				, null
				, new HashSet<string>(){}
				, null
				, true
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).PrevTiedNote;
	}
	
	/// <summary>
	/// Same read-only shape as the tied-note pair, but its final base argument is false, as is
	/// TieBeginNote's.
	/// </summary>
	public class NoteObjectDescriptor_TieEndNote_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_TieEndNote_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.TieEndNote)
				, "tieEndNote"
				, typeof(Veldetro.Core.Songs.Scores.Note)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).TieEndNote;
	}
	
	/// <summary>
	/// Read-only counterpart of TieEndNote with identical flags and arguments apart from the
	/// member.
	/// </summary>
	public class NoteObjectDescriptor_TieBeginNote_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_TieBeginNote_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.TieBeginNote)
				, "tieBeginNote"
				, typeof(Veldetro.Core.Songs.Scores.Note)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).TieBeginNote;
	}
	
	/// <summary>
	/// Read-only ushort with a (ushort)0 default, boxed as UInt16 to match what GetValue returns.
	/// </summary>
	public class NoteObjectDescriptor_RenderedOctave_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_RenderedOctave_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.RenderedOctave)
				, "renderedOctave"
				, typeof(System.UInt16)
				, (ushort)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).RenderedOctave;
	}
	
	/// <summary>
	/// Signed Int16, unlike the unsigned RenderedOctave, so values below zero are representable;
	/// default is a boxed Int16 0.
	/// </summary>
	public class NoteObjectDescriptor_RenderedOctaveAlteration_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_RenderedOctaveAlteration_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.RenderedOctaveAlteration)
				, "renderedOctaveAlteration"
				, typeof(System.Int16)
				, (short)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).RenderedOctaveAlteration;
	}
	
	/// <summary>
	/// Read-only Int64 with a (long)0 default; GetValue boxes the long as read from Note.
	/// </summary>
	public class NoteObjectDescriptor_AdvanceBeats_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_AdvanceBeats_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.AdvanceBeats)
				, "advanceBeats"
				, typeof(System.Int64)
				, (long)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).AdvanceBeats;
	}
	
	/// <summary>
	/// Read-only Int16 like RenderedOctaveAlteration, with the same boxed short 0 default.
	/// </summary>
	public class NoteObjectDescriptor_NoteAlter_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_NoteAlter_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.NoteAlter)
				, "noteAlter"
				, typeof(System.Int16)
				, (short)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).NoteAlter;
	}
	
	/// <summary>
	/// Read-only with a null default and, like NextTiedNote and PrevTiedNote, a true final base
	/// argument.
	/// </summary>
	public class NoteObjectDescriptor_Pitch_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Pitch_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Pitch)
				, "pitch"
				, typeof(Veldetro.Core.Sounds.Notes.NotePitch)
				, null
				, new HashSet<string>(){}
				, null
				, true
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Pitch;
	}
	
	/// <summary>
	/// NoteUtf8, NoteUnicode and NoteName are read-only String descriptors with null defaults,
	/// empty tag sets and false final arguments.
	/// </summary>
	public class NoteObjectDescriptor_NoteUtf8_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_NoteUtf8_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.NoteUtf8)
				, "noteUtf8"
				, typeof(System.String)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).NoteUtf8;
	}
	
	public class NoteObjectDescriptor_NoteUnicode_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_NoteUnicode_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.NoteUnicode)
				, "noteUnicode"
				, typeof(System.String)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).NoteUnicode;
	}
	
	/// <summary>
	/// Last of the read-only String descriptors; identical in arguments and flags to NoteUtf8 and
	/// NoteUnicode.
	/// </summary>
	public class NoteObjectDescriptor_NoteName_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_NoteName_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.NoteName)
				, "noteName"
				, typeof(System.String)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).NoteName;
	}
	
	/// <summary>
	/// Every descriptor from Id onward sets IsInherited and none before it does. Id is settable
	/// with an empty tag set, unlike the Mark id members that carry the Full tag.
	/// </summary>
	public class NoteObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Id_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Id)
				, "id"
				, typeof(System.Int64)
				, (long)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Id;
		/// <summary>
		/// Unboxes a long: a boxed int 42 throws InvalidCastException, while (long)42 assigns 42.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Id = (long)val;
	}
	
	/// <summary>
	/// First descriptor with a non-empty tag set; the single tag Full appears only here and on
	/// MarkId, MarkVoice, MarkMeasureId and MarkMeasureStaffId.
	/// </summary>
	public class NoteObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.ParentUuid)
				, "parentUuid"
				, typeof(System.String)
				, null
				, new HashSet<string>(){"Full"}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).ParentUuid;
		/// <summary>
		/// String cast: null assigns null, a non-string throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).ParentUuid = (string)val;
	}
	
	/// <summary>
	/// Scalar id paired with the Mark object below: this Int64 is tagged Full and sets neither
	/// ignore flag, while Mark sets both.
	/// </summary>
	public class NoteObjectDescriptor_MarkId_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkId_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkId)
				, "markId"
				, typeof(System.Int64)
				, (long)0
				, new HashSet<string>(){"Full"}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkId;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkId = (long)val;
	}
	
	
	/// <summary>
	/// Settable ushort tagged Full; Voice below has the same type and default but is read-only,
	/// untagged and ignored both ways.
	/// </summary>
	public class NoteObjectDescriptor_MarkVoice_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkVoice_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkVoice)
				, "markVoice"
				, typeof(System.UInt16)
				, (ushort)0
				, new HashSet<string>(){"Full"}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkVoice;
		/// <summary>
		/// Requires a boxed ushort; a boxed int 1 throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkVoice = (ushort)val;
	}
	
	
	/// <summary>
	/// The only read-only descriptor that also sets IsInherited.
	/// </summary>
	public class NoteObjectDescriptor_Voice_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Voice_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Voice)
				, "voice"
				, typeof(System.UInt16)
				, (ushort)0
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Voice;
	}
	
	/// <summary>
	/// Object reference that sets both ignore flags yet stays settable, unlike the tie references,
	/// which have no SetValue.
	/// </summary>
	public class NoteObjectDescriptor_Mark_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_Mark_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.Mark)
				, "mark"
				, typeof(Veldetro.Core.Songs.Scores.Mark)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Mark;
		/// <summary>
		/// `as Mark` converts a value of another type to null, so Mark is cleared rather than an
		/// exception raised.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Mark = val as Veldetro.Core.Songs.Scores.Mark;
	}
	
	/// <summary>
	/// Same id and object split as MarkId and Mark: this Int64 id is tagged Full and not ignored,
	/// while MarkMeasure below is ignored both ways.
	/// </summary>
	public class NoteObjectDescriptor_MarkMeasureId_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkMeasureId_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkMeasureId)
				, "markMeasureId"
				, typeof(System.Int64)
				, (long)0
				, new HashSet<string>(){"Full"}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureId;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureId = (long)val;
	}
	
	/// <summary>
	/// Measure reference, settable and inherited but input- and output-ignored, paired with
	/// MarkMeasureId.
	/// </summary>
	public class NoteObjectDescriptor_MarkMeasure_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkMeasure_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkMeasure)
				, "markMeasure"
				, typeof(Veldetro.Core.Songs.Scores.Measure)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasure;
		/// <summary>
		/// `as Measure` yields null for null or any non-Measure value and assigns that null.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasure = val as Veldetro.Core.Songs.Scores.Measure;
	}
	
	/// <summary>
	/// Int64 id tagged Full, paired with MarkMeasureStaff below in the same split as the other Mark
	/// ids.
	/// </summary>
	public class NoteObjectDescriptor_MarkMeasureStaffId_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkMeasureStaffId_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkMeasureStaffId)
				, "markMeasureStaffId"
				, typeof(System.Int64)
				, (long)0
				, new HashSet<string>(){"Full"}
				, null
				, false
				) {
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffId;
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffId = (long)val;
	}
	
	/// <summary>
	/// Staff reference with the same four flags as Mark and MarkMeasure.
	/// </summary>
	public class NoteObjectDescriptor_MarkMeasureStaff_Property : ZPropertyDescriptor
	{
		public NoteObjectDescriptor_MarkMeasureStaff_Property(IZTypeMap typeMap)
			: base(typeMap
				, nameof(Veldetro.Core.Songs.Scores.Note.MarkMeasureStaff)
				, "markMeasureStaff"
				, typeof(Veldetro.Core.Songs.Scores.Staff)
				, null
				, new HashSet<string>(){}
				, null
				, false
				) {
			this.IsInputIgnored = true;
			this.IsOutputIgnored = true;
			this.IsSettable = true;
			this.IsInherited = true;
		}
		public override object GetValue(object o)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaff;
		/// <summary>
		/// `as Staff` yields null for null or any non-Staff value, clearing MarkMeasureStaff
		/// without an exception.
		/// </summary>
		public override void SetValue(object o, object val)
			=> (o as Veldetro.Core.Songs.Scores.Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaff = val as Veldetro.Core.Songs.Scores.Staff;
	}
	
	
}
