/*
 * Each class here lets generic code that holds only an untyped object and a type map read, and
 * sometimes write, one member of Note by name. The constructor hands the base the member's
 * PascalCase and camelCase names, its CLR type, a default, a tag set and a trailing flag, then
 * switches on the Is* flags that apply. GetValue and SetValue cast the target back to Note on
 * every call, so an instance can serve any number of Notes. The classes keep no fields of their
 * own.
 */
using System;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects {
	/// <summary>
	/// This is one of two members in this file tagged "Full", and both are plain string ids. The
	/// ScorePart and Score objects they point to are flagged input- and output-ignored, so where
	/// those flags are honoured, ids appear instead of objects.
	/// </summary>
	public class NoteObjectDescriptor_MarkMeasureStaffScorePartId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_MarkMeasureStaffScorePartId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MarkMeasureStaffScorePartId", "markMeasureStaffScorePartId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{"Full"}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			// If o is another type, the throw expression names its runtime type. If o is null, the
			// o.GetType() inside the message throws first, so the caller still gets a
			// NullReferenceException, but without this text.
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartId;
		}
		/// <summary>
		/// The string cast lets null through, which clears the id. Any other non-string, such as a
		/// boxed 42, throws InvalidCastException. The Note check on the left runs first, so a wrong
		/// o is reported before a wrong val.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartId = (System.String)val;
		}
	}

	public class NoteObjectDescriptor_MarkMeasureStaffScorePart_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// The tag set is empty here, unlike the id's. The property is both input- and
		/// output-ignored yet still settable, so it can be written through SetValue while flagged
		/// to stay out of input and output.
		/// </summary>
		public NoteObjectDescriptor_MarkMeasureStaffScorePart_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MarkMeasureStaffScorePart", "markMeasureStaffScorePart", typeof(Veldetro.Core.Songs.Scores.ScorePart), default(Veldetro.Core.Songs.Scores.ScorePart), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePart;
		}
		/// <summary>
		/// This uses as instead of a cast. A val of the wrong type silently becomes null and clears
		/// the reference rather than throwing, and null clears it as well.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePart = val as Veldetro.Core.Songs.Scores.ScorePart;
		}
	}

	public class NoteObjectDescriptor_MarkMeasureStaffScorePartScoreId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// It has the same shape as the part id: a string, tagged "Full" and settable. The matching
		/// Score object below carries the ignore flags.
		/// </summary>
		public NoteObjectDescriptor_MarkMeasureStaffScorePartScoreId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MarkMeasureStaffScorePartScoreId", "markMeasureStaffScorePartScoreId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{"Full"}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartScoreId;
		}
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartScoreId = (System.String)val;
		}
	}

	public class NoteObjectDescriptor_MarkMeasureStaffScorePartScore_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_MarkMeasureStaffScorePartScore_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MarkMeasureStaffScorePartScore", "markMeasureStaffScorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), default(Veldetro.Core.Songs.Scores.Score), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartScore;
		}
		/// <summary>
		/// As with ScorePart, a val that is not a Score turns into null rather than raising an
		/// error.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).MarkMeasureStaffScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
		}
	}

	/// <summary>
	/// From the descriptor's side this is read-only: there is no SetValue override and IsSettable
	/// is never set, unlike BeatDuration below.
	/// </summary>
	public class NoteObjectDescriptor_BeatNumber_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_BeatNumber_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			// The long is boxed on return, so callers get an object holding an Int64 and must
			// unbox it as long, not int.
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).BeatNumber;
		}
	}

	public class NoteObjectDescriptor_BeatDuration_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_BeatDuration_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "BeatDuration", "beatDuration", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).BeatDuration;
		}
		/// <summary>
		/// This is an unboxing cast, so val must be a boxed Int64. A boxed Int32 such as 4 throws
		/// InvalidCastException and a null val throws NullReferenceException, even though both
		/// would convert in typed code.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).BeatDuration = (System.Int64)val;
		}
	}

	public class NoteObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// KeyId is the only descriptor in this file whose last base argument is true. It has no
		/// setter and both ignore flags, so GetValue is the only access it offers.
		/// </summary>
		public NoteObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), true) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).KeyId;
		}
	}

	/// <summary>
	/// ItemId, Uuid, EventProperties, EventTags and Log share one pattern: a getter only, both
	/// ignore flags, an empty tag set and a false last argument.
	/// </summary>
	public class NoteObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.Int64), default(System.Int64), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).ItemId;
		}
	}

	public class NoteObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Uuid;
		}
	}

	public class NoteObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String,System.Object>), default(System.Collections.Generic.Dictionary<System.String,System.Object>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).EventProperties;
		}
	}

	public class NoteObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String,System.Object>), default(System.Collections.Generic.Dictionary<System.String,System.Object>), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).EventTags;
		}
	}

	public class NoteObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Log;
		}
	}

	/// <summary>
	/// Of the ignored members in this file, Context is the only object-typed one that is settable
	/// besides the ScorePart and Score references.
	/// </summary>
	public class NoteObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public NoteObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new System.Collections.Generic.HashSet<System.String>{}, default(IZ.Core.Data.Attributes.IApiAuthorize), false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) {
			return (o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Context;
		}
		/// <summary>
		/// A val that does not implement IZContext becomes null through as, which clears the Note's
		/// context instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as Note ?? throw new NullReferenceException($"{o.GetType()} is not a Note")).Context = val as IZ.Core.Contexts.IZContext;
		}
	}
}
