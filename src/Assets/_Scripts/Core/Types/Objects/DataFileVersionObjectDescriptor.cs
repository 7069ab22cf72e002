/*
 * Exposes each member of DataFileVersion to the IZ type map as its own ZPropertyDescriptor
 * subclass, so generic code can read a member, and write it where allowed, through a descriptor
 * object instead of through the member itself. Every constructor passes the base the member's
 * PascalCase and camelCase names, its CLR type, a default, a tag set, null and a trailing flag,
 * then switches on some of IsInputIgnored, IsOutputIgnored, IsSettable and IsInherited. GetValue
 * and SetValue both cast the target to DataFileVersion and touch exactly one member. Two string
 * ids, FileId and CurrentVersionFileId, each sit beside a DataFile-typed member of matching name.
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
	/// Descriptor for the string FileId. It and CurrentVersionFileId are the only descriptors in
	/// this file whose tag set contains "Full", and unlike its sibling File it sets neither ignore
	/// flag.
	/// </summary>
	public class DataFileVersionObjectDescriptor_FileId_Property : ZPropertyDescriptor {
		/// <summary>
		/// The trailing false separates it from CurrentVersionFileId, Title, Caption and KeyId, the
		/// only descriptors here that pass true in that position.
		/// </summary>
		public DataFileVersionObjectDescriptor_FileId_Property(IZTypeMap typeMap) : base(typeMap, "FileId", "fileId", typeof(string), null, new HashSet<string>{"Full"}, null, false) {
			IsSettable = true;
		}
		/// <summary>
		/// The `as` cast plus throw expression makes a target of the wrong type fail with a
		/// NullReferenceException naming that type, not an InvalidCastException. With a null
		/// target, o.GetType() inside the message throws first, so the caller still gets a
		/// NullReferenceException but without the text.
		/// </summary>
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).FileId;
		}
		/// <summary>
		/// (string)val stores null as given, but a non-string value such as a boxed int throws
		/// InvalidCastException before FileId is touched.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).FileId = (string)val;
		}
	}
	/// <summary>
	/// Object side of the FileId pair: typed DataFile, with an empty tag set, and hidden from both
	/// input and output while still settable.
	/// </summary>
	public class DataFileVersionObjectDescriptor_File_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_File_Property(IZTypeMap typeMap) : base(typeMap, "File", "file", typeof(DataFile), null, new HashSet<string>(), null, false) {
			IsInputIgnored       = true;
			IsOutputIgnored      = true;
			IsSettable           = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).File;
		}
		/// <summary>
		/// `val as DataFile` turns a value of any other type into null instead of throwing, so a
		/// mistyped argument clears File rather than failing.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).File = val as DataFile;
		}
	}
	/// <summary>
	/// Mirrors FileId, including the "Full" tag and the settable flag, but passes true as the last
	/// base argument.
	/// </summary>
	public class DataFileVersionObjectDescriptor_CurrentVersionFileId_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_CurrentVersionFileId_Property(IZTypeMap typeMap) : base(typeMap, "CurrentVersionFileId", "currentVersionFileId", typeof(string), null, new HashSet<string>{"Full"}, null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CurrentVersionFileId;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CurrentVersionFileId = (string)val;
		}
	}
	/// <summary>
	/// Object side of the CurrentVersionFileId pair, set up exactly like File: empty tag set,
	/// ignored on input and output, settable.
	/// </summary>
	public class DataFileVersionObjectDescriptor_CurrentVersionFile_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_CurrentVersionFile_Property(IZTypeMap typeMap) : base(typeMap, "CurrentVersionFile", "currentVersionFile", typeof(DataFile), null, new HashSet<string>(), null, false) {
			IsInputIgnored            = true;
			IsOutputIgnored           = true;
			IsSettable                = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CurrentVersionFile;
		}
		/// <summary>
		/// As with File, a value that is not a DataFile becomes null and clears the member.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CurrentVersionFile = val as DataFile;
		}
	}
	/// <summary>
	/// Version is a uint with default 0, settable and carrying neither ignore flag.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Version_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Version_Property(IZTypeMap typeMap) : base(typeMap, "Version", "version", typeof(uint), 0, new HashSet<string>(), null, false) {
			IsSettable = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Version;
		}
		/// <summary>
		/// (uint)val unboxes, so it needs a boxed uint exactly. A boxed int 2 throws
		/// InvalidCastException even though 2 fits, and null throws NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Version = (uint)val;
		}
	}
	/// <summary>
	/// Raw content as byte[], settable and visible in both directions.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Data_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Data_Property(IZTypeMap typeMap) : base(typeMap, "Data", "data", typeof(byte[]), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Data;
		}
		/// <summary>
		/// `val as byte[]` turns a value of any other type into null, which clears Data.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Data = val as byte[];
		}
	}
	/// <summary>
	/// Read-only descriptor: IsSettable is never assigned here and SetValue is not overridden. The
	/// member is also hidden from input and output and flagged inherited.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Url_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Url_Property(IZTypeMap typeMap) : base(typeMap, "Url", "url", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Url;
		}
	}
	/// <summary>
	/// Same read-only, ignored and inherited setup as Url.
	/// </summary>
	public class DataFileVersionObjectDescriptor_HostedPath_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_HostedPath_Property(IZTypeMap typeMap) : base(typeMap, "HostedPath", "hostedPath", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).HostedPath;
		}
	}
	/// <summary>
	/// MimeType through Height are flagged inherited yet settable and visible, unlike Url and
	/// HostedPath, which are inherited but read-only and ignored.
	/// </summary>
	public class DataFileVersionObjectDescriptor_MimeType_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_MimeType_Property(IZTypeMap typeMap) : base(typeMap, "MimeType", "mimeType", typeof(string), null, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).MimeType;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).MimeType = (string)val;
		}
	}
	/// <summary>
	/// String descriptor with the same flags as MimeType. The base call gives it no default value.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Checksum_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Checksum_Property(IZTypeMap typeMap) : base(typeMap, "Checksum", "checksum", typeof(string), null, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Checksum;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Checksum = (string)val;
		}
	}
	/// <summary>
	/// Size is a long whose default is passed as the literal 0.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Size_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Size_Property(IZTypeMap typeMap) : base(typeMap, "Size", "size", typeof(long), 0, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Size;
		}
		/// <summary>
		/// (long)val needs a boxed long. A size of 1024 boxed as an int throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Size = (long)val;
		}
	}
	/// <summary>
	/// CreatedAt is a DateTime with a null default passed to the base.
	/// </summary>
	public class DataFileVersionObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CreatedAt;
		}
		/// <summary>
		/// Unboxing (DateTime)val throws NullReferenceException when val is null, and
		/// InvalidCastException for a string timestamp.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).CreatedAt = (DateTime)val;
		}
	}
	/// <summary>
	/// Title and Caption are the only settable inherited members here that pass true as the last
	/// base argument.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Title_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Title_Property(IZTypeMap typeMap) : base(typeMap, "Title", "title", typeof(string), null, new HashSet<string>(), null, true) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Title;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Title = (string)val;
		}
	}
	/// <summary>
	/// Same flags and trailing true as Title.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Caption_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Caption_Property(IZTypeMap typeMap) : base(typeMap, "Caption", "caption", typeof(string), null, new HashSet<string>(), null, true) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Caption;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Caption = (string)val;
		}
	}
	/// <summary>
	/// Width and Height are ints whose default is given explicitly as (int)0.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Width_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Width_Property(IZTypeMap typeMap) : base(typeMap, "Width", "width", typeof(int), (int)0, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Width;
		}
		/// <summary>
		/// (int)val needs a boxed int, so a boxed long or uint throws InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Width = (int)val;
		}
	}
	/// <summary>
	/// Same setup as Width.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Height_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Height_Property(IZTypeMap typeMap) : base(typeMap, "Height", "height", typeof(int), (int)0, new HashSet<string>(), null, false) {
			IsSettable      = true;
			IsInherited     = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Height;
		}
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Height = (int)val;
		}
	}
	/// <summary>
	/// KeyId is read-only, ignored on input and output, and inherited. It is the only read-only
	/// descriptor in this file that passes true as the last base argument.
	/// </summary>
	public class DataFileVersionObjectDescriptor_KeyId_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).KeyId;
		}
	}
	/// <summary>
	/// Read-only, ignored and inherited, with false as the last base argument.
	/// </summary>
	public class DataFileVersionObjectDescriptor_ItemId_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).ItemId;
		}
	}
	/// <summary>
	/// Same read-only, ignored and inherited setup as ItemId.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Uuid_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Uuid;
		}
	}
	/// <summary>
	/// EventProperties and EventTags share the type Dictionary&lt;string, object&gt; and the same
	/// read-only, ignored and inherited flags.
	/// </summary>
	public class DataFileVersionObjectDescriptor_EventProperties_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).EventProperties;
		}
	}
	public class DataFileVersionObjectDescriptor_EventTags_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).EventTags;
		}
	}
	/// <summary>
	/// Log is typed IZLogger and exposed read-only, hidden from input and output.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Log_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Log;
		}
	}
	/// <summary>
	/// Context is the only descriptor in this file that combines both ignore flags with IsInherited
	/// and IsSettable.
	/// </summary>
	public class DataFileVersionObjectDescriptor_Context_Property : ZPropertyDescriptor {
		public DataFileVersionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false) {
			IsInputIgnored      = true;
			IsOutputIgnored     = true;
			IsSettable          = true;
			IsInherited         = true;
		}
		public override object GetValue(object o) {
			return (o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Context;
		}
		/// <summary>
		/// `val as IZContext` turns a value of another type into null, which clears Context.
		/// </summary>
		public override void SetValue(object o, object val) {
			(o as DataFileVersion ?? throw new NullReferenceException($"{o.GetType()} is not a DataFileVersion")).Context = val as IZContext;
		}
	}
}
